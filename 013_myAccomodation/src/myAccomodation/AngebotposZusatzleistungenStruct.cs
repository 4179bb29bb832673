/*
 * Holds one angebotpos_zusatzleistungen row. It can be built empty, from a positional dbfield
 * array, or from the current row of a FormDataHandler; the last form also copies each column into
 * vars. AngebotposZusatzleistungenBean creates it through the FormDataHandler constructor and
 * reads its properties back in save. getHash reduces the business fields to one formatted string
 * passed to Util.getHash. Edited is a flag kept only in memory: neither save nor getHash uses it.
 */
using System;
using System.Collections;

namespace myAccomodation
{
	/// <summary>
	/// Summary description for AngebotposZusatzleistungenStruct.
	/// </summary>
	public class AngebotposZusatzleistungenStruct
	{
		private int id;
		private int angebotid;
		/// <summary>
		/// Von and Bis start at Util.getMinDate(), while lastchange starts at DateTime.MinValue.
		/// </summary>
		private DateTime von = Util.getMinDate();
		private DateTime bis = Util.getMinDate();
		private int zusatzleistungid;
		private string beschreibung1 = "";
		private string beschreibung2 = "";
		private int preiseinheitid;
		private int kontoid;
		private int anzahl;
		private double epreis;
		private double gpreis;
		private bool manuellerPreis;
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuser;
		private int status;

		private bool bEdited = false;

		/// <summary>
		/// Filled only by the FormDataHandler constructor, keyed by column name; the other
		/// constructors leave it empty.
		/// </summary>
		public System.Collections.Hashtable vars = new Hashtable();

		public AngebotposZusatzleistungenStruct()
		{
		}

		/// <summary>
		/// Expects at least 16 elements in fixed column order, id at index 0 through status at
		/// index 15. Each cast needs the exact boxed type; for example, a boxed decimal at index 10
		/// throws InvalidCastException instead of becoming a double.
		/// </summary>
		public AngebotposZusatzleistungenStruct(dbfield[] dbf)
		{
			this.Id = (int)dbf[0].getValue();

			this.Angebotid = (int)dbf[1].getValue();

			this.Von = (DateTime)dbf[2].getValue();

			this.Bis = (DateTime)dbf[3].getValue();

			this.ZusatzleistungId = (int)dbf[4].getValue();

			this.Beschreibung1 = (string)dbf[5].getValue();

			this.Beschreibung2 = (string)dbf[6].getValue();

			this.PreiseinheitId = (int)dbf[7].getValue();

			this.KontoId        = (int)dbf[8].getValue();

			this.Anzahl         = (int)dbf[9].getValue();

			this.EPreis         = (double)dbf[10].getValue();

			this.GPreis         = (double)dbf[11].getValue();

			this.ManuellerPreis = (bool)dbf[12].getValue();
			
			this.Lastchange     = (DateTime)dbf[13].getValue();
			
			this.Lastchangeuser = (int)dbf[14].getValue();
			
			this.Status         = (int)dbf[15].getValue();
		}

		/// <summary>
		/// Each column is unboxed with an exact cast, so DBNull in any of them throws. The key for
		/// manuellerpreis is spelled "ManuellerPreis", and Hashtable keys compare case-sensitively
		/// by default, so vars["manuellerpreis"] returns null.
		/// </summary>
		public AngebotposZusatzleistungenStruct(FormDataHandler fdh)
		{
			this.Id = (int)fdh.get("id"); vars.Add("id", Id);
			this.Angebotid = (int)fdh.get("angebotid"); vars.Add("angebotid", Angebotid);
			this.Von = (DateTime)fdh.get("von"); vars.Add("von", Von);
			this.Bis = (DateTime)fdh.get("bis"); vars.Add("bis", Bis);
			this.ZusatzleistungId = (int)fdh.get("zusatzleistungid"); vars.Add("zusatzleistungid", ZusatzleistungId);
			this.Beschreibung1 = (string)fdh.get("beschreibung1"); vars.Add("beschreibung1", Beschreibung1);
			this.Beschreibung2 = (string)fdh.get("beschreibung2"); vars.Add("beschreibung2", Beschreibung2);			
			this.PreiseinheitId = (int)fdh.get("preiseinheitid"); vars.Add("preiseinheitid", PreiseinheitId);
			this.KontoId = (int)fdh.get("kontoid"); vars.Add("kontoid", KontoId);
			this.Anzahl = (int)fdh.get("anzahl"); vars.Add("anzahl", Anzahl);
			this.EPreis = (double)fdh.get("epreis"); vars.Add("epreis", EPreis);
			this.GPreis = (double)fdh.get("gpreis"); vars.Add("gpreis", GPreis);
			this.ManuellerPreis = (bool)fdh.get("manuellerpreis"); vars.Add("ManuellerPreis", ManuellerPreis);
			this.Lastchange     = (DateTime)fdh.get("lastchange"); vars.Add("lastchange", Lastchange);
			this.Lastchangeuser = (int)fdh.get("lastchangeuser"); vars.Add("lastchangeuser", Lastchangeuser);	
			this.Status		    = (int)fdh.get("status"); vars.Add("status", Status);				
		}

