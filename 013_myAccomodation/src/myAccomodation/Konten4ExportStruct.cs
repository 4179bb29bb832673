/*
 * Plain data holder: each private field is read and written through a matching property with no
 * checks or side effects, and nothing here touches a database.
 */
namespace myAccomodation
{
    public class Konten4ExportStruct
    {
        /// <summary>
        /// The defaults are 0, 0.0 or an empty string, so a new instance has no null member until
        /// one is assigned.
        /// </summary>
        private int id = 0;
        private int mandantid = 0;
        private string bezeichnung = "";
        private double steuersatz = 0.0;
        private int kontoIntern=0;
        private int kontoExtern = 0;
        #region properties
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        public int MandantId
        {
            get
            {
                return mandantid;
            }
            set
            {
                mandantid = value;
            }
        }

        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }


        public double Steuersatz
        {
            get
            {
                return steuersatz;
            }
            set
            {
                steuersatz = value;
            }
        }


        /// <summary>
        /// KontoIntern and KontoExtern are independent ints, and nothing in this type links or
        /// validates them.
        /// </summary>
        public int KontoIntern
        {
            get
            {
                return kontoIntern;
            }
            set
            {
                kontoIntern = value;
            }
        }

        public int KontoExtern
        {
            get
            {
                return kontoExtern;
            }
            set
            {
                kontoExtern = value;
            }
        }
        #endregion

    }

}
