/*
 * Bundles one request's outcome: an error flag plus the request and result texts. Both texts start
 * empty rather than null, and the flag starts false.
 */
namespace OTAHNS
{
    public class OtaDRATATRARequestReturn
    {
        private bool bErroneous;
        private string sResult = "";
        private string sRequest = "";

        public OtaDRATATRARequestReturn()
        {
        }

        public bool Erroneous
        {
            get { return bErroneous; }
            set { bErroneous = value; }
        }

        public string Result
        {
            get { return sResult; }
            set { sResult = value; }
        }

        public string Request
        {
            get { return sRequest; }
            set { sRequest = value; }
        }
    }
}
