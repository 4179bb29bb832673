/*
 * Holds one tseSettings row as plain properties for TSESettingsBean to fill and save. Strings
 * start empty, abdatum starts at Util.getMinDate(), and the integer fields start at 0.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class TSESettingsStruct
    {
        private int id;
        private int mandantid;
        /// <summary>
        /// A new object that is saved without setting AbDatum gets a row whose abdatum is
        /// Util.getMinDate().
        /// </summary>
        private DateTime abdatum = Util.getMinDate();
        private string clientid = "";
        private string timePIN = "";
        private string adminPIN = "";
        private string adminPUK = "";
        private string credential = "";
        private string usbsernr = "";
        private string laufwerk = "";
        /// <summary>
        /// Stays 0 for a new object; only loading through TSESettingsBean substitutes 2011 for an
        /// empty database value.
        /// </summary>
        private int ipport;

        public TSESettingsStruct()
        {
        } //Constructor

        public int Id { get => id; set => id = value; }
        public int MandantId { get => mandantid; set => mandantid = value; }
        public DateTime AbDatum { get => abdatum; set => abdatum = value; }
        public string ClientId { get => clientid; set => clientid = value; }
        public string TimePIN { get => timePIN; set => timePIN = value; }
        public string AdminPIN { get => adminPIN; set => adminPIN = value; }
        public string AdminPUK { get => adminPUK; set => adminPUK = value; }
        public string Credential { get => credential; set => credential = value; }
        public string USBSerNr { get => usbsernr; set => usbsernr = value; }
        public string Laufwerk { get => laufwerk; set => laufwerk = value; }
        public int IPPort { get => ipport; set => ipport = value; }
    } //TSESettingsStruct

} //Namespace
