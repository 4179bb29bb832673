/*
 * Carries the settings for one login: agent, hotel and requestor identity strings, a debug flag
 * and a log directory. Each property only reads or writes its backing field with no checks, so
 * strings stay null until assigned, the flag starts false and the log directory starts as a fixed
 * Windows path.
 */
namespace OTAHNS
{
    public class OtaDRATATRALoginStruct
    {
        private string agentSine;
        private string agentDutyCode;
        private string hotelCode;
        private string requestorName;
        private string requestorID;
        private string requestorPassword;
        /// <summary>
        /// Defaults to false, so DebugLog reads false on a new instance until set.
        /// </summary>
        private bool bDebugLog;
        /// <summary>
        /// Only field with a non-null default; LogVZ returns this escaped path, c:\tmp, until a
        /// caller replaces it, even with null or empty.
        /// </summary>
        private string sLogVz = "c:\\tmp";

        public OtaDRATATRALoginStruct()
        {
        }

        public string AgentSine
        {
            get
            {
                return agentSine;
            }
            set
            {
                agentSine = value;
            }
        }

        public string AgentDutyCode
        {
            get
            {
                return agentDutyCode;
            }
            set
            {
                agentDutyCode = value;
            }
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

        public string RequestorID
        {
            get
            {
                return requestorID;
            }
            set
            {
                requestorID = value;
            }
        }

        /// <summary>
        /// Returned exactly as given; no check is made, so null or empty values pass through.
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

}
