/*
 * A plain holder for one relation-type row (id and two descriptions), filled by
 * GastbezugStammBean. Both strings start as "", not null.
 */
namespace myAccomodation {
    public class GastbezugStammStruct {
        private int id = 0;
        private string bezeichnung1 = "";
        private string bezeichnung2 = "";

        public GastbezugStammStruct() {}

        public int Id {
            get { return id; }
            set { this.id = value; }
        }

        public string Bezeichnung1 {
            get { return bezeichnung1; }
            set { this.bezeichnung1 = value; }
        }

        public string Bezeichnung2 {
            get { return bezeichnung2; }
            set { this.bezeichnung2 = value; }
        }
    }
}
