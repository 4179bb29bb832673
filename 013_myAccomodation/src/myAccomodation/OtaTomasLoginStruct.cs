/*
 * Holds one otaTomasLogin row as plain get/set properties with no checks. The string fields start
 * empty and lastchange starts at DateTime.MinValue. An Id left at 0 makes OtaTomasLoginBean.save
 * insert, unless a valid row with id 0 exists.
 */
using System;

namespace myAccomodation
{
    public class OtaTomasLoginStruct
    {
        private int id;
        private int mandantid;
        private int status;
        private int lastchangeuserid;
        private int debuglog;
        private string agentdutycode = "";
        private string mandant = "";
        private string benutzer = "";
        private string passwort = "";
        private DateTime lastchange = DateTime.MinValue;
        /// <summary>
        /// The same path that OtaTomasLoginBean falls back to when the debugvz column is null, so
        /// new and loaded objects share the default.
        /// </summary>
        private string debugvz = "c:\\tmp";

        public OtaTomasLoginStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }
        public string AgentDutyCode
        {
            get { return agentdutycode; }
            set { agentdutycode = value; }
        }

        public string Mandant
        {
            get { return mandant; }
            set { mandant = value; }
        }

        public string Benutzer
        {
            get { return benutzer; }
            set { benutzer = value; }
        }

        public string Passwort
        {
            get { return passwort; }
            set { passwort = value; }
        }


        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public int Lastchangeuserid
        {
            get { return lastchangeuserid; }
            set { lastchangeuserid = value; }
        }

        public int DebugLog
        {
            get { return debuglog; }
            set { debuglog = value; }
        }

        public string DebugVz
        {
            get { return debugvz; }
            set { debugvz = value; }
        }
    }
}
