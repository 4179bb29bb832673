/*
 * Reads and writes date ranges (von to bis) in the table saisonzeitraeume, each row carrying a
 * Mandantid and a Saisonid. SaisonzeitraeumeBean lists the valid ranges of one Saisonid. It finds
 * a range either by id or by the exact combination of Mandantid, Saisonid and both dates. Deleting
 * only changes a range's status. save updates or inserts depending on whether the given id exists.
 * NULL date and user columns are read as DateTime.MinValue and 0.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
	public class SaisonzeitraeumeStruct
	{
		
		private int id;
		private int mandantid;
		private int saisonid;
		/// <summary>
		/// New structs start with Util.getMinDate() in all three dates, while rows read with NULL
		/// dates get DateTime.MinValue instead. An unset date can therefore hold either value,
		/// depending on where the struct came from.
		/// </summary>
		private DateTime von=Util.getMinDate();
		private DateTime bis=Util.getMinDate();
		private DateTime lastchange=Util.getMinDate();
		private int lastchangeuser;
		private int status;
		
		public SaisonzeitraeumeStruct()
		{
		}
		
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
				
			}
		}
		
		public int Mandantid
		{
			get
			{
				return mandantid;
			}
			set
			{
				mandantid=value;
				
			}
		}
		
		public int Saisonid
		{
			get
			{
				return saisonid;
			}
			set
			{
				saisonid=value;
				
			}
		}
		
		public DateTime Von
		{
			get
			{
				return von;
			}
			set
			{
				von=value;
				
			}
		}
		
		public DateTime Bis
		{
			get
			{
				return bis;
			}
			set
			{
				bis=value;
				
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
				lastchange=value;
				
			}
		}
		
		public int LastchangeUser
		{
			get
			{
				return lastchangeuser;
			}
			set
			{
				lastchangeuser=value;
				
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
				status=value;
				
			}
		}
		
		
	}

	public class SaisonzeitraeumeBean
	{
		private database m_db;
		private string TABLENAME="saisonzeitraeume";
		
		public SaisonzeitraeumeBean(database db)
		{
			m_db=new database(db.getConnectionString());
		}

		~SaisonzeitraeumeBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}
		
		/// <summary>
		/// Returns only rows with status STATUS_GUELTIG and this saisonid, without ordering.
		/// mandantid is not filtered, so the ranges of every Mandantid under the Saisonid are
		/// included. An empty result gives an empty list.
		/// </summary>
		public List<SaisonzeitraeumeStruct> getZeitraeume(int dSaisonid)
		{
			List<SaisonzeitraeumeStruct> ret=new List<SaisonzeitraeumeStruct>();
			SaisonzeitraeumeStruct temp=null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={2} and saisonid = {1}", TABLENAME, dSaisonid, Constants.STATUS_GUELTIG)));
			//fentry == ResultSet rs
			if(fentry.check()) // prüfen, ob rs nicht leer ist
			{
				do
				{
					temp=new SaisonzeitraeumeStruct();
					
					temp.Id=				(int)		fentry.get("id"); //jedes feld des resultsets (rs) abgreifen
					temp.Mandantid=			(int)		fentry.get("mandantid");
					temp.Saisonid=			(int)		fentry.get("saisonid");
					
					//Die Methode get hat als Rückgabetyp "object", deswegen muss dieser object in den gewünschten datentyp umgewandelt werden
					temp.Von=				fentry.get("von") != null && fentry.get("von") != DBNull.Value ? (DateTime) fentry.get("von") : DateTime.MinValue;
					temp.Bis=				fentry.get("bis") != null && fentry.get("bis") != DBNull.Value ? (DateTime) fentry.get("bis") : DateTime.MinValue;
					temp.Lastchange=		fentry.get("lastchange") != null && fentry.get("lastchange") != DBNull.Value ? (DateTime) fentry.get("lastchange") : DateTime.MinValue;
					temp.LastchangeUser=	fentry.get("lastchangeuser")  != null && fentry.get("lastchangeuser") != DBNull.Value ? (int) fentry.get("lastchangeuser") : 0;
					temp.Status=			(int) 		fentry.get("status");

					ret.Add(temp); //das object "temp" wird an das Rückgabeobjekt übergeben
				}
				while(fentry.next()); //der naächste Datensatz im rs wird aufgerufen
			}
			return ret;
		}
		
		/// <summary>
		/// Looks up by id regardless of status, so deleted ranges are found too; returns null when
		/// nothing matches.
		/// </summary>
		public SaisonzeitraeumeStruct getZeitraum(int id)
		{
			SaisonzeitraeumeStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(
				"select * from "+TABLENAME+" where id = "+id));
			
			if(fentry.check())
			{
				ret = new SaisonzeitraeumeStruct();
				
				//Wir rufen jedes feld aus dem im Array abgelegten datensatz ab
				ret.Id=				(int)fentry.get("id");
				ret.Mandantid=			(int)	fentry.get("mandantid");
				ret.Saisonid=			(int)	fentry.get("saisonid");
				ret.Von=				fentry.get("von") != null && fentry.get("von") != DBNull.Value ? (DateTime) fentry.get("von") : DateTime.MinValue;
				ret.Bis=				fentry.get("bis") != null && fentry.get("bis") != DBNull.Value ? (DateTime) fentry.get("bis") : DateTime.MinValue;
				ret.Lastchange=			fentry.get("lastchange") != null && fentry.get("lastchange") != DBNull.Value ? (DateTime) fentry.get("lastchange") : DateTime.MinValue;
				ret.LastchangeUser=	fentry.get("lastchangeuser")  != null && fentry.get("lastchangeuser") != DBNull.Value ? (int) fentry.get("lastchangeuser") : 0;
				ret.Status=				(int)fentry.get("status");
				
				//In diesem Fall wird nur ein einzelner Datensatz abgefragt - use next ist nicht erfolderlich
			}
			return ret;
		}
		
		/// <summary>
		/// Matches a range exactly by comparing von and bis with v.ToShortDateString() and
		/// b.ToShortDateString(). Those use the current culture's short date pattern, so the time
		/// of day in v and b is ignored, and the match relies on the database reading that string
		/// as a date. Returns the first row found, or null.
		/// </summary>
		public SaisonzeitraeumeStruct getZeitraum(int mid, int sid, DateTime v, DateTime b)
		{
			SaisonzeitraeumeStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(String.Format(@"select * from {0} where mandantid={1} and saisonid={2} and von='{3}' and bis='{4}' ",
			                                                                           TABLENAME, mid, sid, v.ToShortDateString(), b.ToShortDateString())));
			
			if(fentry.check())
			{
				ret = new SaisonzeitraeumeStruct();
				
				//Wir rufen jedes feld aus dem im Array abgelegten datensatz ab
				ret.Id=				(int)fentry.get("id");
				ret.Mandantid=			(int)	fentry.get("mandantid");
				ret.Saisonid=			(int)	fentry.get("saisonid");
				ret.Von=				fentry.get("von") != null && fentry.get("von") != DBNull.Value ? (DateTime) fentry.get("von") : DateTime.MinValue;
				ret.Bis=				fentry.get("bis") != null && fentry.get("bis") != DBNull.Value ? (DateTime) fentry.get("bis") : DateTime.MinValue;
				ret.Lastchange=			fentry.get("lastchange") != null && fentry.get("lastchange") != DBNull.Value ? (DateTime) fentry.get("lastchange") : DateTime.MinValue;
				ret.LastchangeUser=	fentry.get("lastchangeuser")  != null && fentry.get("lastchangeuser") != DBNull.Value ? (int) fentry.get("lastchangeuser") : 0;
				ret.Status=				(int)fentry.get("status");
				
				//In diesem Fall wird nur ein einzelner Datensatz abgefragt - use next ist nicht erfolderlich
			}
			return ret;
		}

		/// <summary>
		/// The row stays in the table with status Constants.STATUS_GELOESCHT, so getZeitraeume no
		/// longer returns it, while both getZeitraum overloads still do.
		/// </summary>
		public bool delete(int id)
		{
			return m_db.execute(String.Format("update "+TABLENAME+" set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
		}
		
		public bool save(SaisonzeitraeumeStruct newdata)
		{
			// Passing id 0 skips the lookup, so this overload always inserts a new range.
			return save(newdata, 0);
			
		}

		/// <summary>
		/// Updates when id &gt; 0 and getZeitraum(id) finds a row, even one marked deleted;
		/// otherwise inserts. The id column is not written in either branch, and newdata.Id stays
		/// unchanged.
		/// </summary>
		public bool save(SaisonzeitraeumeStruct newdata, int id)
		{
			bool ret = false;
			
			dbfield[] df=null;

			SaisonzeitraeumeStruct orgdata=null;
			if (id > 0)
			{
				orgdata = getZeitraum(id);
			}
			if(orgdata != null)
			{
				keytype[] key=Util.getKeyField("id", id);
				
				// The index i passed to setValue matches position i in this seven-name list, so
				// the count, the names and the indexes change together.
				df=Util.getDbFields(7, new string[]{
				                    	"mandantid","saisonid","von","bis","lastchange","lastchangeuser","status"}
				                    , null);
df[0].setValue(newdata.Mandantid);
df[1].setValue(newdata.Saisonid);
df[2].setValue(newdata.Von);
df[3].setValue(newdata.Bis);
df[4].setValue(newdata.Lastchange);
df[5].setValue(newdata.LastchangeUser);
df[6].setValue(newdata.Status);

				ret=m_db.update(TABLENAME, df, key);
			}
			else
			{
				df=Util.getDbFields(7, new string[]{
				                    	"mandantid","saisonid","von","bis","lastchange","lastchangeuser","status"}
				                    , null);

df[0].setValue(newdata.Mandantid);
df[1].setValue(newdata.Saisonid);
df[2].setValue(newdata.Von);
df[3].setValue(newdata.Bis);
df[4].setValue(newdata.Lastchange);
df[5].setValue(newdata.LastchangeUser);
df[6].setValue(newdata.Status);


				ret=m_db.save(TABLENAME, df);
			}
		
			
			return ret;
		}

		/// <summary>
		/// Returns the last error text of this bean's own connection only.
		/// </summary>
		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
