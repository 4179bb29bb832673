using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// Reads and writes the clients (table mandanten). Deleting only sets status 1; lists hold
    /// status 0 rows, ordered by id.
    /// </summary>
    public class MandantenBean
    {
        private database m_db;
        private UserInfo m_user;
        private string TABLENAME = "mandanten";

        /// <summary>
        /// user may be null; it is only recorded (createduserid) as creator of new clients.
        /// </summary>
        public MandantenBean(database db, UserInfo user)
        {
            m_db = db;
            m_user = user;
        }

        public List<MandantenStruct> getMandanten()
        {
            List<MandantenStruct> list = new List<MandantenStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where status = 0 order by id"));
            if (fdh.check())
            {
                do
                {
                    list.Add(get(fdh));
                } while (fdh.next());
            }
            return list;
        }

        /// <summary>
        /// The client with this id, or an empty struct (Id 0) when there is none.
        /// </summary>
        public MandantenStruct getMandant(int id)
        {
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id));
            if (fdh.check())
            {
                return get(fdh);
            }
            return new MandantenStruct();
        }

        private MandantenStruct get(FormDataHandler fdh)
        {
            MandantenStruct data = new MandantenStruct();
            data.Id = (int)fdh.get("id");
            data.Name = (string)fdh.get("mandantname") ?? "";
            data.Uebersicht = (int)fdh.get("uebersicht");
            data.Grafikdatei = (string)fdh.get("grafikdatei") ?? "";
            data.NoTSE = (int)fdh.get("notse");
            data.Status = (int)fdh.get("status");
            return data;
        }

        /// <summary>
        /// Inserts a client with Id 0 (and sets its new Id, created and createduserid), otherwise
        /// updates it.
        /// </summary>
        public bool save(MandantenStruct newdata)
        {
            dbfield[] fields = Util.getDbFields(newdata.Id > 0 ? 5 : 7, "mandantname", "uebersicht", "grafikdatei", "notse", "status", "created", "createduserid");
            fields[0].setValue(newdata.Name);
            fields[1].setValue(newdata.Uebersicht);
            fields[2].setValue(newdata.Grafikdatei);
            fields[3].setValue(newdata.NoTSE);
            fields[4].setValue(newdata.Status);

            if (newdata.Id > 0)
            {
                return m_db.update(TABLENAME, fields, Util.getKeyField("id", newdata.Id));
            }

            fields[5].setValue(DateTime.Now);
            fields[6].setValue(m_user != null ? m_user.Id : 0);
            bool ret = m_db.save(TABLENAME, fields);
            if (ret)
            {
                newdata.Id = m_db.getLastInsertedid();
            }
            return ret;
        }

        public bool delete(int id)
        {
            return m_db.delete(TABLENAME, "id", string.Format("{0}", id));
        }

        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
