/*
 * Carries login values for the OTABelvoRio namespace (agent duty code, terminal, ERSP user ID,
 * password, hotel ID) plus two logging settings, all as unchecked get/set properties.
 */
namespace OTABelvoRio
{
    public class OtaBelvoRioLoginStruct
    {
        /// <summary>
        /// The five login strings have no initializer and read as null until assigned.
        /// </summary>
        private string agentDutyCode;
        private string terminalid;
        private string ersp_UserID;
        private string password;
        private string hotelID;
        /// <summary>
        /// Debug logging stays off unless a caller sets DebugLog to true.
        /// </summary>
        private bool bDebugLog = false;
        /// <summary>
        /// The doubled backslash is a C# escape, so the stored default is c:\tmp. LogVZ replaces it
        /// with any value, null included.
        /// </summary>
        private string sLogVz = "c:\\tmp";
        public string AgentDutyCode
        {
            set { agentDutyCode = value; }
            get { return agentDutyCode; }
        }
        public string TerminalID
        {
            set { terminalid = value; }
            get { return terminalid; }
        }
        public string ERSP_UserID
        {
            set { ersp_UserID = value; }
            get { return ersp_UserID; }
        }
        public string Password
        {
            set { password = value; }
            get { return password; }
        }
        public string HotelID
        {
            set { hotelID = value; }
            get { return hotelID; }
        }
        public bool DebugLog
        {
            set { bDebugLog = value; }
            get { return bDebugLog; }
        }
        public string LogVZ
        {
            set { sLogVz = value; }
            get { return sLogVz; }
        }
    }
}
