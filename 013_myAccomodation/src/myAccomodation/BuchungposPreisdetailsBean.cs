/*
 * Stores and reads the price detail rows of a booking position in the buchungpos_preisdetails
 * table, and defines the field container used for additional-service booking rows.
 * BuchungposPreisdetailsBean works through its own database connection, opened from the connection
 * string of the one passed in. savePreisdetails is its main write path. It first loads the current
 * rows into ht4edit through prepare4edit and marks every row of the position with status 1. It
 * then computes one detail per price and sends it to save, which updates or inserts it. The status
 * helpers and the rekopfid setter move single rows between the open and invoiced states. The
 * static helpers answer whether a position is invoiced or paid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
	public class BuchungposPreisdetailsBean
	{
		public static String TABLENAME = "buchungpos_preisdetails";
		/// <summary>
		/// Private connection owned by this bean; the finalizer closes it, so callers do not share
		/// its lifetime with the connection they passed in.
		/// </summary>
		private database m_db = null;
		/// <summary>
		/// Filled by prepare4edit and keyed by getHash, so savePreisdetails can find an existing
		/// row equal to a newly computed one and update it instead of inserting.
		/// </summary>
		private Hashtable ht4edit = new Hashtable();

		public BuchungposPreisdetailsBean( database db )  
		{
			m_db = new database( db.getConnectionString() );
		}

		~BuchungposPreisdetailsBean()
		{
			if (m_db != null)
				m_db.Close();
		}

		/// <summary>
		/// Returns the Bis date of the occupancy behind a detail row as a short date string,
		/// reached through the path detail, then buchungpos, then belegung. Returns null if the
		/// row's konto is not KONTO_UEBERNACHTUNG, if any link in that path is missing, or if Bis
		/// equals Util.getMinDate().
		/// </summary>
		public String getBelegdatum( int id )
		{
			String returnValue = null;

			BuchungposPreisdetailsStruct bpds = getBuchungposPreisdetail( id );
			if (bpds != null && bpds.Konto == Constants.KONTO_UEBERNACHTUNG)
			{
				BuchungposBean bpb = new BuchungposBean( m_db );
				BelegungenBean bb = new BelegungenBean( m_db );

				BuchungposStruct bps = bpb.getBuchungpos( bpds.Buchposid );
				if (bps != null)
				{
					BelegungenStruct bs = bb.getBelegung( bps.Belegungid );
					if( bs != null )
					{
						if( !bs.Bis.Equals( Util.getMinDate() ) )
							returnValue = bs.Bis.ToShortDateString();
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Only a row whose stored status is literally 0 is changed, so repeated calls after the
		/// first return false without writing.
		/// </summary>
		public bool setVerrechnet( int id )
		{
			bool returnValue = false;
			dbfield[] dbf = m_db.aSelectSQL( string.Format( "select status from {0} where id = {1}", TABLENAME, id ) );
			if (dbf != null && dbf.Length > 0 && (int)dbf[0].getValue() == 0)
				returnValue = m_db.execute( string.Format( "update {0} set status={2} where id = {1}", TABLENAME, id, Constants.STATUS_VERRECHNET ) );
			return returnValue;
		}

		/// <summary>
		/// The reverse of setVerrechnet: it only acts on stored status 2, the value setReKopfId
		/// writes, and clears rekopfid along with the status reset.
		/// </summary>
		public bool setZuVerrechnen( int id )
		{
			bool returnValue = false;
			dbfield[] dbf = m_db.aSelectSQL( string.Format( "select status from {0} where id = {1}", TABLENAME, id ) );
			if (dbf != null && dbf.Length > 0 && (int)dbf[0].getValue() == 2)
				returnValue = m_db.execute( string.Format( "update {0} set status={2}, rekopfid=0 where id = {1}", TABLENAME, id, Constants.STATUS_GUELTIG ) );
			return returnValue;
		}

		/// <summary>
		/// Links a detail row to an invoice head and sets status 2 in one statement, without
		/// checking the current status first.
		/// </summary>
		public bool setReKopfId( int id, int rekopfid )
		{
			return m_db.execute( string.Format( "update {0} set rekopfid = {2}, status=2 where id = {1}", TABLENAME, id, rekopfid ) );
		}

		/// <summary>
		/// Rebuilds ht4edit from the position's rows that are in STATUS_GUELTIG. If two rows share
		/// a hash, Hashtable.Add throws.
		/// </summary>
		private bool prepare4edit( int buchposid )
		{
			bool returnValue = true;
			List<BuchungposPreisdetailsStruct> bpdsList = getBuchungposPreisdetailsFromBuchposid( buchposid, true );
			ht4edit.Clear();
			foreach (BuchungposPreisdetailsStruct bpds in bpdsList)
				ht4edit.Add( bpds.getHash(), bpds );
			return returnValue;
		}

		public bool savePreisdetails( List<PreisdetailStruct> psList,
									 int buchposid,
									 int userid,
									 int dNaechte,
									 int dUebFaktor,
									 int dPersFaktor,
									 int dPreisIdUebFaktor,
									 double dblServiceanteil )
		{
			// Once any row of the position is in STATUS_VERRECHNET, nothing is recalculated, and
			// the method reports success.
			if (isAbgerechnet( m_db, buchposid ))
				return true;

			bool returnValue = true;

			// Must run before the status=1 update below, because it reads only rows with
			// STATUS_GUELTIG and would find none after that update.
			prepare4edit( buchposid );

			// When dblServiceanteil is non-zero, it is deducted exactly once, from the first entry
			// of psList only.
			bool once = true;
			if (dblServiceanteil == 0)
				once = false;

			// Every existing row of the position is first set to status 1. Rows that match a new
			// detail get status 0 again through save, because bpds.Status is 0; rows that do not
			// match stay at 1.
			m_db.execute( string.Format( "update {0} set status=1 where buchposid={1}", TABLENAME, buchposid ) );
			foreach (PreisdetailStruct ps in psList)
			{
				BuchungposPreisdetailsStruct bpds = new BuchungposPreisdetailsStruct();
				bpds.Id = 0;
				bpds.Konto = ps.Konto;
				bpds.Lastchange = DateTime.Now;
				bpds.Lastchangeuser = userid;
				bpds.Preisid = ps.Id;
				bpds.Status = 0;

				// Per-day prices are scaled from the nights and the factors. Example with Betrag
				// 120, dPreisIdUebFaktor 2, dUebFaktor 4 and dPersFaktor 3: Brutto = 120/2/3*4 =
				// 80. This branch does not multiply by dNaechte, while the dPersFaktor-0 branch
				// does: 120/2*4*nights.
				if (ps.PreisProTag)
				{
					if (dPreisIdUebFaktor > 0)
					{
						if( dUebFaktor > 0 )
						{
							if( dPersFaktor > 0 )
							{
								bpds.Brutto = (ps.Betrag / dPreisIdUebFaktor) /
												dPersFaktor * 
												dUebFaktor;
								// EBrutto is derived from Betrag only when Anzahl is 0; otherwise
								// the price's own EBetrag is taken over unchanged.
								if( ps.Anzahl == 0 )
									bpds.EBrutto = (ps.Betrag / dPreisIdUebFaktor) / dPersFaktor;
								else
									bpds.EBrutto = ps.EBetrag;
							}
							else
							{
								bpds.Brutto = (ps.Betrag / dPreisIdUebFaktor) * dUebFaktor * dNaechte;
								if( ps.Anzahl == 0 )
									bpds.EBrutto = (ps.Betrag / dPreisIdUebFaktor) * dUebFaktor;
								else
									bpds.EBrutto = ps.EBetrag;
							}
						}
						else
						{
							if (dPersFaktor > 0)
							{
								bpds.Brutto = ((ps.Betrag / dPreisIdUebFaktor) / dPersFaktor * dNaechte);
								if (ps.Anzahl == 0)
									bpds.EBrutto = (ps.Betrag / dPreisIdUebFaktor) / dPersFaktor;
								else
									bpds.EBrutto = ps.EBetrag;
							}
							else
							{
								bpds.Brutto = ((ps.Betrag / dPreisIdUebFaktor) * dNaechte);
								if (ps.Anzahl == 0)
									bpds.EBrutto = (ps.Betrag / dPreisIdUebFaktor);
								else
									bpds.EBrutto = ps.EBetrag;
							}
						}
					}
					else
					{
						// Without dPreisIdUebFaktor, the daily price is simply multiplied by the
						// nights. Example: Betrag 50 over 3 nights gives Brutto 150.
						bpds.Brutto = ps.Betrag *  dNaechte;
						if( ps.Anzahl == 0 )
							bpds.EBrutto = ps.Betrag;
						else
							bpds.EBrutto = ps.EBetrag;
					}
				}
				else
				{
					// Prices that are not per day are taken over as they are, whatever the nights
					// and factors.
					bpds.Brutto = ps.Betrag;
					if( ps.Anzahl == 0 )
						bpds.EBrutto = ps.Betrag;
					else
						bpds.EBrutto = ps.EBetrag;
				}

				// Overnight amounts are scaled back up by dPersFaktor. Continuing the example
				// above: Brutto 80 becomes 240 and EBrutto 20 becomes 60.
				if (dPersFaktor > 0 && ps.Konto == Constants.KONTO_UEBERNACHTUNG)
				{
					bpds.Brutto *= dPersFaktor;
					bpds.EBrutto *= dPersFaktor;
				}

				if (once)
				{
					once = false;
					bpds.Brutto -= dblServiceanteil;
					// Uses the Brutto value already reduced on the line above. Example: Brutto 240
					// with service share 40 becomes 200; EBrutto 60 then loses 40/(200/60) = 12
					// and becomes 48.
					bpds.EBrutto -= dblServiceanteil/(bpds.Brutto / bpds.EBrutto);
				}
				

				bpds.Buchposid = buchposid;


				// Only KONTO_KURTAXE rows keep an EBrutto. For every other konto, the value
				// computed above is replaced with 0 before saving.
				if( bpds.Konto != Constants.KONTO_KURTAXE )
					bpds.EBrutto = 0;

				// The hash is computed after all adjustments, so a match means the recalculated
				// row equals an existing row in the fields getHash covers. That row's id is
				// reused, and its Edited flag is set.
				if (ht4edit.ContainsKey( bpds.getHash() ))
				{
					((BuchungposPreisdetailsStruct)ht4edit[bpds.getHash()]).Edited = true;
					if (!save( bpds, ((BuchungposPreisdetailsStruct)ht4edit[bpds.getHash()]).Id ))
						returnValue = false;
				}
				else
				{
					if (!save( bpds ))
						returnValue = false;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Returns null if no row has that id.
		/// </summary>
		public BuchungposPreisdetailsStruct getBuchungposPreisdetail( int id )
		{
			BuchungposPreisdetailsStruct bpds = null;

			FormDataHandler fdh = new FormDataHandler( m_db.dtrSelectSQL( "select * from " + BuchungposPreisdetailsBean.TABLENAME + " where id = " + id.ToString() ) );
			if (fdh.check())
				bpds = new BuchungposPreisdetailsStruct( fdh );

			return bpds;
		}
		/// <summary>
		/// Shortcut for a single position without the rechpos filters; the bNoRecords result is
		/// discarded.
		/// </summary>
		public List<BuchungposPreisdetailsStruct> getBuchungposPreisdetailsFromBuchposid( int buchposid, bool bNurStatus0 )
		{
			bool bNoRecords = false;
			return getBuchungposPreisdetailsFromBuchposid( buchposid, bNurStatus0, false, false, ref bNoRecords );
		}
		public List<BuchungposPreisdetailsStruct> getBuchungposPreisdetailsFromBuchposid( int buchposid, bool bNurStatus0, bool bCheckRechpos, bool bCheckKassbuchid, ref bool bNoRecords )
		{
			List<int> buchposListe = new List<int>() { buchposid };
			return getBuchungposPreisdetailsFromBuchposid( buchposListe, bNurStatus0, bCheckRechpos, bCheckKassbuchid, ref bNoRecords );
		}
		/// <summary>
		/// bNurStatus0 limits the rows to STATUS_GUELTIG; otherwise rows in STATUS_VERRECHNET are
		/// included too. The ids are joined with commas into an IN list.
		/// </summary>
		public List<BuchungposPreisdetailsStruct> getBuchungposPreisdetailsFromBuchposid(  List<int> listBuchposid, bool bNurStatus0, bool bCheckRechpos, bool bCheckKassbuchid, ref bool bNoRecords )
		{
			List<BuchungposPreisdetailsStruct> returnValue= new List<BuchungposPreisdetailsStruct>();

			String buchungposClause = "";
			if( bNurStatus0 )
				buchungposClause = "b.status = " + Constants.STATUS_GUELTIG.ToString();
			else
				buchungposClause = "b.status = " + Constants.STATUS_GUELTIG.ToString() + " or b.status = " + Constants.STATUS_VERRECHNET.ToString();


			String buchPosIds = "";
			foreach ( int id in listBuchposid )
			{
				if (buchPosIds.Length > 0)
					buchPosIds += ",";
				buchPosIds += string.Format( "{0}", id );
			}

			String sqlStmt = "";
			// There are three query variants. The first uses no join. The second keeps only rows
			// referenced by rechpos entries that are in STATUS_GUELTIG or STATUS_BEZAHLT. The
			// third also requires the invoice head to have kassbuchid > 0 and one of those two
			// statuses.
			if (!bCheckRechpos)
				sqlStmt = "select * from " + BuchungposPreisdetailsBean.TABLENAME
										+ " b where ("
										+ buchungposClause + ") "
										+ "and b.buchposid in (" + buchPosIds +")"
										+ " order by b.konto";
			else if( !bCheckKassbuchid )
				sqlStmt = string.Format( "select * from {0} b " 
                                            + "inner join (select referenzid from rechpos "
                                            + "where referenz='buchungpos_preisdetails.id' and (status={1} or status={2})) r "
                                            + "on b.id = r.referenzid "
                                            + "where ({3}) and b.buchposid in ({4}) order by b.konto", 
													BuchungposPreisdetailsBean.TABLENAME,
													Constants.STATUS_GUELTIG,
													Constants.STATUS_BEZAHLT,
													buchungposClause,
													buchPosIds
											   );
			else
                sqlStmt = string.Format( "select * from {0} b inner join (select rp.referenzid from rechpos rp inner join rechkopf rk on rp.rechkopfid=rk.id where rk.kassbuchid>0 and (rk.status={1} or rk.status={2}) and rp.referenz='buchungpos_preisdetails.id' and (rp.status={1} or rp.status={2})) r on b.id = r.referenzid where ({3}) and b.buchposid in ({4}) order by b.konto", 
													BuchungposPreisdetailsBean.TABLENAME,
													Constants.STATUS_GUELTIG,
													Constants.STATUS_BEZAHLT,
													buchungposClause,
													buchPosIds
											   );

			FormDataHandler fdh = new FormDataHandler( m_db.dtrSelectSQL( sqlStmt ) );

			bNoRecords = false;

			// Rows with the same _key are merged: Brutto and EBrutto are summed, and
			// setGruppenVariablen is called on the first row. The result therefore comes out in
			// the sorted order of _key, not in the konto order of the SQL.
			SortedDictionary<String, BuchungposPreisdetailsStruct> sortedList = new SortedDictionary<string, BuchungposPreisdetailsStruct>();
			if (fdh.check())
			{
				do
				{
					BuchungposPreisdetailsStruct bpds = new BuchungposPreisdetailsStruct( fdh );
					if (!sortedList.ContainsKey( bpds._key ))
						sortedList.Add( bpds._key, bpds );
					else
					{
						BuchungposPreisdetailsStruct existBpds = sortedList[ bpds._key ];
						existBpds.EBrutto += bpds.EBrutto;
						existBpds.Brutto += bpds.Brutto;
						existBpds.setGruppenVariablen();
					}
				}
				while (fdh.next());

				foreach ( KeyValuePair<String, BuchungposPreisdetailsStruct> p in sortedList )
					returnValue.Add( p.Value );
			}
			else if (bCheckRechpos)
			{
				sqlStmt = "select * from " + BuchungposPreisdetailsBean.TABLENAME
										+ " b where ("
										+ buchungposClause + ") "
										+ "and b.buchposid in (" + buchPosIds +")"
										+ " order by b.konto";
				fdh = new FormDataHandler( m_db.dtrSelectSQL( sqlStmt ) );
				if (!fdh.check())
					bNoRecords = true;
			}
			else
				bNoRecords = true;

			return returnValue;
		}

		/// <summary>
		/// Returns only rows in STATUS_VERRECHNET for that invoice head, in database order and
		/// without merging. The list is empty if there are none.
		/// </summary>
		public List<BuchungposPreisdetailsStruct> getBuchungposPreisdetailsFromRekopfid( int rekopfid )
		{
			List<BuchungposPreisdetailsStruct> returnValue = new List<BuchungposPreisdetailsStruct>();

			FormDataHandler fdh = new FormDataHandler( m_db.dtrSelectSQL( string.Format( "select * from {0} where status={1} and rekopfid = {2}", 
																							BuchungposPreisdetailsBean.TABLENAME,
																							Constants.STATUS_VERRECHNET,
																							rekopfid )));
			
			if (fdh.check())
			{
				do
				{
					returnValue.Add( new BuchungposPreisdetailsStruct(fdh) );
				}
				while (fdh.next());
			}

			return returnValue;
		}

		/// <summary>
		/// A physical delete, unlike deleteOnBuchposid, which keeps the rows.
		/// </summary>
		public bool delete( int id )
		{
			return m_db.execute( string.Format( "delete from " + BuchungposPreisdetailsBean.TABLENAME + " where id = {0}", id ) );
		}

		/// <summary>
		/// Marks every row of the position as STATUS_GELOESCHT and records the user and the current
		/// time, written as short date plus long time text.
		/// </summary>
		public static bool deleteOnBuchposid( database db, int buchposid, int dUserId)
		{
			return db.execute( string.Format( string.Format( "update {0} set status={5}, lastchange='{1} {2}', lastchangeuser={3} where buchposid = {4}", BuchungposPreisdetailsBean.TABLENAME, DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), dUserId, buchposid, Constants.STATUS_GELOESCHT ) ) );
		}

		/// <summary>
		/// True as soon as a single row of the position is in STATUS_VERRECHNET; otherwise false,
		/// including when the query returns nothing.
		/// </summary>
		public static bool isAbgerechnet( database db, int buchposid )
		{
			String sqlStmt = string.Format( "select count(*) as cnt from {0} where buchposid = {1} and status = {2}", BuchungposPreisdetailsBean.TABLENAME, buchposid, Constants.STATUS_VERRECHNET );
			dbfield[] dbf = db.aSelectSQL( sqlStmt );
			if (dbf != null && dbf.Length > 0)
				if ((int)dbf[0].getValue() > 0)
					return true;
			return false;
		}

		/// <summary>
		/// True only if the position has at least one STATUS_VERRECHNET row and
		/// RechkopfBean.isBezahlt holds for the rekopfid of every such row. The loop stops at the
		/// first unpaid one. An exception leaves the result false.
		/// </summary>
		public static bool isBezahlt(database db, int buchposid)
		{
			bool returnValue = false;
			String sqlStmt = string.Format( "select rekopfid from {0} where buchposid = {1} and status = {2}", BuchungposPreisdetailsBean.TABLENAME, buchposid, Constants.STATUS_VERRECHNET );
			FormDataHandler fdh = new FormDataHandler( db.dtrSelectSQL( sqlStmt ) );
			if (fdh.check())
			{
				database myDb = null;
				try
				{
					// RechkopfBean gets its own connection, opened from the same connection
					// string, while fdh is still reading from db. The finally block closes it.
					myDb = new database( db.getConnectionString() );
					RechkopfBean rkb = new RechkopfBean( myDb );
					bool bResult = true;
					do
					{
						if (!rkb.isBezahlt( (int)fdh.get( "rekopfid" )))
						{
							bResult = false;
							break;
						}
					}
					while (fdh.next());
					returnValue = bResult;
				}
				catch (Exception)
				{ }
				finally
				{
					if (myDb != null)
						myDb.Close();
				}
			}
				
			return returnValue;
		}

		public bool save( BuchungposPreisdetailsStruct newdata )
		{
			return save( newdata, 0 );
		}

		/// <summary>
		/// With id &gt; 0 and an existing row, all nine columns are overwritten by id. Otherwise,
		/// including id &gt; 0 with no row found, a new row is inserted, and newdata.Id receives
		/// the generated key.
		/// </summary>
		public bool save( BuchungposPreisdetailsStruct newdata, int id ) 
		{
			Boolean returnValue = false;

			dbfield[] dbf = null;

			BuchungposPreisdetailsStruct hold = null;
			if( id > 0 )
				hold = getBuchungposPreisdetail( id );
			if (hold != null)
			{
				keytype[] key = Util.getKeyField( "id", id );
				dbf = Util.getDbFields( 9, new string[] { "buchposid", "preisid", "brutto", "konto", "lastchange", "lastchangeuser", "status", "rekopfid", "ebrutto" }, null);

				dbf[0].setValue( newdata.Buchposid );
				dbf[1].setValue( newdata.Preisid );
				dbf[2].setValue( newdata.Brutto );
				dbf[3].setValue( newdata.Konto );
				dbf[4].setValue( newdata.Lastchange );
				dbf[5].setValue( newdata.Lastchangeuser );
				dbf[6].setValue( newdata.Status );
				dbf[7].setValue( newdata.RechKopfId );
				dbf[8].setValue( newdata.EBrutto );
				returnValue = m_db.update( BuchungposPreisdetailsBean.TABLENAME, dbf, key ) ;
			}
			else
			{
				dbf = Util.getDbFields( 9, new string[] { "buchposid", "preisid", "brutto", "konto", "lastchange", "lastchangeuser", "status", "rekopfid", "ebrutto" }, null);

				dbf[0].setValue( newdata.Buchposid );
				dbf[1].setValue( newdata.Preisid );
				dbf[2].setValue( newdata.Brutto );
				dbf[3].setValue( newdata.Konto );
				dbf[4].setValue( newdata.Lastchange );
				dbf[5].setValue( newdata.Lastchangeuser );
				dbf[6].setValue( newdata.Status );
				dbf[7].setValue( newdata.RechKopfId );
				dbf[8].setValue( newdata.EBrutto );
				returnValue = m_db.save( BuchungposPreisdetailsBean.TABLENAME, dbf );

				if (returnValue)
				{
					newdata.Id = m_db.getLastInsertedid();
				}
			}

			return returnValue;
		}

		public String getLastError()
		{
			return m_db.getLastError();
		}

	}

	/// <summary>
	/// Holds one row of an additional-service booking. It has positional and by-name constructors
	/// and a content hash used to compare rows.
	/// </summary>
	public class BuchungposZusatzleistungenStruct
	{
		private int id;
		private int buchungid;
		private DateTime von = Util.getMinDate();
		private DateTime bis = Util.getMinDate();
		private int leistungseinheitid;
		private int zusatzleistungid;
		private String beschreibung1 = "";
		private String beschreibung2 = "";
		private int preiseinheitid;
		private int kontoid;
		private int anzahl;
		private double epreis;
		private double gpreis;
		private bool manuellerPreis;
		private DateTime lastchange = DateTime.MinValue;
		private int lastchangeuser;
		private int status;
		private int rekopfid;
		private String deliverynoteid = "";
		private int belegungid;
		private bool bEdited;




		public int dSelectedZahlungskonto4Anzahlung = Constants.KONTO_UEBERWEISUNG;
		public Hashtable vars = new Hashtable();

		public BuchungposZusatzleistungenStruct()
		{}

		/// <summary>
		/// Expects the fields in exactly this column order, 0 to 19. A different order or a DBNull
		/// makes the casts throw.
		/// </summary>
		public BuchungposZusatzleistungenStruct( dbfield[] dbf )
		{
			this.Id = (int) dbf[0].getValue();
			this.Buchungid = (int) dbf[1].getValue();
			this.Von = (DateTime) dbf[2].getValue();
			this.Bis = (DateTime) dbf[3].getValue();
			this.LeistungseinheitId = (int) dbf[4].getValue();
			this.ZusatzleistungId = (int) dbf[5].getValue();
			this.Beschreibung1 = (String) dbf[6].getValue();
			this.Beschreibung2 = (String) dbf[7].getValue();
			this.PreiseinheitId = (int) dbf[8].getValue();
			this.KontoId = (int) dbf[9].getValue();
			this.Anzahl = (int) dbf[10].getValue();
			this.EPreis = (double) dbf[11].getValue();
			this.GPreis = (double) dbf[12].getValue();
			this.ManuellerPreis = (bool)dbf[13].getValue();
			this.Lastchange = (DateTime) dbf[14].getValue();
			this.Lastchangeuser= (int) dbf[15].getValue();
			this.Status = (int) dbf[16].getValue();
			this.RechKopfId = (int) dbf[17].getValue();
			this.DeliveryNoteId = (String)dbf[18].getValue();
			this.BelegungId = (int)dbf[19].getValue();
		}


		/// <summary>
		/// Besides the properties, it copies each value into vars under its column name. The entry
		/// for the manual price uses the key "ManuellerPreis", in that casing, and Hashtable
		/// lookups must use the same casing.
		/// </summary>
		public BuchungposZusatzleistungenStruct( FormDataHandler fdh )
		{
			this.Id = (int) fdh.get( "id" );
			vars.Add( "id", this.Id );
			this.Buchungid = (int) fdh.get( "buchungid" );
			vars.Add( "buchungid", this.Buchungid );
			this.Von = (DateTime) fdh.get( "von" );
			vars.Add( "von", this.Von );
			this.Bis = (DateTime) fdh.get( "bis" );
			vars.Add( "bis", this.Bis );
			this.LeistungseinheitId = (int) fdh.get( "leistungseinheitid" );
			vars.Add( "leistungseinheitid", this.LeistungseinheitId );
			this.ZusatzleistungId = (int) fdh.get( "zusatzleistungid" );
			vars.Add( "zusatzleistungid", this.ZusatzleistungId );
			this.Beschreibung1 = (String) fdh.get( "beschreibung1" );
			vars.Add( "beschreibung1", this.Beschreibung1 );
			this.Beschreibung2 = (String) fdh.get( "beschreibung2" );
			vars.Add( "beschreibung2", this.Beschreibung2 );
			this.PreiseinheitId = (int) fdh.get( "preiseinheitid" );
			vars.Add( "preiseinheitid", this.PreiseinheitId );
			this.KontoId = (int) fdh.get( "kontoid" );
			vars.Add( "kontoid", this.KontoId );
			this.Anzahl = (int) fdh.get( "anzahl" );
			vars.Add( "anzahl", this.Anzahl );
			this.EPreis = (double) fdh.get( "epreis" );
			vars.Add( "epreis", this.EPreis );
			this.GPreis = (double) fdh.get( "gpreis" );
			vars.Add( "gpreis", this.GPreis );
			this.ManuellerPreis = (bool) fdh.get( "manuellerpreis" );
			vars.Add( "ManuellerPreis", this.ManuellerPreis );
			this.Lastchange = (DateTime) fdh.get( "lastchange" );
			vars.Add( "lastchange", this.Lastchange );
			this.Lastchangeuser= (int) fdh.get( "lastchangeuser" );
			vars.Add( "lastchangeuser", this.Lastchangeuser);
			this.Status = (int) fdh.get( "status" );
			vars.Add( "status", this.Status );
			this.RechKopfId = (int) fdh.get( "rekopfid" );
			vars.Add( "rekopfid", this.RechKopfId );
			this.DeliveryNoteId = (String) fdh.get( "deliverynoteid" );
			vars.Add( "deliverynoteid", this.DeliveryNoteId );
			this.BelegungId = (int) fdh.get( "belegungid" );
			vars.Add( "belegungid", this.BelegungId );

		}



		/// <summary>
		/// Covers the content fields but not Id, Lastchange, Lastchangeuser, RechKopfId or
		/// DeliveryNoteId, so rows that differ only in those fields get the same hash. Prices are
		/// rounded to two decimals, so 1.004 and 1.00 match. Dates are reduced to their
		/// culture-dependent short date, without time.
		/// </summary>
		public String getHash()
		{
			return Util.getHash( string.Format( "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10:0.00}|{11:0.00}|{12}|{13}|{14}",
												Buchungid,
												Von.ToShortDateString(),
												Bis.ToShortDateString(),
												LeistungseinheitId,
												ZusatzleistungId,
												Beschreibung1, 
												Beschreibung2,
												PreiseinheitId,
												KontoId,
												Anzahl,
												EPreis,
												GPreis,
												ManuellerPreis,
												Status,
												BelegungId ) );
		}


		public int Id
		{
			get{ return id; }
			set{ id = value; }
		}

		public int Buchungid
		{
			get{ return buchungid; }
			set{ buchungid = value; }
		}

		public DateTime Von
		{
			get{ return von; }
			set{ von = value; }
		}
		
		public DateTime Bis
		{
			get{ return bis; }
			set{ bis = value; }
		}

		public int LeistungseinheitId
		{
			get{ return leistungseinheitid; }
			set{ leistungseinheitid = value; }
		}

		public int ZusatzleistungId
		{
			get{ return zusatzleistungid; }
			set{ zusatzleistungid = value; }
		}


		public String Beschreibung1
		{
			get{ return beschreibung1; }
			set{ beschreibung1 = value; }
		}

		public String Beschreibung2
		{
			get{ return beschreibung2; }
			set{ beschreibung2 = value; }
		}


		public int PreiseinheitId
		{
			get{ return preiseinheitid; }
			set{ preiseinheitid = value; }
		}

		public int KontoId
		{
			get{ return kontoid; }
			set{ kontoid = value; }
		}

		public int Anzahl
		{
			get{ return anzahl; }
			set{ anzahl = value; }
		}

		public double EPreis
		{
			get{ return epreis; }
			set{ epreis = value; }
		}

		public double GPreis
		{
			get{ return gpreis; }
			set{ gpreis = value; }
		}

		public bool ManuellerPreis
		{
			get{ return manuellerPreis; }
			set{ manuellerPreis = value; }
		}

		public DateTime Lastchange
		{
			get{ return lastchange; }
			set{ lastchange = value; }
		}

		public int Lastchangeuser
		{
			get{ return lastchangeuser; }
			set{ lastchangeuser = value; }
		}

		public int Status
		{
			get{ return status; }
			set{ status = value; }
		}

		public int RechKopfId
		{
			get{ return rekopfid; }
			set{ rekopfid = value; }
		}

		public String DeliveryNoteId
		{
			get{ return deliverynoteid; }
			set{ deliverynoteid = value; }
		}

		public int BelegungId
		{
			get{ return belegungid; }
			set{ belegungid = value; }
		}

		/// <summary>
		/// Not set by the constructors; it stays false until a caller sets it.
		/// </summary>
		public bool Edited
		{
			get{ return bEdited; }
			set{ bEdited = value; }
		}
	}
}
