/*
 * Creates and upgrades the SQL Server schema of the application database. The constructor builds
 * one connection string from server, database, credentials and a master or non-master choice, and
 * RunCmd sends each SQL text over the shared connection: it opens it, runs one batch and closes it
 * again. A version table stores the schema number. createDatabase, createVersionTable and
 * createUserTable set up a new database at version 1 and then 2, with an admin user row.
 * checkTables brings any database below MIN_DB_VERSION up to that number with a long fixed
 * sequence of generated statements. Failures become false results with the exception text in
 * LastError, so callers must read it right after the call they care about.
 */
using System;
using System.Data.SqlClient;
using myAccomodation;

namespace VersionHandling
{
	/// <summary>
	/// Keeps one set of connection settings for its whole life. RunCmd reuses myConn for every
	/// statement. createUserTable and the reorganisation step in checkTables are handed sMyConStr
	/// instead, so every path reaches the same server and catalog.
	/// </summary>
	public class VersionHandling
	{		
		/// <summary>
		/// The four connection inputs are stored as given. After construction only m_sDbName is
		/// read, by the create methods that name the database or generate its tables.
		/// </summary>
		string m_sDbServer;
		string m_sDbName;
		string m_sDbUser;
		string m_sDbPassword;
		/// <summary>
		/// Starts empty. RunCmd writes it only on failure, so a later success leaves the text of an
		/// earlier failure in place. createUserTable clears it and then sets it from the database
		/// helper's error text.
		/// </summary>
		private string m_sLastError = "";
		/// <summary>
		/// Built once by the constructor and never reassigned. It holds the credentials for SQL
		/// logins and is passed to the database helper and to the reorganisation step in
		/// checkTables.
		/// </summary>
		private string sMyConStr = "";

		/// <summary>
		/// Used by RunCmd. It stays closed between
		/// commands.
		/// </summary>
		SqlConnection myConn;

		/// <summary>
		/// The number checkTables writes when it finishes, and also the threshold it tests. A
		/// database reported at 276 or lower runs the whole step list; one at 277 or higher is left
		/// untouched. Raising this number makes every database below the new value run the full
		/// list again, including newly appended steps.
		/// </summary>
		public const int MIN_DB_VERSION = 277;

		/// <summary>
		/// Only builds the connection string and the connection object; no connection is opened
		/// until RunCmd runs. bMaster selects the master catalog instead of the target database.
		/// </summary>
		public VersionHandling(string sDbServer, string sDbName, string sDbUser, string sDbPassword, Boolean bUseWinLogon, Boolean bMaster)
		{
			m_sDbName = sDbName;
			m_sDbPassword = sDbPassword;
			m_sDbUser = sDbUser;
			m_sDbServer = sDbServer;

			// Windows authentication is used when bUseWinLogon is set or when user and password
			// are both empty. For example, user "" with password "x" still takes the SQL login
			// branch, with an empty User Id. sDbUser and sDbPassword are only dereferenced when
			// bUseWinLogon is false, so they may be null only when it is true.
			if (bUseWinLogon || (sDbUser.Length==0 && sDbPassword.Length==0))
			{
				// An instance meant for createDatabase needs the master variant. Opening a
				// connection whose initial catalog does not exist yet fails, so on a non-master
				// instance every RunCmd would return false until the database exists.
				if (bMaster)
				{
				sMyConStr = "Trusted_Connection=Yes;data source=" + sDbServer + ";persist security info=False;initial catalog=master";
				}
				else
				{
				sMyConStr = "Trusted_Connection=Yes;data source=" + sDbServer + ";persist security info=False;initial catalog=" + m_sDbName;
				}
			}
			else
			{
				if (bMaster)
				{
				// The server name and credentials are inserted into the string as they are;
				// nothing here quotes or checks them.
				sMyConStr = string.Format("Server={0};database=master;User Id={1};Password={2}", m_sDbServer, m_sDbUser, m_sDbPassword);
				}
				else
				{
				// Index {3} is the database name, which comes last in the argument list after the
				// password, so the placeholders are not numbered in the order they appear in the
				// string.
				sMyConStr = string.Format("Server={0};database={3};User Id={1};Password={2}", m_sDbServer, m_sDbUser, m_sDbPassword, m_sDbName);
				}
			}

			// Each branch above assigns a non-empty string, so the connection object is created in
			// every case. It is built once here and opened only inside RunCmd.
			if (sMyConStr.Length > 0)
			{
				myConn = new SqlConnection(sMyConStr);
			}
		}

