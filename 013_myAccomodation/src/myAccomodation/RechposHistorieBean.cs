/*
 * Keeps history rows of Rechpos entries in the table rechpos_historie. RechposHistorieStruct holds
 * one history row and can be built from a positional dbfield array, from a FormDataHandler row
 * read by column name, or filled from a live RechposStruct. RechposHistorieBean writes such
 * structs through its own database connection, made from the caller's connection string. save with
 * id 0 always inserts and then replaces newdata.Id with the key the database reports. save with
 * the id of an existing row updates that row instead. After a false result, getLastError gives the
 * reason.
 */
using System;

namespace myAccomodation
{
	public class RechposHistorieStruct
	{
		private int histid;
		/// <summary>
		/// Date fields start at DateTime.MinValue and string fields at an empty string, so a struct
		/// made with the empty constructor carries no null strings.
		/// </summary>
		private DateTime histsave = DateTime.MinValue;
		private int histsaveuser;
		private int id;
		private int rechkopfid;
		private int posnr;
		private double menge;
		private string posart = "";
		private string postext1 = "";
		private string postext2 = "";
		private string postext3 = "";
		private double ebrutto;
		private double gbrutto;
		private double mwstsatz;
		private double mwstbetrag;
		private string referenz = "";
		private int referenzid;
		private string referenz2 = "";
		private int referenzid2;
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuser;
		private int status;
		private DateTime storniert = DateTime.MinValue;
		private string stornogrund = "";
		private int stornouser;
		private string hash = "";
		private int kontoid;
		
		public RechposHistorieStruct()
		{
		}
		
		/// <summary>
		/// Reads the columns strictly by position, dbf[0] being histid through dbf[26] being
		/// kontoid, so the array must hold 27 fields in exactly this order. A null value for an
		/// int, double or DateTime column makes its cast throw.
		/// </summary>
		public RechposHistorieStruct(dbfield[] dbf)
		{
			Histid=(int) dbf[0].getValue();
			Histsave=(DateTime) dbf[1].getValue();
			Histsaveuser=(int) dbf[2].getValue();
			Id=(int) dbf[3].getValue();
			Rechkopfid=(int) dbf[4].getValue();
			Posnr=(int) dbf[5].getValue();
			Menge=(double) dbf[6].getValue();
			Posart=(string) dbf[7].getValue();
			Postext1=(string) dbf[8].getValue();
			Postext2=(string) dbf[9].getValue();
			Postext3=(string) dbf[10].getValue();
			EBrutto=(double) dbf[11].getValue();
			GBrutto=(double) dbf[12].getValue();
			Mwstsatz=(double) dbf[13].getValue();
			Mwstbetrag=(double) dbf[14].getValue();
			Referenz=(string) dbf[15].getValue();
			Referenzid=(int) dbf[16].getValue();
			Referenz2=(string) dbf[17].getValue();
			Referenzid2=(int) dbf[18].getValue();
			Lastchange=(DateTime) dbf[19].getValue();
			Lastchangeuser=(int) dbf[20].getValue();
			Status=(int) dbf[21].getValue();
			Storniert=(DateTime) dbf[22].getValue();
			Stornogrund=(string) dbf[23].getValue();
			Stornouser=(int) dbf[24].getValue();
			Hash=(string) dbf[25].getValue();
			KontoId=(int) dbf[26].getValue();
		}
		
