/*
 * Holds one guest record with its master data, contact, bank, advertising-consent and status
 * fields. The FormDataHandler constructor copies the handler's current row into the properties and
 * also records each value under its column name in vars. getDbField goes the other way, turning
 * the properties into a dbfield array of column names and string values for writing. getGastname
 * derives a display name from Firma, Nachname and Vorname. The default constructor leaves every
 * field at its initializer, and AnredeBez is carried alongside without being read from or written
 * to a row.
 */
using System;
using System.Collections;


namespace myAccomodation {
    public class GastdatenStruct {
        private int id = 0;
        private int mandantid = 0;
        private int anredeid = 0;
        private string anrede = "";
        private string firma = "";
        private string vorname = "";
        private string nachname = "";
        private string strasse = "";
        private string plz = "";
        private string ort = "";
        private int landid = 0;
        private int staatsangehid = 0;
        private string beruf = "";
        private int werbesourceid = 0;
        private string konfession = "";
        private string kfzkennzeichen = "";
        private string passnummer = "";
        private string stammzimmer = "";
        private string bemerkung = "";
        private string notizintern = "";
        private string iban = "";
        private string bic = "";
        private string bank = "";
        private bool buchungssperre = false;
        /// <summary>
        /// Dates without a value start at Util.getMinDate(), the same fallback the row constructor
        /// uses when the handler returns null for this column.
        /// </summary>
        private DateTime buchungssperreSeit = Util.getMinDate();
        private string telefon = "";
        private string telefonalt = "";
        private string mobil = "";
        private string telefax = "";
        private string email = "";
        private string facebook = "";
        private string twitter = "";
        private string instagram = "";
        private bool verstorben = false;
        private DateTime verstorbenSeit = Util.getMinDate();
        private bool gast = false;
        /// <summary>
        /// gastSeit starts at DateTime.MinValue, while the row constructor falls back to
        /// Util.getMinDate() for a null gastSeit. So a new object and a loaded one with no date can
        /// hold different empty values unless both happen to be equal.
        /// </summary>
        private DateTime gastSeit = DateTime.MinValue;
        private bool werbungPerPost = false;
        private bool werbungPerTelefon = false;
        private bool werbungPerTelefonAlt = false;
        private bool werbungPerTelefonMobil = false;
        private bool werbungPerTelefax = false;
        private bool werbungPerEMail = false;
        private bool werbungPerFacebook = false;
        /// <summary>
        /// lastchange also starts at DateTime.MinValue. In the row constructor it is cast without a
        /// null check, so a loaded row must carry a value.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser = 0;
        private int status = 0;
        private DateTime geburtsdatum = Util.getMinDate();
        private string website = "";
        private int bundeslandid = 0;
        private string steuernr = "";
        private int zahlkondid = 0;

        // Außerhalb der Datenbank:
        private string anredeBez = "";

        /// <summary>
        /// A snapshot of the loaded values keyed by column name. Only the row constructor fills it;
        /// the default constructor leaves it empty, and later setter calls do not update it.
        /// Hashtable.Add throws on a duplicate key, so each key can be added only once per
        /// instance.
        /// </summary>
        public Hashtable vars = new Hashtable();
        
        public GastdatenStruct() {}

