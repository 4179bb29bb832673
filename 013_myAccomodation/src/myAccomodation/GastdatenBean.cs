/*
 * Reads and writes guest rows in the gastdaten table and turns result rows into GastdatenStruct
 * objects, each labelled with its salutation text. Every search builds its SQL by string
 * concatenation: a fixed status filter, optional TOP and stay subqueries, and LIKE clauses from
 * addOnSearch or addOnSearchAND, which chain through a shared ref flag. The rows are then walked
 * with FormDataHandler in a check-then-next do/while loop. getAnredeBez fills a salutation table
 * once per instance and reuses it on later calls. getSelektion combines SQL filters with in-memory
 * Hashtable whitelists to pick guest ids for a mailing.
 */
using System;
using System.Windows.Forms;
 
using System.Collections;
using System.Collections.Generic;
 
namespace myAccomodation
{
	public class GastdatenBean
	{
		#region Instanzvariablen
		/// <summary>
		/// Connection owned by this instance; the constructor creates it and the finalizer closes
		/// it.
		/// </summary>
		private database m_db;
		/// <summary>
		/// Salutation id to AnredenStruct, stays null until the first getAnredeBez call and is then
		/// reused.
		/// </summary>
		private Hashtable htAnreden;

		private string TABLENAME = "gastdaten";
		#endregion
 
		public GastdatenBean(database db)
		{
			// Opens a separate database object from the caller's connection string instead of
			// holding the caller's object, so closing it in the finalizer does not close the
			// caller's connection.
			m_db = new database(db.getConnectionString());
		}

        #region Destructor, Dispose, Finalize
		~GastdatenBean()
		{
			if(m_db != null){
				m_db.Close();
			}
		}
		#endregion
 
