using System;
using System.Collections.Generic;

namespace myAccomodation
{
    /// <summary>
    /// One placeholder of the document templates (table variablen), written $Rubrik.Variable$.
    /// Its value comes from DbTabelle.DbFeld (looked up in DbTabelleRef by DbFeldRefId when that
    /// is set, showing DbFeldRefBez), from a Funktion, or from an Ablageid; unused columns are null.
    /// </summary>
    public class VariablenStruct
    {
        public string Rubrik { get; set; }
        public string Variable { get; set; }
        public string DbTabelle { get; set; }
        public string DbFeld { get; set; }
        public string DbTabelleRef { get; set; }
        public string DbFeldRefId { get; set; }
        public string DbFeldRefBez { get; set; }
        public string Funktion { get; set; }
        public string Ablageid { get; set; }
    }

    public class VariablenBean
    {
        private database m_db;
        private string TABLENAME = "variablen";

        public VariablenBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// The placeholders of one section ("cmn", "gast", "bb", …) in the order they were stored.
        /// </summary>
        public List<VariablenStruct> getVariablen(string sRubrik)
        {
            List<VariablenStruct> list = new List<VariablenStruct>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where rubrik = '{1}' order by id", TABLENAME, (sRubrik ?? "").Replace("'", "''"))));
            if (fdh.check())
            {
                do
                {
                    VariablenStruct data = new VariablenStruct();
                    data.Rubrik = (string)fdh.get("rubrik");
                    data.Variable = (string)fdh.get("variable");
                    data.DbTabelle = (string)fdh.get("dbtabelle");
                    data.DbFeld = (string)fdh.get("dbfeld");
                    data.DbTabelleRef = (string)fdh.get("dbtabelleref");
                    data.DbFeldRefId = (string)fdh.get("dbfeldrefid");
                    data.DbFeldRefBez = (string)fdh.get("dbfeldrefbez");
                    data.Funktion = (string)fdh.get("funktion");
                    data.Ablageid = (string)fdh.get("ablageid");
                    list.Add(data);
                } while (fdh.next());
            }
            return list;
        }
    }
}
