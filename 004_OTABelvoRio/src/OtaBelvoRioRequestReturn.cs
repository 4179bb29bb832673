/*
 * Pairs an error flag with the request text and result text of one call.
 */
namespace OTABelvoRio
{
    public class OtaBelvoRioRequestReturn
    {
        /// <summary>
        /// Erroneous starts false, while Result and Request start as empty strings, so reading them
        /// before assignment gives "" rather than null.
        /// </summary>
        private bool bErroneous;
        private string sResult = "";
        private string sRequest = "";
        public bool Erroneous
        {
            set { bErroneous = value; }
            get { return bErroneous; }
        }
        public string Result
        {
            set { sResult = value; }
            get { return sResult; }
        }        
        public string Request
        {
            set { sRequest = value; }
            get { return sRequest; }
        }        
    }
}
