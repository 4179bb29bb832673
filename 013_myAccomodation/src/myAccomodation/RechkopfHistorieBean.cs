/*
 * Holds one saved copy of an invoice header (RechkopfHistorieStruct) and reads and writes such
 * copies in the rechkopf_historie table (RechkopfHistorieBean). A copy is built in one of three
 * ways: positionally from a dbfield array, by column name from a FormDataHandler over a query
 * result, or by copying a live RechkopfStruct with fill. The bean runs the SQL on its own database
 * connection. getRechkopfHistorie and the reading constructor turn a row into a struct, and save
 * turns a struct back into 53 named dbfield values. Whether save runs an update or an insert
 * depends on whether a row with the given id already exists.
 */
using System;

namespace myAccomodation
{
	//Struct
	public class RechkopfHistorieStruct
	{
		/// <summary>
		/// histid, histsave and histsaveuser exist only on the copy: fill never touches them, so a
		/// caller that fills from a RechkopfStruct must set them separately before saving.
		/// </summary>
		private int histid;
		/// <summary>
		/// DateTime fields start at DateTime.MinValue. For belegdatum, save treats that value as
		/// "no date" and writes NULL; the other dates are written as they are.
		/// </summary>
		private DateTime histsave = DateTime.MinValue;
		private int histsaveuser;
		private int id;
		private int rechnr;
		private int ausfertigung;
		private int rechjahr;
		private int mandantid;
		private double rechnungsbetrag;
		private double bruttobetrag;
		private double nettobetrag;
		private double bruttobetrag1;
		private double nettobetrag1;
		private double bruttobetrag2;
		private double nettobetrag2;
		private double bruttobetrag3;
		private double nettobetrag3;
		private double mwstbetrag1;
		private double mwstsatz1;
		private double mwstbetrag2;
		private double mwstsatz2;
		private double mwstbetrag3;
		private double mwstsatz3;
		private int gastid;
		private int anredeid;
		/// <summary>
		/// String fields start as empty strings, so a default-constructed instance never returns
		/// null from these getters until a setter or constructor assigns one.
		/// </summary>
		private string anrede = "";
		private string firma = "";
		private string vorname = "";
		private string nachname = "";
		private string strasse = "";
		private string plz = "";
		private string ort = "";
		private int landid;
		private int staatsangehid;
		private string telefon = "";
		private string telefonalt = "";
		private string mobil = "";
		private string telefax = "";
		private string email = "";
		private string besonderheit = "";
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuser;
		private int status;
		private DateTime storniert = DateTime.MinValue;
		private string stornogrund = "";
		private int stornouser;
		private string hash = "";
		private int kassbuchid;
		private DateTime belegdatum = DateTime.MinValue;
		private int svusereid;
		private int datevUebergabe;
		private int datevStornoUebergabe;
		private int zahlkondid;
        private string steuernr = "";