		/// <summary>
		/// Returns true only when the guest exists and had no guest flag yet and the save succeeds;
		/// an already-flagged guest leaves GastSeit unchanged and returns false.
		/// </summary>
		public bool setGastFlag(int gastid, DateTime dtAnreise)
		{
			bool bSetGastFlag = false;

			GastdatenStruct gd = getGast(gastid);
			if(gd != null){
				if(!gd.Gast){
					gd.Gast = true;
					gd.GastSeit = dtAnreise;
					bSetGastFlag = save(gd, gd.Id);
				}
			}
			
			return bSetGastFlag;
		}
		public string getAnredeBez(int anredeid)
		{
			string strAnredeBez = "";
			
			// Loads the salutation table on the first call only, over a short-lived second
			// connection that the finally block closes whether or not loading throws; exceptions
			// while loading are swallowed.
			if(htAnreden == null){
				database db = null;
				try{
					db = new database(m_db.getConnectionString());
					AnredenBean ab = new AnredenBean(db);
					htAnreden = ab.getAnredenHashtableOnId();
				}
				catch(Exception){
				}
				finally{
					if(db != null){
						db.Close();
					}
				}
			}
			// An id missing from the table yields the empty string.
			if(htAnreden.ContainsKey(anredeid)){
				strAnredeBez = ((AnredenStruct)htAnreden[anredeid]).Anrede;
			}
			
			return strAnredeBez;
		}
		public List<GastdatenStruct> getGaeste()
 		{
  	 		List<GastdatenStruct> gaesteliste = new List<GastdatenStruct>();
 
 			GastdatenStruct gd = null;
 
 			// Only rows whose status equals STATUS_GUELTIG are listed; getGast, by contrast, reads
 			// a row by id whatever its status.
 			string strSQL = "select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG;
 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
  	 		
 			// check() is true when there is a first row, so the do/while reads that row before
 			// advancing with next(); an empty result returns an empty list.
 			if(fd.check()){
  	   			do{
					gd = new GastdatenStruct(fd);
					gd.AnredeBez = getAnredeBez(gd.AnredeId);
					gaesteliste.Add(gd);
				}while(fd.next());
 			}
 			return gaesteliste;
 		}
 		public List<GastdatenStruct> getGaesteOhneGastflag()
 		{
  	 		List<GastdatenStruct> gaesteliste = new List<GastdatenStruct>();
 
 			GastdatenStruct gd = null;
 
 			// Same as getGaeste but limited to rows with gast=0 and without filling AnredeBez.
 			string strSQL = "select * from " + TABLENAME + " where gast=0 and status=" + Constants.STATUS_GUELTIG;
 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
  	 		
 			if(fd.check()){
  	   			do{
					gd = new GastdatenStruct(fd);
					gaesteliste.Add(gd);
				}while(fd.next());
 			}
 			return gaesteliste;
 		}
 		public int getSatzAnzahl()
		{
			int i = 0;
			
			FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL("select count(*) as cnt from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG));
			if(fd.check()){
				// Returns 0 when the count query yields no row.
				i = (int)fd.get("cnt");
			}
			
			return i;
		}
		
		/// <summary>
		/// Appends one LIKE term for sFeld, joined to earlier terms with " or " once bMinOne is
		/// true; a leading or trailing * becomes %, and single quotes are doubled. Example: sValue
		/// "*mei*" on nachname gives "(nachname like '%mei%')", "mei*" gives "(nachname like
		/// 'mei%')". Blank input, or a lone "*" that is empty after stripping, adds nothing and
		/// leaves bMinOne unchanged.
		/// </summary>
		public string addOnSearch(string sSearchSQL, string sFeld, string sValue, ref bool bMinOne)
		{
			if(sValue.Trim().Length > 0){
				bool bStarStart = (sValue.StartsWith("*"));
				bool bStarEnd = (sValue.EndsWith("*"));
				sValue = (bStarStart) ? sValue.Substring(1) : sValue;
				if(sValue.Length > 0){
					sSearchSQL += (!bMinOne) ? "" : " or "; 
					sValue = (bStarEnd) ? sValue.Substring(0, sValue.Length - 1) : sValue;
					sSearchSQL += string.Format("({3} like '{0}{1}{2}')",
					                            	(bStarStart) ? "%" : "",
					                            	sValue.Replace("'", "''"),
					                            	(bStarEnd) ? "%" : "",
					                            	sFeld);
					bMinOne = true;
				}
			}
			return sSearchSQL;
		}
		/// <summary>
		/// Same as addOnSearch but joins terms with " and ", so all filled fields must match.
		/// </summary>
		public string addOnSearchAND(string sSearchSQL, string sFeld, string sValue, ref bool bMinOne)
		{
			if(sValue.Trim().Length > 0){
				bool bStarStart = (sValue.StartsWith("*"));
				bool bStarEnd = (sValue.EndsWith("*"));
				sValue = (bStarStart) ? sValue.Substring(1) : sValue;
				if(sValue.Length > 0){
					sSearchSQL += (!bMinOne) ? "" : " and ";
					bMinOne = true; 
					sValue = (bStarEnd) ? sValue.Substring(0, sValue.Length - 1) : sValue;
					sSearchSQL += string.Format("({3} like '{0}{1}{2}')",
					                            	(bStarStart) ? "%" : "",
					                            	sValue.Replace("'", "''"),
					                            	(bStarEnd) ? "%" : "",
					                            	sFeld);
				}
			}
			return sSearchSQL;
		}			
 		public List<GastdatenStruct> searchGaeste(GastdatenStruct gd)
		{
			return searchGaeste(gd, 0);
		}
		public List<GastdatenStruct> searchGaeste(GastdatenStruct gd, int dLimit)
		{
 	   		List<GastdatenStruct> gaesteliste = new List<GastdatenStruct>();

 			GastdatenStruct gdRow = null;

			string strSQL = "select ";
			// A positive dLimit caps the row count with TOP(n); 0 or less returns all matches.
			if(dLimit > 0){
				strSQL += string.Format(" TOP({0}) ", dLimit);
			}
			strSQL += "* from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG;
			bool bMinOne = false; 
			// The group is opened here but appended to the query only if some term was added, so
			// empty criteria produce no empty parentheses and list every valid guest.
			string sSearchSQL = " and (";
			// All filled fields are OR-combined: a guest matches if any one of them matches.
			sSearchSQL = addOnSearch(sSearchSQL, "firma", gd.Firma, ref bMinOne);
			sSearchSQL = addOnSearch(sSearchSQL, "nachname", gd.Nachname, ref bMinOne);
			if(gd.Vorname.Length > 0){
				sSearchSQL = addOnSearch(sSearchSQL, "vorname", gd.Vorname, ref bMinOne);
			}
			sSearchSQL = addOnSearch(sSearchSQL, "plz", gd.Plz, ref bMinOne);
			sSearchSQL = addOnSearch(sSearchSQL, "ort", gd.Ort, ref bMinOne);
			sSearchSQL = addOnSearch(sSearchSQL, "email", gd.EMail, ref bMinOne);
			sSearchSQL = addOnSearch(sSearchSQL, "stammzimmer", gd.Stammzimmer, ref bMinOne);
			sSearchSQL += ")";
			strSQL += ((bMinOne) ? sSearchSQL : "") + " order by firma,nachname,vorname";
 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
  	 
 			if(fd.check()){
  	   			do {
					gdRow = new GastdatenStruct(fd);
					gdRow.AnredeBez = getAnredeBez(gdRow.AnredeId);
					gaesteliste.Add(gdRow);
				} while (fd.next());
 			}
 			return gaesteliste;
 		}
		public List<GastdatenStruct> searchGaesteFirmaNachname(GastdatenStruct gd)
		{
			return searchGaesteFirmaNachname(gd, 0, Util.getMinDate());
		}
		public List<GastdatenStruct> searchGaesteFirmaNachname(GastdatenStruct gd, int dLimit)
		{
			// Passes 0 for dAufenthalte and the minimum date, so neither stay subquery is added.
			return searchGaesteFirmaNachname(gd, 0, Util.getMinDate(), dLimit);
		}
		public List<GastdatenStruct> searchGaesteFirmaNachname(GastdatenStruct gd, int dAufenthalte, DateTime dtLastAufenthalt)
		{
			return searchGaesteFirmaNachname(gd, dAufenthalte, dtLastAufenthalt, 0);
		}
		public List<GastdatenStruct> searchGaesteFirmaNachname(GastdatenStruct gd, int dAufenthalte, DateTime dtLastAufenthalt, int dLimit)
		{
 	   		List<GastdatenStruct> gaesteliste = new List<GastdatenStruct>();

 			GastdatenStruct gdRow = null;

			string strSQL = "select ";
			if(dLimit > 0){
				strSQL += string.Format(" TOP({0}) ", dLimit);
			}
			strSQL += "* from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG;
			// A positive dAufenthalte keeps guests whose number of booked occupancies ending
			// before today equals that count; only when it is 0 or less is a non-minimum
			// dtLastAufenthalt used, keeping guests with an occupancy whose von..bis range
			// contains that date.
			if(dAufenthalte > 0){
				strSQL += " and id in (select bu.gastid from belegungen bel " +
					"inner join buchungpos p on p.belegungid = bel.id " +
					"inner join buchungen bu on bu.id = p.buchungid where bu.storniert='01.01.1900' and bu.gastid > 0 and bel.bis < '" + 
					DateTime.Today.ToShortDateString() + 
					"' group by bu.gastid having COUNT(gastid) = " + string.Format("{0}", dAufenthalte) + ")";
			}else if(!dtLastAufenthalt.Equals(Util.getMinDate())){
				strSQL += " and id in (select bu.gastid from belegungen bel " +
							"inner join buchungpos p on p.belegungid = bel.id " +
							"inner join buchungen bu on bu.id = p.buchungid where bu.storniert='01.01.1900' and bu.gastid > 0 and '" + 
							dtLastAufenthalt.ToShortDateString() + 
							"' between bel.von and bel.bis group by bu.gastid having COUNT(gastid) > 0)";
			}
			
			bool bMinOne = false; 
			string sSearchSQL = " and (";
			// Firma and Nachname form an OR group, while plz, ort, email and stammzimmer below
			// form an AND group; both groups are added with " and ", so a row needs one name hit
			// and all filled address fields.
			sSearchSQL = addOnSearch(sSearchSQL, "firma", gd.Firma, ref bMinOne);
			sSearchSQL = addOnSearch(sSearchSQL, "nachname", gd.Nachname, ref bMinOne);
			sSearchSQL += ")";
			
			bool bMinOneAND = false; 
			string sSearchSQLAND = " and (";
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "plz", gd.Plz, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "ort", gd.Ort, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "email", gd.EMail, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "stammzimmer", gd.Stammzimmer, ref bMinOneAND);
			sSearchSQLAND += ")";
			
			strSQL += ((bMinOne) ? sSearchSQL : "") + ((bMinOneAND) ? sSearchSQLAND : "") +  " order by firma,nachname,vorname";
 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
  	 
 			if(fd.check()){
  	   			do {
					gdRow = new GastdatenStruct(fd);
					gdRow.AnredeBez = getAnredeBez(gdRow.AnredeId);
					gaesteliste.Add(gdRow);
				} while (fd.next());
 			}
 			return gaesteliste;
 		}
		public List<GastdatenStruct> searchGaesteVorNachname(GastdatenStruct gd)
		{
			return searchGaesteVorNachname(gd, 0, Util.getMinDate());
		}
		public List<GastdatenStruct> searchGaesteVorNachname(GastdatenStruct gd, int dLimit)
		{
			return searchGaesteVorNachname(gd, 0, Util.getMinDate(), dLimit);
		}
		public List<GastdatenStruct> searchGaesteVorNachname(GastdatenStruct gd, int dAufenthalte, DateTime dtLastAufenthalt)
		{
			return searchGaesteVorNachname(gd, dAufenthalte, dtLastAufenthalt, 0);
		}
		public List<GastdatenStruct> searchGaesteVorNachname(GastdatenStruct gd, int dAufenthalte, DateTime dtLastAufenthalt, int dLimit)
		{
 	   		List<GastdatenStruct> gaesteliste = new List<GastdatenStruct>();

 			GastdatenStruct gdRow = null;

			string strSQL = "select ";
			if(dLimit > 0){
				strSQL += string.Format(" TOP({0}) ", dLimit);
			}
			strSQL += "* from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG;
			if(dAufenthalte > 0){
				strSQL += " and id in (select bu.gastid from belegungen bel " +
					"inner join buchungpos p on p.belegungid = bel.id " +
					"inner join buchungen bu on bu.id = p.buchungid where bu.storniert='01.01.1900' and bu.gastid > 0 and bel.bis < '" + 
					DateTime.Today.ToShortDateString() + 
					"' group by bu.gastid having COUNT(gastid) = " + string.Format("{0}", dAufenthalte) + ")";
			}else if(!dtLastAufenthalt.Equals(Util.getMinDate())){
				strSQL += " and id in (select bu.gastid from belegungen bel " +
							"inner join buchungpos p on p.belegungid = bel.id " +
							"inner join buchungen bu on bu.id = p.buchungid where bu.storniert='01.01.1900' and bu.gastid > 0 and '" + 
							dtLastAufenthalt.ToShortDateString() + 
							"' between bel.von and bel.bis group by bu.gastid having COUNT(gastid) > 0)";
			}
			
			bool bMinOne = false; 
			string sSearchSQL = " and (";
			// With a real first name, surname and first name must both match; when Vorname is
			// empty or just "*", only the surname is searched.
			if(gd.Vorname.Length > 0 && !gd.Vorname.Equals("*")){
				sSearchSQL = addOnSearchAND(sSearchSQL, "nachname", gd.Nachname, ref bMinOne);
				sSearchSQL = addOnSearchAND(sSearchSQL, "vorname", gd.Vorname, ref bMinOne);
			}else{
				sSearchSQL = addOnSearch(sSearchSQL, "nachname", gd.Nachname, ref bMinOne);
			}
			sSearchSQL += ")";
			
			bool bMinOneAND = false; 
			string sSearchSQLAND = " and (";
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "plz", gd.Plz, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "ort", gd.Ort, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "email", gd.EMail, ref bMinOneAND);
			sSearchSQLAND = addOnSearchAND(sSearchSQLAND, "stammzimmer", gd.Stammzimmer, ref bMinOneAND);
			sSearchSQLAND += ")";
			
