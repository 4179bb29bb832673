/*
 * Reads, counts and writes rows of the nachrichten table, each tied to a booking by buchungid and
 * carrying a sender, subject, text, read flag (gelesen) and status. Every query is built as SQL
 * text and run on the bean's own database instance. The list methods step a FormDataHandler row by
 * row and hand each row to get, which turns it into a NachrichtenStruct. save first loads the
 * message through getNachricht to choose between update and insert, and after an insert it writes
 * the new id back into the caller's object.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace myAccomodation
{
    public class NachrichtenBean
    {
        /// <summary>
        /// Private connection wrapper built from the caller's connection string; every query, write
        /// and getLastError call of this bean goes through it, not through the database object
        /// passed in.
        /// </summary>
        private database m_db;
        private string TABLENAME = "nachrichten";

        /// <summary>
        /// Only the connection string of db is used, so this bean gets its own database instance.
        /// </summary>
        public NachrichtenBean(database db)
        {
            this.m_db = new database(db.getConnectionString());
        }
        /// <summary>
        /// Closes the bean's own database instance when the garbage collector finalizes the bean,
        /// which happens at no fixed time after the last use.
        /// </summary>
        ~NachrichtenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }


        /// <summary>
        /// Same as getList(dBuchungId, false), so only messages with status 0.
        /// </summary>
        public List<NachrichtenStruct> getList(int dBuchungId)
        {
            return this.getList(dBuchungId, false);
        }
        /// <summary>
        /// Returns the messages of one booking with the newest lastchange first; the list is empty,
        /// never null, when nothing matches.
        /// </summary>
        public List<NachrichtenStruct> getList(int dBuchungId, bool bGeloeschte)
        {
            List<NachrichtenStruct> alReceived = new List<NachrichtenStruct>();

            // With bGeloeschte false the second placeholder adds "and status=0"; with true it is
            // empty and rows of every status come back. Example: getList(7) runs "select * from
            // nachrichten where buchungid=7 and status=0 order by lastchange desc".
            FormDataHandler dha_results = new FormDataHandler(m_db.dtrSelectSQL((string.Format("select * from " + TABLENAME + " where buchungid={0} {1} order by lastchange desc", dBuchungId, !bGeloeschte ? "and status=0" : ""))));
            if (dha_results.check())
            {
                // The row the handler stands on after a successful check is read before next is
                // called, and the loop ends when next returns false; calling next first would skip
                // that row.
                do
                {
                    alReceived.Add(get(dha_results));
                } while (dha_results.next());
            }

            return alReceived;
        }


        public List<NachrichtenStruct> getListAll()
        {
            return this.getListAll(false);
        }
        /// <summary>
        /// Messages of all bookings, newest lastchange first.
        /// </summary>
        public List<NachrichtenStruct> getListAll(bool bGeloeschte)
        {
            List<NachrichtenStruct> alReceived = new List<NachrichtenStruct>();

            // Here the filter is a whole where clause because no other condition comes before it;
            // with bGeloeschte true the query has no where and lists every row.
            FormDataHandler dha_results = new FormDataHandler(m_db.dtrSelectSQL((string.Format("select * from {0} {1} order by lastchange desc", this.TABLENAME, !bGeloeschte ? "where status=0" : ""))));

            if (dha_results.check())
            {
                do
                {
                    alReceived.Add(this.get(dha_results));
                } while (dha_results.next());
            }

            return alReceived;
        }

        /// <summary>
        /// Unread status-0 messages whose sender is 'Gast', across all bookings, with the oldest
        /// lastchange first.
        /// </summary>
        public List<NachrichtenStruct> getListAllNeue()
        {
            List<NachrichtenStruct> alReceived = new List<NachrichtenStruct>();

            FormDataHandler dha_results = new FormDataHandler(m_db.dtrSelectSQL((string.Format("select * from {0} where status=0 and gelesen=0 and sender='Gast' order by lastchange asc", this.TABLENAME))));

            if (dha_results.check())
            {
                do
                {
                    alReceived.Add(this.get(dha_results));
                } while (dha_results.next());
            }

            return alReceived;
        }

        /// <summary>
        /// Counts the unread status-0 messages with sender 'Vermieter' for one booking, and returns
        /// 0 when the query yields no field.
        /// </summary>
        public int getCountAlleNeueVonVermieter(int buchungid)
        {
            int iReceived = 0;

            dbfield[] dbf_res = m_db.aSelectSQL((string.Format("select count(*) as cnt from {0} where buchungid={1} and status=0 and gelesen=0 and sender='Vermieter'", this.TABLENAME, buchungid)));
            if (dbf_res != null && dbf_res.Length>0)
            {
                // The value of the first field, cnt, is cast straight to int, so the count must
                // come back as an int for the cast to succeed.
                iReceived=((int)dbf_res[0].getValue());
            }

            return iReceived;
        }


        /// <summary>
        /// Copies the current row of fdh into a new NachrichtenStruct without moving the handler.
        /// Every column is cast directly, so if fdh.get returns DBNull.Value for a column, as the
        /// Oms beans allow for, its cast throws here instead of falling back to a default.
        /// </summary>
        public NachrichtenStruct get(FormDataHandler fdh)
        {
            NachrichtenStruct data = new NachrichtenStruct();
            {
                data.Id = (int)fdh.get("id");
                data.MandantId = (int)fdh.get("mandantid");
                data.BuchungId = (int)fdh.get("buchungid");
                data.Sender = (string)fdh.get("sender");
                data.SenderUserId = (int)fdh.get("senderuserid");
                data.Betreff = (string)fdh.get("betreff");
                data.Nachricht = (string)fdh.get("nachricht");
                data.Gelesen = (int)fdh.get("gelesen");
                data.Status = (int)fdh.get("status");
                data.Lastchange = (System.DateTime)fdh.get("lastchange");
                data.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            }

            return data;
        }
        /// <summary>
        /// Loads one message by id. A miss returns a new, empty NachrichtenStruct instead of null,
        /// so callers must test its Id, as save does, to tell a miss from a hit.
        /// </summary>
        public NachrichtenStruct getNachricht(int id)
        {
            NachrichtenStruct data = null;
            FormDataHandler dha_results = new FormDataHandler(m_db.dtrSelectSQL((string.Format("select * from " + TABLENAME + " where id={0}", id))));
            if (dha_results.check())
            {
                data = this.get(dha_results);
            }
            else
            {
                data = new NachrichtenStruct();
            }

            return data;
        }
        // ------------
        // save
        // Objektdaten speichern
        // ------------
        public bool save(NachrichtenStruct newdata)
        {
            // Passes id 0, so newdata.Id alone decides between update and insert.
            return save(newdata, 0);
        }
        /// <summary>
        /// Hands the table, the key column id and newdata.Id formatted as text to deleteReal; no
        /// other property of newdata is used.
        /// </summary>
        public bool delete(NachrichtenStruct newdata)
        {
            return m_db.deleteReal(TABLENAME, "id", string.Format("{0}", newdata.Id));
        }
        /// <summary>
        /// Writes newdata and returns whether the database call succeeded; id only fills newdata.Id
        /// when the struct has none yet.
        /// </summary>
        public bool save(NachrichtenStruct newdata, int id)
        {
            bool ret = false;
            dbfield[] dbf_new = null;

            // Example: newdata.Id 0 and id 12 set newdata.Id to 12, so message 12 is looked up and
            // updated; if newdata.Id is already 5, id is ignored. The caller's object is changed
            // either way.
            if (id > 0 && newdata.Id == 0)
            {
                newdata.Id = id;
            }

            // prüfen ob Nachricht bereits besteht
            NachrichtenStruct old_data = getNachricht(newdata.Id);
            // An existing row is recognised only by an Id above zero, because getNachricht answers
            // a miss with an empty struct rather than null.
            if (old_data != null && old_data.Id > 0)
            {
                keytype[] ktUpd = Util.getKeyField("id", newdata.Id);

                // The setValue indexes below follow this array's order, and the count 10 passed to
                // getDbFields matches its length; id is left out because it is the update key.
                string[] fields = { "mandantid", "buchungid", "sender", "senderuserid", "betreff", "nachricht", "gelesen", "status", "lastchange", "lastchangeuserid" };
                dbf_new = Util.getDbFields(10, fields);

                dbf_new[0].setValue(newdata.MandantId);
                dbf_new[1].setValue(newdata.BuchungId);
                dbf_new[2].setValue(newdata.Sender);
                dbf_new[3].setValue(newdata.SenderUserId);
                dbf_new[4].setValue(newdata.Betreff);
                dbf_new[5].setValue(newdata.Nachricht);
                dbf_new[6].setValue(newdata.Gelesen);
                dbf_new[7].setValue(newdata.Status);
                dbf_new[8].setValue(newdata.Lastchange);
                dbf_new[9].setValue(newdata.LastchangeUserId);

                ret = m_db.update(TABLENAME, dbf_new, ktUpd);
            }
            // insert
            else
            {
                // Same ten columns, again without id; the new id is read from getLastInsertedid
                // after the insert instead of being written here.
                string[] fields = { "mandantid", "buchungid", "sender", "senderuserid", "betreff", "nachricht", "gelesen", "status", "lastchange", "lastchangeuserid" };
                dbf_new = Util.getDbFields(10, fields);


                dbf_new[0].setValue(newdata.MandantId);
                dbf_new[1].setValue(newdata.BuchungId);
                dbf_new[2].setValue(newdata.Sender);
                dbf_new[3].setValue(newdata.SenderUserId);
                dbf_new[4].setValue(newdata.Betreff);
                dbf_new[5].setValue(newdata.Nachricht);
                dbf_new[6].setValue(newdata.Gelesen);
                dbf_new[7].setValue(newdata.Status);
                dbf_new[8].setValue(newdata.Lastchange);
                dbf_new[9].setValue(newdata.LastchangeUserId);

                ret = m_db.save(TABLENAME, dbf_new);
                if (ret)
                {
                    // Stores the new row's id in the caller's struct, so saving the same object
                    // again updates the row instead of inserting a second one.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }

            return ret;
        }
        /// <summary>
        /// Returns getLastError of the bean's private database instance, not of the one passed to
        /// the constructor.
        /// </summary>
        public string getLastError() { return m_db.getLastError(); }
    }
}
