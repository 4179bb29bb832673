/*
 * Two plain data holders with no behaviour of their own. OtaDorderelLoginStruct carries a hotel
 * code and name, requestor name and password, a debug flag and the LogVZ path.
 * OtaDorderelRequestReturn carries an error flag, a result string and a request string. Every
 * property is a direct get/set over its backing field, with no validation or side effects.
 */
namespace OTADorderel
{
    public class OtaDorderelLoginStruct
    {
        private string hotelCode;
        private string hotelName;
        private string requestorName;
        private string requestorPassword;
        private bool bDebugLog;
        /// <summary>
        /// This is the only login field with an initial value. LogVZ returns this Windows path
        /// until set, while the other strings start null and DebugLog starts false.
        /// </summary>
        private string sLogVz = @"c:\tmp";

        public OtaDorderelLoginStruct()
        {
        }

        public string HotelCode
        {
            get
            {
                return hotelCode;
            }

            set
            {
                hotelCode = value;
            }
        }

        public string HotelName
        {
            get
            {
                return hotelName;
            }

            set
            {
                hotelName = value;
            }
        }

        public string RequestorName
        {
            get
            {
                return requestorName;
            }

            set
            {
                requestorName = value;
            }
        }

        /// <summary>
        /// The password is stored and returned exactly as assigned, with no encoding or check.
        /// </summary>
        public string RequestorPassword
        {
            get
            {
                return requestorPassword;
            }

            set
            {
                requestorPassword = value;
            }
        }

        public bool DebugLog
        {
            get
            {
                return bDebugLog;
            }

            set
            {
                bDebugLog = value;
            }
        }

        public string LogVZ
        {
            get
            {
                return sLogVz;
            }

            set
            {
                sLogVz = value;
            }
        }
    }

 


    public class OtaDorderelRequestReturn
    {
        /// <summary>
        /// These defaults make a new instance read as not erroneous, with empty rather than null
        /// Result and Request until a setter runs.
        /// </summary>
        private bool bErroneous = false;
        private string sResult = "";
        private string sRequest = "";

        public OtaDorderelRequestReturn()
        {
        }

        public bool Erroneous
        {
            get
            {
                return bErroneous;
            }

            set
            {
                bErroneous = value;
            }
        }

        public string Result
        {
            get
            {
                return sResult;
            }

            set
            {
                sResult = value;
            }
        }

        public string Request
        {
            get
            {
                return sRequest;
            }

            set
            {
                sRequest = value;
            }
        }

    }
}
