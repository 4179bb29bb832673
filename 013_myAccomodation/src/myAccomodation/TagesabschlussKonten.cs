/*
 * Stores rows of tagesabschlussKonten, each tied to a parent record through tasabid and to an
 * account through kontoid, and carrying the amounts anfangBestand, neuBestand and umsatz. Rows are
 * read singly by id or all together for one tasabid, with fill turning the reader's current row
 * into a TagesabschlussKontenStruct. Deleting only changes the status column. save refreshes the
 * struct's hash before it updates or inserts, so the stored hash is computed from the values
 * written in the same call.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class TagesabschlussKonten
    {
        private database m_db;
        public static string TABLENAME = "tagesabschlussKonten";

        public TagesabschlussKonten(database db)
        {
            // Works on its own database object built from the caller's connection string, which is
            // closed only when the finalizer runs.
            m_db = new database(db.getConnectionString());
        }
        ~TagesabschlussKonten()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns the row with this id whatever its status, or null if none exists.
        /// </summary>
        public TagesabschlussKontenStruct getKontenAbschluss(int id)
        {
            TagesabschlussKontenStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                result = fill(fdh);
            }

            return result;
        }

        /// <summary>
        /// Maps the reader's current row with no empty-value checks. Each column is cast directly
        /// to int, double, DateTime or string, so every column must hold a value of the cast type.
        /// </summary>
        private TagesabschlussKontenStruct fill(FormDataHandler fdh)
        {
            TagesabschlussKontenStruct result = new TagesabschlussKontenStruct
            {
                Id = (int)fdh.get("id"),
                TagesabschlussId = (int)fdh.get("tasabid"),
                MandantId = (int)fdh.get("mandantid"),
                KontoId = (int)fdh.get("kontoid"),
                AnfangBestand = (double)fdh.get("anfangBestand"),
                AnfangBestandDatum = (DateTime)fdh.get("anfangBestandDatum"),
                NeuBestand = (double)fdh.get("neuBestand"),
                Umsatz = (double)fdh.get("umsatz"),
                Lastchange = (DateTime)fdh.get("lastchange"),
                Lastchangeuser = (int)fdh.get("lastchangeuser"),
                Status = (int)fdh.get("status"),
                Hash = (string)fdh.get("hash")
            };
            return result;
        }

        /// <summary>
        /// Returns every row with the given tasabid in database order, or an empty list when there
        /// are none. No status filter is applied, so rows marked as deleted are included.
        /// </summary>
        public List<TagesabschlussKontenStruct> getKontenAbschluesse(int tasabid)
        {
            List<TagesabschlussKontenStruct> result = new List<TagesabschlussKontenStruct>();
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
            // Soft delete: the row stays and only its status becomes Constants.STATUS_GELOESCHT,
            // with {0} taking the id and {1} the status.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        public bool deleteAbschluesse(int tasabid)
        {
            // Applies the same status change to every row of one tasabid in a single statement and
            // returns the database object's result.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where tasabid = {0}", tasabid, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Chooses between update and insert by whether a row with newdata.Id exists.
        /// </summary>
        public bool save(TagesabschlussKontenStruct newdata)
        {
            bool result = false;
            dbfield[] f = null;
            TagesabschlussKontenStruct olddata = getKontenAbschluss(newdata.Id);
            // The hash is set on newdata itself before the fields are copied, so the caller's
            // object carries the new hash afterwards. Lastchange and Lastchangeuser are written as
            // the caller set them, because nothing here updates them.
            newdata.generateHash();

            if (olddata != null)
            {
                keytype[] ke = Util.getKeyField("id", newdata.Id);

                // Eleven fields, whose indexes follow the order of the name list; the count passed
                // in must equal the number of names.
                f = Util.getDbFields(11, new string[] { 
                    "tasabid", "mandantid", "kontoid", "anfangBestand", 
                    "anfangBestandDatum", "neuBestand", "umsatz", "lastchange", "lastchangeuser", "status", "hash" }, null);
                f[0].setValue(newdata.TagesabschlussId);
                f[1].setValue(newdata.MandantId);
                f[2].setValue(newdata.KontoId);
                f[3].setValue(newdata.AnfangBestand);
                f[4].setValue(newdata.AnfangBestandDatum);
                f[5].setValue(newdata.NeuBestand);
                f[6].setValue(newdata.Umsatz);
                f[7].setValue(newdata.Lastchange);
                f[8].setValue(newdata.Lastchangeuser);
                f[9].setValue(newdata.Status);
                f[10].setValue(newdata.Hash);
                result = m_db.update(TABLENAME, f, ke);
            }
            else
            {
                f = Util.getDbFields(11, new string[] { 
                    "tasabid", "mandantid", "kontoid", "anfangBestand", 
                    "anfangBestandDatum", "neuBestand", "umsatz", "lastchange", "lastchangeuser", "status", "hash" }, null);
                f[0].setValue(newdata.TagesabschlussId);
                f[1].setValue(newdata.MandantId);
                f[2].setValue(newdata.KontoId);
                f[3].setValue(newdata.AnfangBestand);
                f[4].setValue(newdata.AnfangBestandDatum);
                f[5].setValue(newdata.NeuBestand);
                f[6].setValue(newdata.Umsatz);
                f[7].setValue(newdata.Lastchange);
                f[8].setValue(newdata.Lastchangeuser);
                f[9].setValue(newdata.Status);
                f[10].setValue(newdata.Hash);
                result = m_db.save(TABLENAME, f);
            }


            return result;
        }

        /// <summary>
        /// Reports the last error of this bean's own database object, not of the object passed to
        /// the constructor.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    } //TagesabschlussKonten


} //Namespace