		/// <summary>
		/// The public setter lets a caller clear the text before a step, so that a later read shows
		/// only failures from that step.
		/// </summary>
		public string LastError
		{
			get{return m_sLastError;}
			set{m_sLastError = value;}
		}

		/// <summary>
		/// Runs one SQL batch on myConn and reports the outcome as a boolean instead of throwing.
		/// An empty str returns true without contacting the server. A null str throws at the length
		/// check, before the try, and is not caught here. The connection is opened for each call
		/// and closed in finally, so nothing stays open between calls, and each statement sees the
		/// committed effects of the ones before it.
		/// </summary>
		public Boolean RunCmd(string str)
		{
			Boolean retValue = true;
			
			if (str.Length > 0)
			{
				//set language german for errormessage from sqlserver
				// CREATE VIEW must start its batch, so a view is sent without this prefix.
				string newstr = str.StartsWith("create view", StringComparison.OrdinalIgnoreCase) ? str : "SET LANGUAGE German;" + str;

				// The prefix and the statement reach the server as one batch, so the German
				// setting is already in force when the statement raises its own errors. The view
				// check looks only at the first characters, so a view text that starts with a
				// space, a line break or a comment still gets the prefix.
				SqlCommand cmd = new SqlCommand(newstr, myConn);
				try
				{			
					// Open sits inside the try, so an unreachable server or a missing catalog is
					// reported the same way as a failing statement: false, with the reason in
					// LastError.
					myConn.Open();
					cmd.ExecuteNonQuery();
				}
				catch (Exception exf)
				{
					// Stores the whole exception text, including type and stack trace, not only
					// the message.
					LastError = exf.ToString();
					retValue = false;
				}
				finally
				{
					// Checked because Open may have thrown, in which case the connection never
					// opened and there is nothing to close.
					if (myConn.State == System.Data.ConnectionState.Open)
					{
						myConn.Close ();
					} 
				}        
			}
			return retValue;
		}

		/// <summary>
		/// Sends CREATE DATABASE for the name stored by the constructor. The name is bracketed and
		/// every ] inside it is doubled, so a]b becomes [a]]b]. A null name yields an empty bracket
		/// pair. The instance must have been built with bMaster set, as noted at the constructor.
		/// </summary>
		public Boolean createDatabase(string sDbName)
		{
			string strCommand = "CREATE DATABASE [" + (m_sDbName ?? "").Replace("]", "]]") + "]";			
			return RunCmd(strCommand);
		}

