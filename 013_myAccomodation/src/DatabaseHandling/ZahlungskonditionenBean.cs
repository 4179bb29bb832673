/*
 * Reads and writes payment terms in the zahlungskonditionen table through a database instance the
 * bean holds itself. Both getters run a select and pass each row to fill, which maps columns onto
 * a ZahlungskonditionenStruct. save looks the id up with getKondition and then updates that row or
 * inserts a new one. delete removes the row itself instead of flagging it.
 */
using System;
using System.Collections.Generic;

using myAccomodation;

namespace DatabaseHandling
{
    public class ZahlungskonditionenBean
    {
        /// <summary>
        /// A separate instance built from the caller's connection string, which the finalizer
        /// closes.
        /// </summary>
        private database m_db;
        private string TABLENAME = "zahlungskonditionen";

        public ZahlungskonditionenBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// The garbage collector decides when a finalizer runs, so the connection closes at some
        /// point after the bean becomes unreachable.
        /// </summary>
        ~ZahlungskonditionenBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public List<ZahlungskonditionenStruct> getKonditionen()
        {
            List<ZahlungskonditionenStruct> zahlkondliste = new List<ZahlungskonditionenStruct>();
            ZahlungskonditionenStruct zahlkond = null;
            // Only rows with status 0 are returned, sorted by bezeichnung.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status=0 order by bezeichnung", TABLENAME)));
            // check() tells whether a first row exists; the do-while maps the current row before
            // next() advances, so an empty result gives an empty list, not null.
            if (fdh.check())
            {
                do
                {
                    zahlkond = fill(fdh);
                    zahlkondliste.Add(zahlkond);
                } while (fdh.next());
            }
            return zahlkondliste;
        }

        /// <summary>
        /// Each unboxing cast needs a value of exactly that type in the column, or it throws.
        /// </summary>
        public ZahlungskonditionenStruct fill(FormDataHandler fdh)
        {
            return new ZahlungskonditionenStruct()
            {
                Id = (int)fdh.get("id"),
                Bezeichnung = (string)fdh.get("bezeichnung"),
                Kondtext = (string)fdh.get("kondtext"),
                Tage = (int)fdh.get("tage"),
                Status = (int)fdh.get("status"),
                lastchange = (DateTime)fdh.get("lastchange"),
                lastchangeuserid = (int)fdh.get("lastchangeuserid"),
            };
        }

        /// <summary>
        /// Returns null when no row has this id; status is not filtered here.
        /// </summary>
        public ZahlungskonditionenStruct getKondition(int id)
        {
            ZahlungskonditionenStruct zahlkond = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {1} where id={0}", id, TABLENAME)));
            if (fdh.check())
            {
                zahlkond = fill(fdh);
            }
            return zahlkond;
        }

        public bool delete(int id)
        {
            // A physical delete; the return value is whatever execute reports.
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        public bool save(ZahlungskonditionenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Example: save(data, 7) updates row 7 if getKondition(7) finds it; with id 0, or an id
        /// that has no row, the same values are inserted as a new row.
        /// </summary>
        public bool save(ZahlungskonditionenStruct newdata, int id)
        {
            bool res = false;
            dbfield[] fields = null;
            ZahlungskonditionenStruct zahlkond = null;
            if (id > 0)
            {
                zahlkond = getKondition(id);
            }
            if (zahlkond != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // The count 6 matches the six names, and fields[i] below fills the column at
                // position i of this array.
                fields = Util.getDbFields(6, new string[] { "bezeichnung", "tage", "kondtext", "status", "lastchange", "lastchangeuserid" }, null);
                fields[0].setValue(newdata.Bezeichnung);
                fields[1].setValue(newdata.Tage);
                fields[2].setValue(newdata.Kondtext);
                fields[3].setValue(newdata.Status);
                fields[4].setValue(newdata.lastchange);
                fields[5].setValue(newdata.lastchangeuserid);
                res = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(6, new string[] { "bezeichnung", "tage", "kondtext", "status", "lastchange", "lastchangeuserid" }, null);
                fields[0].setValue(newdata.Bezeichnung);
                fields[1].setValue(newdata.Tage);
                fields[2].setValue(newdata.Kondtext);
                fields[3].setValue(newdata.Status);
                fields[4].setValue(newdata.lastchange);
                fields[5].setValue(newdata.lastchangeuserid);
                res = m_db.save(TABLENAME, fields);
            }
            return res;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