        /// <summary>
        /// Reads the handler's current row, so the handler must already stand on a row. Values go
        /// through the properties and are then added to vars from those properties. The int, bool
        /// and lastchange casts unbox directly and need a non-null value of exactly that type.
        /// String casts pass a null through unchanged.
        /// </summary>
        public GastdatenStruct(FormDataHandler fdh) {
            Id = (int) fdh.get("id");
            vars.Add("id", Id);
            MandantId = (int) fdh.get("mandantid");
            vars.Add("mandantid", MandantId);
            AnredeId = (int) fdh.get("anredeid");
            vars.Add ("anredeid", AnredeId);
            Anrede = (string) fdh.get("anrede");
            vars.Add("anrede", Anrede);
            Firma = (string) fdh.get("firma");
            vars.Add("firma", Firma);
            Vorname = (string) fdh.get("vorname");
            vars.Add("vorname", Vorname);
            Nachname = (string) fdh.get("nachname");
            vars.Add("nachname", Nachname);
            Strasse = (string) fdh.get("strasse");
            vars.Add("strasse", Strasse);
            Plz = (string) fdh.get("plz");
            vars.Add("plz", Plz);
            Ort = (string) fdh.get("ort");
            vars.Add("ort", Ort);
            Landid = (int) fdh.get("landid");
            vars.Add("landid", Landid);
            Staatsangehid = (int) fdh.get("staatsangehid");
            vars.Add("staatsangehid", Staatsangehid);
            Beruf = (string) fdh.get("beruf");
            vars.Add("beruf", Beruf);
            Werbesourceid = (int) fdh.get("werbesourceid");
            vars.Add("werbesourceid", Werbesourceid);
            Konfession = (string) fdh.get("konfession");
            vars.Add("konfession", Konfession);
            KfzKennzeichen = (string) fdh.get("kfzkennzeichen");
            vars.Add("kfzkennzeichen", KfzKennzeichen);
            Passnummer = (string) fdh.get("passnummer");
            vars.Add("passnummer", Passnummer);
            Stammzimmer = (string) fdh.get("stammzimmer");
            vars.Add("stammzimmer", Stammzimmer);
            Bemerkung = (string) fdh.get("bemerkung");
            vars.Add("bemerkung", Bemerkung);
            Notizintern = (string) fdh.get("notizintern");
            vars.Add("notizintern", Notizintern);
            IBAN = (string) fdh.get("iban");
            vars.Add("iban", IBAN);
            BIC = (string) fdh.get("bic");
            vars.Add("bic", BIC);
            Bank = (string) fdh.get("bank");
            vars.Add("bank", Bank);
            // Flags are unboxed straight to bool, so the column must arrive as a boxed bool, not
            // as a number such as 0 or 1.
            Buchungssperre = (bool) fdh.get("buchungssperre");
            vars.Add("buchungssperre", Buchungssperre);
            // get is called twice here, once to test for null and once to read the value. A null
            // becomes Util.getMinDate(), so the property always holds a DateTime.
            BuchungssperreSeit = fdh.get("buchungssperreSeit") != null ? (DateTime) fdh.get("buchungssperreSeit") : Util.getMinDate();
            vars.Add("buchungssperreSeit", BuchungssperreSeit);
            Telefon = (string) fdh.get("telefon");
            vars.Add("telefon", Telefon);
            TelefonAlt = (string) fdh.get("telefonalt");
            vars.Add("telefonalt", TelefonAlt);
            Mobil = (string) fdh.get("mobil");
            vars.Add("mobil", Mobil);
            Telefax = (string) fdh.get("telefax");
            vars.Add("telefax", Telefax);
            EMail = (string) fdh.get("email");
            vars.Add("email", EMail);
            Facebook = (string) fdh.get("facebook");
            vars.Add("facebook", Facebook);
            Twitter = (string) fdh.get("twitter");
            vars.Add("twitter", Twitter);
            Instagram = (string) fdh.get("instagram");
            vars.Add("instagram", Instagram);
            Verstorben = (bool) fdh.get("verstorben");
            vars.Add("verstorben", Verstorben);
            // Same null fallback as buchungssperreSeit.
            VerstorbenSeit = fdh.get("verstorbenSeit") != null ? (DateTime) fdh.get("verstorbenSeit") : Util.getMinDate();
            vars.Add("verstorbenSeit", VerstorbenSeit);
            Gast = (bool) fdh.get("gast");
            vars.Add("gast", Gast);
            // Here the fallback is Util.getMinDate() even though the field itself defaults to
            // DateTime.MinValue.
            GastSeit = fdh.get("gastSeit") != null ? (DateTime) fdh.get("gastSeit") : Util.getMinDate();
            vars.Add("gastSeit", GastSeit);
            WerbungPerPost = (bool) fdh.get("werbungPerPost");
            vars.Add("werbungPerPost", WerbungPerPost);
            WerbungPerTelefon = (bool) fdh.get("werbungPerTelefon");
            vars.Add("werbungPerTelefon", WerbungPerTelefon);
            WerbungPerTelefonAlt = (bool) fdh.get("werbungPerTelefonAlt");
            vars.Add("werbungPerTelefonAlt", WerbungPerTelefonAlt);
            WerbungPerTelefonMobil = (bool) fdh.get("werbungPerTelefonMobil");
            vars.Add("werbungPerTelefonMobil", WerbungPerTelefonMobil);
            WerbungPerTelefax = (bool) fdh.get("werbungPerTelefax");
            vars.Add("werbungPerTelefax", WerbungPerTelefax);
            WerbungPerEMail = (bool) fdh.get("werbungPerEMail");
            vars.Add("werbungPerEMail", WerbungPerEMail);
            WerbungPerFacebook = (bool) fdh.get("werbungPerFacebook");
            vars.Add("werbungPerFacebook", WerbungPerFacebook);
            // Unlike the other dates, lastchange has no null fallback.
            Lastchange = (DateTime) fdh.get("lastchange");
            vars.Add("lastchange", Lastchange);
            LastchangeUser = (int) fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", LastchangeUser);
            Status = (int) fdh.get("status");
            vars.Add("status", Status);
            // The birth date gets the same Util.getMinDate() fallback, so callers check for that
            // value to detect a missing date.
            Geburtsdatum = fdh.get("geburtsdatum") != null ? (DateTime) fdh.get("geburtsdatum") : Util.getMinDate();
            vars.Add("geburtsdatum", Geburtsdatum);
            Website = (string) fdh.get("website");
            vars.Add("website", Website);
            BundeslandId = (int) fdh.get("bundeslandid");
            vars.Add("bundeslandid", BundeslandId);
            SteuerNr = (string) fdh.get("steuernr");
            vars.Add("steuernr", SteuerNr);
            // zahlkondid is the last column read; its key matches the last name in getDbField.
            ZahlKondId = (int) fdh.get("zahlkondid");
            vars.Add("zahlkondid", ZahlKondId);
        }

