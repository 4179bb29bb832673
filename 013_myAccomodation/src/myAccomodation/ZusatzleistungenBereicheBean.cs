/*
 * Manages service areas in zusatzleistung_bereiche with the same pattern: the bean builds its own
 * database instance from the given connection string and closes it in its finalizer. getBereiche
 * and getBereich map rows into ZLBereicheStruct objects, and delete only changes the status. save
 * checks through getBereich whether the given id exists, then updates that row or inserts a new
 * one.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class ZusatzleistungenBereicheBean
    {
        private database m_db;
        private String TABLENAME = "zusatzleistung_bereiche";

        // Konstruktor
        public ZusatzleistungenBereicheBean(database db)
        {
            // Neue Adapterinstanz erstellen
            m_db = new database(db.getConnectionString());
        }

        ~ZusatzleistungenBereicheBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        public List<ZLBereicheStruct> getBereiche()
        {
            List<ZLBereicheStruct> lbereiche = new List<ZLBereicheStruct>();
            ZLBereicheStruct abteilung = null;
            // Only valid-status areas are listed. With no ORDER BY, the list order is whatever the
            // database returns, and an empty result gives an empty list.
            string sqlAbteilungen = string.Format("select * from {0} where status={1}",
                                                    TABLENAME,
                                                    Constants.STATUS_GUELTIG);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sqlAbteilungen));
            if (fdh.check())
            {
                do
                {
                    abteilung = new ZLBereicheStruct();
                    abteilung.Id = (int)fdh.get("id");
                    abteilung.Bezeichnung = (string)fdh.get("bezeichnung");
                    // lastchange and lastchangeuser may be missing or DB NULL and then map to
                    // DateTime.MinValue and 0. id, bezeichnung and status are cast directly and
                    // must be present with matching types.
                    abteilung.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    abteilung.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;
                    abteilung.Status = (int)fdh.get("status");

                    lbereiche.Add(abteilung);
                }
                while (fdh.next());
            }
            return lbereiche;
        }

        public ZLBereicheStruct getBereich(int id)
        {
            ZLBereicheStruct abteilung = null;
            // No status filter, so a deleted area is still found and save can still update it; the
            // result is null when no row has this id.
            string sqlA = "select * from " + TABLENAME + " where id = " + id.ToString();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sqlA));
            if (fdh.check())
            {
                abteilung = new ZLBereicheStruct();
                abteilung.Id = (int)fdh.get("id");
                abteilung.Bezeichnung = (string)fdh.get("bezeichnung");
                abteilung.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                abteilung.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;
                abteilung.Status = (int)fdh.get("status");
            }
            return abteilung;
        }

        public bool delete(int id)
        {
            // Soft delete: getBereiche then skips the row, but getBereich still returns it.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}",
                                                id,
                                                Constants.STATUS_GELOESCHT));
        }

        public bool save(ZLBereicheStruct newdata)
        {
            return save(newdata, 0);
        }

        public bool save(ZLBereicheStruct newdata, int id)
        {
            bool erfolgreich = false;
            dbfield[] dbfields = null;
            ZLBereicheStruct altdata = null;
            // An id of 0 or less, or an id that getBereich cannot find, leads to an insert instead
            // of an update.
            if (id > 0)
            {
                //Ein vorhandener Datensatz soll geändert werden. Daher die alten Daten holen.
                altdata = getBereich(id);
            }
            if (altdata != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);
                // The names and setValue indices 0 to 3 must stay in the same order. The id column
                // is not written, so newdata.Id has no effect.
                dbfields = Util.getDbFields(4, new string[] {"bezeichnung",
                                                                        "lastchange",
                                                                        "lastchangeuser",
                                                                        "status"}, null);
                dbfields[0].setValue(newdata.Bezeichnung);
                dbfields[1].setValue(newdata.Lastchange);
                dbfields[2].setValue(newdata.LastchangeUser);
                dbfields[3].setValue(newdata.Status);
                erfolgreich = m_db.update(TABLENAME, dbfields, keyfield);
            }
            else
            {
                dbfields = Util.getDbFields(4, new string[] {"bezeichnung",
                                                                        "lastchange",
                                                                        "lastchangeuser",
                                                                        "status"}, null);
                dbfields[0].setValue(newdata.Bezeichnung);
                dbfields[1].setValue(newdata.Lastchange);
                dbfields[2].setValue(newdata.LastchangeUser);
                dbfields[3].setValue(newdata.Status);
                // Insert without an id column, so the new row's id does not come from newdata.
                erfolgreich = m_db.save(TABLENAME, dbfields);
            }
            return erfolgreich;
        }

        public string getLastError()
        {
            // Delegates to this bean's own database instance, so it reflects the last call made
            // through this bean.
            return m_db.getLastError();
        }
    }
}
