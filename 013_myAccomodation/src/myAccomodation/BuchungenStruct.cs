/*
 * Holds one booking row together with the guest's address and contact data, the deposit agreement
 * fields and a few app and mailing fields. It can be filled from a dbfield array, which sets only
 * the nine booking columns, or from a FormDataHandler row, which sets every property and also
 * mirrors each value read into the vars table under its column name. fillGastdaten copies guest
 * data over from a GastdatenStruct. getGastname builds a display name from the stored names plus a
 * salutation that it looks up through AnredenBean on a separate connection.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    /// <summary>
    /// Summary description for BuchungenStruct.
    /// </summary>
    public class BuchungenStruct
    {
        ///<summary>konstruktor</summary>
        public BuchungenStruct()
        {
        }

        ///<summary>konstruktor</summary>
        public BuchungenStruct(dbfield[] dbf)
        {
            // Index order is fixed: 0 id, 1 gastid, 2 storniert, 3 stornogrund, 4 stornouser, 5
            // besonderheit, 6 lastchange, 7 lastchangeuser, 8 status. Guest, deposit and app
            // fields keep their defaults, and vars stays empty.
            Id					= (int) dbf[0].getValue();
            GastId				= (int)dbf[1].getValue();
            Storniert			= (DateTime)dbf[2].getValue();
            Stornogrund			= (string) dbf[3].getValue();
            Stornouser			= (int)dbf[4].getValue();
            Besonderheit		= (string)dbf[5].getValue();
            Lastchange			= (DateTime)dbf[6].getValue();
            Lastchangeuser		= (int) dbf[7].getValue();
            Status				= (int) dbf[8].getValue();
        }
        ///<summary>konstruktor</summary>
        public BuchungenStruct(FormDataHandler fdh)
        {
            // Each column is cast straight to its type and then added to vars. vars is a snapshot,
            // so later property sets do not update it, and Hashtable.Add throws on a repeated key,
            // so each column name may appear only once here.
            Id					= ((int)fdh.get("id"));
            vars.Add("id",Id);
            GastId				= (int)fdh.get("gastid");
            vars.Add("gastid",GastId);
            Storniert			= (DateTime)fdh.get("storniert");
            vars.Add("storniert",Storniert);
            Stornogrund			= (string)fdh.get("stornogrund");
            vars.Add("stornogrund",Stornogrund);
            Stornouser			= (int)fdh.get("stornouser");
            vars.Add("stornouser",Stornouser);
            Besonderheit		= (string)fdh.get("besonderheit");
            vars.Add("besonderheit",Besonderheit);
            Lastchange			= (DateTime)fdh.get("lastchange");
            vars.Add("lastchange",Lastchange);
            Lastchangeuser		= (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser",Lastchangeuser);
            Status				= (int)fdh.get("status");
            vars.Add("status",Status);

            // Guest columns follow; the row must carry them as well, since they are read without a
            // null check.
            AnredeId			= (int)fdh.get("anredeid");
            vars.Add("anredeid",AnredeId);
            Anrede				= (string)fdh.get("anrede");
            vars.Add("anrede",Anrede);
            Firma				= (string)fdh.get("firma");
            vars.Add("firma",Firma);			
            Vorname				= (string)fdh.get("vorname");
            vars.Add("vorname",Vorname);
            Nachname			= (string)fdh.get("nachname");
            vars.Add("nachname",Nachname);
            Strasse				= (string)fdh.get("strasse");
            vars.Add("strasse",Strasse);
            Plz					= (string)fdh.get("plz");
            vars.Add("plz",Plz);
            Ort					= (string)fdh.get("ort");
            vars.Add("ort",Ort);
            Landid				= (int)fdh.get("landid");
            vars.Add("landid",Landid);
            Staatsangehid		= (int)fdh.get("staatsangehid");
            vars.Add("staatsangehid",Staatsangehid);
            Telefon				= (string)fdh.get("telefon");
            vars.Add("telefon",Telefon);
            TelefonAlt			= (string)fdh.get("telefonalt");
            vars.Add("telefonalt",TelefonAlt);
            Mobil				= (string)fdh.get("mobil");
            vars.Add("mobil",Mobil);
            Telefax				= (string)fdh.get("telefax");
            vars.Add("telefax",Telefax);
            EMail				= (string)fdh.get("email");
            vars.Add("email",EMail);
			
            // Deposit agreement fields; only the date is checked for null, and it falls back to
            // Util.getMinDate().
            AnzahlungVereinbarungId = (int)fdh.get("anzvbid");
            vars.Add("anzvbid",AnzahlungVereinbarungId);
            AnzahlungVereinbarungBasis = (double)fdh.get("anzvbbasis");
            vars.Add("anzvbbasis",AnzahlungVereinbarungBasis);
            AnzahlungVereinbarungProzent = (double)fdh.get("anzvbprozent");
            vars.Add("anzvbprozent",AnzahlungVereinbarungProzent);
            AnzahlungVereinbarungBetrag = (double)fdh.get("anzvbbetrag");
            vars.Add("anzvbbetrag",AnzahlungVereinbarungBetrag);
            AnzahlungVereinbarungFrist = (int)fdh.get("anzvbfrist");
            vars.Add("anzvbfrist",AnzahlungVereinbarungFrist);
            AnzahlungVereinbarungDatum = (fdh.get("anzvbdatum")!=null?(DateTime)fdh.get("anzvbdatum"):Util.getMinDate());
            vars.Add("anzvbdatum",AnzahlungVereinbarungDatum);

            ReiseveranstalterId			= (int)fdh.get("reiseveranstalterid");
            vars.Add("reiseveranstalterid",ReiseveranstalterId);
            // This and the four trailing columns are optional: a null value becomes 0 or
            // Util.getMinDate(), and each column is read twice, once for the check and once for
            // the cast.
            AppReg				= (fdh.get("appreg") != null ? (int) fdh.get("appreg"): 0);
            vars.Add("appreg",AppReg);
            AppLastPing = (fdh.get("applastping") != null ? (DateTime)fdh.get("applastping") : Util.getMinDate());
            vars.Add("applastping", AppLastPing);
            MailingprofilId = (fdh.get("mailingprofilid") != null ? (int)fdh.get("mailingprofilid") : 0);
            vars.Add("mailingprofilid", MailingprofilId);
            // The key here is the mixed-case "mailingprofilidChange", unlike the other lower-case
            // keys in vars.
            MailingprofilidChange = (fdh.get("mailingprofilidChange") != null ? (DateTime)fdh.get("mailingprofilidChange") : Util.getMinDate());
            vars.Add("mailingprofilidChange", MailingprofilidChange);
            Buchungsdatum = (fdh.get("buchungsdatum") != null ? (DateTime)fdh.get("buchungsdatum") : Util.getMinDate());
            vars.Add("buchungsdatum", Buchungsdatum);

        }

        /// <summary>
        /// Kopiert die Gastdaten
        /// </summary>
        /// <param name="gs"></param>
        public void fillGastdaten(GastdatenStruct gs)
        {
            // Copies fifteen guest fields; GastId, vars and the booking fields are left unchanged.
            AnredeId = gs.AnredeId;
            Anrede =gs.Anrede;
            Firma=gs.Firma;
            Vorname=gs.Vorname;
            Nachname=gs.Nachname;
            Strasse=gs.Strasse;
            Plz=gs.Plz;
            Ort=gs.Ort;
            Landid=gs.Landid;
            Staatsangehid = gs.Staatsangehid;
            Telefon=gs.Telefon;
            TelefonAlt=gs.TelefonAlt;
            Mobil=gs.Mobil;
            Telefax=gs.Telefax;
            EMail=gs.EMail;
        }
        /// <summary>
        /// gibt den Anredenamen zurück
        /// </summary>
        /// <param name="db1"></param>
        /// <param name="anredeid"></param>
        /// <returns>Name der Anrede</returns>
        public string getAnredeBez(database db1, int anredeid)
        {
            // Stays the empty string when no salutation is found, or when any exception occurs,
            // since the catch block is empty.
            string s = "";
            database db = null;
            try
            {
                // A fresh connection from db1's connection string, closed in finally whether or
                // not the lookup succeeds, so db1 itself stays open.
                db = new database(db1.getConnectionString());
                AnredenBean ab = new AnredenBean(db);
                AnredenStruct anrede = ab.getAnrede(anredeid);
                if (anrede != null)
                {
                    s = anrede.Anrede;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                }
            }

            return s;
        }

        public string getGastname(database db)
        {
            // Combines two salutations: anrede is looked up from AnredeId and Anrede is the stored
            // field, and each is skipped when empty. Cases are tried from most to least complete:
            // firm with both names, firm with surname, firm alone, both names, surname, first
            // name.
            string anrede = getAnredeBez(db, AnredeId);
            if (Firma.Length>0 && Vorname.Length>0 && Nachname.Length>0)
            {
                // For AnredeId 6 the looked-up salutation goes in front of the firm; otherwise it
                // goes inside the parentheses before the person. Example: Firma "Alpha", Vorname
                // "Max", Nachname "Muster" with both salutations empty gives "Alpha (Max,
                // Muster)".
                return (AnredeId == 6) ? (anrede.Length > 0 ? anrede + " " : "") + Firma + " (" + (Anrede.Length > 0 ? Anrede + " " : "") + Vorname + ", " + Nachname + ")" : Firma + " (" + (anrede.Length > 0 ? anrede + " " : "") + (Anrede.Length > 0 ? Anrede + " " : "") + Vorname + ", " + Nachname + ")";
            }
            else if (Firma.Length>0 && Nachname.Length>0)
            {
                return (AnredeId == 6) ? (anrede.Length > 0 ? anrede + " " : "") + Firma + " (" + (Anrede.Length > 0 ? Anrede + " " : "") + Nachname + ")" : Firma + " (" + (anrede.Length > 0 ? anrede + " " : "") + (Anrede.Length > 0 ? Anrede + " " : "") + Nachname + ")";
            }
            else if (Firma.Length>0)
            {
                // Firm without a surname; the first name is not shown here even when it is set.
                return (anrede.Length > 0 ? anrede + " " : "") + Firma;
            }
            else if (Vorname.Length>0 && Nachname.Length>0)
            {
                // Names are written as first name, comma, surname, for example "Max, Muster".
                return (anrede.Length > 0 ? anrede + " " : "") + (Anrede.Length > 0 ? Anrede + " " : "") + Vorname + ", " + Nachname;
            }
            else if (Nachname.Length>0)
            {
                return (anrede.Length > 0 ? anrede + " " : "") + (Anrede.Length > 0 ? Anrede + " " : "") + Nachname;
            }
            else if(Vorname.Length>0)
            {
                return (anrede.Length > 0 ? anrede + " " : "") + (Anrede.Length > 0 ? Anrede + " " : "") + Vorname;
            }
            // Reached only when firm, first name and surname are all empty.
            return "-Kein Gastname-";
        }

        #region GET/SET

        public int Id
        {
            get { return id; }
            set { id = value; }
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

        /// <summary>
        /// Util.getMinDate() unless a date is read or set.
        /// </summary>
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

        public string Besonderheit
        {
            get { return besonderheit; }
            set { besonderheit = value; }
        }

        /// <summary>
        /// Util.getMinDate() unless a date is read or set.
        /// </summary>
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
            get { return status;}
            set { status = value;}
        }
        public int AnzahlungVereinbarungId
        {
            get { return anzvbid; }
            set { anzvbid = value; }
        }

        public double AnzahlungVereinbarungBasis
        {
            get { return anzvbbasis; }
            set { anzvbbasis = value; }
        }

        public double AnzahlungVereinbarungProzent
        {
            get { return anzvbprozent; }
            set { anzvbprozent = value; }
        }

        public double AnzahlungVereinbarungBetrag
        {
            get { return anzvbbetrag; }
            set { anzvbbetrag = value; }
        }

        public int AnzahlungVereinbarungFrist
        {
            get { return anzvbfrist; }
            set { anzvbfrist = value; }
        }

        /// <summary>
        /// Util.getMinDate() when the column is null or the value was never set.
        /// </summary>
        public DateTime AnzahlungVereinbarungDatum
        {
            get { return anzvbdatum; }
            set { anzvbdatum = value; }
        }

        public int ReiseveranstalterId
        {
            get { return reiseveranstalterid; }
            set { reiseveranstalterid = value; }
        }

        /// <summary>
        /// 0 when the column is null or the value was never set.
        /// </summary>
        public int AppReg
        {
            get { return appreg; }
            set { appreg = value; }
        }

        public DateTime AppLastPing
        {
            get { return applastping; }
            set { applastping = value; }
        }

        public int MailingprofilId
        {
            get { return mailingprofilid; }
            set { mailingprofilid = value; }
        }

        public DateTime MailingprofilidChange
        {
            get { return mailingprofilidChange; }
            set { mailingprofilidChange = value; }
        }

        /// <summary>
        /// Util.getMinDate() when the column is null or the value was never set.
        /// </summary>
        public DateTime Buchungsdatum
        {
            get { return buchungsdatum; }
            set { buchungsdatum = value; }
        }

        #endregion

        #region membervars

        /// <summary>
        /// Public field, filled only by the FormDataHandler constructor and keyed by column names;
        /// the values are boxed copies taken at construction.
        /// </summary>
        public Hashtable vars = new Hashtable();
        int id;
        int gastid;
        int anredeid;
        /// <summary>
        /// String fields start as "", so the Length checks in getGastname work on objects built
        /// with the default or dbfield constructor.
        /// </summary>
        string anrede="";
        string firma="";
        string vorname="";
        string nachname="";
        string strasse="";
        string plz="";
        string ort="";
        int landid;
        int staatsangehid;
        string telefon="";
        string telefonalt="";
        string mobil="";
        string telefax="";
        string email="";
        /// <summary>
        /// DateTime fields start at Util.getMinDate() rather than at DateTime's default.
        /// </summary>
        DateTime storniert = Util.getMinDate();
        string stornogrund="";
        int stornouser;
        string besonderheit="";
        DateTime lastchange = Util.getMinDate();
        int lastchangeuser;
        int status;
        DateTime buchungsdatum = Util.getMinDate();
        /// <summary>
        /// Deposit agreement fields default to zero, and its date defaults to Util.getMinDate().
        /// </summary>
        int anzvbid=0;
        double anzvbbasis=0.0;
        double anzvbprozent=0.0;
        double anzvbbetrag=0.0;
        int anzvbfrist=0;
        DateTime anzvbdatum = Util.getMinDate();
        int reiseveranstalterid=0;
        int appreg=0;
        DateTime applastping = Util.getMinDate();
        int mailingprofilid=0;
        DateTime mailingprofilidChange = Util.getMinDate();

        #endregion
    }
}
