/*
 * Plain data holder for one history entry of a guest, exposing each field unchanged through a
 * get/set property with no validation.
 */
using System;
 
namespace myAccomodation
{
	public class HistorieStruct
	{
		private int id;
		private int mandantid;
		private int gastid;
		private int eventid;
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string eventnotiz = "";
		private int referenzid;
		/// <summary>
		/// Starts at DateTime.MinValue until a value is assigned.
		/// </summary>
		private DateTime lastchange = System.DateTime.MinValue;
		private int manuell;
		private int status;
		private int lastchangeuserid;
		
		public HistorieStruct(){}
 
		#region Properties
		public int Id
		{
			get{return id;}
			set{id = value;}
		}
		public int MandantId
		{
			get{return mandantid;}
			set{mandantid = value;}
		}
		public int GastId
		{
			get{return gastid;}
			set{gastid = value;}
		}
		public int EventId
		{
			get{return eventid;}
			set{eventid = value;}
		}
		public string EventNotiz
		{
			get{return eventnotiz;}
			set{eventnotiz = value;}
		}
		public int ReferenzId
		{
			get{return referenzid;}
			set{referenzid = value;}
		}
		public int Manuell
		{
			get{return manuell;}
			set{manuell = value;}
		}
		public int Status
		{
			get{return status;}
			set{status = value;}
		}
		public DateTime Lastchange
		{
			get{return lastchange;}
			set{lastchange = value;}
		}
		public int LastchangeUserId
		{
			get{return lastchangeuserid;}
			set{lastchangeuserid = value;}
		}
		#endregion
	}
}
