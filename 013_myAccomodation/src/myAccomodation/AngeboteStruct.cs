/*
 * Holds one offer row: mandant, guest, address and contact fields, plus change tracking and
 * status. The FormDataHandler constructor reads every column of the current row. AngeboteBean.save
 * writes the same properties back in the order of its column list. fillGastdaten copies the
 * address and contact block from a GastdatenStruct, and vars mirrors the values read from the row
 * under their column names.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    public class AngeboteStruct
    {
        private int id;
        private int mandantid;
        private int gastid;
        private int anredeid;
        private int landid;
        private int staatsangehid;
        private int lastchangeuser;
        private int status;
        /// <summary>
        /// String fields start empty, so a struct made with the default constructor saves empty
        /// strings, not null.
        /// </summary>
        private string anrede = "";
        private string firma = "";
        private string vorname = "";
        private string nachname = "";
        private string strasse = "";
        private string plz = "";
        private string ort = "";
        private string telefon = "";
        private string telefonalt = "";
        private string mobil = "";
        private string telefax = "";
        private string email = "";
        private string besonderheit = "";
        /// <summary>
        /// Starts at DateTime.MinValue; AngeboteBean.save writes it unchanged.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        /// <summary>
        /// Filled only by the FormDataHandler constructor and keyed by the lower-case column names;
        /// the default constructor and later property changes do not touch it, so it can differ
        /// from the properties.
        /// </summary>
        public Hashtable vars = new Hashtable();

        public AngeboteStruct()
        {
        }

        /// <summary>
        /// Reads the row the handler currently points at; each int and DateTime cast needs a value
        /// of exactly that type in the column.
        /// </summary>
        public AngeboteStruct(FormDataHandler fdh)
        {
            this.Id = (int)fdh.get("id");
            // Hashtable.Add throws on a repeated key, so each column name may be added only once.
            vars.Add("id", this.Id);
            this.Mandantid = (int)fdh.get("mandantid");
            vars.Add("mandantid", this.Mandantid);
            this.GastId = (int)fdh.get("gastid");
            vars.Add("gastid", this.GastId);
            this.AnredeId = (int)fdh.get("anredeid");
            vars.Add("anredeid", this.AnredeId);
            this.Anrede = (string)fdh.get("anrede");
            vars.Add("anrede", this.Anrede);
            this.Firma = (string)fdh.get("firma");
            vars.Add("firma", this.Firma);
            this.Vorname = (string)fdh.get("vorname");
            vars.Add("vorname", this.Vorname);
            this.Nachname = (string)fdh.get("nachname");
            vars.Add("nachname", this.Nachname);
            this.Strasse = (string)fdh.get("strasse");
            vars.Add("strasse", this.Strasse);
            this.Plz = (string)fdh.get("plz");
            vars.Add("plz", this.Plz);
            this.Ort = (string)fdh.get("ort");
            vars.Add("ort", this.Ort);
            this.Landid = (int)fdh.get("landid");
            vars.Add("landid", this.Landid);
            this.Staatsangehid = (int)fdh.get("staatsangehid");
            vars.Add("staatsangehid", this.Staatsangehid);
            this.Telefon = (string)fdh.get("telefon");
            vars.Add("telefon", this.Telefon);
            this.TelefonAlt = (string)fdh.get("telefonalt");
            vars.Add("telefonalt", this.TelefonAlt);
            this.Mobil = (string)fdh.get("mobil");
            vars.Add("mobil", this.Mobil);
            this.Telefax = (string)fdh.get("telefax");
            vars.Add("telefax", this.Telefax);
            this.EMail = (string)fdh.get("email");
            vars.Add("email", this.EMail);
            this.Besonderheit = (string)fdh.get("besonderheit");
            vars.Add("besonderheit", this.Besonderheit);
            this.Lastchange = (DateTime)fdh.get("lastchange");
            vars.Add("lastchange", this.Lastchange);
            this.Lastchangeuser = (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", this.Lastchangeuser);
            this.Status = (int)fdh.get("status");
            vars.Add("status", this.Status);
        }

        /// <summary>
        /// Copies only the address and contact block; Id, Mandantid, GastId, Besonderheit,
        /// Lastchange, Lastchangeuser and Status keep their values.
        /// </summary>
        public void fillGastdaten(GastdatenStruct gs)
        {
            // Adressinfo
            this.AnredeId = gs.AnredeId;
            this.Anrede = gs.Anrede;
            this.Firma = gs.Firma;
            this.Vorname = gs.Vorname;
            this.Nachname = gs.Nachname;
            this.Strasse = gs.Strasse;
            this.Plz = gs.Plz;
            this.Ort = gs.Ort;
            this.Landid = gs.Landid;
            this.Staatsangehid = gs.Staatsangehid;
            this.Telefon = gs.Telefon;
            this.TelefonAlt = gs.TelefonAlt;
            this.Mobil = gs.Mobil;
            this.Telefax = gs.Telefax;
            this.EMail = gs.EMail;
        }

        /// <summary>
        /// Primary key; AngeboteBean.save sets it after an insert, and it is not among the saved
        /// columns.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Saved as column mandantid; fillGastdaten does not change it.
        /// </summary>
        public int Mandantid
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        /// <summary>
        /// Links the offer to a guest; checkGastExists and getAngebotFromGastId filter on this
        /// column.
        /// </summary>
        public int GastId
        {
            get { return gastid; }
            set { gastid = value; }
        }
        public int AnredeId
        {
            get { return this.anredeid; }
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
        /// Saved with the offer, but fillGastdaten does not take it over.
        /// </summary>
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
        /// <summary>
        /// Id of the user of the last change; the soft deletes in AngeboteBean write the
        /// lastchangeuser column directly, not through this property.
        /// </summary>
        public int Lastchangeuser
        {
            get { return lastchangeuser; }
            set { lastchangeuser = value; }
        }
        /// <summary>
        /// AngeboteBean compares this column with Constants.STATUS_GUELTIG and STATUS_GELOESCHT;
        /// delete sets the latter in the database, not in this object.
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
