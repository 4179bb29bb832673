/*
 * Reads the leistungsarten table into LeistungsartStruct objects, either all rows or one row by
 * id. It uses a database object built from the caller's connection string and closed in the
 * finalizer, and it offers no way to write.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class LeistungsartBean
    {
        private database m_db;
        private String TABLENAME = "leistungsarten";

        public LeistungsartBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~LeistungsartBean() {
            if (m_db != null) {
                m_db.Close();
            }
        }

        public List<LeistungsartStruct> getArten()
        {
            List<LeistungsartStruct> leistungen = new List<LeistungsartStruct>();
            LeistungsartStruct leistung = null;
            // There is no order by, so the list follows whatever order the database returns; an
            // empty result gives an empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME));
            if (fdh.check())
            {
                do
                {
                    leistung = new LeistungsartStruct();
                    leistung.Id = (int)fdh.get("id");
                    leistung.Bezeichnung = (string)fdh.get("bezeichnung");
                    leistungen.Add(leistung);
                }
                while (fdh.next());
            }
            return leistungen;
        }

        public LeistungsartStruct getArt(int dId)
        {
            LeistungsartStruct leistung = null;
            // Only the first matching row is read; null means no row has that id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where id = {1}", TABLENAME,dId)));
            if (fdh.check())
            {
                leistung = new LeistungsartStruct();
                leistung.Id = (int)fdh.get("id");
                leistung.Bezeichnung = (string)fdh.get("bezeichnung");
            }
            return leistung;
        }

    }
}