        //------------------------------------------
        // Getter / Setter
        //------------------------------------------
        public int Id {
            get { return id; }
            set { this.id = value; }
        }

        public int MandantId {
            get { return mandantid; }
            set { this.mandantid = value; }
        }

        public int AnredeId {
            get { return anredeid; }
            set { this.anredeid = value; }
        }

        public string Anrede {
            get { return anrede; }
            set { this.anrede = value; }
        }

        public string Firma {
            get { return firma; }
            set { this.firma = value; }
        }

        public string Vorname {
            get { return vorname; }
            set { this.vorname = value; }
        }

        public string Nachname {
            get { return nachname; }
            set { this.nachname = value; }
        }

        public string Strasse {
            get { return strasse; }
            set { this.strasse = value; }
        }

        public string Plz {
            get { return plz; }
            set { this.plz = value; }
        }

        public string Ort {
            get { return ort; }
            set { this.ort = value; }
        }

        public int Landid {
            get { return landid; }
            set { this.landid = value; }
        }

        public int Staatsangehid {
            get { return staatsangehid; }
            set { this.staatsangehid = value; }
        }

        public string Beruf {
            get { return beruf; }
            set { this.beruf = value; }
        }

        public int Werbesourceid {
            get { return werbesourceid; }
            set { this.werbesourceid = value; }
        }

        public string Konfession {
            get { return konfession; }
            set { this.konfession = value; }
        }

        public string KfzKennzeichen {
            get { return kfzkennzeichen; }
            set { this.kfzkennzeichen = value; }
        }

        public string Stammzimmer {
            get { return stammzimmer; }
            set { this.stammzimmer = value; }
        }

        public string Passnummer {
            get { return passnummer; }
            set { this.passnummer = value; }
        }

        public string Bemerkung {
            get { return bemerkung; }
            set { this.bemerkung = value; }
        }

