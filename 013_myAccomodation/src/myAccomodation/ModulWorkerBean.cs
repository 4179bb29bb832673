using System;

namespace myAccomodation
{
    /// <summary>
    /// One row of modulWorker: which workstation (IP) runs a background module ("tse", "dbsik",
    /// "otawintop", …).
    /// </summary>
    public class ModulWorkerStruct
    {
        public string Modul { get; set; } = "";
        public string IPAdresse { get; set; } = "";
        public int ArbeitsplatzId { get; set; }
        public DateTime Lastchange { get; set; } = DateTime.Now;
        public int LastchangeUserId { get; set; }
    }

    /// <summary>
    /// Reads and writes the table modulWorker; the module name is the key.
    /// </summary>
    public class ModulWorkerBean
    {
        private database m_db;
        private string TABLENAME = "modulWorker";

        public ModulWorkerBean(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// The row of this module, or null when no workstation is assigned.
        /// </summary>
        public ModulWorkerStruct getModul(string sModul)
        {
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where modul = '{1}'", TABLENAME, (sModul ?? "").Replace("'", "''"))));
            if (!fdh.check())
                return null;
            ModulWorkerStruct data = new ModulWorkerStruct();
            data.Modul = (string)fdh.get("modul");
            data.IPAdresse = (string)fdh.get("ipadresse") ?? "";
            data.ArbeitsplatzId = (int)fdh.get("arbeitsplatzid");
            data.Lastchange = (DateTime)fdh.get("lastchange");
            data.LastchangeUserId = (int)fdh.get("lastchangeuserid");
            return data;
        }

        /// <summary>
        /// Updates the module's row, or inserts it when there is none.
        /// </summary>
        public bool save(ModulWorkerStruct newdata)
        {
            dbfield[] fields = Util.getDbFields(5, "modul", "ipadresse", "arbeitsplatzid", "lastchange", "lastchangeuserid");
            fields[0].setValue(newdata.Modul);
            fields[1].setValue(newdata.IPAdresse);
            fields[2].setValue(newdata.ArbeitsplatzId);
            fields[3].setValue(newdata.Lastchange);
            fields[4].setValue(newdata.LastchangeUserId);
            return m_db.update(TABLENAME, fields, Util.getKeyField("modul", newdata.Modul));
        }

        /// <summary>
        /// Removes the row, so no workstation runs the module any more.
        /// </summary>
        public bool delete(ModulWorkerStruct data)
        {
            return m_db.deleteReal(TABLENAME, "modul", data.Modul);
        }
    }
}