        /// <summary>
        /// Leaves every value at its field initializer; fill is the usual way to populate such an
        /// instance.
        /// </summary>
        public RechkopfHistorieStruct()
		{
		}
		/// <summary>
		/// Reads by position: dbf[0] is histid and the rest follow save's 53-name list shifted by
		/// one, so the name at list position k is read from dbf[k+1]. For example, besonderheit at
		/// list position 31 comes from dbf[32]. The array needs at least 54 entries, and each value
		/// must already have the type it is cast to.
		/// </summary>
		public RechkopfHistorieStruct(dbfield[] dbf)
		{
			Histid = (int)dbf[0].getValue();
			Histsave = (DateTime)dbf[1].getValue();
			Histsaveuser = (int)dbf[2].getValue();
			Id = (int)dbf[3].getValue();
			Rechnr = (int)dbf[4].getValue();
			Ausfertigung = (int)dbf[5].getValue();
			Rechjahr = (int)dbf[6].getValue();
			Mandantid = (int)dbf[7].getValue();
			Bruttobetrag = (double)dbf[8].getValue();
			Nettobetrag = (double)dbf[9].getValue();
			Mwstbetrag1 = (double)dbf[10].getValue();
			Mwstsatz1 = (double)dbf[11].getValue();
			Mwstbetrag2 = (double)dbf[12].getValue();
			Mwstsatz2 = (double)dbf[13].getValue();
			Mwstbetrag3 = (double)dbf[14].getValue();
			Mwstsatz3 = (double)dbf[15].getValue();
			GastId = (int)dbf[16].getValue();
			// Indices 17 to 31 (anredeid through email) are not read, so AnredeId, Anrede, Firma,
			// the name, address and contact fields, Landid and Staatsangehid keep their initial 0
			// or empty string.
			Besonderheit = (string)dbf[32].getValue();
			Lastchange = (DateTime)dbf[33].getValue();
			Lastchangeuser = (int)dbf[34].getValue();
			Status = (int)dbf[35].getValue();
			Storniert = (DateTime)dbf[36].getValue();
			Stornogrund = (string)dbf[37].getValue();
			Stornouser = (int)dbf[38].getValue();
			Hash = (string)dbf[39].getValue();
			KassbuchId = (int)dbf[40].getValue();
			// Position 41 is the column named rbetrag, which feeds Rechnungsbetrag.
			Rechnungsbetrag = (double)dbf[41].getValue();
			Bruttobetrag1 = (double)dbf[42].getValue();
			Nettobetrag1 = (double)dbf[43].getValue();
			Bruttobetrag2 = (double)dbf[44].getValue();
			Nettobetrag2 = (double)dbf[45].getValue();
			Bruttobetrag3 = (double)dbf[46].getValue();
			Nettobetrag3 = (double)dbf[47].getValue();
			BelegDatum = (DateTime)dbf[48].getValue();
			SVUseReId = (int)dbf[49].getValue();
			DatevUebergabe = (int)dbf[50].getValue();
			DatevStornoUebergabe = (int)dbf[51].getValue();
			ZahlKondId = (int)dbf[52].getValue();
			SteuerNr = (string)dbf[53].getValue();
		}
		/// <summary>
		/// Reads values by column name, so the column order of the query does not matter. Like the
		/// positional constructor, it leaves the address and contact fields at their defaults. It
		/// also skips besonderheit, as the comment below notes. Every value except belegdatum is
		/// cast directly, so a NULL in any other column fails the cast.
		/// </summary>
		public RechkopfHistorieStruct(FormDataHandler fdh)
		{
			Histid = (int)fdh.get("histid");
			Histsave = (DateTime)fdh.get("histsave");
			Histsaveuser = (int)fdh.get("histsaveuser");
			Id = (int)fdh.get("id");
			Rechnr = (int)fdh.get("rechnr");
			Ausfertigung = (int)fdh.get("ausfertigung");
			Rechjahr = (int)fdh.get("rechjahr");
			Mandantid = (int)fdh.get("mandantid");
			Bruttobetrag = (double)fdh.get("bruttobetrag");
			Nettobetrag = (double)fdh.get("nettobetrag");
			Mwstbetrag1 = (double)fdh.get("mwstbetrag1");
			Mwstsatz1 = (double)fdh.get("mwstsatz1");
			Mwstbetrag2 = (double)fdh.get("mwstbetrag2");
			Mwstsatz2 = (double)fdh.get("mwstsatz2");
			Mwstbetrag3 = (double)fdh.get("mwstbetrag3");
			Mwstsatz3 = (double)fdh.get("mwstsatz3");
			GastId = (int)fdh.get("gastid");
			//hier nicht, da an Rechkopf-Daten aus der GUI direkt Änderung vorgenommen werden kann
			Lastchange = (DateTime)fdh.get("lastchange");
			Lastchangeuser = (int)fdh.get("lastchangeuser");
			Status = (int)fdh.get("status");
			Storniert = (DateTime)fdh.get("storniert");
			Stornogrund = (string)fdh.get("stornogrund");
			Stornouser = (int)fdh.get("stornouser");
			Hash = (string)fdh.get("hash");
			KassbuchId = (int)fdh.get("kassbuchid");
			// The column is named rbetrag, not rechnungsbetrag, here as in save.
			Rechnungsbetrag = (double)fdh.get("rbetrag");
			Bruttobetrag1 = (double)fdh.get("bruttobetrag1");
			Nettobetrag1 = (double)fdh.get("nettobetrag1");
			Bruttobetrag2 = (double)fdh.get("bruttobetrag2");
			Nettobetrag2 = (double)fdh.get("nettobetrag2");
			Bruttobetrag3 = (double)fdh.get("bruttobetrag3");
			Nettobetrag3 = (double)fdh.get("nettobetrag3");
            // belegdatum is the only column with NULL handling: null or DBNull becomes
            // DateTime.MinValue. save maps that sentinel back to NULL, so a NULL date survives a
            // read-then-save round trip unchanged.
            BelegDatum = fdh.get("belegdatum") != null && fdh.get("belegdatum") != DBNull.Value ? (DateTime)fdh.get("belegdatum") : DateTime.MinValue;
			SVUseReId = (int)fdh.get("svusereid");
			DatevUebergabe = (int)fdh.get("datevUebergabe");
			DatevStornoUebergabe = (int)fdh.get("datevStornoUebergabe");
			ZahlKondId = (int)fdh.get("zahlkondid");
			SteuerNr = (string)fdh.get("steuernr");
		}
		/// <summary>
		/// Copies every header value from the live invoice, including the address and contact
		/// fields that the reading constructors skip. Histid, Histsave and Histsaveuser keep
		/// whatever they held before the call.
		/// </summary>
		public void fill(RechkopfStruct gs)
		{
			Id = gs.Id;
			Rechnr = gs.Rechnr;
			Ausfertigung = gs.Ausfertigung;
			Rechjahr = gs.Rechjahr;
			Mandantid = gs.Mandantid;
			Bruttobetrag = gs.Bruttobetrag;
			Nettobetrag = gs.Nettobetrag;
			Mwstbetrag1 = gs.Mwstbetrag1;
			Mwstsatz1 = gs.Mwstsatz1;
			Mwstbetrag2 = gs.Mwstbetrag2;
			Mwstsatz2 = gs.Mwstsatz2;
			Mwstbetrag3 = gs.Mwstbetrag3;
			Mwstsatz3 = gs.Mwstsatz3;
			GastId = gs.GastId;
			AnredeId = gs.AnredeId;
			Anrede = gs.Anrede;
			Firma = gs.Firma;
			Vorname = gs.Vorname;
			Nachname = gs.Nachname;
			Strasse = gs.Strasse;
			Plz = gs.Plz;
			Ort = gs.Ort;
			Landid = gs.Landid;
			Staatsangehid = gs.Staatsangehid;
			Telefon = gs.Telefon;
			TelefonAlt = gs.TelefonAlt;
			Mobil = gs.Mobil;
			Telefax = gs.Telefax;
			EMail = gs.EMail;
			Besonderheit = gs.Besonderheit;
			Lastchange = gs.Lastchange;
			Lastchangeuser = gs.Lastchangeuser;
			Status = gs.Status;
			Storniert = gs.Storniert;
			Stornogrund = gs.Stornogrund;
			Stornouser = gs.Stornouser;
			Hash = gs.Hash;
			KassbuchId = gs.KassbuchId;
			Rechnungsbetrag = gs.Rechnungsbetrag;
			Bruttobetrag1 = gs.Bruttobetrag1;
			Nettobetrag1 = gs.Nettobetrag1;
			Bruttobetrag2 = gs.Bruttobetrag2;
			Nettobetrag2 = gs.Nettobetrag2;
			Bruttobetrag3 = gs.Bruttobetrag3;
			Nettobetrag3 = gs.Nettobetrag3;
			BelegDatum = gs.BelegDatum;
			// The source property is spelled SvUseReId, unlike SVUseReId on this class.
			SVUseReId = gs.SvUseReId;
			DatevUebergabe = gs.DatevUebergabe;
			DatevStornoUebergabe = gs.DatevStornoUebergabe;
			ZahlKondId = gs.ZahlKondId;
			SteuerNr = gs.SteuerNr;
		}
		/// <summary>
		/// All properties below are plain get/set pairs with no validation or conversion; any rule
		/// about values lives in the constructors and in save.
		/// </summary>
		public int Histid
		{
			get { return histid; }
			set { histid = value; }
		}
		public DateTime Histsave
		{
			get { return histsave; }
			set { histsave = value; }
		}
		public int Histsaveuser
		{
			get { return histsaveuser; }
			set { histsaveuser = value; }
		}
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		public int Rechnr
		{
			get { return rechnr; }
			set { rechnr = value; }
		}
		public int Ausfertigung
		{
			get { return ausfertigung; }
			set { ausfertigung = value; }
		}
		public int Rechjahr
		{
			get { return rechjahr; }
			set { rechjahr = value; }
		}
		public int Mandantid
		{
			get { return mandantid; }
			set { mandantid = value; }
		}
		public double Bruttobetrag
		{
			get { return bruttobetrag; }
			set { bruttobetrag = value; }
		}
		public double Nettobetrag
		{
			get { return nettobetrag; }
			set { nettobetrag = value; }
		}
		public double Rechnungsbetrag
		{
			get { return rechnungsbetrag; }
			set { rechnungsbetrag = value; }
		}
		public double Bruttobetrag1
		{
			get { return bruttobetrag1; }
			set { bruttobetrag1 = value; }
		}
		public double Nettobetrag1
		{
			get { return nettobetrag1; }
			set { nettobetrag1 = value; }
		}
		public double Bruttobetrag2
		{
			get { return bruttobetrag2; }
			set { bruttobetrag2 = value; }
		}
		public double Nettobetrag2
		{
			get { return nettobetrag2; }
			set { nettobetrag2 = value; }
		}
		public double Bruttobetrag3
		{
			get { return bruttobetrag3; }
			set { bruttobetrag3 = value; }
		}
		public double Nettobetrag3
		{
			get { return nettobetrag3; }
			set { nettobetrag3 = value; }
		}
		public double Mwstbetrag1
		{
			get { return mwstbetrag1; }
			set { mwstbetrag1 = value; }
		}
		public double Mwstsatz1
		{
			get { return mwstsatz1; }
			set { mwstsatz1 = value; }
		}
		public double Mwstbetrag2
		{
			get { return mwstbetrag2; }
			set { mwstbetrag2 = value; }
		}
		public double Mwstsatz2
		{
			get { return mwstsatz2; }
			set { mwstsatz2 = value; }
		}
		public double Mwstbetrag3
		{
			get { return mwstbetrag3; }
			set { mwstbetrag3 = value; }
		}
		public double Mwstsatz3
		{
			get { return mwstsatz3; }
			set { mwstsatz3 = value; }
		}
		public int GastId
		{
			get { return gastid; }
			set { gastid = value; }
		}
		public int AnredeId
		{
			get { return anredeid; }
			set { anredeid = value; }
		}
		public string Anrede
		{
			get { return anrede; }
			set { anrede = value; }
		}
		public string Firma
		{
			get { return firma; }
			set { firma = value; }
		}
		public string Vorname
		{
			get { return vorname; }
			set { vorname = value; }
		}
		public string Nachname
		{
			get { return nachname; }
			set { nachname = value; }
		}
		public string Strasse
		{
			get { return strasse; }
			set { strasse = value; }
		}
		public string Plz
		{
			get { return plz; }
			set { plz = value; }
		}
		public string Ort
		{
			get { return ort; }
			set { ort = value; }
		}
		public int Landid
		{
			get { return landid; }
			set { landid = value; }
		}
		public int Staatsangehid
		{
			get { return staatsangehid; }
			set { staatsangehid = value; }
		}
		public string Telefon
		{
			get { return telefon; }
			set { telefon = value; }
		}
		public string TelefonAlt
		{
			get { return telefonalt; }
			set { telefonalt = value; }
		}
		public string Mobil
		{
			get { return mobil; }
			set { mobil = value; }
		}
		public string Telefax
		{
			get { return telefax; }
			set { telefax = value; }
		}
		public string EMail
		{
			get { return email; }
			set { email = value; }
		}
		public string Besonderheit
		{
			get { return besonderheit; }
			set { besonderheit = value; }
		}
		public DateTime Lastchange
		{
			get { return lastchange; }
			set { lastchange = value; }
		}
		public int Lastchangeuser
		{
			get { return lastchangeuser; }
			set { lastchangeuser = value; }
		}
		public int Status
		{
			get { return status; }
			set { status = value; }
		}
		public DateTime Storniert
		{
			get { return storniert; }
			set { storniert = value; }
		}
		public string Stornogrund
		{
			get { return stornogrund; }
			set { stornogrund = value; }
		}
		public int Stornouser
		{
			get { return stornouser; }
			set { stornouser = value; }
		}
		public string Hash
		{
			get { return hash; }
			set { hash = value; }
		}
		public int KassbuchId
		{
			get { return kassbuchid; }
			set { kassbuchid = value; }
		}
		public DateTime BelegDatum
		{
			get { return belegdatum; }
			set { belegdatum = value; }
		}
		public int SVUseReId
		{
			get { return svusereid; }
			set { svusereid = value; }
		}
		public int DatevUebergabe
		{
			get { return datevUebergabe; }
			set { datevUebergabe = value; }
		}
		public int DatevStornoUebergabe
		{
			get { return datevStornoUebergabe; }
			set { datevStornoUebergabe = value; }
		}
		public int ZahlKondId
		{
			get { return zahlkondid; }
			set { zahlkondid = value; }
		}
		public string SteuerNr
		{
			get { return steuernr; }
			set { steuernr = value; }
		}
	}
	//Bean
	public class RechkopfHistorieBean
	{
		/// <summary>
		/// This connection is created and owned by the bean, separate from the database object
		/// passed to the constructor, and is closed only by the finalizer.
		/// </summary>
		private database m_db;
		/// <summary>
		/// Assigned once in the constructor and concatenated into every SQL statement and table
		/// call in this class.
		/// </summary>
		string TABLENAME;

