/*
 * Stores the entries of the table reiseveranstalter, one of which can be marked as the standard
 * entry. ReiseveranstalterBean reads rows into ReiseveranstalterStruct objects by column name and
 * can list either all rows or only those with the valid status. Deleting keeps the row and only
 * changes its status. save decides between update and insert by looking up newdata.Id. When the
 * saved entry is the standard, save then clears the standard mark on every other row.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
	public class ReiseveranstalterStruct
	{
		
		private int id;
		private string bezeichnung="";
		private int standard;
		private int status;
		private DateTime lastchange=DateTime.MinValue;
		private int lastchangeuserid;
		private int farbe;
		
		public ReiseveranstalterStruct()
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
		
		public string Bezeichnung
		{
			get
			{
				return bezeichnung;
			}
			set
			{
				bezeichnung=value;
				
			}
		}
		
		public int Standard
		{
			get
			{
				return standard;
			}
			set
			{
				standard=value;
				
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
		
		public int Lastchangeuserid
		{
			get
			{
				return lastchangeuserid;
			}
			set
			{
				lastchangeuserid=value;
				
			}
		}
		
		public int Farbe
		{
			get
			{
				return farbe;
			}
			set
			{
				farbe=value;
				
			}
		}
	}

	public class ReiseveranstalterBean
	{
		private database m_db;
		private string TABLENAME="reiseveranstalter";
		
		public ReiseveranstalterBean(database db)
		{
			m_db=new database(db.getConnectionString());
		}

		~ReiseveranstalterBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		/// <summary>
		/// Returns max(id)+1, returns 1 for an empty table (where max gives NULL), and returns -1
		/// when the query yields no field. Example: a highest id of 7 gives 8.
		/// </summary>
		public int getNextId()
		{
			int temp=-1;
			
			dbfield[] df=m_db.aSelectSQL("select max(id) from "+TABLENAME);
			if(df!=null && df.Length>0)
			{
				object maxId=df[0].getValue();
				temp=(maxId==null || maxId is DBNull) ? 1 : (int)maxId+1;
			}
			
			return temp;
		}
		
		/// <summary>
		/// With bNurStatus0, only rows whose status equals Constants.STATUS_GUELTIG are returned;
		/// otherwise all rows are returned, deleted ones included. Both queries sort by id. An
		/// empty result gives an empty list, never null.
		/// </summary>
		public List<ReiseveranstalterStruct>getEntries(bool bNurStatus0)
		{
			List<ReiseveranstalterStruct> ret=new List<ReiseveranstalterStruct>();
			ReiseveranstalterStruct temp=null;
			string sql="";
			
			if(bNurStatus0)
			{
				sql=string.Format("select * from {0} where status={1} order by id", TABLENAME, Constants.STATUS_GUELTIG);
			}
			else
			{
				sql=string.Format("select * from {0} order by id", TABLENAME);
			}
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(sql));
			if(fentry.check())
			{
				do
				{
					temp=new ReiseveranstalterStruct();


temp.Id=(int)fentry.get("id");
temp.Bezeichnung=(string)fentry.get("bezeichnung");
temp.Standard=(int)fentry.get("standard");
temp.Status=(int)fentry.get("status");
// Lastchange is set to the moment of reading, not taken from the row.
temp.Lastchange=DateTime.Now;
temp.Lastchangeuserid=(int)fentry.get("lastchangeuserid");
temp.Farbe=(int)fentry.get("farbe");

					ret.Add(temp);
				}
				while(fentry.next());
			}
			return ret;
		}

		public ReiseveranstalterStruct get(int id)
		{
			ReiseveranstalterStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(
				"select * from "+TABLENAME+" where id = "+id));
			
			if(fentry.check())
			{
				ret = new ReiseveranstalterStruct();


ret.Id=(int)fentry.get("id");
ret.Bezeichnung=(string)fentry.get("bezeichnung");
ret.Standard=(int)fentry.get("standard");
ret.Status=(int)fentry.get("status");
ret.Lastchange=DateTime.Now;
ret.Lastchangeuserid=(int)fentry.get("lastchangeuserid");
ret.Farbe=(int)fentry.get("farbe");

			}
			return ret;
		}
		
		/// <summary>
		/// Looks for rows with standard = 1 and maps only the first one the reader returns; returns
		/// null when none is marked.
		/// </summary>
		public ReiseveranstalterStruct getStd()
		{
			ReiseveranstalterStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(
				"select * from "+TABLENAME+" where standard = 1"));
			
			if(fentry.check())
			{
				ret = new ReiseveranstalterStruct();


ret.Id=(int)fentry.get("id");
ret.Bezeichnung=(string)fentry.get("bezeichnung");
ret.Standard=(int)fentry.get("standard");
ret.Status=(int)fentry.get("status");
ret.Lastchange=DateTime.Now;
ret.Lastchangeuserid=(int)fentry.get("lastchangeuserid");
ret.Farbe=(int)fentry.get("farbe");


			}
			return ret;
		}

		/// <summary>
		/// The row stays in the table and its status becomes Constants.STATUS_GELOESCHT, so
		/// getEntries(true) no longer lists it.
		/// </summary>
		public bool delete(int id)
		{
			return m_db.execute(String.Format("update "+TABLENAME+" set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
		}
		
		/// <summary>
		/// An existing row with newdata.Id is updated; otherwise a row is inserted with that same
		/// Id. The caller therefore supplies the Id, for example from getNextId.
		/// </summary>
		public bool save(ReiseveranstalterStruct newdata)
		{
			bool ret = false;
			
			dbfield[] df=null;

			if(get(newdata.Id) != null)
			{
				keytype[] key=Util.getKeyField("id", newdata.Id);
				
				df=Util.getDbFields(7, new string[]{
				                    	"id","bezeichnung","standard","status","lastchange","lastchangeuserid","farbe"}
				                    , null);

df[0].setValue(newdata.Id);
df[1].setValue(newdata.Bezeichnung);
df[2].setValue(newdata.Standard);
df[3].setValue(newdata.Status);
df[4].setValue(newdata.Lastchange);
df[5].setValue(newdata.Lastchangeuserid);
df[6].setValue(newdata.Farbe);
				ret=m_db.update(TABLENAME, df, key);
			}
			else
			{
				df=Util.getDbFields(7, new string[]{
				                    	"id","bezeichnung","standard","status","lastchange","lastchangeuserid","farbe"}
				                    , null);

df[0].setValue(newdata.Id);
df[1].setValue(newdata.Bezeichnung);
df[2].setValue(newdata.Standard);
df[3].setValue(newdata.Status);
df[4].setValue(newdata.Lastchange);
df[5].setValue(newdata.Lastchangeuserid);
df[6].setValue(newdata.Farbe);

				ret=m_db.save(TABLENAME, df);
			}
			
			if(newdata.Standard==1)						//Wenn der aktuelle Datensatz als Standard markiert ist, alle anderen Datensätze de-markieren
			{
				// Runs even when the save above failed, and its result is not checked. With Id 3
				// this issues: update reiseveranstalter set standard=0 where id <> 3.
				string sql=string.Format("update {0} set standard=0 where id <> {1}", TABLENAME, newdata.Id);
				m_db.execute(sql);
			}

			return ret;
		}

		public string getLastError()
		{
			return m_db.getLastError();
		}

	}
}