		/// <summary>
		/// Creates the version table from the text TabellenDefinitionen builds for m_sDbName, then
		/// seeds it with schema number 1. Returns false if either step fails; LastError then holds
		/// the reason from RunCmd.
		/// </summary>
		public Boolean createVersionTable(string sDbName)
		{
			Boolean retValue = true;
			string strCommand = TabellenDefinitionen.getTabDef_Version(m_sDbName);

			if (!RunCmd(strCommand))
			{
				retValue = false;
			}
			else
			{
				// The timestamp is inlined into the SQL as yyyy-MM-ddTHH:mm:ss, which the server
				// reads the same way under any session language.
				string strCmd = "insert into version (nr,updated) values (1,'" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "')";
				// Runs only after the create succeeded. If this insert fails, the table exists but
				// holds no row, and the method returns false.
				if (!RunCmd(strCmd))
				{
					retValue = false;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Sets up the users table for a database still at version 0 or 1. Returns 0 when versionnr
		/// is 2 or more and nothing was done, 1 when a statement failed or the save threw, and 2
		/// when the admin row was handed to save without an exception. The order is fixed: create
		/// the table, set the version to 2, then insert the admin row.
		/// </summary>
		public int createUserTable(string sDbName, int versionnr)
		{
			int retCode = 0;

			// Example: versionnr 1 runs all three steps; versionnr 2 skips straight to returning
			// 0.
			if (versionnr < 2)
			{
				// If the create fails, the version keeps its old value, so the whole method can be
				// called again with the same number.
				if (!RunCmd(TabellenDefinitionen.getTabDef_User(m_sDbName)))
				{
					retCode = 1;
				}
				else
				{
					// Like the final update in checkTables, this has no WHERE clause and sets
					// every row of version. The version becomes 2 before the admin row is saved,
					// so if the save fails, a later call given the stored number 2 returns 0 and
					// does not retry the row.
					string strCmd = "update version set nr = 2, updated = '" + System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
					if (!RunCmd(strCmd))
					{
						retCode = 1;
					}
					else
					{
						// Slot i gets its column name in the first block below and its value at
						// the same index in the second. Adding a column means growing the array by
						// one and adding a line to each block.
						dbfield[] flds = new dbfield[17];
						flds[0] = new dbfield();
						flds[1] = new dbfield();
						flds[2] = new dbfield();
						flds[3] = new dbfield();
						flds[4] = new dbfield();
						flds[5] = new dbfield();
						flds[6] = new dbfield();
						flds[7] = new dbfield();
						flds[8] = new dbfield();
						flds[9] = new dbfield();
						flds[10] = new dbfield();
						flds[11] = new dbfield();
						flds[12] = new dbfield();
						flds[13] = new dbfield();
						flds[14] = new dbfield();
						flds[15] = new dbfield();
						flds[16] = new dbfield();

						// These are the column names the helper's save writes into the users
						// table, one per slot.
						flds[0].setFieldname("logon"); 
						flds[1].setFieldname("username"); 
						flds[2].setFieldname("rights1"); 
						flds[3].setFieldname("rights2"); 
						flds[4].setFieldname("rights3"); 
						flds[5].setFieldname("rights4"); 
						flds[6].setFieldname("rights5"); 
						flds[7].setFieldname("rights6"); 
						flds[8].setFieldname("rights7"); 
						flds[9].setFieldname("rights8"); 
						flds[10].setFieldname("rights9"); 
						flds[11].setFieldname("password"); 
						flds[12].setFieldname("needspwdchange"); 
						flds[13].setFieldname("locked"); 
						flds[14].setFieldname("email");
						flds[15].setFieldname("position"); 
						flds[16].setFieldname("status"); 

						// Every value is passed as a string, in the same slot order as the names.
						// The admin row starts with an empty password, needspwdchange set to 1 and
						// locked set to 0.
						flds[0].setValue("admin"); 
						flds[1].setValue("Administrator"); 
						flds[2].setValue("-1"); 
						flds[3].setValue("-1"); 
						flds[4].setValue("-1"); 
						flds[5].setValue("-1"); 
						flds[6].setValue("-1"); 
						flds[7].setValue("-1"); 
						flds[8].setValue("-1"); 
						flds[9].setValue("-1"); 
						flds[10].setValue("-1"); 
						flds[11].setValue(""); 
						flds[12].setValue("1"); 
						flds[13].setValue("0");
						flds[14].setValue("admin@localhost");
						flds[15].setValue("Administrator");
						flds[16].setValue("0");


						// The helper is given sMyConStr rather than myConn. This insert therefore
						// does not go through RunCmd and gets no language prefix.
						database db = null;
						try
						{
							// Cleared first so that LastError reflects only this save. If the
							// helper's constructor or save throws, the next line is skipped, so
							// LastError stays empty while the result is 1.
							LastError = "";
							db = new database(sMyConStr);
							db.save("users", flds);
							LastError = db.getLastError();
							// Set whenever save returns without an exception, whatever
							// getLastError reported. A caller should also check LastError to tell
							// a stored row from a rejected one.
							retCode = 2;
						}
						catch (Exception)
						{
							retCode = 1;
						}
						finally
						{
							// db stays null when its constructor threw, so Close is only called on
							// an object that was actually built.
							if( db != null)
							{
								db.Close();
							}
						}
					}
				}
			}
			return retCode;
		}//end createUserTable

		/// <summary>
		/// Brings a database reported at versionnr up to MIN_DB_VERSION by running every schema and
		/// default-value step in a fixed order through RunCmd. The result is true in every case: no
		/// step's outcome is checked or collected, so afterwards LastError holds at most the latest
		/// failure. Unlike the create methods, which use the name given to the constructor, these
		/// steps receive the sDbName argument.
		/// </summary>
		public Boolean checkTables(int versionnr, string sDbName)
		{
			Boolean retCode = true;

			// Example: versionnr 0 runs the whole list; 276 runs it too; 277 skips everything and
			// returns true.
			if (versionnr < VersionHandling.MIN_DB_VERSION)
			{
				// Each generator gets the same versionnr and sDbName, and whatever text it returns
				// is sent unchanged. An empty string is a no-op, because RunCmd returns true
				// without contacting the server. A null return would throw inside RunCmd and end
				// this method with an exception, before the version is written.
				RunCmd(TabellenDefinitionen.getTabDef_Mandanten(versionnr, sDbName));	
				RunCmd(TabellenDefinitionen.getTabDef_Objekte(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Inhaber(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Bankverbindungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Werbetextarten(versionnr, sDbName));
				// Each default-value step comes after the definition step for the same table, here
				// Werbetextarten. Moving one ahead of its definition would send rows before the
				// table exists, and that failure would pass unnoticed.
				RunCmd(TabellenStdWerte.getStdWerte_Werbetextarten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Werbetexte(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Sprachen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Sprachen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungsarten(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Leistungsarten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungskategorien(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Leistungskategorien(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheit(versionnr, sDbName));	
				RunCmd(TabellenDefinitionen.getTabDef_Arrangements(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Altersbewertungen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Altersbewertungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Preisgruppen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Preise(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Preisdetails(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Konten(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Konten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Belegungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungteilnehmer(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Event(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Eventbelegungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Laender(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Laender(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Logies(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastdaten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastmerkmalstamm(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastmerkmale(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Anreden(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Anreden(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Werbesources(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Variablen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Angebote(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Angebotpos(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Historie(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechpos(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechpos_Historie(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Preisdetails(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Preise(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Preiseinheiten(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Preiseinheiten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ZLBereiche(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ZLBereiche(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Zusatzleistungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Seq(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen2(versionnr, sDbName)); 
				RunCmd(TabellenDefinitionen.getTabDef_Saisonen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Saisonzeitraeume(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Preisdetails_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Fehlerjournal(versionnr, sDbName));
				// Changes to one table are spread through the list in numbered order:
				// Gastdaten_Change1 here, then _Change2, _Change3 and later ones further down. A
				// new change for a table belongs at the end of the list, after its latest change.
				RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Zusatzleistungen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen3(versionnr, sDbName)); 
				RunCmd(TabellenDefinitionen.getTabDef_Schriftverkehr(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Logon(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Logies_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Verpflegungsliste(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaMapping(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaLoginEvlerex(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaBelegung(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen4(versionnr, sDbName)); 
				RunCmd(TabellenStdWerte.getStdWerte_Variablen5(versionnr, sDbName)); 
				RunCmd(TabellenDefinitionen.getTabDef_ModulWorker(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsAufenthaltsgruende(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsAnreisearten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsAufmerksam(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsKlassen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsKonfig(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsDaten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OmsKlassenKonfig(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Kassbuch(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Zahlungsarten(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen6(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Arrangements_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Serviceleistungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ServiceleistungenBerechnungStamm(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ServiceleistungenBerechnungStamm(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Belegungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Zahlungsarten_Delete(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen7(versionnr, sDbName)); 
				RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen8(versionnr, sDbName)); 
				RunCmd(TabellenStdWerte.getStdWerte_Variablen9(versionnr, sDbName)); 
				RunCmd(TabellenStdWerte.getStdWerte_Konten2(versionnr, sDbName)); 
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change3(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechpos_Change(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen10(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen11(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Belegungen_Change(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Arrangements_Change(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaPreise(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Arrangements_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_HomeSettings(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_DirtyVals(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaBuchungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ListenAnreise(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Parameter(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ParameterWerte(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Channels(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Channels(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Konten3(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Konten4(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ModulWorker_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Merkmalstamm(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Merkmalzuweisung(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Historieevents(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Historie(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Historieevents(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Schriftverkehr_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastmerkmale_Delete(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Belegungen_OptiIndex1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Korrektur_Angebotsvariablen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastbeziehungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastbezugstamm(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_GastbezugStamm(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_StatistikAufenthalt(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Konditionen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaKonditionen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Zusatzleistung_Verbrauch(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Zusatzleistungen_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Preiseinheiten_Extend1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheit_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Belegungen_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_UserSettings(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheit_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Mandanten_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen12(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_UserSettings_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen13(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Anzahlungsvereinbarungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Fristbezugstamm(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Fristbezugstamm(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungen_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen14(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Leistungsarten_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Leistungskateogrie_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen15(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen16(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasHotelIDs(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasLogin(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasMapping(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasBelegung(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasBuchungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasPersons(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasServices(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasHotelIDs_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Angebotpos_Zusatzleistungen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen17(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen18(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheit_Change3(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_KorrekturArrangement(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_KorrekturArrangement2(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_KorrekturArrangement3(versionnr, sDbName));
				// RunCmd sends this text without the language prefix only if it begins with create
				// view. Any other start is prefixed and sent as one batch.
				RunCmd(TabellenDefinitionen.getTabDef_CreateGeleisteteAnzahlungenView(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_KontenSalden(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_KontenSaldenBuchungen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_KontenSaldenBuchungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_KontenSaldenBuchungen_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Tagesabschluss(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_TagesabschlussKonten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_TagesabschlussStatistik(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_CleverreachLogin(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Reiseveranstalter(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Reiseveranstalter(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Buchungen_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Selektion(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Reiseveranstalter_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_BuchStatusFarben(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_BuchStatusFarben(versionnr, sDbName));
				// Sits between two steps and may open a modal dialog. Every step above has already
				// run when it appears, and the steps below wait until the dialog is closed.
				ShowVersionshinweis(versionnr);                
                RunCmd(TabellenDefinitionen.getTabDef_StatistikUmsatzNachKonten(versionnr, sDbName));
                // The state table and its values are created before the postal-code mapping table
                // and its data, which come next.
                RunCmd(TabellenDefinitionen.getTabDef_Bundeslaender(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Bundeslaender(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Plz2Bundesland(versionnr, sDbName));
				// The mapping data is sent as 27 separate batches, one RunCmd each. _3_1 runs
				// between _3 and _4 because of where it sits in this list, not because of any
				// sorting.
				RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_1(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_2(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_3(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_3_1(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_4(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_5(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_6(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_7(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_8(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_9(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_10(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_11(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_12(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_13(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_14(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_15(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_16(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_17(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_18(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_19(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_20(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_21(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_22(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_23(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_24(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_25(versionnr, sDbName));
                RunCmd(Plz2BundeslandStdWerte.getStdWerte_Plz2Bundesland_26(versionnr, sDbName));
                RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change3(versionnr, sDbName));
                // Works on a connection of its own (built from the full connection string, which
                // still holds the password) rather than through RunCmd, and is placed after
                // Gastdaten_Change3 and all postal-code data. Nothing here catches an exception from this call, so
                // one would end checkTables before the version is written.
                DatenReorg.setBundeslaenderInGastdaten(new SqlConnection(sMyConStr));
                RunCmd(TabellenDefinitionen.getTabDef_StatistikUmsatzNachKonten_Change1(versionnr, sDbName));
                RunCmd(TabellenDefinitionen.getTabDef_StatistikAufenthalt_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheit_Change4(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasPreise(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasMapping_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaTomasKonditionen(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen19(versionnr, sDbName));
				// As with the other view step, the prefix is left off only when the returned text
				// begins with create view.
				RunCmd(TabellenDefinitionen.getTabDef_CreateKassbuchZahlungenView(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen20(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen21(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen22(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte3(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen23(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen24(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaTomasLogin_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaTomasBuchungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaTomasKonditionen_Delete(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Logies_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Objekte_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Laender_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_StatLandesamt(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_StatLaender(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_StatLaender(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Objekte_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Konten4Export(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_DatevExporte(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_DatevExporteDetails(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change4(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_TSETransaktionen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_TSESettings(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Mandanten_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_TSESettings_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_KontenSaldenBuchungen_Change3(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaLoginDRATATRA(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Feiertage(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Feiertage(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte4(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaServices(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaMappingServices(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OtaMappingLogie(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_buchungpos_zusatzleistungen_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change3(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change4(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change5(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Angebotpos_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen25(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ListenAnreise_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte5(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte6(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte7(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaPreise_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte8(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter3(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otaKonditionen_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte9(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter4(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_otamappingLogies_Change1(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen26(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_csvimportsettings(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_csvimportjobs(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change4(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte10(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter5(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte9_2(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte10_2(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte11(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter6(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Verpflegungsliste_Change1(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_XmsDaten(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change3(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_buchungpos_zusatzleistungen_Change2(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Angebot_Zusatztexte(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Variablen27(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OTATransLog(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_OTATransLogDetail(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter7(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte12(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_ListenGeburtstag(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_Parameter8(versionnr, sDbName));
				RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte13(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_RechkopfHistorieFelderNachtragen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_RechposHistorieFelderNachtragen(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_StatistikUmsatzNachZL(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Leistungseinheiten_Change5(versionnr, sDbName));
				RunCmd(TabellenDefinitionen.getTabDef_Housekeeping(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_housekeepingLostAndFound(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_housekeepingReparaturen(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_housekeepingBilder(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter9(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte14(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_housekeepingLostAndFound_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_housekeepingLostAndFound_Change2(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter10(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte15(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_ListenAnreise_Change2(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte16(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Nachrichten(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungen_Change3(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Mailingprofil(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_MailingprofilAktionen(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungen_Change4(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungen_Change5(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Mailingprofil_Change1(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Historieevents_2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Historie_Change1(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte17(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter18(versionnr, sDbName));
			    // The sequence table change runs before the default values for that table that
			    // follow it.
			    RunCmd(TabellenDefinitionen.getTabDef_Seq_Change1(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_seq(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change5(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Eventkategorien(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Eventbelegungen_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Event_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Eventkategorien_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Eventarten(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Eventarten(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Event_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Eventbelegungen_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Event_Change3(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte18(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter19(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte19(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter20(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_otaCompleteTransfer(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Event_Change4(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_BelegungenHistorie(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter21(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OmsDaten_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_StatistikAufenthalt_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_StatistikUmsatzNachKonten_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_statistikUmsatzNachZL_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OtaLoginDorderel(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter22(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte20(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_otaBuchungen_Change6(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Belegungen_Change3(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_BelegungenHistorie_Change1(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Variablen28(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change6(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OmsAufenthaltsgruende_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OmsAnreisearten_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OmsAufmerksam_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OmsKlassen_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change4(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Tagesabschluss_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_omsKonfig_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_omsPreCheckInRequest(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_timedLog(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter23(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Event_Change5(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter24(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Parameter_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Arrangements_Change3(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Preisdetails_Change2(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Variablen29(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_DatevExporteDetails_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change7(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_DatevExporte_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change5(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter25(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_MailingProfilAktionen_Change1(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Konten5(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Kassbuch_Change6(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_omsKonfig_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Inhaber_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Objekte_Change3(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Zahlungskonditionen(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change8(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_RechkopfHistorieFelderNachtragen2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change5(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Rechkopf_Change9(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Schriftverkehr_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Gastdaten_Change6(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OtaLoginDirs21(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_OtaMappingAlter(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_otaPreise_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_otamappingLogies_Change2(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Konditionen_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_SchriftverkehrIndex(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter26(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_ParameterWerte21(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Preisgruppen_Change1(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Logies_Change3(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Logies_Change4(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter27(versionnr, sDbName));
			    RunCmd(TabellenStdWerte.getStdWerte_Parameter28(versionnr, sDbName));
			    RunCmd(TabellenDefinitionen.getTabDef_Buchungpos_Change3(versionnr, sDbName));
			    // Currently the last step. New steps go after it and before the version update, so
			    // that a database at a lower number runs them before the new number is stored.
			    RunCmd(TabellenDefinitionen.getTabDef_Preisregeln(versionnr, sDbName));

                // Written after all steps even when some of them failed, because their results are
                // not checked. Once this is stored, the step list no longer runs for the database.
                // The update has no WHERE clause, so every row of version is set. The timestamp is
                // written as yyyy-MM-ddTHH:mm:ss.
                string strCmd = string.Format("update version set nr = {0}, updated = '{1}'", VersionHandling.MIN_DB_VERSION, System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
				// The result is not checked. If this update fails, the stored number stays below
				// MIN_DB_VERSION, and a caller passing the stored number would run the whole list
				// again.
				RunCmd(strCmd);
			}
			// Always true, whether or not any step failed.
			return retCode;
		}

		/// <summary>
		/// Shows a modal dialog for databases whose number is from 3 to 115. For example, 2 and 116
		/// show nothing, while 50 shows it. A new database passed as 0 never sees it. The call
		/// blocks until the dialog is closed, which also pauses checkTables partway through its
		/// list.
		/// </summary>
		private void ShowVersionshinweis(int dbversion)
		{
			if (dbversion > 2)
			{
                if (dbversion < 116)
                {
                    Versionshinweis50108 vsHinweis = new Versionshinweis50108();
                    vsHinweis.ShowDialog();
                }
            }
		}
	}
}