			strSQL += ((bMinOne) ? sSearchSQL : "") + ((bMinOneAND) ? sSearchSQLAND : "") +  " order by firma,nachname,vorname";
 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
  	 
 			if(fd.check()){
  	   			do {
					gdRow = new GastdatenStruct(fd);
					gdRow.AnredeBez = getAnredeBez(gdRow.AnredeId);
					gaesteliste.Add(gdRow);
				} while (fd.next());
 			}
 			return gaesteliste;
 		}

		/// <summary>
		/// Finds other valid guests sharing the given surname, street, postcode and town (all
		/// filled fields must match), excluding the guest itself by Id. With all four fields blank
		/// the list holds every valid guest except the given one; a null guest gives an empty list.
		/// </summary>
		public List<GastdatenStruct> getFamilie(GastdatenStruct gd)
		{
 	   		List<GastdatenStruct> liste = new List<GastdatenStruct>();
 			if(gd != null){
				GastdatenStruct gdRow = null;
	
				string strSQL = "select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG;
				bool bMinOne = false; 
				string sSearchSQL = " and (";
				sSearchSQL = addOnSearchAND(sSearchSQL, "nachname", gd.Nachname, ref bMinOne);
				sSearchSQL = addOnSearchAND(sSearchSQL, "strasse", gd.Strasse, ref bMinOne);
				sSearchSQL = addOnSearchAND(sSearchSQL, "plz", gd.Plz, ref bMinOne);
				sSearchSQL = addOnSearchAND(sSearchSQL, "ort", gd.Ort, ref bMinOne);
				sSearchSQL += ")";
				strSQL += ((bMinOne) ? sSearchSQL : "") + " order by firma,nachname,vorname";
	 		 	FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
	  	 
	 			if(fd.check()){
	  	   			do {
						gdRow = new GastdatenStruct(fd);
						if(gdRow.Id != gd.Id){
							gdRow.AnredeBez = getAnredeBez(gdRow.AnredeId);
							liste.Add(gdRow);
						}
					} while (fd.next());
	 			}
 			}
 			return liste;
 		}
		
