/*
 * Holds one buchstatusfarben row for BuchStatusFarbenBean: a BuchStatus string that starts empty
 * and serves as the key, and an int Farbe.
 */
namespace myAccomodation
{
	/// <summary>
	/// Summary description for BuchStatusFarbenStruct.
	/// </summary>
	public class BuchStatusFarbenStruct
	{
		private int farbe;
		private string buchstatus = "";

		public BuchStatusFarbenStruct()
		{
		}

		public string BuchStatus
		{
			get
			{
				return this.buchstatus;
			}
			set
			{
				this.buchstatus = value;
			}
		}

		public int Farbe
		{
			get
			{
				return this.farbe;
			}
			set
			{
				this.farbe = value;
			}
		}
	}
}
