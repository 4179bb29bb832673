/*
 * Holds one booking as plain properties, covering guest address, stay dates, inventory and rate
 * codes, amount and status flags, together with its lists of persons and services. Three read-only
 * properties derive figures from listPersonen, where a PersonAlter of −1 marks adults and any
 * other value is a child's age. Gastname chooses a display name from the company and name fields.
 * String fields start empty and date fields at a minimum value, so a freshly built struct holds no
 * null strings.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Collections.Generic;

#region gast application
namespace myAccomodation
{
	/// <summary>
	/// Summary description for OtaTomasBuchungenStruct.
	/// </summary>
	public class OtaTomasBuchungenStruct
	{
		private int id;
		private int mandantid;
		private int buchungid;
		private int belegungid;
		private int leistungid;
		private int anzahlleistungen;
		private double betrag;
		private int status;
		private int status4work;
		private int status4show;
		private string residValue = "";
		/// <summary>
		/// ResidDate, Start and Ende default to Util.getMinDate, while the booking, cancellation
		/// and change dates default to DateTime.MinValue, so a test for an unset date must compare
		/// against the matching value.
		/// </summary>
		private DateTime residDate = Util.getMinDate();
		private string residContext = "";
		private string residSource = "";
		private string anrede = "";
		private string vorname = "";
		private string nachname = "";
		private string strasse = "";
		private string plz = "";
		private string ort = "";
		private string landcode = "";
		private string email = "";
		private string kommentar = "";
		private string hotelcode = "";
		private string brandcode = "";
		private string brandname = "";
		private string description = "";
		private DateTime start = Util.getMinDate();
		private DateTime ende = Util.getMinDate();
		private string invcode = "";
		private string rate = "";
		private string ratecat = "";
		private string waehrung = "";
		private string firma = "";
		private DateTime buchungsdatum = DateTime.MinValue;
		private DateTime stornodatum = DateTime.MinValue;
		private DateTime lastchange = DateTime.MinValue;
		/// <summary>
		/// These are public fields, not properties, starting as empty lists; the derived counts
		/// below read listPersonen directly, so filling it changes their results.
		/// </summary>
		public List<OtaTomasPersonsStruct> listPersonen = new List<OtaTomasPersonsStruct>();
		public List<OtaTomasServicesStruct> listServices = new List<OtaTomasServicesStruct>();
		public OtaTomasBuchungenStruct()
		{ }
		public int Id
		{
			set { id = value; }
			get { return id; }
		}
		public int MandantId
		{
			set { mandantid = value; }
			get { return mandantid; }
		}

		public int BuchungId
		{
			set { buchungid = value; }
			get { return buchungid; }
		}

		public string ResidValue
		{
			set { residValue = value; }
			get { return residValue; }
		}
		public DateTime ResidDate
		{
			set { residDate = value; }
			get { return residDate; }
		}
		public string ResidContext
		{
			set { residContext = value; }
			get { return residContext; }
		}
		public string ResidSource
		{
			set { residSource = value; }
			get { return residSource; }
		}
		public string Anrede
		{
			set { anrede = value; }
			get { return anrede; }
		}
		public string Vorname
		{
			set { vorname = value; }
			get { return vorname; }
		}
		public string Nachname
		{
			set { nachname = value; }
			get { return nachname; }
		}
		public string Strasse
		{
			set { strasse = value; }
			get { return strasse; }
		}
		public string Plz
		{
			set { plz = value; }
			get { return plz; }
		}
		public string Ort
		{
			set { ort = value; }
			get { return ort; }
		}
		public string Landcode
		{
			set { landcode = value; }
			get { return landcode; }
		}
		public string EMail
		{
			set { email = value; }
			get { return email; }
		}
		public string Kommentar
		{
			set { kommentar = value; }
			get { return kommentar; }
		}
		public int Status
		{
			set { status = value; }
			get { return status; }
		}
		public int Status4Work
		{
			set { status4work = value; }
			get { return status4work; }
		}
		public int Status4Show
		{
			set { status4show = value; }
			get { return status4show; }
		}
		public DateTime Buchungsdatum
		{
			set { buchungsdatum = value; }
			get { return buchungsdatum; }
		}
		public DateTime Stornodatum
		{
			set { stornodatum = value; }
			get { return stornodatum; }
		}
		public DateTime Lastchange
		{
			set { lastchange = value; }
			get { return lastchange; }
		}
		public int BelegungId
		{
			set { belegungid = value; }
			get { return belegungid; }
		}
		public int LeistungId
		{
			set { leistungid = value; }
			get { return leistungid; }
		}
		public string Hotelcode
		{
			set { hotelcode = value; }
			get { return hotelcode; }
		}
		public string Brandcode
		{
			set { brandcode = value; }
			get { return brandcode; }
		}
		public string Brandname
		{
			set { brandname = value; }
			get { return brandname; }
		}
		public string Description
		{
			set { description = value; }
			get { return description; }
		}
		public DateTime Start
		{
			set { start = value; }
			get { return start; }
		}
		public DateTime Ende
		{
			set { ende = value; }
			get { return ende; }
		}
		public string Invcode
		{
			set { invcode = value; }
			get { return invcode; }
		}
		public string Rate
		{
			set { rate = value; }
			get { return rate; }
		}
		public string Ratecat
		{
			set { ratecat = value; }
			get { return ratecat; }
		}
		public int AnzahlLeistungen
		{
			set { anzahlleistungen = value; }
			get { return anzahlleistungen; }
		}
		public double Betrag
		{
			set { betrag = value; }
			get { return betrag; }
		}
		public string Waehrung
		{
			set { waehrung = value; }
			get { return waehrung; }
		}
		public string Firma
		{
			set { firma = value; }
			get { return firma; }
		}
		/// <summary>
		/// Chosen in this order: Firma if non-empty; else "Nachname, Vorname" when both are
		/// present; else Nachname alone; else Vorname, which may be empty. Example: no Firma,
		/// Vorname "X" and Nachname "Y" give "Y, X". Length is read on each field, so none of them
		/// may be null.
		/// </summary>
		public string Gastname
		{
			get
			{
				string ret = "";
				if (Firma.Length > 0)
				{
					ret = Firma;
				}
				else if (Vorname.Length > 0 && Nachname.Length > 0)
				{
					ret = Nachname + ", " + Vorname;
				}
				else if (Nachname.Length > 0)
				{
					ret = Nachname;
				}
				else
				{
					ret = Vorname;
				}
				return ret;
			}
		}
		/// <summary>
		/// Adds the AnzPers of every entry whose PersonAlter is −1, so a single entry can stand for
		/// several adults.
		/// </summary>
		public int AnzahlErwachsene
		{
			get
			{
				int iRet = 0;
				foreach (OtaTomasPersonsStruct otps in listPersonen)
				{
					if (otps.PersonAlter == -1)
					{
						iRet += otps.AnzPers;
					}
				}
				return iRet;
			}
		}
		/// <summary>
		/// Every other PersonAlter counts toward children, weighted by AnzPers; entries (−1, 2
		/// persons) and (7, 1 person) give 2 adults and 1 child.
		/// </summary>
		public int AnzahlKinder
		{
			get
			{
				int iRet = 0;
				foreach (OtaTomasPersonsStruct otps in listPersonen)
				{
					if (otps.PersonAlter != -1)
					{
						iRet += otps.AnzPers;
					}
				}
				return iRet;
			}
		}
		/// <summary>
		/// Lists each child entry's age once, separated by semicolons, whatever its AnzPers;
		/// entries with ages 7 and 4 give "7;4", and with no children the result is an empty
		/// string.
		/// </summary>
		public string AlterKinder
		{
			get
			{
				string sRet = "";
				bool first = true;
				foreach (OtaTomasPersonsStruct otps in listPersonen)
				{
					if (otps.PersonAlter != -1)
					{
						if (!first)
						{
							sRet += ";";
						}
						sRet += string.Format("{0}", otps.PersonAlter);
						first = false;
					}
				}
				return sRet;
			}
		}
	}
}
#endregion
