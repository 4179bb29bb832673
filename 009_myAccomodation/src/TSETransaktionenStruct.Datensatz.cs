/*
 * A mutable record mirroring one row of tseTransaktionen. String fields start empty, the QR code
 * starts null, and Id starts at 0. The second constructor fills it from a
 * TseTransaktionDatenStruct, turning the two numeric counters into decimal strings.
 * TSETransaktionenBean reads and writes it through the properties.
 */
using System.Drawing;

namespace myAccomodation
{
    public class TSETransaktionenStruct
    {
        /// <summary>
        /// Stays 0 until TSETransaktionenBean.save sets it from the inserted row or get sets it
        /// from the read row.
        /// </summary>
        private int id;
        /// <summary>
        /// Null until QRCode is assigned; it is stored in the binary qrcode column.
        /// </summary>
        private byte[] qrcode;
        private string start = "";
        private string ende = "";
        private string transaktionsNummer = "";
        private string signatur = "";
        private string clientid = "";
        private string signaturCounter = "";
        private string serialNumber = "";
        private string signatureAlg = "";
        private string timeFormat = "";
        private string publicKey = "";
        private string processData = "";

        public TSETransaktionenStruct()
        {
        }

        /// <summary>
        /// Finish goes to Ende, and the counters become plain decimal text; for example
        /// transactionNumber 42 becomes "42". Id and QRCode are not filled here.
        /// </summary>
        public TSETransaktionenStruct(TseTransaktionDatenStruct td)
        {
            start = td.Start;
            ende = td.Finish;
            transaktionsNummer = string.Format("{0}", td.transactionNumber);
            signatur = td.signatur;
            clientid = td.clientid;
            signaturCounter = string.Format("{0}", td.signatureCounter);
            serialNumber = td.serialNumber;
            signatureAlg = td.sigAlg;
            timeFormat = td.timeFormat;
            publicKey = td.publicKey;
            processData = td.processData;
        }

        public void setQrCode(Image img)
        {
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Start
        {
            get { return start; }
            set { start = value; }
        }

        public string Ende
        {
            get { return ende; }
            set { ende = value; }
        }

        public string TransaktionsNummer
        {
            get { return transaktionsNummer; }
            set { transaktionsNummer = value; }
        }

        public string Signatur
        {
            get { return signatur; }
            set { signatur = value; }
        }

        public string ClientId
        {
            get { return clientid; }
            set { clientid = value; }
        }

        public string SignaturCounter
        {
            get { return signaturCounter; }
            set { signaturCounter = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string SignatureAlg
        {
            get { return signatureAlg; }
            set { signatureAlg = value; }
        }

        public string TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        public string PublicKey
        {
            get { return publicKey; }
            set { publicKey = value; }
        }

        public string ProcessData
        {
            get { return processData; }
            set { processData = value; }
        }

        public byte[] QRCode
        {
            get { return qrcode; }
            set { qrcode = value; }
        }
    }
}
