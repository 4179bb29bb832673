/*
 * Holds one fristbezugstamm row as an id and a bezeichnung; FristbezugStammBean fills both from
 * the database.
 */
namespace myAccomodation
{
    public class FristbezugStammStruct
    {
        //Variablen: =======================================================================
        private int id;
       
        /// <summary>
        /// Starts as an empty string, so a new instance reads "" until set; the setter also accepts
        /// null, and the bean assigns the column value unchanged.
        /// </summary>
        private string bezeichnung = "";
        //==================================================================================


        //Konstruktoren:====================================================================
        public FristbezugStammStruct()
        {
            
            
        }
        //==================================================================================

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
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

    }
}