		/// <summary>
		/// Joins every field except Id, Lastchange, Lastchangeuser and Edited with "|", so two
		/// copies that differ only in those fields produce the same input. Dates are cut to their
		/// short date form, so a change of time of day alone does not alter the string. Prices are
		/// rounded to two decimals, so EPreis 12.5 and 12.501 both give "12.50", with the current
		/// culture's decimal separator.
		/// </summary>
		public string getHash()
		{
			string value = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9:0.00}|{10:0.00}|{11}|{12}",
				Angebotid, 
				Von.ToShortDateString(), 
				Bis.ToShortDateString(),
				ZusatzleistungId,
				Beschreibung1, 
				Beschreibung2, 
				PreiseinheitId, 
				KontoId, 
				Anzahl, 
				EPreis, 
				GPreis, 
				ManuellerPreis,
				Status);

			return Util.getHash(value);
		}

		public int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}
		public int Angebotid
		{
			get
			{
				return this.angebotid;
			}
			set
			{
				this.angebotid = value;
			}
		}
		public DateTime Von
		{
			get
			{
				return this.von;
			}
			set
			{
				this.von = value;
			}
		}	
		public DateTime Bis
		{
			get
			{
				return this.bis;
			}
			set
			{
				this.bis = value;
			}
		}
		public int ZusatzleistungId
		{
			get
			{
				return this.zusatzleistungid;
			}
			set
			{
				this.zusatzleistungid = value;
			}
		}	
		public string Beschreibung1
		{
			get
			{
				return this.beschreibung1;
			}
			set
			{
				this.beschreibung1 = value;
			}
		}	
		public string Beschreibung2
		{
			get
			{
				return this.beschreibung2;
			}
			set
			{
				this.beschreibung2 = value;
			}
		}
		public int PreiseinheitId
		{
			get
			{
				return this.preiseinheitid;
			}
			set
			{
				this.preiseinheitid = value;
			}
		}
		public int KontoId
		{
			get
			{
				return this.kontoid;
			}
			set
			{
				this.kontoid = value;
			}
		}	
		public int Anzahl
		{
			get
			{
				return this.anzahl;
			}
			set
			{
				this.anzahl = value;
			}
		}	
		public double EPreis
		{
			get
			{
				return this.epreis;
			}
			set
			{
				this.epreis = value;
			}
		}	
		public double GPreis
		{
			get
			{
				return this.gpreis;
			}
			set
			{
				this.gpreis = value;
			}
		}	
		public bool ManuellerPreis
		{
			get
			{
				return this.manuellerPreis;
			}
			set
			{
				this.manuellerPreis = value;
			}
		}	
		public DateTime Lastchange
		{
			get
			{
				return this.lastchange;
			}
			set
			{
				this.lastchange = value;
			}
		}
		public int Lastchangeuser
		{
			get
			{
				return this.lastchangeuser;
			}
			set
			{
				this.lastchangeuser = value;
			}
		}
		public int Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		/// <summary>
		/// Set and read only by callers; the bean never writes or reads it, so it is lost on
		/// reload.
		/// </summary>
		public bool Edited
		{
			get
			{
				return this.bEdited;
			}
			set
			{
				this.bEdited = value;
			}
		}
	}
}
