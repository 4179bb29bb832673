/*
 * Holds one merged invoice position that RechposBean builds from all RechposStruct rows sharing a
 * Key. It keeps the summed Menge, GBrutto and Mwstbetrag, takes the other values from the first
 * row, and lists every contributing row in Detail. The vars table is a copy of those values under
 * lowercase column names, not a live view.
 */
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class RechposKomprimiertStruct
    {
        private int rechkopfid = 0;
        /// <summary>
        /// A renumbered position for the merged entry, not the posnr of any single row.
        /// </summary>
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
        private int kontoid = 0;
        /// <summary>
        /// Starts as an empty list, so Detail.Add works on a new instance without setup.
        /// </summary>
        private List<RechposStruct> detail = new List<RechposStruct>();

        /// <summary>
        /// Filled only by putVars; it holds no id, referenz or Detail entries.
        /// </summary>
        public Hashtable vars = new Hashtable();

        public RechposKomprimiertStruct()
        {
        }

        /// <summary>
        /// Rebuilds vars from the current properties, so call it after every change or vars keeps
        /// the old sums. Clearing first is required because Hashtable.Add throws on a key that
        /// already exists.
        /// </summary>
        public void putVars()
        {
            vars.Clear();
            vars.Add("rechkopfid", this.Rechkopfid);
            vars.Add("posnr", this.Posnr);
            vars.Add("menge", this.Menge);
            vars.Add("posart", this.Posart);
            vars.Add("postext1", this.Postext1);
            vars.Add("postext2", this.Postext2);
            vars.Add("postext3", this.Postext3);
            vars.Add("ebrutto", this.EBrutto);
            vars.Add("gbrutto", this.GBrutto);
            vars.Add("mwstsatz", this.Mwstsatz);
            vars.Add("mwstbetrag", this.Mwstbetrag);
            vars.Add("kontoid", this.KontoId);
        }

        public List<RechposStruct> Detail
        {
            get { return detail; }
            set { detail = value; }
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