        public string Notizintern {
            get { return notizintern; }
            set { this.notizintern = value; }
        }

        // Bankdaten
        public string IBAN {
            get { return iban; }
            set { this.iban = value; }
        }

        public string BIC {
            get { return bic; }
            set { this.bic = value; }
        }

        public string Bank {
            get { return bank; }
            set { this.bank = value; }
        }

        public bool Buchungssperre {
            get { return buchungssperre; }
            set { this.buchungssperre = value; }
        }

        public DateTime BuchungssperreSeit {
            get { return buchungssperreSeit; }
            set { this.buchungssperreSeit = value; }
        }

        // Kontaktdaten.
        public string Telefon {
            get { return telefon; }
            set { this.telefon = value; }
        }

        public string TelefonAlt {
            get { return telefonalt; }
            set { this.telefonalt = value; }
        }

        public string Mobil {
            get { return mobil; }
            set { this.mobil = value; }
        }

        public string Telefax {
            get { return telefax; }
            set { this.telefax = value; }
        }

        public string EMail {
            get { return email; }
            set { this.email = value; }
        }

        public string Facebook {
            get { return facebook; }
            set { this.facebook = value; }
        }

        public string Twitter {
            get { return twitter; }
            set { this.twitter = value; }
        }

        public string Instagram {
            get { return instagram; }
            set { this.instagram = value; }
        }

        // Toter Gast.
        public bool Verstorben {
            get { return verstorben; }
            set { this.verstorben = value; }
        }

        public DateTime VerstorbenSeit {
            get { return verstorbenSeit; }
            set { this.verstorbenSeit = value; }
        }

        // Gastkennzeichen
        public bool Gast {
            get { return gast; }
            set { this.gast = value; }
        }

        public DateTime GastSeit {
            get { return gastSeit; }
            set { this.gastSeit = value; }
        }

        // Werbung
        public bool WerbungPerPost {
            get { return werbungPerPost; }
            set { this.werbungPerPost = value; }
        }

        public bool WerbungPerTelefon {
            get { return werbungPerTelefon; }
            set { this.werbungPerTelefon = value; }
        }

        public bool WerbungPerTelefonAlt {
            get { return werbungPerTelefonAlt; }
            set { this.werbungPerTelefonAlt = value; }
        }

        public bool WerbungPerTelefonMobil {
            get { return werbungPerTelefonMobil; }
            set { this.werbungPerTelefonMobil = value; }
        }

        public bool WerbungPerTelefax {
            get { return werbungPerTelefax; }
            set { this.werbungPerTelefax = value; }
        }

        public bool WerbungPerEMail {
            get { return werbungPerEMail; }
            set { this.werbungPerEMail = value; }
        }

        public bool WerbungPerFacebook {
            get { return werbungPerFacebook; }
            set { this.werbungPerFacebook = value; }
        }

        // Stammdaten.
        public DateTime Lastchange {
            get { return lastchange; }
            set { this.lastchange = value; }
        }

        public int LastchangeUser {
            get { return lastchangeuser; }
            set { this.lastchangeuser = value; }
        }

        public int Status {
            get { return status; }
            set { this.status = value; }
        }

        public DateTime Geburtsdatum {
            get { return geburtsdatum; }
            set { this.geburtsdatum = value; }
        }

        public string Website {
            get { return website; }
            set { this.website = value; }
        }

        // Zusätzliche Felder, die nicht aus der DB kommen.
        public string AnredeBez {
            // AnredeBez is neither in the row constructor nor in getDbField, so only callers set
            // it and it is never stored.
            get { return anredeBez; }
            set { this.anredeBez = value; }
        }

        public int BundeslandId {
            get { return bundeslandid; }
            set { this.bundeslandid = value; }
        }

        public string SteuerNr {
            get { return steuernr; }
            set { this.steuernr = value; }
        }

        public int ZahlKondId {
            get { return zahlkondid; }
            set { this.zahlkondid = value; }
        }