		/// <summary>
		/// Only the connection string is taken from db, so work done through this bean runs on a
		/// different connection from the caller's.
		/// </summary>
		public RechkopfHistorieBean(database db)
		{
			m_db = new database(db.getConnectionString());
            TABLENAME = "rechkopf_historie";
        }
		/// <summary>
		/// Runs when the garbage collector finalizes the bean, so the moment the connection closes
		/// is not deterministic.
		/// </summary>
		~RechkopfHistorieBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}
		/// <summary>
		/// Filters on the id column, which holds the copied invoice Id, not on histid. Returns null
		/// when fdh.check() reports failure; otherwise the FormDataHandler constructor builds the
		/// struct from the result.
		/// </summary>
		public RechkopfHistorieStruct getRechkopfHistorie(int id)
		{
			RechkopfHistorieStruct gds = null;

			System.Data.DataTableReader rdr;
			FormDataHandler fdh;

			// id is an int, so the text appended to the statement consists only of digits and an
			// optional minus sign.
			rdr = m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString());
			fdh = new FormDataHandler(rdr);
			if (fdh.check())
			{
				gds = new RechkopfHistorieStruct(fdh);
			}
			else
			{
				gds = null;
			}
			return gds;
		}
		/// <summary>
		/// Removes every row whose id column equals the argument, which can be several copies of
		/// the same invoice, and returns the result of m_db.execute.
		/// </summary>
		public bool delete(int id)
		{
			string sqlstatement = String.Format("delete from " + TABLENAME + " where id = {0}", id);

			return m_db.execute(sqlstatement);
		}
		/// <summary>
		/// Passing 0 skips the lookup in the two-argument overload, so this call always inserts a
		/// new row.
		/// </summary>
		public bool save(RechkopfHistorieStruct newdata)
		{
			return save(newdata, 0);
		}
		/// <summary>
		/// Update or insert, chosen by a lookup: with id &gt; 0 and a row found by
		/// getRechkopfHistorie, the row keyed by id is updated; otherwise a new row is inserted.
		/// For example, id 0 inserts, and id 17 with no matching row also inserts. histid is never
		/// written in either branch.
		/// </summary>
		public bool save(RechkopfHistorieStruct newdata, int id)
		{
            bool erg = false;

            dbfield[] dbf = null;
            RechkopfHistorieStruct olddata = null;

            if (id > 0)
            {
                olddata = getRechkopfHistorie(id);
            }

            if (olddata != null)
            {
                // The update key is the id column with the passed argument, not histid.
                keytype[] keys = Util.getKeyField("id", id);

                // Fifty-three column names, without histid, so dbf[k] is the k-th name below. The
                // setValue indices that follow depend on this order, and the count passed to
                // getDbFields must match the list length.
                dbf = Util.getDbFields(53, new string[] { "histsave", "histsaveuser", "id", "rechnr", "ausfertigung", "rechjahr", "mandantid", "bruttobetrag", "nettobetrag",
                    "mwstbetrag1","mwstsatz1", "mwstbetrag2", "mwstsatz2", "mwstbetrag3", "mwstsatz3",
                    "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort",
                    "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email",
                    "besonderheit", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser",
                    "hash","kassbuchid","rbetrag","bruttobetrag1", "nettobetrag1", "bruttobetrag2", "nettobetrag2", "bruttobetrag3", "nettobetrag3", "belegdatum", "svusereid",
                    "datevUebergabe", "datevStornoUebergabe", "zahlkondid", "steuernr" }, null);

                dbf[0].setValue(newdata.Histsave);
                dbf[1].setValue(newdata.Histsaveuser);
                // The id column is written from newdata.Id, not from the id argument used as the
                // key, so the two can differ on an update.
                dbf[2].setValue(newdata.Id);
                dbf[3].setValue(newdata.Rechnr);
                dbf[4].setValue(newdata.Ausfertigung);
                dbf[5].setValue(newdata.Rechjahr);
                dbf[6].setValue(newdata.Mandantid);
                dbf[7].setValue(newdata.Bruttobetrag);
                dbf[8].setValue(newdata.Nettobetrag);
                dbf[9].setValue(newdata.Mwstbetrag1);
                dbf[10].setValue(newdata.Mwstsatz1);
                dbf[11].setValue(newdata.Mwstbetrag2);
                dbf[12].setValue(newdata.Mwstsatz2);
                dbf[13].setValue(newdata.Mwstbetrag3);
                dbf[14].setValue(newdata.Mwstsatz3);
                dbf[15].setValue(newdata.GastId);
                dbf[16].setValue(newdata.AnredeId);
                dbf[17].setValue(newdata.Anrede);
                dbf[18].setValue(newdata.Firma);
                dbf[19].setValue(newdata.Vorname);
                dbf[20].setValue(newdata.Nachname);
                dbf[21].setValue(newdata.Strasse);
                dbf[22].setValue(newdata.Plz);
                dbf[23].setValue(newdata.Ort);
                dbf[24].setValue(newdata.Landid);
                dbf[25].setValue(newdata.Staatsangehid);
                dbf[26].setValue(newdata.Telefon);
                dbf[27].setValue(newdata.TelefonAlt);
                dbf[28].setValue(newdata.Mobil);
                dbf[29].setValue(newdata.Telefax);
                dbf[30].setValue(newdata.EMail);
                dbf[31].setValue(newdata.Besonderheit);
                dbf[32].setValue(newdata.Lastchange);
                dbf[33].setValue(newdata.Lastchangeuser);
                dbf[34].setValue(newdata.Status);
                dbf[35].setValue(newdata.Storniert);
                dbf[36].setValue(newdata.Stornogrund);
                dbf[37].setValue(newdata.Stornouser);
                dbf[38].setValue(newdata.Hash);
                dbf[39].setValue(newdata.KassbuchId);
                dbf[40].setValue(newdata.Rechnungsbetrag);
                dbf[41].setValue(newdata.Bruttobetrag1);
                dbf[42].setValue(newdata.Nettobetrag1);
                dbf[43].setValue(newdata.Bruttobetrag2);
                dbf[44].setValue(newdata.Nettobetrag2);
                dbf[45].setValue(newdata.Bruttobetrag3);
                dbf[46].setValue(newdata.Nettobetrag3);
                // Both Util.getMinDate() and DateTime.MinValue count as "no date" and become NULL.
                // A default-constructed struct therefore stores NULL here, while Storniert is
                // written unchanged even when it holds MinValue.
                if (newdata.BelegDatum.Equals(Util.getMinDate()) || newdata.BelegDatum.Equals(DateTime.MinValue))
                {
                    dbf[47].setValue(DBNull.Value);
                }
                else
                {
                    dbf[47].setValue(newdata.BelegDatum);
                }
                dbf[48].setValue(newdata.SVUseReId);
                dbf[49].setValue(newdata.DatevUebergabe);
                dbf[50].setValue(newdata.DatevStornoUebergabe);
                dbf[51].setValue(newdata.ZahlKondId);
                dbf[52].setValue(newdata.SteuerNr);

                // The result is whatever m_db.update reports; on false, getLastError gives the
                // reason.
                erg = m_db.update(TABLENAME, dbf, keys);

            }
            else
            {
                // The insert path uses the same name list and index layout as the update path
                // above; a column change must be made in both lists and both setValue blocks.
                dbf = Util.getDbFields(53, new string[] { "histsave", "histsaveuser", "id", "rechnr", "ausfertigung", "rechjahr", "mandantid", "bruttobetrag", "nettobetrag",
                    "mwstbetrag1","mwstsatz1", "mwstbetrag2", "mwstsatz2", "mwstbetrag3", "mwstsatz3",
                    "gastid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort",
                    "landid", "staatsangehid", "telefon", "telefonalt", "mobil", "telefax", "email",
                    "besonderheit", "lastchange", "lastchangeuser", "status", "storniert", "stornogrund", "stornouser",
                    "hash","kassbuchid","rbetrag","bruttobetrag1", "nettobetrag1", "bruttobetrag2", "nettobetrag2", "bruttobetrag3", "nettobetrag3", "belegdatum", "svusereid",
                    "datevUebergabe", "datevStornoUebergabe", "zahlkondid", "steuernr" }, null);

                dbf[0].setValue(newdata.Histsave);
                dbf[1].setValue(newdata.Histsaveuser);
                dbf[2].setValue(newdata.Id);
                dbf[3].setValue(newdata.Rechnr);
                dbf[4].setValue(newdata.Ausfertigung);
                dbf[5].setValue(newdata.Rechjahr);
                dbf[6].setValue(newdata.Mandantid);
                dbf[7].setValue(newdata.Bruttobetrag);
                dbf[8].setValue(newdata.Nettobetrag);
                dbf[9].setValue(newdata.Mwstbetrag1);
                dbf[10].setValue(newdata.Mwstsatz1);
                dbf[11].setValue(newdata.Mwstbetrag2);
                dbf[12].setValue(newdata.Mwstsatz2);
                dbf[13].setValue(newdata.Mwstbetrag3);
                dbf[14].setValue(newdata.Mwstsatz3);
                dbf[15].setValue(newdata.GastId);
                dbf[16].setValue(newdata.AnredeId);
                dbf[17].setValue(newdata.Anrede);
                dbf[18].setValue(newdata.Firma);
                dbf[19].setValue(newdata.Vorname);
                dbf[20].setValue(newdata.Nachname);
                dbf[21].setValue(newdata.Strasse);
                dbf[22].setValue(newdata.Plz);
                dbf[23].setValue(newdata.Ort);
                dbf[24].setValue(newdata.Landid);
                dbf[25].setValue(newdata.Staatsangehid);
                dbf[26].setValue(newdata.Telefon);
                dbf[27].setValue(newdata.TelefonAlt);
                dbf[28].setValue(newdata.Mobil);
                dbf[29].setValue(newdata.Telefax);
                dbf[30].setValue(newdata.EMail);
                dbf[31].setValue(newdata.Besonderheit);
                dbf[32].setValue(newdata.Lastchange);
                dbf[33].setValue(newdata.Lastchangeuser);
                dbf[34].setValue(newdata.Status);
                dbf[35].setValue(newdata.Storniert);
                dbf[36].setValue(newdata.Stornogrund);
                dbf[37].setValue(newdata.Stornouser);
                dbf[38].setValue(newdata.Hash);
                dbf[39].setValue(newdata.KassbuchId);
                dbf[40].setValue(newdata.Rechnungsbetrag);
                dbf[41].setValue(newdata.Bruttobetrag1);
                dbf[42].setValue(newdata.Nettobetrag1);
                dbf[43].setValue(newdata.Bruttobetrag2);
                dbf[44].setValue(newdata.Nettobetrag2);
                dbf[45].setValue(newdata.Bruttobetrag3);
                dbf[46].setValue(newdata.Nettobetrag3);
                // Same NULL mapping for belegdatum as in the update branch.
                if (newdata.BelegDatum.Equals(Util.getMinDate()) || newdata.BelegDatum.Equals(DateTime.MinValue))
                {
                    dbf[47].setValue(DBNull.Value);
                }
                else
                {
                    dbf[47].setValue(newdata.BelegDatum);
                }
                dbf[48].setValue(newdata.SVUseReId);
                dbf[49].setValue(newdata.DatevUebergabe);
                dbf[50].setValue(newdata.DatevStornoUebergabe);
                dbf[51].setValue(newdata.ZahlKondId);
                dbf[52].setValue(newdata.SteuerNr);

                // Inserts a new row with all 53 columns.
                erg = m_db.save(TABLENAME, dbf);
                if (erg)
                {
                    // After a successful insert, the caller's struct is modified: the value from
                    // getLastInsertedid is written into newdata.Id, while Histid is left
                    // unchanged.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return erg;
		}
        /// <summary>
        /// Passes through the last error recorded by this bean's own connection, which is useful
        /// after save or delete returns false.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

    }
}