		/// <summary>
		/// Takes the same 27 values as the positional constructor, but looks them up by column name
		/// in the current row of fdh, so the column order of the query does not matter here.
		/// </summary>
		public RechposHistorieStruct(FormDataHandler fdh)
		{
			Histid=(int) fdh.get("histid");
			Histsave=(DateTime) fdh.get("histsave");
			Histsaveuser=(int) fdh.get("histsaveuser");
			Id=(int) fdh.get("id");
			Rechkopfid=(int) fdh.get("rechkopfid");
			Posnr=(int) fdh.get("posnr");
			Menge=(double) fdh.get("menge");
			Posart=(string) fdh.get("posart");
			Postext1=(string) fdh.get("postext1");
			Postext2=(string) fdh.get("postext2");
			Postext3=(string) fdh.get("postext3");
			EBrutto=(double) fdh.get("ebrutto");
			GBrutto=(double) fdh.get("gbrutto");
			Mwstsatz=(double) fdh.get("mwstsatz");
			Mwstbetrag=(double) fdh.get("mwstbetrag");
			Referenz=(string) fdh.get("referenz");
			Referenzid=(int) fdh.get("referenzid");
			Referenz2=(string) fdh.get("referenz2");
			Referenzid2=(int) fdh.get("referenzid2");
			Lastchange=(DateTime) fdh.get("lastchange");
			Lastchangeuser=(int) fdh.get("lastchangeuser");
			Status=(int) fdh.get("status");
			Storniert=(DateTime) fdh.get("storniert");
			Stornogrund=(string) fdh.get("stornogrund");
			Stornouser=(int) fdh.get("stornouser");
			Hash=(string) fdh.get("hash");
			KontoId=(int) fdh.get("kontoid");
		}
		
		/// <summary>
		/// Copies the 24 position values from a live RechposStruct; Histid, Histsave and
		/// Histsaveuser are not touched and keep whatever values they had, so the caller sets them
		/// separately.
		/// </summary>
		public void fill(RechposStruct gs)
		{
			Id=gs.Id;
			Rechkopfid=gs.Rechkopfid;
			Posnr=gs.Posnr;
			Menge=gs.Menge;
			Posart=gs.Posart;
			Postext1=gs.Postext1;
			Postext2=gs.Postext2;
			Postext3=gs.Postext3;
			EBrutto=gs.EBrutto;
			GBrutto=gs.GBrutto;
			Mwstsatz=gs.Mwstsatz;
			Mwstbetrag=gs.Mwstbetrag;
			Referenz=gs.Referenz;
			Referenzid=gs.Referenzid;
			Referenz2=gs.Referenz2;
			Referenzid2=gs.Referenzid2;
			Lastchange=gs.Lastchange;
			Lastchangeuser=gs.Lastchangeuser;
			Status=gs.Status;
			Storniert=gs.Storniert;
			Stornogrund=gs.Stornogrund;
			Stornouser=gs.Stornouser;
			Hash=gs.Hash;
			KontoId=gs.KontoId;
		}
		
		/// <summary>
		/// Neither branch of save writes this value, so it is only filled when a row is read back
		/// through one of the constructors.
		/// </summary>
		public int Histid
		{
			get
			{
				return histid;
			}
			set
			{
				histid=value;
				
			}
		}
		
		public DateTime Histsave
		{
			get
			{
				return histsave;
			}
			set
			{
				histsave=value;
				
			}
		}
		
