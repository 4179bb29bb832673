/*
 * Stores per-parent service entries of the otaTomasServices table, each holding an rphid,
 * Bezeichnung and Berechnung strings and a Betrag amount. As with the persons table, rows are read
 * through a FormDataHandler and soft-deleted for a whole parent by setting status to 1. getDeleted
 * finds such a row again by parent and rphid. save looks the Id up with get, updates the row when
 * it is found, and inserts a new one otherwise.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// Data holder for one row; Bezeichnung and Berechnung start as empty strings and Lastchange as
    /// DateTime.MinValue.
    /// </summary>
    public class OtaTomasServicesStruct
    {
        private int id;
        private int parentid;
        private int mandantid;
        private int rphid;
        private string bezeichnung = "";
        private string berechnung = "";
        private double betrag;
        private int status;
        private DateTime lastchange = DateTime.MinValue;

        public OtaTomasServicesStruct()
        {
        }

        #region PROPERTIES

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int ParentId
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public int MandantId
        {
            get { return mandantid; }
            set { mandantid = value; }
        }

        public int Rphid
        {
            get { return rphid; }
            set { rphid = value; }
        }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public string Berechnung
        {
            get { return berechnung; }
            set { berechnung = value; }
        }

        public double Betrag
        {
            get { return betrag; }
            set { betrag = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public DateTime Lastchange
        {
            get { return lastchange; }
            set { lastchange = value; }
        }

        #endregion



    }

    /// <summary>
    /// Opens its own database from the caller's connection string; the finalizer closes it.
    /// </summary>
    public class OtaTomasServicesBean
    {
        private database m_db;
        private string TABLENAME = "otaTomasServices";

        public OtaTomasServicesBean(database db) //Konstruktor, der von einer bestehenden Datenbankverbindung ausgeht
        {
            this.m_db = new database(db.getConnectionString());
        }

        ~OtaTomasServicesBean()  // destructor
        {
            if (this.m_db != null)
            {
                this.m_db.Close();
            }
        }

        #region SELECTS
        #region SINGLE
        /// <summary>
        /// Returns null when no row has this id. The casts require bezeichnung and berechnung to be
        /// non-NULL strings and betrag to be a double, otherwise they throw.
        /// </summary>
        public OtaTomasServicesStruct get(int id)
        {
            OtaTomasServicesStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}",TABLENAME,id));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                tpdata = new OtaTomasServicesStruct();
                tpdata.Id = (int)fdh.get("id");
                tpdata.ParentId = (int)fdh.get("parentid");
                tpdata.MandantId = (int)fdh.get("mandantid");
                tpdata.Rphid = (int)fdh.get("rphid");
                tpdata.Bezeichnung = (string)fdh.get("bezeichnung");
                tpdata.Berechnung = (string)fdh.get("berechnung");
                tpdata.Betrag = (double)fdh.get("betrag");
                tpdata.Status = (int)fdh.get("status");
                tpdata.Lastchange = (DateTime)fdh.get("lastchange");
            }
            return tpdata;
        }

        #endregion

        #region LISTS
        #endregion

        #endregion

        #region SAVE&DELETE&RESTORE
        #region INSERT
        #endregion


        public bool markAsDeleted(int parentid)
        {
            // Sets status 1 on all rows of the parent at once; the rows remain, and getAll still
            // returns them because it does not filter on status.
            return this.m_db.execute(string.Format("update {0} set status=1 where parentid={1}", TABLENAME, parentid));
        }

        /// <summary>
        /// Looks for a status 1 row of the parent with the given rphid; with several matches only
        /// the first read is returned, and with none the result is null.
        /// </summary>
        public OtaTomasServicesStruct getDeleted(int parentid, int rphid)
        {
            OtaTomasServicesStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where status=1 and parentid={1} and rphid={2}"
                                                                                        , this.TABLENAME, parentid,rphid));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                tpdata = new OtaTomasServicesStruct();
                tpdata.Id = (int)fdh.get("id");
                tpdata.ParentId = (int)fdh.get("parentid");
                tpdata.MandantId = (int)fdh.get("mandantid");
                tpdata.Rphid = (int)fdh.get("rphid");
                tpdata.Bezeichnung = (string)fdh.get("bezeichnung");
                tpdata.Berechnung = (string)fdh.get("berechnung");
                tpdata.Betrag = (double)fdh.get("betrag");
                tpdata.Status = (int)fdh.get("status");
                tpdata.Lastchange = (DateTime)fdh.get("lastchange");
            }
            return tpdata;
        }

        #region UPDATE
        /// <summary>
        /// Returns all rows of the parent, soft-deleted ones included; an empty result gives an
        /// empty list.
        /// </summary>
        public List<OtaTomasServicesStruct> getAll(int parentid)
        {
            List<OtaTomasServicesStruct> lsData = new List<OtaTomasServicesStruct>();
            OtaTomasServicesStruct tpdata = null;

            System.Data.DataTableReader rd = m_db.dtrSelectSQL(string.Format("select * from {0} where parentid = {1}", TABLENAME, parentid));
            myAccomodation.FormDataHandler fdh = new FormDataHandler(rd);

            if (fdh.check())
            {
                // check() has already positioned on the first row, so the body runs before next()
                // is asked for another.
                do
                {
                    tpdata = new OtaTomasServicesStruct();
                    tpdata.Id = (int)fdh.get("id");
                    tpdata.ParentId = (int)fdh.get("parentid");
                    tpdata.MandantId = (int)fdh.get("mandantid");
                    tpdata.Rphid = (int)fdh.get("rphid");
                    tpdata.Bezeichnung = (string)fdh.get("bezeichnung");
                    tpdata.Berechnung = (string)fdh.get("berechnung");
                    tpdata.Betrag = (double)fdh.get("betrag");
                    tpdata.Status = (int)fdh.get("status");
                    tpdata.Lastchange = (DateTime)fdh.get("lastchange");

                    lsData.Add(tpdata);

                } while (fdh.next());
            }

            return lsData;
        }

        public bool save(OtaTomasServicesStruct newdata)
        {
            bool bReturn = false;
            myAccomodation.dbfield[] dbfields = null;
            myAccomodation.keytype[] keys = null;

            // An Id of 0, or one with no row, takes the insert branch.
            if (this.get(newdata.Id) != null)
            {
                dbfields = myAccomodation.Util.getDbFields(8, "parentid", "mandantid", "rphid", "bezeichnung", "berechnung", "betrag", "status", "lastchange");
                dbfields[0].setValue(newdata.ParentId);
                dbfields[1].setValue(newdata.MandantId);
                dbfields[2].setValue(newdata.Rphid);
                dbfields[3].setValue(newdata.Bezeichnung);
                dbfields[4].setValue(newdata.Berechnung);
                dbfields[5].setValue(newdata.Betrag);
                dbfields[6].setValue(newdata.Status);
                dbfields[7].setValue(newdata.Lastchange);

                // The single key id limits the update to the row of newdata.Id.
                keys = new keytype[1];
                keys[0] = new keytype();
                keys[0].setKeyField("id");
                keys[0].setKeyValue(newdata.Id);

                bReturn = m_db.update(this.TABLENAME, dbfields, keys);
            }
            else
            {
                // id is not written on insert, and newdata.Id is left as it was.
                dbfields = myAccomodation.Util.getDbFields(8, "parentid", "mandantid", "rphid", "bezeichnung", "berechnung", "betrag", "status", "lastchange");
                dbfields[0].setValue(newdata.ParentId);
                dbfields[1].setValue(newdata.MandantId);
                dbfields[2].setValue(newdata.Rphid);
                dbfields[3].setValue(newdata.Bezeichnung);
                dbfields[4].setValue(newdata.Berechnung);
                dbfields[5].setValue(newdata.Betrag);
                dbfields[6].setValue(newdata.Status);
                dbfields[7].setValue(newdata.Lastchange);

                bReturn = m_db.save(this.TABLENAME, dbfields);
            }

            return bReturn;
        }
        #endregion

        #region DELETE
        #endregion
        #endregion
    }
}
