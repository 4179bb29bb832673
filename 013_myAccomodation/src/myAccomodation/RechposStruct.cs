/*
 * Carries one row of the rechpos table, filled either by column name from a FormDataHandler or by
 * position from a dbfield array. It also derives the grouping Key that RechposBean uses to merge
 * rows, and the Hash that RechposBean.save stores with the row. Only the FormDataHandler
 * constructor fills vars, a name-to-value copy of all 24 columns taken at construction time.
 */
using System;
using System.Collections;

namespace myAccomodation
{
    public class RechposStruct
    {
        private int id = 0;
        private int rechkopfid = 0;
        private int posnr = 0;
        private double menge = 0;
        private string posart = "";
        private string postext1 = "";
        private string postext2 = "";
        private string postext3 = "";
        private double ebrutto = 0;
        private double gbrutto = 0;
        private double mwstsatz = 0;
        private double mwstbetrag = 0;
        private string referenz = "";
        private int referenzid = 0;
        private string referenz2 = "";
        private int referenzid2 = 0;
        /// <summary>
        /// DateTime.MinValue is the value lastchange and storniert keep when the object is built
        /// with the parameterless constructor.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser = 0;
        private int status = 0;
        private DateTime storniert = DateTime.MinValue;
        private string stornogrund = "";
        private int stornouser = 0;
        private string hash = "";
        private int kontoid;

        /// <summary>
        /// Not read from or written to the table; RechposBean.setAnzahlungsposition sets it, and it
        /// is false until then.
        /// </summary>
        public bool bAnzahlungsposition;

        /// <summary>
        /// Snapshot filled only by the FormDataHandler constructor; later property changes do not
        /// update it.
        /// </summary>
        public Hashtable vars = new Hashtable();

        public RechposStruct()
        {
        }

        /// <summary>
        /// Joins Rechkopfid through Stornouser with semicolons, writing the four amounts at two
        /// decimals in the current culture, and hashes the text with Util.getHash. Id, Posart,
        /// Referenz2, Lastchange, Lastchangeuser, KontoId and Hash itself are left out, so changing
        /// only those leaves the hash unchanged.
        /// </summary>
        public void generateHash()
        {
            string t = string.Format("{0};{1};{2};{3};{4};{5};{6:0.00};{7:0.00};{8:0.00};{9:0.00};{10};{11};{12};{13};{14};{15};{16}",
                Rechkopfid,
                Posnr,
                Menge,
                Postext1,
                Postext2,
                Postext3,
                EBrutto,
                GBrutto,
                Mwstsatz,
                Mwstbetrag,
                Referenz,
                Referenzid,
                Referenzid2,
                Status,
                Storniert,
                Stornogrund,
                Stornouser);
            Hash = Util.getHash(t);
        }

        public string Key
        {
            // Rows of one invoice with equal Posart, Postext2, Postext3, two-decimal EBrutto and
            // Mwstsatz share a key; Postext1, Menge and the references do not count. Example:
            // Rechkopfid 5, Posart P, Postext2 a, Postext3 b, EBrutto 12.5 and Mwstsatz 19 give
            // 5-P-a-b-12.50-19, with the decimal separator of the current culture.
            get { return string.Format("{0}-{1}-{2}-{3}-{4:0.00}-{5}", Rechkopfid, Posart, Postext2, Postext3, EBrutto, Mwstsatz); }
        }

        /// <summary>
        /// Reads by position, from index 0 for id to index 23 for kontoid, in the order of the
        /// properties below. Each cast unboxes and needs exactly that type, or it throws
        /// InvalidCastException. vars stays empty.
        /// </summary>
        public RechposStruct(dbfield[] dbf)
        {
            this.Id = (int)dbf[0].getValue();
            this.Rechkopfid = (int)dbf[1].getValue();
            this.Posnr = (int)dbf[2].getValue();
            this.Menge = (double)dbf[3].getValue();
            this.Posart = (string)dbf[4].getValue();
            this.Postext1 = (string)dbf[5].getValue();
            this.Postext2 = (string)dbf[6].getValue();
            this.Postext3 = (string)dbf[7].getValue();
            this.EBrutto = (double)dbf[8].getValue();
            this.GBrutto = (double)dbf[9].getValue();
            this.Mwstsatz = (double)dbf[10].getValue();
            this.Mwstbetrag = (double)dbf[11].getValue();
            this.Referenz = (string)dbf[12].getValue();
            this.Referenzid = (int)dbf[13].getValue();
            this.Referenz2 = (string)dbf[14].getValue();
            this.Referenzid2 = (int)dbf[15].getValue();
            this.Lastchange = (DateTime)dbf[16].getValue();
            this.Lastchangeuser = (int)dbf[17].getValue();
            this.Status = (int)dbf[18].getValue();
            this.Storniert = (DateTime)dbf[19].getValue();
            this.Stornogrund = (string)dbf[20].getValue();
            this.Stornouser = (int)dbf[21].getValue();
            this.Hash = (string)dbf[22].getValue();
            this.KontoId = (int)dbf[23].getValue();
        }