		public int Histsaveuser
		{
			get
			{
				return histsaveuser;
			}
			set
			{
				histsaveuser=value;
				
			}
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
		
		public int Rechkopfid
		{
			get
			{
				return rechkopfid;
			}
			set
			{
				rechkopfid=value;
				
			}
		}
		
		public int Posnr
		{
			get
			{
				return posnr;
			}
			set
			{
				posnr=value;
				
			}
		}
		
		public double Menge
		{
			get
			{
				return menge;
			}
			set
			{
				menge=value;
				
			}
		}
		
		public string Posart
		{
			get
			{
				return posart;
			}
			set
			{
				posart=value;
				
			}
		}
		
		public string Postext1
		{
			get
			{
				return postext1;
			}
			set
			{
				postext1=value;
				
			}
		}
		
		public string Postext2
		{
			get
			{
				return postext2;
			}
			set
			{
				postext2=value;
				
			}
		}
		
		public string Postext3
		{
			get
			{
				return postext3;
			}
			set
			{
				postext3=value;
				
			}
		}
		
		public double EBrutto
		{
			get
			{
				return ebrutto;
			}
			set
			{
				ebrutto=value;
				
			}
		}
		
		public double GBrutto
		{
			get
			{
				return gbrutto;
			}
			set
			{
				gbrutto=value;
				
			}
		}
		
		public double Mwstsatz
		{
			get
			{
				return mwstsatz;
			}
			set
			{
				mwstsatz=value;
				
			}
		}
		
		public double Mwstbetrag
		{
			get
			{
				return mwstbetrag;
			}
			set
			{
				mwstbetrag=value;
				
			}
		}
		
		public string Referenz
		{
			get
			{
				return referenz;
			}
			set
			{
				referenz=value;
				
			}
		}
		
		public int Referenzid
		{
			get
			{
				return referenzid;
			}
			set
			{
				referenzid=value;
				
			}
		}
		
		public string Referenz2
		{
			get
			{
				return referenz2;
			}
			set
			{
				referenz2=value;
				
			}
		}
		
		public int Referenzid2
		{
			get
			{
				return referenzid2;
			}
			set
			{
				referenzid2=value;
				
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
		
		public int Lastchangeuser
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
		
		public DateTime Storniert
		{
			get
			{
				return storniert;
			}
			set
			{
				storniert=value;
				
			}
		}
		
		public string Stornogrund
		{
			get
			{
				return stornogrund;
			}
			set
			{
				stornogrund=value;
				
			}
		}
		
		public int Stornouser
		{
			get
			{
				return stornouser;
			}
			set
			{
				stornouser=value;
				
			}
		}
		
		public string Hash
		{
			get
			{
				return hash;
			}
			set
			{
				hash=value;
				
			}
		}
		
		public int KontoId
		{
			get
			{
				return kontoid;
			}
			set
			{
				kontoid=value;
				
			}
		}
		
		
		
	}

	public class RechposHistorieBean
	{
		/// <summary>
		/// This is the bean's own connection, created in the constructor and closed only by the
		/// finalizer, so it stays open until the bean is garbage-collected.
		/// </summary>
		private database m_db;
		private string TABLENAME="rechpos_historie";
		
		/// <summary>
		/// Builds a separate database object from db's connection string instead of sharing db
		/// itself.
		/// </summary>
		public RechposHistorieBean(database db)
		{
			m_db=new database(db.getConnectionString());
		}

		~RechposHistorieBean()
		{
			if (m_db != null)
			{
				m_db.Close();
			}
		}

		/// <summary>
		/// Selects from the history table by id and maps the row through the
		/// RechposStruct(FormDataHandler) constructor; returns null when no row matches. save uses
		/// it only to test whether the row exists.
		/// </summary>
		public RechposStruct getRechposHistorie(int id)
		{
			RechposStruct ret = null;
			
			FormDataHandler fentry=new FormDataHandler(m_db.dtrSelectSQL(
				"select * from "+TABLENAME+" where id = "+id));
			
			if(fentry.check())
			{
				ret = new RechposStruct(fentry);
			}
			return ret;
		}

		/// <summary>
		/// Removes the row outright, unlike the delete methods of the other beans here, which only
		/// change the status.
		/// </summary>
		public bool delete(int id, int userid)
		{
			return m_db.execute(String.Format("delete from "+TABLENAME+" where id = {0}", id));
		}
		
		/// <summary>
		/// Passes id 0, which skips the lookup in the two-argument save, so this overload always
		/// inserts.
		/// </summary>
		public bool save(RechposHistorieStruct newdata)
		{
			return save(newdata, 0);
			
		}

		/// <summary>
		/// Updates when id &gt; 0 and getRechposHistorie(id) finds a row, otherwise inserts.
		/// Example: save(h, 12) with row 12 present runs an update keyed on id 12; save(h, 12) with
		/// no such row, or save(h, 0), inserts instead.
		/// </summary>
		public bool save(RechposHistorieStruct newdata, int id)
		{
			bool ret = false;
			
			dbfield[] df=null;

			RechposStruct orgdata=null;
			
			if (id > 0)
			{
				orgdata = getRechposHistorie(id);
			}
			
			if(orgdata != null)
			{
				// The where-key is built from the id argument, while the id column in the field
				// list below is set from newdata.Id, so the update writes newdata.Id into that
				// column.
				keytype[] key=Util.getKeyField("id", id);
				
				// Lists 26 columns, every struct value except Histid. The index passed to setValue
				// below is the position of the column name in this list, so adding a column means
				// changing the count, the list and the indexes together.
				df=Util.getDbFields(26, new string[]{
				                    	"histsave","histsaveuser","id","rechkopfid","posnr","menge","posart","postext1","postext2","postext3","ebrutto","gbrutto","mwstsatz","mwstbetrag","referenz","referenzid","referenz2","referenzid2","lastchange","lastchangeuser","status","storniert","stornogrund","stornouser","hash","kontoid"}
				                    , null);

df[0].setValue(newdata.Histsave);
df[1].setValue(newdata.Histsaveuser);
df[2].setValue(newdata.Id);
df[3].setValue(newdata.Rechkopfid);
df[4].setValue(newdata.Posnr);
df[5].setValue(newdata.Menge);
df[6].setValue(newdata.Posart);
df[7].setValue(newdata.Postext1);
df[8].setValue(newdata.Postext2);
df[9].setValue(newdata.Postext3);
df[10].setValue(newdata.EBrutto);
df[11].setValue(newdata.GBrutto);
df[12].setValue(newdata.Mwstsatz);
df[13].setValue(newdata.Mwstbetrag);
df[14].setValue(newdata.Referenz);
df[15].setValue(newdata.Referenzid);
df[16].setValue(newdata.Referenz2);
df[17].setValue(newdata.Referenzid2);
df[18].setValue(newdata.Lastchange);
df[19].setValue(newdata.Lastchangeuser);
df[20].setValue(newdata.Status);
df[21].setValue(newdata.Storniert);
df[22].setValue(newdata.Stornogrund);
df[23].setValue(newdata.Stornouser);
df[24].setValue(newdata.Hash);
df[25].setValue(newdata.KontoId);
				ret=m_db.update(TABLENAME, df, key);
			}
			else
			{
				df=Util.getDbFields(26, new string[]{
				                    	"histsave","histsaveuser","id","rechkopfid","posnr","menge","posart","postext1","postext2","postext3","ebrutto","gbrutto","mwstsatz","mwstbetrag","referenz","referenzid","referenz2","referenzid2","lastchange","lastchangeuser","status","storniert","stornogrund","stornouser","hash","kontoid"}
				                    , null);

df[0].setValue(newdata.Histsave);
df[1].setValue(newdata.Histsaveuser);
df[2].setValue(newdata.Id);
df[3].setValue(newdata.Rechkopfid);
df[4].setValue(newdata.Posnr);
df[5].setValue(newdata.Menge);
df[6].setValue(newdata.Posart);
df[7].setValue(newdata.Postext1);
df[8].setValue(newdata.Postext2);
df[9].setValue(newdata.Postext3);
df[10].setValue(newdata.EBrutto);
df[11].setValue(newdata.GBrutto);
df[12].setValue(newdata.Mwstsatz);
df[13].setValue(newdata.Mwstbetrag);
df[14].setValue(newdata.Referenz);
df[15].setValue(newdata.Referenzid);
df[16].setValue(newdata.Referenz2);
df[17].setValue(newdata.Referenzid2);
df[18].setValue(newdata.Lastchange);
df[19].setValue(newdata.Lastchangeuser);
df[20].setValue(newdata.Status);
df[21].setValue(newdata.Storniert);
df[22].setValue(newdata.Stornogrund);
df[23].setValue(newdata.Stornouser);
df[24].setValue(newdata.Hash);
df[25].setValue(newdata.KontoId);

				// On a successful insert, newdata.Id is replaced by getLastInsertedid(); on
				// failure it keeps its old value.
				ret=m_db.save(TABLENAME, df);
				if(ret)
				{
					newdata.Id=m_db.getLastInsertedid();
				}
			}
		
			
			return ret;
		}

		/// <summary>
		/// Returns the last error text of this bean's own connection, so it reflects only calls
		/// made through this bean.
		/// </summary>
		public string getLastError()
		{
			return m_db.getLastError();
		}
	}
}
