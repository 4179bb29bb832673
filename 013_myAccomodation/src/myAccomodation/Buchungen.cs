/*
 * Provides data access for bookings (table buchungen), their positions (table buchungpos) and the
 * in-memory form of position price details. Each bean builds its own database object from the
 * caller's connection string and runs SQL assembled from ids and constants. It turns each result
 * row into a struct through FormDataHandler, and those constructors also copy every column into a
 * vars Hashtable for reporting. save updates a row when given an id above zero that matches an
 * existing row; otherwise it inserts and writes the new id back into the struct. BuchungenBean
 * adds up booking totals from the positions BuchungposBean returns, their price details and the
 * additional services.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;
using myAccomodation;

namespace myAccomodation
{
    /// <summary>
    /// Reads, totals and writes rows of the buchungen table through a database object it owns, and
    /// creates further beans on that connection string when it needs positions, price details or
    /// additional services.
    /// </summary>
    public class BuchungenBean
    {
        //-----------------------
        // member
        //-----------------------
        private database m_db = null;
        /// <summary>
        /// Table name used by every instance query here; the static updateAppUsageOnBuchung cannot
        /// reach this instance field and writes the name literally.
        /// </summary>
        private string TABLENAME = "buchungen";

        //---------------------
        // ctor
        //---------------------
        public BuchungenBean(database db)
        {
            // A new database object is built from the connection string instead of keeping the
            // caller's object, so this bean's errors, last inserted id and Close affect only its
            // own connection object.
            m_db = new database(db.getConnectionString());
        }
        
        // destruktor
        ~BuchungenBean()
        {
            // The finalizer runs at an unpredictable time after the bean becomes unreachable, so
            // the connection object lives until garbage collection rather than until the caller is
            // done with the bean.
            if(m_db != null)
            {
                m_db.Close();
            }
        }
		
		/// <summary>
		/// Answers whether the guest still has any booking whose status is not STATUS_GELOESCHT;
		/// bookings in that status do not count. Example: a guest with two bookings, one of them in
		/// that status, gives cnt 1 and true.
		/// </summary>
		public bool checkGastExists(int gastid)
        {
        	bool result = false;
            // count(*) yields one row, so the first field is read; the cast in the next step
            // requires getValue to return a boxed int.
            dbfield[] dbf = m_db.aSelectSQL("select count(*) as cnt from " + TABLENAME + " where status <> " + Constants.STATUS_GELOESCHT + " and gastid = " + gastid);
            if (dbf != null && dbf.Length > 0)
            {
            	// result stays false when the query returns null or no fields, so a failed query
            	// reads the same as "no bookings".
            	if ((int)dbf[0].getValue() > 0) result = true;	
            }
            return result;
        }
        
        /// <summary>
        /// Returns null when the query finds no row for the id; callers such as save rely on that
        /// null to decide between update and insert.
        /// </summary>
        public BuchungenStruct getBuchung(int id)
        {
            BuchungenStruct result = null;
            // No status filter is applied, so this also returns bookings in any status, deleted
            // ones included.
            FormDataHandler dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (dbh.check())
            {
            	result = new BuchungenStruct(dbh);
            }
          	return result;
        }
        
        /// <summary>
        /// Static so callers can use it with their own database. Setting appreg=1 is what
        /// getAppUserBuchungen filters on. DateTime.Now is written into the SQL text in the sortable
        /// ISO date format, independent of the current culture.
        /// </summary>
        public static void updateAppUsageOnBuchung(database db, int id)
        {
			// The timestamp uses the "s" pattern with the invariant culture, e.g.
			// 2024-05-01T14:30:00, so the text does not change with the user's regional settings;
			// the row is matched only by id.
			db.execute(string.Format("update {0} set appreg=1, applastping='{1}' where id={2}", "buchungen", DateTime.Now.ToString("s", CultureInfo.InvariantCulture), id));
        }
		
		/// <summary>
		/// Adds the gross amount of every price detail of every position returned for the booking,
		/// then the total price of each additional service. With bOhneAnzahlung true, services
		/// booked to KONTO_ANZAHLUNGEN are skipped. Example: details 100 and 50, services 20 and 30
		/// with the 30 on KONTO_ANZAHLUNGEN gives 170 when true and 200 when false.
		/// </summary>
		public double getBuchungGesamtpreis(int id, bool bOhneAnzahlung)
		{
			// Starts at 0.0, so a booking with no positions and no services returns 0 and not an
			// error.
			double sum = 0.0;
			// positionen abfragen
			BuchungposBean db_pos = new BuchungposBean(m_db);
			BuchungposPreisdetailsBean db_ppd = new BuchungposPreisdetailsBean(m_db);
			 
			// Only positions with status STATUS_GUELTIG come back from this call, so cancelled or
			// other-status positions add nothing to the sum.
			List<BuchungposStruct> listPos = db_pos.getBuchungposFromBuchungid(id);
			foreach(BuchungposStruct posa in listPos)
			{
				// One query per position: a booking with n positions costs n detail queries plus
				// one services query.
				List<BuchungposPreisdetailsStruct> listPrisedetails = db_ppd.getBuchungposPreisdetailsFromBuchposid(posa.Id, false);
				foreach(BuchungposPreisdetailsStruct priceda in listPrisedetails)
				{
					sum += priceda.Brutto;
				}
			}
			
			// Zusatzleistungen abfragen
			BuchungposZusatzleistungenBean db_posz = new BuchungposZusatzleistungenBean(m_db);

			// Services are read per booking id, not per position, so they are added once even when
			// the booking has many positions.
			List<BuchungposZusatzleistungenStruct> listPosZ = db_posz.getBuchungposZusatzleistungenFromBuchungid(id, true);
			foreach(BuchungposZusatzleistungenStruct poszp in listPosZ)
			{
				// The condition lets every service through when bOhneAnzahlung is false; only when
				// it is true does the account decide.
				if(!bOhneAnzahlung || poszp.KontoId != Constants.KONTO_ANZAHLUNGEN)
				{
					sum += poszp.GPreis;
				}
			}
			
			return sum;
		}

		/// <summary>
		/// Same summation as getBuchungGesamtpreis, except that price details booked to
		/// KONTO_KURTAXE are left out. The filter applies only to price details, so an additional
		/// service is still added whatever its account. Example: details 100 and 12 with the 12 on
		/// KONTO_KURTAXE, plus a service of 20, gives 120.
		/// </summary>
		public double getBuchungGesamtpreisOhneKurtaxe(int id, bool bOhneAnzahlung)
		{
			double sum = 0.0;
			// positionen abfragen
			BuchungposBean db_pos = new BuchungposBean(m_db);
			BuchungposPreisdetailsBean db_ppd = new BuchungposPreisdetailsBean(m_db);
			 
			List<BuchungposStruct> listPos = db_pos.getBuchungposFromBuchungid(id);
			foreach(BuchungposStruct posa in listPos)
			{
				List<BuchungposPreisdetailsStruct> listPrisedetails = db_ppd.getBuchungposPreisdetailsFromBuchposid(posa.Id, false);
				// The index loop has the same effect as a foreach here; the list is only read.
				for(int i = 0; i < listPrisedetails.Count; i++)
				{
					BuchungposPreisdetailsStruct priceda = listPrisedetails[i];
					// Comparison is on the detail's Konto; the detail amount is added only when it
					// is not the KONTO_KURTAXE account.
					if(priceda.Konto != Constants.KONTO_KURTAXE)
					{
						sum += priceda.Brutto;
					}
				}
			}
			
			// Zusatzleistungen abfragen
			BuchungposZusatzleistungenBean db_posz = new BuchungposZusatzleistungenBean(m_db);

			// The services part is identical to getBuchungGesamtpreis, so changes to deposit
			// handling have to be made in both methods.
			List<BuchungposZusatzleistungenStruct> listPosZ = db_posz.getBuchungposZusatzleistungenFromBuchungid(id, true);
			foreach(BuchungposZusatzleistungenStruct poszp in listPosZ)
			{
				if(!bOhneAnzahlung || poszp.KontoId != Constants.KONTO_ANZAHLUNGEN)
				{
					sum += poszp.GPreis;
				}
			}
			
			return sum;
		}
        
        /// <summary>
        /// Passes mandant 0, which selects the unfiltered query in the overload below.
        /// </summary>
        public List<BuchungenStruct> getBuchungenFromGastId(int gastid)
        {
        	return getBuchungenFromGastId(gastid, 0);
        } 
		
        /// <summary>
        /// Returns every booking of the guest, in any status and in database order, as a list that
        /// is empty rather than null when nothing matches.
        /// </summary>
        public List<BuchungenStruct> getBuchungenFromGastId(int gastid, int mandantid)
        {
			List<BuchungenStruct> listBuchungen = new List<BuchungenStruct>();
            
            FormDataHandler dbh = null;
			// Any mandantid of zero or below means no mandant filter.
			if(mandantid > 0)
			{
				// A booking appears once if it has at least one position with this mandantid, and
				// bookings without such a position are left out.
				dbh = new FormDataHandler(m_db.dtrSelectSQL("select b.* from " + TABLENAME + " b where b.gastid = " + gastid + " and b.id in (select p.buchungid from buchungpos p where p.mandantid = " + mandantid + ")"));
			}
			else
			{
				// No status filter, so deleted and cancelled bookings of the guest are included.
				dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where gastid = " + gastid));
			}
			
			// A struct is built only after check() succeeds, so a query without rows leaves the
			// list empty.
			if (dbh.check())
			{
				// do/while builds the struct from the current row before calling next(), so the
				// first row is included.
				do
				{
					listBuchungen.Add(new BuchungenStruct(dbh));
				} while (dbh.next());
			}
            return listBuchungen;
        }

		/// <summary>
		/// Removes the booking row itself by id rather than setting a status; rows of buchungpos
		/// that point to it are not touched here. Returns the result of execute.
		/// </summary>
		public bool delete(int id)
		{
			string cmd = string.Format("delete from " + TABLENAME + " where id = {0}", id);
			return m_db.execute(cmd);
		}
        
        /// <summary>
        /// Passes id 0, so this overload always inserts a new row, even when newdata.Id is already
        /// set.
        /// </summary>
        public bool save(BuchungenStruct newdata)
        {
        	return save(newdata, 0);
        }
        /// <summary>
        /// Updates when id is above zero and getBuchung finds that row; otherwise inserts. The row
        /// key is the id argument, not newdata.Id. An id above zero whose row no longer exists
        /// leads to an insert, and newdata.Id then receives the new, different id. Returns false
        /// when the database call fails; getLastError then has the reason.
        /// </summary>
        public bool save(BuchungenStruct newdata, int id)
        {
		    bool bOk = false;
		
		    dbfield[] dbf = null;
			
			BuchungenStruct existing = null;
			// The existence check costs an extra select before each update.
			if(id > 0) existing = getBuchung(id);
			if(existing != null) 
			{
            	// The update is restricted to the row with this id.
            	keytype[] whereKey = Util.getKeyField("id", id);
				// The column list passed here fixes the index of every field; the following
				// setValue calls must keep the same order, and the count must match the number of
				// names. The id column is absent, so it is never overwritten.
				dbf = Util.getDbFields(33, "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "storniert", "stornogrund", "stornouser", "besonderheit", "lastchange", "lastchangeuser", "status", "anzvbid", "anzvbbasis", "anzvbprozent", "anzvbbetrag", "anzvbfrist", "anzvbdatum", "reiseveranstalterid", "mailingprofilid", "mailingprofilidChange", "buchungsdatum");
		        dbf[0].setValue(newdata.GastId);
		        dbf[1].setValue(newdata.AnredeId);
		        dbf[2].setValue(newdata.Anrede);
		        dbf[3].setValue(newdata.Firma);
		        dbf[4].setValue(newdata.Vorname);
		        dbf[5].setValue(newdata.Nachname);
		        dbf[6].setValue(newdata.Strasse);
		        dbf[7].setValue(newdata.Plz);
		        dbf[8].setValue(newdata.Ort);
		        dbf[9].setValue(newdata.Landid);
		        dbf[10].setValue(newdata.Staatsangehid);
		        dbf[11].setValue(newdata.Telefon);
		        dbf[12].setValue(newdata.TelefonAlt);
		        dbf[13].setValue(newdata.Mobil);
		        dbf[14].setValue(newdata.Telefax);
		        dbf[15].setValue(newdata.EMail);
		        dbf[16].setValue(newdata.Storniert);
		        dbf[17].setValue(newdata.Stornogrund);
		        dbf[18].setValue(newdata.Stornouser);
		        dbf[19].setValue(newdata.Besonderheit);
		        dbf[20].setValue(newdata.Lastchange);
		        dbf[21].setValue(newdata.Lastchangeuser);
		        dbf[22].setValue(newdata.Status);
		        dbf[23].setValue(newdata.AnzahlungVereinbarungId);
		        dbf[24].setValue(newdata.AnzahlungVereinbarungBasis);
		        dbf[25].setValue(newdata.AnzahlungVereinbarungProzent);
		        dbf[26].setValue(newdata.AnzahlungVereinbarungBetrag);
		        dbf[27].setValue(newdata.AnzahlungVereinbarungFrist);
		        dbf[28].setValue(newdata.AnzahlungVereinbarungDatum);
		        dbf[29].setValue(newdata.ReiseveranstalterId);
		        dbf[30].setValue(newdata.MailingprofilId);
		        dbf[31].setValue(newdata.MailingprofilidChange);
		        dbf[32].setValue(newdata.Buchungsdatum);
			    // Every one of the 33 columns is written, so fields left at their defaults in
			    // newdata overwrite the stored values.
			    bOk = m_db.update(TABLENAME, dbf, whereKey);
			}
			else
			{
				// Same column list and order as the update branch; a column added to one branch
				// has to be added to the other as well.
				dbf = Util.getDbFields(33, "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email", "storniert", "stornogrund", "stornouser", "besonderheit", "lastchange", "lastchangeuser", "status", "anzvbid", "anzvbbasis", "anzvbprozent", "anzvbbetrag", "anzvbfrist", "anzvbdatum", "reiseveranstalterid", "mailingprofilid", "mailingprofilidChange", "buchungsdatum");
		        dbf[0].setValue(newdata.GastId);
		        dbf[1].setValue(newdata.AnredeId);
		        dbf[2].setValue(newdata.Anrede);
		        dbf[3].setValue(newdata.Firma);
		        dbf[4].setValue(newdata.Vorname);
		        dbf[5].setValue(newdata.Nachname);
		        dbf[6].setValue(newdata.Strasse);
		        dbf[7].setValue(newdata.Plz);
		        dbf[8].setValue(newdata.Ort);
		        dbf[9].setValue(newdata.Landid);
		        dbf[10].setValue(newdata.Staatsangehid);
		        dbf[11].setValue(newdata.Telefon);
		        dbf[12].setValue(newdata.TelefonAlt);
		        dbf[13].setValue(newdata.Mobil);
		        dbf[14].setValue(newdata.Telefax);
		        dbf[15].setValue(newdata.EMail);
		        dbf[16].setValue(newdata.Storniert);
		        dbf[17].setValue(newdata.Stornogrund);
		        dbf[18].setValue(newdata.Stornouser);
		        dbf[19].setValue(newdata.Besonderheit);
		        dbf[20].setValue(newdata.Lastchange);
		        dbf[21].setValue(newdata.Lastchangeuser);
		        dbf[22].setValue(newdata.Status);
		        dbf[23].setValue(newdata.AnzahlungVereinbarungId);
		        dbf[24].setValue(newdata.AnzahlungVereinbarungBasis);
		        dbf[25].setValue(newdata.AnzahlungVereinbarungProzent);
		        dbf[26].setValue(newdata.AnzahlungVereinbarungBetrag);
		        dbf[27].setValue(newdata.AnzahlungVereinbarungFrist);
		        dbf[28].setValue(newdata.AnzahlungVereinbarungDatum);
		        dbf[29].setValue(newdata.ReiseveranstalterId);
		        dbf[30].setValue(newdata.MailingprofilId);
		        dbf[31].setValue(newdata.MailingprofilidChange);
		        dbf[32].setValue(newdata.Buchungsdatum);
			    // The id column is not supplied, so the database assigns it, and it is read back
			    // below.
			    bOk = m_db.save(TABLENAME, dbf);
				if(bOk)
				{
					// The new id is read only after a successful insert, so the new row's id is
					// known to the caller through newdata.
					newdata.Id = m_db.getLastInsertedid();
				}
			}
			return bOk;
        }

        /// <summary>
        /// Reports the error of this bean's own database object, not of the object handed to the
        /// constructor.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }

    /// <summary>
    /// Holds one booking position row. Besides the typed properties it keeps a vars copy for
    /// reporting and, when grouped, a count and the ids of all merged rows.
    /// </summary>
    public class BuchungposStruct
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int mandantid;

        public int Mandantid
        {
            get { return mandantid; }
            set { mandantid = value; }
        }

        private int buchungid;

        public int Buchungid
        {
            get { return buchungid; }
            set { buchungid = value; }
        }

        private int belegungid;

        public int Belegungid
        {
            get { return belegungid; }
            set { belegungid = value; }
        }

        private int leistungid;

        public int Leistungid
        {
            get { return leistungid; }
            set { leistungid = value; }
        }

        private int leistungseinheitid;

        public int Leistungseinheitid
        {
            get { return leistungseinheitid; }
            set { leistungseinheitid = value; }
        }

        private int anzpers;

        public int Anzpers
        {
            get { return anzpers; }
            set { anzpers = value; }
        }

        private int arrangementid;

        public int Arrangementid
        {
            get { return arrangementid; }
            set { arrangementid = value; }
        }

        private int preisgruppe;

        public int Preisgruppe
        {
            get { return preisgruppe; }
            set { preisgruppe = value; }
        }

        private double tagespreis;

        public double Tagespreis
        {
            get { return tagespreis; }
            set { tagespreis = value; }
        }

        private double gesamtpreis;

        public double Gesamtpreis
        {
            get { return gesamtpreis; }
            set { gesamtpreis = value; }
        }

        private double fvabgabe;

        public double FVAbgabe
        {
            get { return fvabgabe; }
            set { fvabgabe = value; }
        }

        private int anznaechte;

        public int AnzNaechte
        {
            get { return anznaechte; }
            set { anznaechte = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so a struct made with the parameterless constructor carries
        /// that value until it is set or loaded.
        /// </summary>
        private DateTime storniert = DateTime.MinValue;

        public DateTime Storniert
        {
            get { return storniert; }
            set { storniert = value; }
        }

        private string stornogrund = "";
        public string Stornogrund
        {
            get { return stornogrund; }
            set { stornogrund = value; }
        }

        private int stornouser;

        public int Stornouser
        {
            get { return stornouser; }
            set { stornouser = value; }
        }

        private DateTime lastchange = DateTime.MinValue;

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        private int lastchangeuser;

        public int Lastchangeuser
        {
            get { return lastchangeuser; }
            set { lastchangeuser = value; }
        }

        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        private int logieid;

        public int Logieid
        {
            get { return logieid; }
            set { logieid = value; }
        }

        private bool manuellerPreis;

        public bool ManuellerPreis
        {
        	get { return manuellerPreis; }
        	set { manuellerPreis = value; }
        }
        
        private bool nichtUmbuchen;
        
        public bool NichtUmbuchen
        {
        	get { return nichtUmbuchen; }
        	set { nichtUmbuchen = value; }
        }
        
        /// <summary>
        /// Grouping key used by getBuchungposFromBuchungidNachKatUndPreis: positions with equal
        /// service, daily price, persons, nights and logie id are merged. Example: 5, 80, 2, 3 and
        /// 1 give "5;80;2;3;1".
        /// </summary>
        public string _key
        {
        	get {
				// The double is formatted with the current culture, so 80.5 becomes "80,5" under a
				// German culture; keys are only compared within one process, so this stays
				// consistent.
				return string.Format("{0};{1};{2};{3};{4}", leistungid, tagespreis, anzpers, anznaechte, logieid);
			}
        }
        
		private string msnr = "";

        public string MsNr
        {
            get { return msnr; }
            set { msnr = value; }
        }
        
        private int serviceleistungid;

        public int Serviceleistungid
        {
            get { return serviceleistungid; }
            set { serviceleistungid = value; }
        }
        
        private int marker;

        public int Marker
        {
        	get { return marker; }
        	set { marker = value; }
        }
        
		// this is for generic usage. just to transfer any data into reporting
        public Hashtable vars = new Hashtable();
        
        /// <summary>
        /// Leaves every field at its default and vars empty; used when a new position is built in
        /// code before save.
        /// </summary>
        public BuchungposStruct() {}
        
        /// <summary>
        /// Expects the fields in table order with id at index 0, unlike the arrays built in save,
        /// which start at mandantid. Casts throw when a field holds a different type or a null.
        /// </summary>
        public BuchungposStruct(dbfield[] dbf)
        {
            Id = (int)dbf[0].getValue();
            Mandantid = (int)dbf[1].getValue();
            Buchungid = (int)dbf[2].getValue();
            Belegungid = (int)dbf[3].getValue();
            Leistungid = (int)dbf[4].getValue();
            Leistungseinheitid = (int)dbf[5].getValue();
            Anzpers = (int)dbf[6].getValue();
            Arrangementid = (int)dbf[7].getValue();
            Preisgruppe = (int)dbf[8].getValue();
            Tagespreis = (double)dbf[9].getValue();
            Gesamtpreis = (double)dbf[10].getValue();
            FVAbgabe = (double)dbf[11].getValue();
            AnzNaechte = (int)dbf[12].getValue();
            Storniert = (DateTime)dbf[13].getValue();
            Stornogrund = (string)dbf[14].getValue();
            Stornouser = (int)dbf[15].getValue();
            Lastchange = (DateTime)dbf[16].getValue();
            Lastchangeuser = (int)dbf[17].getValue();
            Status = (int)dbf[18].getValue();
            Logieid = (int)dbf[19].getValue();
			ManuellerPreis = (bool)dbf[20].getValue();
            NichtUmbuchen = (bool)dbf[21].getValue();
            MsNr = (string)dbf[22].getValue();
            Serviceleistungid = (int)dbf[23].getValue();
            Marker = (int)dbf[24].getValue();
        }
        
        /// <summary>
        /// Reads each column by name, sets the property and copies the value into vars under the
        /// lower-case column name. A column missing from the result or holding a value of another
        /// type makes the cast fail.
        /// </summary>
        public BuchungposStruct(FormDataHandler fdh)
        {
			Id = (int)fdh.get("id");
            // Hashtable.Add throws on a duplicate key, which is why each key is added exactly once
            // here.
            vars.Add("id", Id); 
            Mandantid = (int)fdh.get("mandantid");
            vars.Add("mandantid", Mandantid); 
            Buchungid = (int)fdh.get("buchungid");
            vars.Add("buchungid", Buchungid); 
            Belegungid = (int)fdh.get("belegungid");
            vars.Add("belegungid", Belegungid); 
            Leistungid = (int)fdh.get("leistungid");
            vars.Add("leistungid", Leistungid); 
            Leistungseinheitid = (int)fdh.get("leistungseinheitid");
            vars.Add("leistungseinheitid", Leistungseinheitid); 
            Anzpers = (int)fdh.get("anzpers");
            vars.Add("anzpers", Anzpers); 
            Arrangementid = (int)fdh.get("arrangementid");
            vars.Add("arrangementid", Arrangementid); 
            Preisgruppe = (int)fdh.get("preisgruppe");
            vars.Add("preisgruppe", Preisgruppe); 
            Tagespreis = (double)fdh.get("tagespreis");
            vars.Add("tagespreis", Tagespreis); 
            Gesamtpreis = (double)fdh.get("gesamtpreis");
            vars.Add("gesamtpreis", Gesamtpreis); 
            FVAbgabe = (double)fdh.get("fvabgabe");
            vars.Add("fvabgabe", FVAbgabe); 
            AnzNaechte = (int)fdh.get("anznaechte");
            vars.Add("anznaechte", AnzNaechte); 
            Storniert = (DateTime)fdh.get("storniert");
            vars.Add("storniert", Storniert); 
            Stornogrund = (string)fdh.get("stornogrund");
            vars.Add("stornogrund", Stornogrund); 
            Stornouser = (int)fdh.get("stornouser");
            vars.Add("stornouser", Stornouser); 
            Lastchange = (DateTime)fdh.get("lastchange");
            vars.Add("lastchange", Lastchange); 
            Lastchangeuser = (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", Lastchangeuser); 
            Status = (int)fdh.get("status");
            vars.Add("status", Status); 
            Logieid = (int)fdh.get("logieid");
            vars.Add("logieid", Logieid); 
            ManuellerPreis = (bool)fdh.get("manuellerpreis");
            vars.Add("manuellerpreis", ManuellerPreis);
            NichtUmbuchen = (bool)fdh.get("nichtumbuchen");
            vars.Add("nichtumbuchen", NichtUmbuchen);
            MsNr = (string)fdh.get("msnr");
            vars.Add("msnr", MsNr);
            Serviceleistungid = (int)fdh.get("serviceleistungid");
            vars.Add("serviceleistungid", Serviceleistungid);
            Marker = (int)fdh.get("marker");
            vars.Add("marker", Marker);

            // cnt is already 1 at this point, because field initializers run before the
            // constructor body, whatever their position in the class.
            vars.Add("cnt", cnt);
    	}
        
		/// <summary>
		/// Number of rows merged into this position; it stays 1 unless grouping adds rows.
		/// </summary>
		public int cnt = 1;
        /// <summary>
        /// Ids of the rows merged into this position; the grouping method adds the position's own
        /// id first.
        /// </summary>
        public List<int> listGroupedIds = new List<int>();
        
        /// <summary>
        /// vars holds boxed copies taken when the struct was built, so after grouping changes the
        /// sums the reporting copies must be refreshed here or they would still show the first
        /// row's values.
        /// </summary>
        public void setGruppenVariablen()
        {
			// Only the values grouping changes are refreshed; FVAbgabe is summed too but its vars
			// entry keeps the first row's value.
			vars["tagespreis"] = Tagespreis;
			vars["gesamtpreis"] = Gesamtpreis;
			vars["cnt"] = cnt;
        }
        
        /// <summary>
        /// Occupancies are not loaded by this class; callers fill and clear the list through the
        /// methods below.
        /// </summary>
        private List<BelegungenStruct> listBelegungen = new List<BelegungenStruct>();
        
        /// <summary>
        /// Returns the list itself, so changes by the caller affect this position.
        /// </summary>
        public List<BelegungenStruct> getBelegungen()
        {
        	return listBelegungen;
        }
        
        public void clearBelegungen()
        {
        	listBelegungen.Clear();
        }
        
        public void addBelegung(BelegungenStruct bs)
        {
        	listBelegungen.Add(bs);
        }
    }

    /// <summary>
    /// Reads and writes rows of the buchungpos table through a database object of its own, built
    /// like the one in BuchungenBean.
    /// </summary>
    public class BuchungposBean
    {
        //-----------------------
        // member
        //-----------------------
        private database m_db = null;
        private string TABLENAME = "buchungpos";

        //---------------------
        // ctor
        //---------------------
        public BuchungposBean(database db)
        {
            // Same pattern as BuchungenBean: a separate database object per bean, closed by the
            // finalizer.
            m_db = new database(db.getConnectionString());
        }
        
        // destruktor
        ~BuchungposBean()
        {
            if(m_db != null)
            {
                m_db.Close();
            }
        }
        
        /// <summary>
        /// Returns null when no row has this id; save uses that to choose insert instead of update.
        /// </summary>
        public BuchungposStruct getBuchungpos(int id)
        {
            BuchungposStruct result = null;
            FormDataHandler dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (dbh.check())
            {
            	result = new BuchungposStruct(dbh);
            }
          	return result;
        }
        
        /// <summary>
        /// Returns positions of one occupancy, or an empty list when there are none.
        /// </summary>
        public List<BuchungposStruct> getBuchungposFromBelegungid(int belegungid)
        {
        	List<BuchungposStruct> listPos = new List<BuchungposStruct>();
            // Filters on status 0 written directly into the SQL, while the other queries use
            // Constants.STATUS_GUELTIG.
            FormDataHandler dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = 0 and belegungid = " + belegungid));
            if (dbh.check())
            {
				do
				{
	            	listPos.Add(new BuchungposStruct(dbh));
				} while (dbh.next());
            }
            return listPos;
        }

        /// <summary>
        /// Returns the valid positions of a booking sorted by leistungid, leistungseinheitid and
        /// belegungid; an empty list when there are none.
        /// </summary>
        public List<BuchungposStruct> getBuchungposFromBuchungid(int buchungid)
        {
        	List<BuchungposStruct> listPos = new List<BuchungposStruct>();
			// getBuchungGesamtpreis and getBuchungGesamtpreisOhneKurtaxe take their positions from
			// here, so the status filter decides what the totals include.
			FormDataHandler dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG + " and buchungid = " + buchungid + " order by leistungid,leistungseinheitid,belegungid"));
            if (dbh.check())
            {
				do
				{
	            	listPos.Add(new BuchungposStruct(dbh));
				} while (dbh.next());
            }
            return listPos;
        }
   
        /// <summary>
        /// Merges valid positions with an equal _key into one struct per key, summing daily price,
        /// total price and FVAbgabe and counting the rows. Example: two rows with key "5;80;2;3;1"
        /// and total price 240 each give one struct with cnt 2, Tagespreis 160, Gesamtpreis 480 and
        /// both ids in listGroupedIds.
        /// </summary>
        public List<BuchungposStruct> getBuchungposFromBuchungidNachKatUndPreis(int buchungid)
        {
        	List<BuchungposStruct> listPos = new List<BuchungposStruct>();
        	// Maps each key string to the first struct seen with it; that struct collects the
        	// later rows.
        	Hashtable htKeys =  new Hashtable();
        	
            FormDataHandler dbh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status=" + Constants.STATUS_GUELTIG +" and buchungid = " + buchungid + " order by leistungid,tagespreis"));
            if (dbh.check())
            {
				do
				{
                    BuchungposStruct posa = new BuchungposStruct(dbh);
                    // The key is taken from the new row before anything is merged, and the key
                    // stored in the table stays fixed, so later rows still find the group even
                    // though its Tagespreis has grown.
                    if (!htKeys.ContainsKey(posa._key))
					{
						// The first row of a group records its own id, so listGroupedIds always
						// lists every merged row, the first included.
						posa.listGroupedIds.Add(posa.Id);
						htKeys.Add(posa._key, posa);
					} 
					else
					{
						// Later rows are not kept as structs; only their id and amounts go into
						// the group's first struct.
						BuchungposStruct postmp = (BuchungposStruct)htKeys[posa._key];
						postmp.listGroupedIds.Add(posa.Id);
						postmp.cnt = postmp.cnt+1;
						// Amounts are read again from the current row, which gives the same values
						// as posa's properties.
						postmp.Tagespreis = postmp.Tagespreis + (double)dbh.get("tagespreis");
						postmp.Gesamtpreis = postmp.Gesamtpreis + (double)dbh.get("gesamtpreis");
						postmp.FVAbgabe = postmp.FVAbgabe + (double)dbh.get("fvabgabe");
						postmp.setGruppenVariablen();
					}
				} while (dbh.next());
            }
            
            // Hashtable enumeration order is unspecified, so the returned list does not
            // necessarily follow the SQL ordering by leistungid and tagespreis.
            foreach (DictionaryEntry d in htKeys)
			{
				listPos.Add((BuchungposStruct)d.Value);
			}

            return listPos;
        }
        
        /// <summary>
        /// Returns the valid positions of one mandant whose booking has appreg = 1, the flag
        /// updateAppUsageOnBuchung sets. A booking with several positions contributes each of them.
        /// </summary>
        public List<BuchungposStruct> getAppUserBuchungen(int mandantid)
        {
        	List<BuchungposStruct> listPos = new List<BuchungposStruct>();
        	
        	FormDataHandler dbh = null;
			// The inner join drops positions whose buchungid has no booking row.
			dbh = new FormDataHandler(m_db.dtrSelectSQL("select p.* from " + TABLENAME + " p inner join buchungen b on b.id = p.buchungid where p.status=" + Constants.STATUS_GUELTIG + " and b.appreg = 1 and p.mandantid = " + mandantid));

            if (dbh.check())
            {
				do
				{
	            	listPos.Add(new BuchungposStruct(dbh));
				} while (dbh.next());
            }
            return listPos;
        }

		/// <summary>
		/// Removes the position row by id and returns the result of execute; its price details are
		/// not deleted here.
		/// </summary>
		public bool delete(int id)
		{
			string cmd = string.Format("delete from " + TABLENAME + " where id = {0}", id);
			return m_db.execute(cmd);
		}
        
        /// <summary>
        /// Passes id 0, so this overload always inserts.
        /// </summary>
        public bool save(BuchungposStruct newdata)
        {
        	return save(newdata, 0);
        }
        
        /// <summary>
        /// Same update-or-insert rule as BuchungenBean.save: update only when id is above zero and
        /// the row exists, otherwise insert and store the new id in newdata.Id.
        /// </summary>
        public bool save(BuchungposStruct newdata, int id)
        {
		    bool bOk = false;
		
		    dbfield[] dbf = null;
			
			BuchungposStruct existing = null;
			if(id > 0) existing = getBuchungpos(id);
			if(existing != null) 
			{
            	keytype[] whereKey = Util.getKeyField("id", id);
				// 24 columns without id; the indexes of the setValue calls below must follow this
				// order.
				dbf = Util.getDbFields(24, "mandantid", "buchungid", "belegungid", "leistungid", "leistungseinheitid", "anzpers", "arrangementid", "preisgruppe", "tagespreis", "gesamtpreis", "fvabgabe", "anznaechte", "storniert", "stornogrund", "stornouser", "lastchange", "lastchangeuser", "status", "logieid", "manuellerpreis", "nichtumbuchen", "msnr", "serviceleistungid", "marker");
		        dbf[0].setValue(newdata.Mandantid);
		        dbf[1].setValue(newdata.Buchungid);
		        dbf[2].setValue(newdata.Belegungid);
		        dbf[3].setValue(newdata.Leistungid);
		        dbf[4].setValue(newdata.Leistungseinheitid);
		        dbf[5].setValue(newdata.Anzpers);
		        dbf[6].setValue(newdata.Arrangementid);
		        dbf[7].setValue(newdata.Preisgruppe);
		        dbf[8].setValue(newdata.Tagespreis);
		        dbf[9].setValue(newdata.Gesamtpreis);
		        dbf[10].setValue(newdata.FVAbgabe);
		        dbf[11].setValue(newdata.AnzNaechte);
		        dbf[12].setValue(newdata.Storniert);
		        dbf[13].setValue(newdata.Stornogrund);
		        dbf[14].setValue(newdata.Stornouser);
		        dbf[15].setValue(newdata.Lastchange);
		        dbf[16].setValue(newdata.Lastchangeuser);
		        dbf[17].setValue(newdata.Status);
		        dbf[18].setValue(newdata.Logieid);
		        dbf[19].setValue(newdata.ManuellerPreis);
		        dbf[20].setValue(newdata.NichtUmbuchen);
		        dbf[21].setValue(newdata.MsNr);
		        dbf[22].setValue(newdata.Serviceleistungid);
		        dbf[23].setValue(newdata.Marker);
			    // All 24 columns are overwritten, so every field of newdata must already be filled
			    // before the call.
			    bOk = m_db.update(TABLENAME, dbf, whereKey);
			}
			else
			{
			    // Same list as the update branch; both must be changed together.
			    dbf = Util.getDbFields(24, "mandantid", "buchungid", "belegungid", "leistungid", "leistungseinheitid", "anzpers", "arrangementid", "preisgruppe", "tagespreis", "gesamtpreis", "fvabgabe", "anznaechte", "storniert", "stornogrund", "stornouser", "lastchange", "lastchangeuser", "status", "logieid", "manuellerpreis", "nichtumbuchen", "msnr", "serviceleistungid", "marker");
		        dbf[0].setValue(newdata.Mandantid);
		        dbf[1].setValue(newdata.Buchungid);
		        dbf[2].setValue(newdata.Belegungid);
		        dbf[3].setValue(newdata.Leistungid);
		        dbf[4].setValue(newdata.Leistungseinheitid);
		        dbf[5].setValue(newdata.Anzpers);
		        dbf[6].setValue(newdata.Arrangementid);
		        dbf[7].setValue(newdata.Preisgruppe);
		        dbf[8].setValue(newdata.Tagespreis);
		        dbf[9].setValue(newdata.Gesamtpreis);
		        dbf[10].setValue(newdata.FVAbgabe);
		        dbf[11].setValue(newdata.AnzNaechte);
		        dbf[12].setValue(newdata.Storniert);
		        dbf[13].setValue(newdata.Stornogrund);
		        dbf[14].setValue(newdata.Stornouser);
		        dbf[15].setValue(newdata.Lastchange);
		        dbf[16].setValue(newdata.Lastchangeuser);
		        dbf[17].setValue(newdata.Status);
		        dbf[18].setValue(newdata.Logieid);
		        dbf[19].setValue(newdata.ManuellerPreis);
		        dbf[20].setValue(newdata.NichtUmbuchen);
		        dbf[21].setValue(newdata.MsNr);
		        dbf[22].setValue(newdata.Serviceleistungid);
		        dbf[23].setValue(newdata.Marker);
			    bOk = m_db.save(TABLENAME, dbf);
				if(bOk)
				{
					// Only a successful insert changes newdata.Id; on failure it keeps its
					// previous value.
					newdata.Id = m_db.getLastInsertedid();
				}
			}
			return bOk;
        }

        /// <summary>
        /// Reports the error of this bean's own database object.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }

    /// <summary>
    /// Holds one price detail of a position: gross amount, account and the related invoice head id,
    /// plus a vars copy for reporting.
    /// </summary>
    public class BuchungposPreisdetailsStruct
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int buchposid;

        public int Buchposid
        {
            get { return buchposid; }
            set { buchposid = value; }
        }

        private int preisid;

        public int Preisid
        {
            get { return preisid; }
            set { preisid = value; }
        }

        private double brutto;

        public double Brutto
        {
            get { return brutto; }
            set { brutto = value; }
        }

        private double ebrutto;

        public double EBrutto
        {
            get { return ebrutto; }
            set { ebrutto = value; }
        }

        private int konto;

        public int Konto
        {
            get { return konto; }
            set { konto = value; }
        }

        private DateTime lastchange = DateTime.MinValue;

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        private int lastchangeuser;

        public int Lastchangeuser
        {
            get { return lastchangeuser; }
            set { lastchangeuser = value; }
        }

        private int status;

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        private int rekopfid;

        public int RechKopfId
        {
        	get { return rekopfid; }
        	set { rekopfid = value; }
        }
        
        /// <summary>
        /// Grouping key from account and invoice head id. Example: konto 3 and rekopfid 0 give
        /// "3;0".
        /// </summary>
        public string _key
        {
        	get {
				return string.Format("{0};{1}", konto, rekopfid);
			}
        }
        
        /// <summary>
        /// Set only through the property; no method shown here reads or writes it to the database.
        /// </summary>
        private bool bEdited;
        
        public bool Edited
        {
        	get { return bEdited; }
        	set { bEdited = value; }
        }
        
		// this is for generic usage. just to transfer any data into reporting
        public Hashtable vars = new Hashtable();       
        
        public BuchungposPreisdetailsStruct() {}
        
        /// <summary>
        /// Expects id at index 0 and ebrutto last at index 9, after rekopfid; the order differs
        /// from the column names read by the FormDataHandler constructor.
        /// </summary>
        public BuchungposPreisdetailsStruct(dbfield[] dbf)
        {
            Id = (int)dbf[0].getValue();
            Buchposid = (int)dbf[1].getValue();
            Preisid = (int)dbf[2].getValue();
            Brutto = (double)dbf[3].getValue();
            Konto = (int)dbf[4].getValue();
            Lastchange = (DateTime)dbf[5].getValue();
            Lastchangeuser = (int)dbf[6].getValue();
            Status = (int)dbf[7].getValue();
            RechKopfId = (int)dbf[8].getValue();
            EBrutto = (double)dbf[9].getValue();
        }
        /// <summary>
        /// Reads the invoice head id from the column "rekopfid" and stores it under that name in
        /// vars. Unlike BuchungposStruct, no "cnt" entry is added.
        /// </summary>
        public BuchungposPreisdetailsStruct(FormDataHandler fdh)
        {
			Id = (int)fdh.get("id");
            vars.Add("id", Id); 
            Buchposid = (int)fdh.get("buchposid");
            vars.Add("buchposid", Buchposid); 
            Preisid = (int)fdh.get("preisid");
            vars.Add("preisid", Preisid); 
            Brutto = (double)fdh.get("brutto");
            vars.Add("brutto", Brutto); 
            Konto = (int)fdh.get("konto");
            vars.Add("konto", Konto); 
            Lastchange = (DateTime)fdh.get("lastchange");
            vars.Add("lastchange", Lastchange); 
            Lastchangeuser = (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", Lastchangeuser); 
            Status = (int)fdh.get("status");
            vars.Add("status", Status); 
            RechKopfId = (int)fdh.get("rekopfid");
            vars.Add("rekopfid", RechKopfId); 
            EBrutto = (double)fdh.get("ebrutto");
            vars.Add("ebrutto", EBrutto); 
    	}
        
        /// <summary>
        /// Refreshes the boxed copies in vars after Brutto or EBrutto change; without this, reports
        /// would show the loaded values.
        /// </summary>
        public void setGruppenVariablen()
        {
            vars["ebrutto"] = EBrutto;
            vars["brutto"] = Brutto;
        }

		/// <summary>
		/// Builds the hash input from position id, price id, gross amount with two decimals and
		/// account, so two details that differ only in EBrutto, status or change data get the same
		/// hash. Example: 12, 7, 45.5 and 3 give "12|7|45.50|3".
		/// </summary>
		public string getHash()
		{
			// {2:0.00} uses the current culture, so under a German culture the same amount gives
			// "45,50" and therefore a different hash input.
			return Util.getHash(string.Format("{0}|{1}|{2:0.00}|{3}", Buchposid, Preisid, Brutto, Konto));
		}
    }
}
