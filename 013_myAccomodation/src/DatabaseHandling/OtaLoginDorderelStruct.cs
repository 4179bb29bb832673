/*
 * Data record for one otaloginDorderel row as read and written by OtaLoginDorderelBean, with each
 * value behind a plain get/set property over a private field. The string fields start as empty
 * strings and lastchange as DateTime.MinValue, so an instance saved without setting them writes
 * those values rather than null.
 */
using System;

namespace DatabaseHandling
{
    public class OtaLoginDorderelStruct
    {
        private int id;
        private int mandantid;
        /// <summary>
        /// Empty-string defaults mean Hotelname, HotelCode, Login and Passwort read as "" until
        /// assigned; assigning null through the property is still possible.
        /// </summary>
        private string hotelname = "";
        private string hotelcode = "";
        private string login = "";
        private string passwort = "";
        /// <summary>
        /// The bean compares this value with Constants.STATUS_GUELTIG; its reads return only rows
        /// with that value.
        /// </summary>
        private int status;

        /// <summary>
        /// Stays DateTime.MinValue until assigned or filled from the lastchange column.
        /// </summary>
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid;

        public OtaLoginDorderelStruct() { }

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

        public int MandantId
        {
            get
            {
                return mandantid;
            }
            set
            {
                mandantid = value;
            }
        }

        public string Hotelname
        {
            get
            {
                return hotelname;
            }
            set
            {
                hotelname = value;
            }
        }

        public string HotelCode
        {
            get
            {
                return hotelcode;
            }
            set
            {
                hotelcode = value;
            }
        }

        public string Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        public string Passwort
        {
            get
            {
                return passwort;
            }
            set
            {
                passwort = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }

        public int Lastchangeuserid
        {
            get
            {
                return lastchangeuserid;
            }
            set
            {
                lastchangeuserid = value;
            }
        }
    }
}