        //------------------------------------------
        // Sonstige
        //------------------------------------------
        public dbfield[] getDbField()
        {
            // The 51 names and the 51 values are paired by position, so a column added or moved
            // must change both arrays in the same place. id is not in the list, so writing does
            // not touch the key. Booleans become "1" or "0"; for example Gast true gives "1".
            // Dates become ToShortDateString() text, which follows the current culture and carries
            // no time of day, including lastchange. Strings are passed as they are.
            return Util.getDbFields(51, new string[] {"mandantid", "anredeid", "anrede", "firma", "vorname", "nachname", "strasse", "plz", "ort", "landid", "staatsangehid",
                "beruf", "werbesourceid", "konfession", "kfzkennzeichen", "passnummer", "stammzimmer", "bemerkung", "notizintern",
                "iban", "bic", "bank", "buchungssperre", "buchungssperreSeit", "telefon", "telefonalt", "mobil", "telefax", "email", "facebook", "twitter", "instagram",
                "verstorben", "verstorbenSeit", "gast", "gastSeit", "werbungPerPost", "werbungPerTelefon", "werbungPerTelefonAlt", "werbungPerTelefonMobil", "werbungPerTelefax",
                "werbungPerEmail", "werbungPerFacebook", "lastchange", "lastchangeuser", "status", "geburtsdatum", "website", "bundeslandid", "steuernr", "zahlkondid"},
                new string[] {
                    MandantId.ToString(), AnredeId.ToString(), Anrede, Firma, Vorname, Nachname, Strasse, Plz, Ort, Landid.ToString(), Staatsangehid.ToString(),
                    Beruf, Werbesourceid.ToString(), Konfession, KfzKennzeichen, Passnummer, Stammzimmer, Bemerkung, Notizintern,
                    IBAN, BIC, Bank, Buchungssperre ? "1" : "0", BuchungssperreSeit.ToShortDateString(), Telefon, TelefonAlt, Mobil, Telefax, EMail, Facebook, Twitter, Instagram,
                    Verstorben ? "1" : "0", VerstorbenSeit.ToShortDateString(), Gast ? "1" : "0", GastSeit.ToShortDateString(), WerbungPerPost ? "1" : "0", WerbungPerTelefon ? "1" : "0",
                    WerbungPerTelefonAlt ? "1" : "0", WerbungPerTelefonMobil ? "1" : "0", WerbungPerTelefax ? "1" : "0", werbungPerEMail ? "1" : "0", WerbungPerFacebook ? "1" : "0",
                    Lastchange.ToShortDateString(), LastchangeUser.ToString(), Status.ToString(), Geburtsdatum.ToShortDateString(), Website, BundeslandId.ToString(), SteuerNr,
                    ZahlKondId.ToString()
                });
        }

        /// <summary>
        /// The first matching case wins, and Firma takes precedence. Example: Firma "F", Nachname
        /// "N", Vorname "V" gives "F (N V)". With only Firma and Vorname set, the result is just
        /// "F", because the Firma-only case comes before any Vorname case. Without Firma, Nachname
        /// and Vorname give "N V".
        /// </summary>
        public string getGastname() {
            // Length is read directly, so these three strings are expected to be non-null. They
            // start as "" but take whatever the row constructor cast.
            if (Firma.Length > 0 && Vorname.Length > 0 && Nachname.Length > 0) {
                return Firma + " (" + Nachname + " " + Vorname + ")";
            } else if (Firma.Length > 0 && Nachname.Length > 0) {
                return Firma + " (" + Nachname + ")";
            } else if (Firma.Length > 0) {
                return Firma;
            } else if (Vorname.Length > 0 && Nachname.Length > 0) {
                return Nachname + " " + Vorname;
            } else if (Nachname.Length > 0) {
                return Nachname;
            } else if (Vorname.Length > 0) {
                return Vorname;
            } else {
                // Used when Firma, Nachname and Vorname are all empty, so callers always get a
                // non-empty display string.
                return "-Kein Gastname-";
            }
        }
    }
}
