/*
 * Stores rows of tagesabschlussStatistik, each holding a parameter with an anzahl and a wert
 * value, tied through tasabid to a parent record. The class mirrors TagesabschlussKonten: fill
 * maps the current reader row, and getStatVal and getStatVals read by id or by tasabid. delete and
 * deleteStatVals only change the status column. save regenerates the hash before choosing between
 * update and insert by id.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class TagesabschlussStatistik
    {
        private database m_db;
        public static string TABLENAME = "tagesabschlussStatistik";

        public TagesabschlussStatistik(database db)
        {
            // Uses a separate database object built from the caller's connection string, which is
            // closed only when the finalizer runs.
            m_db = new database(db.getConnectionString());
        }
        ~TagesabschlussStatistik()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns null when no row has this id; rows marked as deleted are returned like any
        /// other.
        /// </summary>
        public TagesabschlussStatistikStruct getStatVal(int id)
        {
            TagesabschlussStatistikStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                result = fill(fdh);
            }

            return result;
        }

        /// <summary>
        /// Every column is cast directly without an empty-value check, so each column of the row is
        /// expected to hold a value of the cast type.
        /// </summary>
        private TagesabschlussStatistikStruct fill(FormDataHandler fdh)
        {
            TagesabschlussStatistikStruct result = new TagesabschlussStatistikStruct
            {
                Id = (int)fdh.get("id"),
                TagesabschlussId = (int)fdh.get("tasabid"),
                MandantId = (int)fdh.get("mandantid"),
                Parameter = (string)fdh.get("parameter"),
                Anzahl = (int)fdh.get("anzahl"),
                Wert = (double)fdh.get("wert"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuser = (int)fdh.get("lastchangeuser"),
                Status = (int)fdh.get("status"),
                Hash = (string)fdh.get("hash")
            };
            return result;
        }

        /// <summary>
        /// Returns all rows of one tasabid regardless of status. The do/while adds the row found by
        /// check and then one row for each successful next.
        /// </summary>
        public List<TagesabschlussStatistikStruct> getStatVals(int tasabid)
        {
            List<TagesabschlussStatistikStruct> result = new List<TagesabschlussStatistikStruct>();
            string s = String.Format("select * from {0} where tasabid = {1}", TABLENAME, tasabid);

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(s));
            if (fdh.check())
            {
                do
                {
                    result.Add(fill(fdh));

                } while (fdh.next());
            }

            return result;
        }

        public bool delete(int id)
        {
            // Marks one row with Constants.STATUS_GELOESCHT instead of removing it.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool deleteStatVals(int tasabid)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where tasabid = {0}", tasabid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// The lookup by Id runs before generateHash, and since only Id matters for the lookup,
        /// this order does not change which branch runs.
        /// </summary>
        public bool save(TagesabschlussStatistikStruct newdata)
        {
            bool result = false;
            dbfield[] f = null;
            TagesabschlussStatistikStruct olddata = getStatVal(newdata.Id);
            newdata.generateHash();

            if (olddata != null)
            {
                keytype[] ke = Util.getKeyField("id", newdata.Id);

                // Nine columns are written in the order of the name list, and f[8] carries the
                // hash just generated.
                f = Util.getDbFields(9, new string[] { 
                    "tasabid", "mandantid", "parameter", "anzahl", 
                    "wert", "lastchange", "lastchangeuser", "status", "hash" }, null);
                f[0].setValue(newdata.TagesabschlussId);
                f[1].setValue(newdata.MandantId);
                f[2].setValue(newdata.Parameter);
                f[3].setValue(newdata.Anzahl);
                f[4].setValue(newdata.Wert);
                f[5].setValue(newdata.Lastchange);
                f[6].setValue(newdata.Lastchangeuser);
                f[7].setValue(newdata.Status);
                f[8].setValue(newdata.Hash);
                // The key field restricts the update to the row with this id.
                result = m_db.update(TABLENAME, f, ke);
            }
            else
            {
                f = Util.getDbFields(9, new string[] { 
                    "tasabid", "mandantid", "parameter", "anzahl",
                    "wert", "lastchange", "lastchangeuser", "status", "hash" }, null);
                f[0].setValue(newdata.TagesabschlussId);
                f[1].setValue(newdata.MandantId);
                f[2].setValue(newdata.Parameter);
                f[3].setValue(newdata.Anzahl);
                f[4].setValue(newdata.Wert);
                f[5].setValue(newdata.Lastchange);
                f[6].setValue(newdata.Lastchangeuser);
                f[7].setValue(newdata.Status);
                f[8].setValue(newdata.Hash);
                // Inserts a new row, leaving newdata.Id as it was.
                result = m_db.save(TABLENAME, f);
            }


            return result;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    } //TagesabschlussStatistik


} //Namespace
