/*
 * Holds one preiseinheiten row with its name, status and last-change stamp.
 */
using System;

namespace myAccomodation
{
    public class PreiseinheitenStruct
    {
        private int id;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private String bezeichnung = "";
        /// <summary>
        /// DateTime.MinValue matches what PreiseinheitenBean uses when the lastchange column is
        /// empty.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuser;
        private int status;

        public PreiseinheitenStruct()
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        public int LastchangeUser
        {
            get { return lastchangeuser; }
            set { lastchangeuser = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
