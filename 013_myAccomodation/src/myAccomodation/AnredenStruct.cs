/*
 * Plain holder for one anreden row, filled field by field by AnredenBean's readers and read back
 * by its save, which writes every property except Id. The string fields start as empty strings, so
 * an unfilled struct gives empty text rather than null for them.
 */
using System;

namespace myAccomodation
{
	/// <summary>
	/// Summary description for AnredenStruct.
	/// </summary>
	public class AnredenStruct
	{
		private int id;
		private string sprache = "";
		private string anrede = "";
		private string briefanrede = "";
		private string geschlecht = "";
		private int personenanrede;
		/// <summary>
		/// DateTime.MinValue is also what AnredenBean stores here when the lastchange column is
		/// null; likewise lastchangeuser receives 0 in that case.
		/// </summary>
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuser;
		private int status;
		
		public AnredenStruct()
		{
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

		public string Sprache
		{
			get
			{
				return this.sprache;
			}
			set
			{
				this.sprache = value;
			}
		}

		public string Anrede
		{
			get
			{
				return this.anrede;
			}
			set
			{
				this.anrede = value;
			}
		}

		public string Briefanrede
		{
			get
			{
				return this.briefanrede;
			}
			set
			{
				this.briefanrede = value;
			}
		}

		public string Geschlecht
		{
			get
			{
				return this.geschlecht;
			}
			set
			{
				this.geschlecht = value;
			}
		}

		public int Personenanrede
		{
			get
			{
				return this.personenanrede;
			}
			set
			{
				this.personenanrede = value;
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
		public int LastchangeUser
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
	}
}
