/*
 * Holds one offer position: the offer and service it belongs to, persons, nights, period, day and
 * total price, the fvabgabe amounts, change tracking, status and a manual-price flag. It can be
 * built from a positional dbfield array or from the current FormDataHandler row.
 * AngebotPosBean.save writes its properties back, clamping dates and storing the flag as 1 or 0.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    public class AngebotposStruct
    {
        private int id;
        private int angebotid;
        private int leistungid;
        private int anzpers;
        private int arrangementid;
        private int preisgruppe;
        private double tagespreis;
        private double gesamtpreis;
        private double fvabgabe;
        private double fvabgabetag;
        private int anznaechte;
        /// <summary>
        /// Von and Bis start at Util.getMinDate() while Lastchange starts at DateTime.MinValue;
        /// save clamps all three to Util.getMinDate() anyway.
        /// </summary>
        private DateTime von = Util.getMinDate();
        private DateTime bis = Util.getMinDate();
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser;
        private int status;
        private int logieid;
        /// <summary>
        /// Read as a bool from the dbfield array but as an int from FormDataHandler, and saved as 1
        /// or 0.
        /// </summary>
        private bool manuellerPreis;
        /// <summary>
        /// Filled only by the FormDataHandler constructor and keyed by column name; the dbfield
        /// constructor leaves it empty.
        /// </summary>
        public Hashtable vars = new Hashtable();

        public AngebotposStruct()
        {
        }

        /// <summary>
        /// Expects at least 18 fields in this order: id, angebotid, leistungid, anzpers,
        /// arrangementid, preisgruppe, tagespreis, gesamtpreis, fvabgabe, anznaechte, von, bis,
        /// lastchange, lastchangeuser, status, logieid, manuellerpreis, fvabgabetag; a shorter
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public AngebotposStruct(dbfield[] dbf)
        {
            this.Id = (int)dbf[0].getValue();
            this.Angebotid = (int)dbf[1].getValue();
            this.Leistungid = (int)dbf[2].getValue();
            this.Anzpers = (int)dbf[3].getValue();
            this.Arrangementid = (int)dbf[4].getValue();
            this.Preisgruppe = (int)dbf[5].getValue();
            // Prices are unboxed as double, so the fields must hold double values; a boxed decimal
            // or float would make the cast throw.
            this.Tagespreis = (double)dbf[6].getValue();
            this.Gesamtpreis = (double)dbf[7].getValue();
            this.FVAbgabe = (double)dbf[8].getValue();
            this.AnzNaechte = (int)dbf[9].getValue();
            this.Von = (DateTime)dbf[10].getValue();
            this.Bis = (DateTime)dbf[11].getValue();
            this.Lastchange = (DateTime)dbf[12].getValue();
            this.Lastchangeuser = (int)dbf[13].getValue();
            this.Status = (int)dbf[14].getValue();
            this.Logieid = (int)dbf[15].getValue();
            this.ManuellerPreis = (bool)dbf[16].getValue();
            // Only fvabgabetag may be null here; in that case FVAbgabeTag stays 0.
            if (dbf[17].getValue() != null)
                this.FVAbgabeTag = (double)dbf[17].getValue();
        }

        /// <summary>
        /// Reads the current row by column name and records each value in vars as well.
        /// </summary>
        public AngebotposStruct(FormDataHandler fdh)
        {
            this.Id = (int)fdh.get("id");
            vars.Add("id", this.Id);
            this.Angebotid = (int)fdh.get("angebotid");
            vars.Add("angebotid", this.Angebotid);
            this.Leistungid = (int)fdh.get("leistungid");
            vars.Add("leistungid", this.Leistungid);
            this.Anzpers = (int)fdh.get("anzpers");
            vars.Add("anzpers", this.Anzpers);
            this.Arrangementid = (int)fdh.get("arrangementid");
            vars.Add("arrangementid", this.Arrangementid);
            this.Preisgruppe = (int)fdh.get("preisgruppe");
            vars.Add("preisgruppe", this.Preisgruppe);
            this.Tagespreis = (double)fdh.get("tagespreis");
            vars.Add("tagespreis", this.Tagespreis);
            this.Gesamtpreis = (double)fdh.get("gesamtpreis");
            vars.Add("gesamtpreis", this.Gesamtpreis);
            this.FVAbgabe = (double)fdh.get("fvabgabe");
            vars.Add("fvabgabe", this.FVAbgabe);
            this.AnzNaechte = (int)fdh.get("anznaechte");
            vars.Add("anznaechte", this.AnzNaechte);
            this.Von = (DateTime)fdh.get("von");
            vars.Add("von", this.Von);
            this.Bis = (DateTime)fdh.get("bis");
            vars.Add("bis", this.Bis);
            this.Lastchange = (DateTime)fdh.get("lastchange");
            vars.Add("lastchange", this.Lastchange);
            this.Lastchangeuser = (int)fdh.get("lastchangeuser");
            vars.Add("lastchangeuser", this.Lastchangeuser);
            this.Status = (int)fdh.get("status");
            vars.Add("status", this.Status);
            this.Logieid = (int)fdh.get("logieid");
            vars.Add("logieid", this.Logieid);
            // Example: a stored 0 gives false, and 1 or any other nonzero int gives true, matching
            // save, which writes 1 or 0.
            this.ManuellerPreis = ((int)fdh.get("manuellerpreis") == 0 ? false : true);
            vars.Add("manuellerpreis", this.ManuellerPreis);
            this.FVAbgabeTag = (double)fdh.get("fvabgabetag");
            vars.Add("fvabgabetag", this.FVAbgabeTag);
        }

        /// <summary>
        /// Primary key; AngebotPosBean.save fills it after an insert, and it is not among the saved
        /// columns.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Id of the owning offer; AngebotPosBean lists and soft-deletes positions by this value.
        /// </summary>
        public int Angebotid
        {
            get { return angebotid; }
            set { angebotid = value; }
        }
        public int Leistungid
        {
            get { return leistungid; }
            set { leistungid = value; }
        }
        public int Anzpers
        {
            get { return anzpers; }
            set { anzpers = value; }
        }
        public int Arrangementid
        {
            get { return arrangementid; }
            set { arrangementid = value; }
        }
        public int Preisgruppe
        {
            get { return preisgruppe; }
            set { preisgruppe = value; }
        }
        public double Tagespreis
        {
            get { return tagespreis; }
            set { tagespreis = value; }
        }
        public double Gesamtpreis
        {
            get { return gesamtpreis; }
            set { gesamtpreis = value; }
        }
        public double FVAbgabe
        {
            get { return fvabgabe; }
            set { fvabgabe = value; }
        }
        public double FVAbgabeTag
        {
            get { return fvabgabetag; }
            set { fvabgabetag = value; }
        }
        public int AnzNaechte
        {
            get { return anznaechte; }
            set { anznaechte = value; }
        }
        public DateTime Von
        {
            get { return von; }
            set { von = value; }
        }
        public DateTime Bis
        {
            get { return bis; }
            set { bis = value; }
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
        /// <summary>
        /// Positions are listed only while this column equals Constants.STATUS_GUELTIG in the
        /// database; deletes set Constants.STATUS_GELOESCHT there, not in this object.
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public int Logieid
        {
            get { return logieid; }
            set { logieid = value; }
        }
        public bool ManuellerPreis
        {
            get { return manuellerPreis; }
            set { manuellerPreis = value; }
        }
    }
}
