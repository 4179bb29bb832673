using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace OTAEvleRex.otaclient
{
    /// <summary>
    /// Client of the channel's DMS web service (SOAP 1.1, document/literal). Every operation takes
    /// one OTA message as string and gives the answer as string. The address is the public static
    /// EVLEREX_URL; a SOAP fault or a non-2xx answer throws a WebException like the transport itself.
    /// </summary>
    public class EvlerexDmsOTA
    {
        public static string EVLEREX_URL = "https://dms.evlerex.example/EvlerexDmsOTA";

        /// <summary>
        /// Namespace of the operation elements; SOAPAction is this namespace plus the operation name.
        /// </summary>
        public static string EVLEREX_NAMESPACE = "http://otaclient.evlerex.example/";

        public string getServerTime()
        {
            return invoke("getServerTime", null);
        }

        public string getHotelDescriptiveInfosAsStringOTA(string arg0)
        {
            return invoke("getHotelDescriptiveInfosAsStringOTA", arg0);
        }

        public string setRatesAsStringOTA(string arg0)
        {
            return invoke("setRatesAsStringOTA", arg0);
        }

        public string setBookingrulesAsStringOTA(string arg0)
        {
            return invoke("setBookingrulesAsStringOTA", arg0);
        }

        public string setInventoriesAsStringOTA(string arg0)
        {
            return invoke("setInventoriesAsStringOTA", arg0);
        }

        public string getReservationsAsStringOTA(string arg0)
        {
            return invoke("getReservationsAsStringOTA", arg0);
        }

        public string confirmReservationsAsStringOTA(string arg0)
        {
            return invoke("confirmReservationsAsStringOTA", arg0);
        }

        private string invoke(string operation, string arg0)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace ns = EVLEREX_NAMESPACE;
            XElement op = new XElement(ns + operation);
            if (arg0 != null)
            {
                // The OTA message travels as text; XElement escapes it.
                op.Add(new XElement("arg0", arg0));
            }
            XDocument envelope = new XDocument(new XElement(soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
                new XElement(soap + "Body", op)));

            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(EVLEREX_URL);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers.Add("SOAPAction", "\"" + EVLEREX_NAMESPACE + operation + "\"");
            req.ContentLength = bytes.Length;
            using (Stream os = req.GetRequestStream())
            {
                os.Write(bytes, 0, bytes.Length);
            }

            string answer;
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                answer = sr.ReadToEnd();
            }

            XElement body = XDocument.Parse(answer).Root.Element(soap + "Body");
            XElement response = (body != null) ? body.Elements().FirstOrDefault() : null;
            if (response == null || response.Name == soap + "Fault")
            {
                throw new WebException("SOAP-Fehler bei " + operation + ": " + answer, WebExceptionStatus.ProtocolError);
            }
            XElement ret = response.Elements().FirstOrDefault();
            return (ret != null) ? ret.Value : "";
        }
    }
}
