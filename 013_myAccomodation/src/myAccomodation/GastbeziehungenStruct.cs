/*
 * A plain holder for one relation row: the two guest ids and their relation value, filled by
 * GastbeziehungenBean and passed back to its save method.
 */
namespace myAccomodation {
    public class GastbeziehungenStruct {
        private int gastid = 0;
        private int gastid2 = 0;
        private int bezug = 0;

        public GastbeziehungenStruct() {}

        public int GastId {
            get { return gastid; }
            set { this.gastid = value; }
        }

        public int GastId2 {
            get { return gastid2; }
            set { this.gastid2 = value; }
        }

        public int Bezug {
            get { return bezug; }
            set { this.bezug = value; }
        }
    }
}
