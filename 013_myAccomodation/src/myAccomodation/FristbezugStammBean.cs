/*
 * Read-only access to the fristbezugstamm lookup table: getList returns every row and get returns
 * one by id, each reduced to id and bezeichnung. The bean opens its own connection from the
 * caller's connection string and closes it in its finalizer. Neither query filters on status, and
 * there is no save or delete.
 */
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class FristbezugStammBean
    {
        //Variablen:========================================================================
        private database m_db;
       
        /// <summary>
        /// An instance field, unlike the public static TABLENAME of the other beans, so other code
        /// cannot read it without an instance.
        /// </summary>
        private string TABLENAME = "fristbezugstamm";
        //==================================================================================


        //Konstruktoren:====================================================================
        public FristbezugStammBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }
        //==================================================================================


        //Destruktor:=======================================================================
        ~FristbezugStammBean()
        {
            // The null check covers an instance whose constructor never assigned m_db.
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //==================================================================================

        /// <summary>
        /// alle Fristbezugstamm-Einträge ermitteln
        /// </summary>
        public List<FristbezugStammStruct> getList()
        {
            List<FristbezugStammStruct> l = new List<FristbezugStammStruct>();
            FristbezugStammStruct fbss = null;
            // No where clause: every row is returned whatever its status, and an empty table
            // yields an empty list.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0}", TABLENAME)));
            if (fdh.check())
            {
                do
                {
                    fbss = new FristbezugStammStruct();
                    fbss.Id = (int)fdh.get("id");
                    fbss.Bezeichnung = (string)fdh.get("bezeichnung");
                    l.Add(fbss);
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert einen Fristbezugstamm nach Id
        /// </summary>
        /// <param name="id">id des gesuchten Fristbezugstamms</param>
        /// <returns>gefundene Fristbezugstamm oder null, falls nicht gefunden</returns>
        public FristbezugStammStruct get(int id)
        {
            FristbezugStammStruct fbss = null;
            // Returns null when no row has this id; otherwise only the first row is mapped.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                fbss = new FristbezugStammStruct();
                fbss.Id = (int)fdh.get("id");
                fbss.Bezeichnung = (string)fdh.get("bezeichnung");
            }
            return fbss;
        }

        /// <summary>
        /// letzten Server-Fehler ermitteln
        /// </summary>
        public string getLastError()
        {
            // Reports the last error of this bean's own connection only.
            return m_db.getLastError();
        }
    }
}
