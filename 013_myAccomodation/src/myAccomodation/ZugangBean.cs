/*
 * Turns the access data in a Zugang object into an XML string with XmlSerializer. XmlZugang
 * carries the Zugang in its public zugang field; saveXML serializes it and keeps any exception
 * text in LastError, while readXML returns the held Zugang, creating an empty one first when none
 * is set. Zugang maps each public field to a lower-case XML element, and with no root attribute
 * the root element takes the class name.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace myAccomodation
{
	public class XmlZugang
	{
		public string LastError 
		{
			get;
			set;
		}

		public string sUserDir;
		public XmlDocument doc;
		public XmlNode myRoot;

		public Zugang zugang;

		public XmlZugang()
		{
			this.doc = new XmlDocument();
		}

		private void init()
		{
			this.myRoot = this.doc.CreateElement("zugang");
		}

		public string saveXML()
		{
			string sret = "";
			XmlSerializer mySer = new XmlSerializer(typeof(Zugang));
			TextWriter txtWriter = null;
			try
			{
				txtWriter = new StringWriter();
				mySer.Serialize(txtWriter, this.zugang);
				sret = txtWriter.ToString();
			}
			catch (Exception ex)
			{
				// On failure the exception text is kept here and the initial result is returned
				// unchanged, so callers learn of the failure only through LastError.
				this.LastError = ex.ToString();
			}
			finally
			{
				if (txtWriter != null)
					txtWriter.Close();
			}
			return sret;
		}

		public Zugang readXML()
		{
			XmlSerializer mySer = new XmlSerializer(typeof(Zugang));
			TextReader txtReader = null;
			if (txtReader != null)
			{
				this.zugang = (Zugang)mySer.Deserialize(txtReader);
				txtReader.Close();
				
			}

			if (this.zugang == null)
				this.zugang = new Zugang();
			return zugang;
		}

	}

	public class Zugang
	{

		[XmlElement("hotelname")]
		public string hotelname;

		[XmlElement("hotelcode")]
		public string hotelcode;

		[XmlElement("usercode")]
		public string usercode;

		[XmlElement("username")]
		public string username;

		[XmlElement("mandantid")]
		public int mandantid;

		[XmlElement("gatewayip")]
		public string gatewayip;

		[XmlElement("buchungid")]
		public string buchungid;

		public Zugang() { }
	}
}