		public List<GastdatenStruct> getBeziehungen(GastdatenStruct gd)
		{
 	   		List<GastdatenStruct> list = new List<GastdatenStruct>();
 			if(gd != null){
 				GastbeziehungenBean gdb = new GastbeziehungenBean(m_db);
 				List<GastbeziehungenStruct> ldb = gdb.listGast(gd.Id);
 				if(ldb != null && ldb.Count > 0){
 					// Each relation stores two guest ids; the one that differs from gd.Id is
 					// loaded, so a row pointing to the guest on both sides adds nothing.
 					foreach(GastbeziehungenStruct gbBez in ldb){
 						if(gbBez.GastId != gd.Id){
 							// getGast returns null for an unknown id, so the list can contain null
 							// entries.
 							list.Add(getGast(gbBez.GastId));
 						}else if(gbBez.GastId2 != gd.Id){
 							list.Add(getGast(gbBez.GastId2));
 						}
 					}
 				}
			}
 			return list;
 		}
		public GastdatenStruct getGast(int dId)
		{
 			GastdatenStruct gd1 = null;
			// No status filter here, so rows marked as deleted are still returned; null when the
			// id does not exist.
			FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}", TABLENAME, dId)));
 		
 			if(fd.check()){
	 			gd1 = new GastdatenStruct(fd);
				gd1.AnredeBez = getAnredeBez(gd1.AnredeId);
			}
		 
