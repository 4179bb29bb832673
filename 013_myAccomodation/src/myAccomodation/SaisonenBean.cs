/*
 * Reads and writes rows of the table saisonen, each tied to a Mandantid. SaisonenBean lists the
 * valid rows of one Mandantid, fetches single rows by id, and marks rows deleted through their
 * status. save updates when the given id names an existing row and inserts otherwise. The columns
 * lastchange and lastchangeuser may be NULL and are read as DateTime.MinValue and 0.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
	public class SaisonenStruct
	{
		
		private int id;
		private int mandantid;
		private string bezeichnung="";
		private DateTime lastchange=DateTime.MinValue;
		private int lastchangeuser;
		private int status;
		
		public SaisonenStruct()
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

	public class SaisonenBean
	{
		private database m_db;
		private string TABLENAME="saisonen";
		
		public SaisonenBean(database db)
		{
			m_db=new database(db.getConnectionString());
		}

		~SaisonenBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}
		
		/// <summary>
		/// Returns only rows with status Constants.STATUS_GUELTIG and the given mandantid. The
		/// format string puts placeholder {2} (the status) before {1} (the mandantid), which only
		/// reflects argument order. There is no order by, so the list order is whatever the
		/// database returns.
		/// </summary>
		public List<SaisonenStruct> getSaisonen(int dMandantid)
		{
			List<SaisonenStruct> ret=new List<SaisonenStruct>();
			SaisonenStruct temp=null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where status={2} and mandantid = {1}", TABLENAME, dMandantid, Constants.STATUS_GUELTIG)));
			//fentry == ResultSet rs
			if(fentry.check()) // prüfen, ob rs nicht leer ist
			{
				do
				{
					temp=new SaisonenStruct();
					
					temp.Id=				(int)		fentry.get("id"); //jedes feld des resultsets (rs) abgreifen
					temp.Mandantid=			(int)		fentry.get("mandantid");
					
					//Die Methode get hat als Rückgabetyp "object", deswegen muss dieser object in den gewünschten datentyp umgewandelt werden
					temp.Bezeichnung=		(string)	(fentry.get("bezeichnung"));
					// Only lastchange and lastchangeuser get this null check; id, mandantid and
					// status are cast directly, so a NULL in one of them makes the cast throw.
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
		/// Returns the row with this id whatever its status, so deleted rows are found too; returns
		/// null when none matches.
		/// </summary>
		public SaisonenStruct getSaison(int id)
		{
			SaisonenStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(
				"select * from "+TABLENAME+" where id = "+id));
			
			if(fentry.check())
			{
				ret = new SaisonenStruct();
				
				//Wir rufen jedes feld aus dem im Array abgelegten datensatz ab
				ret.Id=				(int)fentry.get("id");
				ret.Mandantid=			(int)	fentry.get("mandantid");
				ret.Bezeichnung=		(string)	fentry.get("bezeichnung");
				ret.Lastchange=			fentry.get("lastchange") != null && fentry.get("lastchange") != DBNull.Value ? (DateTime) fentry.get("lastchange") : DateTime.MinValue;
				ret.LastchangeUser=	fentry.get("lastchangeuser")  != null && fentry.get("lastchangeuser") != DBNull.Value ? (int) fentry.get("lastchangeuser") : 0;
				ret.Status=				(int)fentry.get("status");
				
				//In diesem Fall wird nur ein einzelner Datensatz abgefragt - use next ist nicht erfolderlich
			}
			return ret;
		}
		
		/// <summary>
		/// The row stays in the table with status Constants.STATUS_GELOESCHT, which getSaisonen
		/// then filters out.
		/// </summary>
		public bool delete(int id)
		{
			return m_db.execute(String.Format("update "+TABLENAME+" set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
		}
		
		/// <summary>
		/// Passing id 0 skips the lookup, so this overload always inserts.
		/// </summary>
		public bool save(SaisonenStruct newdata)
		{
			return save(newdata, 0);
			
		}

		/// <summary>
		/// Example: save(s, 4) updates row 4 if getSaison(4) finds it, even when that row is marked
		/// deleted; save(s, 4) for a missing row and save(s, 0) both insert. The id column is not
		/// in the field list, and newdata.Id is left unchanged after an insert.
		/// </summary>
		public bool save(SaisonenStruct newdata, int id)
		{
			bool ret = false;
			
			dbfield[] df=null;

			SaisonenStruct orgdata=null;
			if (id > 0)
			{
				orgdata = getSaison(id);
			}
			if(orgdata != null)
			{
				keytype[] key=Util.getKeyField("id", id);
				
				// The index i passed to setValue matches position i in this five-name list, in
				// both branches.
				df=Util.getDbFields(5, new string[]{
				                    	"mandantid","bezeichnung","lastchange","lastchangeuser","status"}
				                    , null);
df[0].setValue(newdata.Mandantid);
df[1].setValue(newdata.Bezeichnung);
df[2].setValue(newdata.Lastchange);
df[3].setValue(newdata.LastchangeUser);
df[4].setValue(newdata.Status);

				ret=m_db.update(TABLENAME, df, key);
			}
			else
			{
				df=Util.getDbFields(5, new string[]{
				                    	"mandantid","bezeichnung","lastchange","lastchangeuser","status"}
				                    , null);

df[0].setValue(newdata.Mandantid);
df[1].setValue(newdata.Bezeichnung);
df[2].setValue(newdata.Lastchange);
df[3].setValue(newdata.LastchangeUser);
df[4].setValue(newdata.Status);


				ret=m_db.save(TABLENAME, df);
			}
		
			
			return ret;
		}

		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
