/*
 * Manages offer positions in the angebotpos table through a database instance the bean holds
 * itself. Reads build an AngebotposStruct from the current FormDataHandler row. Deletes never
 * remove rows; they set status to Constants.STATUS_GELOESCHT and record the time and the user.
 * save looks the id up first and then updates that row or inserts a new one, writing the generated
 * id back into the struct after a successful insert. AngeboteBean.delete uses
 * deleteAllFromAngebotId to flag all positions of an offer.
 */
using System;
using System.Collections.Generic;
using DatabaseHandling;

namespace myAccomodation
{
    public class AngebotPosBean
    {
        private database m_db;
        private string TABLENAME = "angebotpos";

        public AngebotPosBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~AngebotPosBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        /// <summary>
        /// Finds the row whatever its status; returns null when the id is absent.
        /// </summary>
        public AngebotposStruct getAngebotpos(int id)
        {
            AngebotposStruct result = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                result = new AngebotposStruct(fdh);
            }
            return result;
        }

        public List<AngebotposStruct> getAngebotposFromAngebotid(int angebotid)
        {
            List<AngebotposStruct> result = new List<AngebotposStruct>();
            // Only positions with status STATUS_GUELTIG are returned; an offer with none gives an
            // empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and angebotid = {2}", TABLENAME, Constants.STATUS_GUELTIG, angebotid)));
            if (fdh.check())
            {
                do
                {
                    result.Add(new AngebotposStruct(fdh));
                } while (fdh.next());
            }
            return result;
        }

        public bool delete(int id, int dUserid)
        {
            // Soft delete: the timestamp is the current culture's short date and long time joined
            // by a space, sent as a quoted string.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1}, lastchange='{2}', lastchangeuser={3} where id = {0}", id, Constants.STATUS_GELOESCHT, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString(), dUserid));
        }

        public bool deleteAllFromAngebotId(int angebotid, int dUserid)
        {
            // Flags all positions of one offer in one statement; its result decides whether
            // AngeboteBean.delete goes on to flag the offer itself.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1}, lastchange='{2}', lastchangeuser={3} where angebotid = {0}", angebotid, Constants.STATUS_GELOESCHT, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString(), dUserid));
        }

        public bool save(AngebotposStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Id 0, or an id with no row, leads to an insert; only an existing row is updated, keyed
        /// on id.
        /// </summary>
        public bool save(AngebotposStruct newdata, int id)
        {
            bool res = false;
            dbfield[] fields = null;
            AngebotposStruct struktur = null;
            if (id > 0)
            {
                struktur = getAngebotpos(id);
            }
            if (struktur != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // The 17 names and the indexes below must stay aligned: fields[i] is written to
                // the column named at position i.
                fields = Util.getDbFields(17, new string[] { "angebotid", "leistungid", "anzpers", "arrangementid", "preisgruppe", "tagespreis", "gesamtpreis", "fvabgabe", "anznaechte", "von", "bis", "lastchange", "lastchangeuser", "status", "logieid", "manuellerpreis", "fvabgabetag" }, null);
                fields[0].setValue(newdata.Angebotid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Anzpers);
                fields[3].setValue(newdata.Arrangementid);
                fields[4].setValue(newdata.Preisgruppe);
                fields[5].setValue(newdata.Tagespreis);
                fields[6].setValue(newdata.Gesamtpreis);
                fields[7].setValue(newdata.FVAbgabe);
                fields[8].setValue(newdata.AnzNaechte);
                // Von, Bis and Lastchange are clamped: any date earlier than Util.getMinDate() is
                // stored as that date.
                fields[9].setValue(newdata.Von.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Von);
                fields[10].setValue(newdata.Bis.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Bis);
                // A struct made with the default constructor has Lastchange at DateTime.MinValue,
                // so this replacement applies whenever Util.getMinDate() is later.
                fields[11].setValue(newdata.Lastchange.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Lastchange);
                fields[12].setValue(newdata.Lastchangeuser);
                fields[13].setValue(newdata.Status);
                fields[14].setValue(newdata.Logieid);
                // The bool is stored as 1 or 0; AngebotposStruct(FormDataHandler) reads any
                // nonzero value back as true.
                fields[15].setValue((newdata.ManuellerPreis == true ? 1 : 0));
                fields[16].setValue(newdata.FVAbgabeTag);
                res = m_db.update(TABLENAME, fields, keys);
            }
            else
            {
                fields = Util.getDbFields(17, new string[] { "angebotid", "leistungid", "anzpers", "arrangementid", "preisgruppe", "tagespreis", "gesamtpreis", "fvabgabe", "anznaechte", "von", "bis", "lastchange", "lastchangeuser", "status", "logieid", "manuellerpreis", "fvabgabetag" }, null);
                fields[0].setValue(newdata.Angebotid);
                fields[1].setValue(newdata.Leistungid);
                fields[2].setValue(newdata.Anzpers);
                fields[3].setValue(newdata.Arrangementid);
                fields[4].setValue(newdata.Preisgruppe);
                fields[5].setValue(newdata.Tagespreis);
                fields[6].setValue(newdata.Gesamtpreis);
                fields[7].setValue(newdata.FVAbgabe);
                fields[8].setValue(newdata.AnzNaechte);
                fields[9].setValue(newdata.Von.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Von);
                fields[10].setValue(newdata.Bis.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Bis);
                fields[11].setValue(newdata.Lastchange.CompareTo(Util.getMinDate()) < 0 ? Util.getMinDate() : newdata.Lastchange);
                fields[12].setValue(newdata.Lastchangeuser);
                fields[13].setValue(newdata.Status);
                fields[14].setValue(newdata.Logieid);
                fields[15].setValue((newdata.ManuellerPreis == true ? 1 : 0));
                fields[16].setValue(newdata.FVAbgabeTag);
                res = m_db.save(TABLENAME, fields);
                // The new id is copied into the passed struct only after a successful insert, so
                // callers can read newdata.Id afterwards; on failure Id keeps its old value.
                if (res)
                    newdata.Id = m_db.getLastInsertedid();
            }
            return res;
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