			return gd1;
 		}
 		public bool save(GastdatenStruct newdata)
		{
 			return save(newdata, 0);
		}
		public bool save(GastdatenStruct newdata, int id)
		{
 			bool bRetCode = false;
 			dbfield[] dbfieldarray = null;
 			GastdatenStruct gd = null;
 	 	
 			// An update happens only when id is positive and that row exists; id 0, or an id with
 			// no row, inserts a new row instead.
 			if(id > 0){
	 			gd = getGast(id);
 			}
 	 	
 			if(gd != null){
	 			keytype[] k = Util.getKeyField("id", id);
				dbfieldarray = newdata.getDbField();
				bRetCode = m_db.update(TABLENAME, dbfieldarray, k);
 			}else{
	 			dbfieldarray = newdata.getDbField();
				bRetCode = m_db.save(TABLENAME, dbfieldarray);
	 			// After an insert the generated key is written back into newdata.Id, so the
	 			// caller's object can be saved again as an update.
	 			newdata.Id = m_db.getLastInsertedid();
 			}
 			return bRetCode;
 		}
 		
		/// <summary>
		/// Soft delete: sets status to STATUS_GELOESCHT so the status filters in the searches skip
		/// the row. The table name is written out because a static method cannot read the instance
		/// field TABLENAME.
		/// </summary>
		public static bool markAsDeleted(database db, int id)
		{
			bool bRetCode = false;
			bRetCode = db.execute(
				string.Format("update {0} set {1}={2} where id = {3}", 
				              "gastdaten", 
				              "status",
				              Constants.STATUS_GELOESCHT,
				              id));
			return bRetCode;
		}
		/// <summary>
		/// Removes the row physically, unlike markAsDeleted.
		/// </summary>
		public static bool delete(database db, int id)
		{
			bool bRetCode = false;
			bRetCode = db.execute(
				string.Format("delete from {0} where id = {1}", 
				              "gastdaten", 
				              id));
			return bRetCode;
		}		
 		public string getLastError()
		{
			return m_db.getLastError();
		}

		#region Mailing Selektion
		/// <summary>
		/// Returns ids of valid, non-deceased guests for a mailing. Flags and lookup tables are
		/// first turned into SQL filters, then each row is checked in memory against the address
		/// rule, email de-duplication and every non-null id whitelist. The progress bar advances
		/// once per row read, including rows later skipped.
		/// </summary>
		public List<int> getSelektion(ProgressBar pb, int dStamm, bool adresseVollstaendig, bool emailVorhanden, bool buchungssperre, bool werbesperre,
			Hashtable htAufenthalte, Hashtable htAngeboteErstellt, Hashtable htAngeboteZeitraum, Hashtable htAnzAufenthalte, Hashtable htPlz,
			Hashtable htUmsatz,	Hashtable htAnrede, Hashtable htLaender, Hashtable htWerbesource, Hashtable htReiseveranstalter,	Hashtable htBuchungskanal, Hashtable htAufenthaltdauer,
			Hashtable htGastmerkmal)
		{
			pb.Value = 0;
			pb.Step = 1;
			List<int> lstGast = new List<int>();
			GastdatenStruct gd = null;
			string strSQL = string.Format("select * from gastdaten where status={0} and verstorben=0", Constants.STATUS_GUELTIG);
			// dStamm 1 keeps rows with gast=1, 2 keeps rows with gast=0, any other value applies
			// no filter.
			if(dStamm == 1){
				strSQL += " and gast=1";
			}else if(dStamm == 2){
				strSQL += " and gast=0";
			}
			// Passing false for buchungssperre or werbesperre excludes blocked guests; true lets
			// them through.
			if(!buchungssperre){
				strSQL += " and buchungssperre=0";
			}
			// Requires consent for at least one chosen channel: post consent when a full address
			// is required, e-mail consent when an e-mail is required, OR-combined when both are
			// set.
			if(!werbesperre && (adresseVollstaendig || emailVorhanden)){
				strSQL += " and (";
				bool bAnd = false;
				if(adresseVollstaendig){
					strSQL += "werbungPerPost=1";
					bAnd = true;
				}
				if(emailVorhanden){
					strSQL += (bAnd) ? " or " : "";
					strSQL += "werbungPerEmail=1";
				}
				strSQL += ")";
			}
			if(emailVorhanden){
				// Keeps only addresses with text before and after @ and a dot after it, and, once
				// hyphens are replaced, only characters from the bracket list.
				strSQL += " and (email LIKE '%_@__%.__%') AND (PATINDEX('%[^a-z,0-9,@,.,_]%', REPLACE(email, '-', 'a')) = 0)";
			}
			if(htAnrede != null){
				strSQL += " and (";
				bool bAnd = true;
				// Each entry maps an id to a bool: true adds "<>" joined with " and ", false adds
				// "=" joined with " or ". Example: {3:false, 5:false} gives "(anredeid=3) or
				// (anredeid=5)"; {3:true, 5:true} gives "(anredeid<>3) and (anredeid<>5)". The
				// joiner comes from the current entry, and Hashtable order is not defined.
				foreach(DictionaryEntry en in htAnrede){
					if(!bAnd){
						strSQL += ((bool)en.Value) ? " and " : " or ";
					}
					strSQL += string.Format("(anredeid{0}{1})", ((bool)en.Value) ? "<>" : "=", en.Key);
					bAnd = false;
				}
				strSQL += ")";
			}
			if(htLaender != null){
				strSQL += " and (";
				bool bAnd = true;
				foreach(DictionaryEntry en in htLaender){
					if(!bAnd){
						strSQL += ((bool)en.Value) ? " and " : " or ";
					}
					strSQL += string.Format("(landid{0}{1})", ((bool)en.Value) ? "<>" : "=", en.Key);
					bAnd = false;
				}
				strSQL += ")";
			}
			if(htWerbesource != null){
				strSQL += " and (";
				bool bAnd = true;
				foreach(DictionaryEntry en in htWerbesource){
					if(!bAnd){
						strSQL += ((bool)en.Value) ? " and " : " or ";
					}
					strSQL += string.Format("(werbesourceid{0}{1})", ((bool)en.Value) ? "<>" : "=", en.Key);
					bAnd = false;
				}
				strSQL += ")";
			}
			
			string sCntSql;
			// The count query reuses the filter text by putting count(*) in place of the * column
			// list; its result sizes the progress bar.
			sCntSql = strSQL.Replace("*", "count(*) as cnt");
			dbfield[] dbfieldarray = m_db.aSelectSQL(sCntSql);
			int dCnt = 0;
			if(dbfieldarray != null){
				dCnt = (int)dbfieldarray[0].getValue();
			}
			// With a count of 0 the row query is skipped and an empty list is returned.
			if(dCnt > 0){
				pb.Maximum = dCnt;
				Hashtable htEmail = new Hashtable();
				FormDataHandler fd = new FormDataHandler(m_db.dtrSelectSQL(strSQL));
				if(fd.check()){
					do {
						gd = new GastdatenStruct(fd);
						pb.PerformStep();
						if(adresseVollstaendig){
							// Skips guests lacking all of firma, vorname and nachname, or lacking
							// any of ort, plz or strasse.
							if((gd.Firma.Length == 0 && gd.Vorname.Length == 0 && gd.Nachname.Length == 0) ||
							   (gd.Ort.Length == 0 ||
							    gd.Plz.Length == 0 ||
							    gd.Strasse.Length == 0)){
								continue;
							}
						}
						if(emailVorhanden){
							// Only the first guest read with a given e-mail address is kept; later
							// rows with the same address are skipped.
							if(htEmail.ContainsKey(gd.EMail)){
								continue;
							}
						}
						// Each non-null table acts as a whitelist keyed by guest id; null means no
						// restriction for that criterion.
						if(htAufenthalte != null && !htAufenthalte.ContainsKey(gd.Id)){
							continue;
						}
						if(htAngeboteErstellt != null && !htAngeboteErstellt.ContainsKey(gd.Id)){
							continue;
						}
						if(htAngeboteZeitraum != null && !htAngeboteZeitraum.ContainsKey(gd.Id)){
							continue;
						}
						if(htAnzAufenthalte != null && !htAnzAufenthalte.ContainsKey(gd.Id)){
							continue;
						}
						if(htPlz != null && !htPlz.ContainsKey(gd.Id)){
							continue;
						}
						if(htUmsatz != null && !htUmsatz.ContainsKey(gd.Id)){
							continue;
						}
						if(htReiseveranstalter != null && !htReiseveranstalter.ContainsKey(gd.Id)){
							continue;
						}
						if(htBuchungskanal != null && !htBuchungskanal.ContainsKey(gd.Id)){
							continue;
						}
						if(htAufenthaltdauer != null && !htAufenthaltdauer.ContainsKey(gd.Id)){
							continue;
						}
						if(htGastmerkmal != null && !htGastmerkmal.ContainsKey(gd.Id)){
							continue;
						}
						if(emailVorhanden){
							// The address is recorded only after all filters pass, so a skipped
							// guest does not block a later guest with the same address.
							htEmail.Add(gd.EMail, gd.Id);
						}
						lstGast.Add(gd.Id);
					} while (fd.next());
				}
			}
			return lstGast;
		}
		#endregion Mailing Selektion
	}
}
