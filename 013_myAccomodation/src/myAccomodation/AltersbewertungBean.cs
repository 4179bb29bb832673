/*
 * Lists the entries of the altersbewertungen table as AltersbewertungStruct objects, reading every
 * row and copying the bezeichnung column.
 */
using System.Collections.Generic;

using DatabaseHandling;

namespace myAccomodation
{
    public class AltersbewertungBean
    {
        private database m_db;
        private string TABLENAME = "altersbewertungen";

        public AltersbewertungBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~AltersbewertungBean()
        {
            if (m_db != null)
                m_db.Close();
        }

        public List<AltersbewertungStruct> getList(int dMandantId)
        {
            List<AltersbewertungStruct> result = new List<AltersbewertungStruct>();
            AltersbewertungStruct struktur = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME));
            // An empty table gives an empty list; check() guards the first pass of the do-while.
            if (fdh.check())
            {
                do
                {
                    // Kuerzel is not read from the row and keeps its default empty string.
                    struktur = new AltersbewertungStruct();
                    struktur.Bezeichnung = (string)fdh.get("bezeichnung");
                    result.Add(struktur);
                } while (fdh.next());
            }
            return result;
        }
    }
}