        /// <summary>
        /// Reads each column by name and records the same value in vars; a value of another type
        /// makes its unboxing cast throw.
        /// </summary>
        public RechposStruct(FormDataHandler fdh)
        {
            this.Id = (int)fdh.get("id");
            this.vars.Add("id", this.Id);
            this.Rechkopfid = (int)fdh.get("rechkopfid");
            this.vars.Add("rechkopfid", this.Rechkopfid);
            this.Posnr = (int)fdh.get("posnr");
            this.vars.Add("posnr", this.Posnr);
            this.Menge = (double)fdh.get("menge");
            this.vars.Add("menge", this.Menge);
            this.Posart = (string)fdh.get("posart");
            this.vars.Add("posart", this.Posart);
            this.Postext1 = (string)fdh.get("postext1");
            this.vars.Add("postext1", this.Postext1);
            this.Postext2 = (string)fdh.get("postext2");
            this.vars.Add("postext2", this.Postext2);
            this.Postext3 = (string)fdh.get("postext3");
            this.vars.Add("postext3", this.Postext3);
            this.EBrutto = (double)fdh.get("ebrutto");
            this.vars.Add("ebrutto", this.EBrutto);
            this.GBrutto = (double)fdh.get("gbrutto");
            this.vars.Add("gbrutto", this.GBrutto);
            this.Mwstsatz = (double)fdh.get("mwstsatz");
            this.vars.Add("mwstsatz", this.Mwstsatz);
            this.Mwstbetrag = (double)fdh.get("mwstbetrag");
            this.vars.Add("mwstbetrag", this.Mwstbetrag);
            this.Referenz = (string)fdh.get("referenz");
            this.vars.Add("referenz", this.Referenz);
            this.Referenzid = (int)fdh.get("referenzid");
            this.vars.Add("referenzid", this.Referenzid);
            this.Referenz2 = (string)fdh.get("referenz2");
            this.vars.Add("referenz2", this.Referenz2);
            this.Referenzid2 = (int)fdh.get("referenzid2");
            this.vars.Add("referenzid2", this.Referenzid2);
            this.Lastchange = (DateTime)fdh.get("lastchange");
            this.vars.Add("lastchange", this.Lastchange);
            this.Lastchangeuser = (int)fdh.get("lastchangeuser");
            this.vars.Add("lastchangeuser", this.Lastchangeuser);
            this.Status = (int)fdh.get("status");
            this.vars.Add("status", this.Status);
            this.Storniert = (DateTime)fdh.get("storniert");
            this.vars.Add("storniert", this.Storniert);
            this.Stornogrund = (string)fdh.get("stornogrund");
            this.vars.Add("stornogrund", this.Stornogrund);
            this.Stornouser = (int)fdh.get("stornouser");
            this.vars.Add("stornouser", this.Stornouser);
            this.Hash = (string)fdh.get("hash");
            this.vars.Add("hash", this.Hash);
            this.KontoId = (int)fdh.get("kontoid");
            this.vars.Add("kontoid", this.KontoId);
        }

        public int Id
        {
            get { return this.id; }
            set { id = value; }
        }

        public int Rechkopfid
        {
            get { return this.rechkopfid; }
            set { rechkopfid = value; }
        }

        public int Posnr
        {
            get { return this.posnr; }
            set { posnr = value; }
        }

        public double Menge
        {
            get { return this.menge; }
            set { menge = value; }
        }

        public string Posart
        {
            get { return this.posart; }
            set { posart = value; }
        }

        public string Postext1
        {
            get { return this.postext1; }
            set { postext1 = value; }
        }

        public string Postext2
        {
            get { return this.postext2; }
            set { postext2 = value; }
        }

        public string Postext3
        {
            get { return this.postext3; }
            set { postext3 = value; }
        }

        public double EBrutto
        {
            get { return this.ebrutto; }
            set { ebrutto = value; }
        }

        public double GBrutto
        {
            get { return this.gbrutto; }
            set { gbrutto = value; }
        }

        public double Mwstsatz
        {
            get { return this.mwstsatz; }
            set { mwstsatz = value; }
        }

        public double Mwstbetrag
        {
            get { return this.mwstbetrag; }
            set { mwstbetrag = value; }
        }

        public string Referenz
        {
            get { return this.referenz; }
            set { referenz = value; }
        }

        public int Referenzid
        {
            get { return this.referenzid; }
            set { referenzid = value; }
        }

        public string Referenz2
        {
            get { return this.referenz2; }
            set { referenz2 = value; }
        }

        public int Referenzid2
        {
            get { return this.referenzid2; }
            set { referenzid2 = value; }
        }

        public DateTime Lastchange
        {
            get { return this.lastchange; }
            set { lastchange = value; }
        }

        public int Lastchangeuser
        {
            get { return this.lastchangeuser; }
            set { lastchangeuser = value; }
        }

        public int Status
        {
            get { return this.status; }
            set { status = value; }
        }

        public DateTime Storniert
        {
            get { return this.storniert; }
            set { storniert = value; }
        }

        public string Stornogrund
        {
            get { return this.stornogrund; }
            set { stornogrund = value; }
        }

        public int Stornouser
        {
            get { return this.stornouser; }
            set { stornouser = value; }
        }

        /// <summary>
        /// Set by generateHash before saving; a loaded row keeps the stored value until
        /// generateHash runs again.
        /// </summary>
        public string Hash
        {
            get { return this.hash; }
            set { hash = value; }
        }

        public int KontoId
        {
            get
            {
                return kontoid;
            }

            set
            {
                kontoid = value;
            }
        }
    }
}
