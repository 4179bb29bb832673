/*
 * Loads and stores event categories of the eventkategorien table through a private database
 * connection built from the caller's connection string. getEventkategorien returns the valid
 * categories of one event sorted by bezeichnung, and the public get maps the handler's current row
 * into a struct, so code that positions its own FormDataHandler can reuse it. delete marks a row
 * with Constants.STATUS_GELOESCHT instead of removing it. save updates when a row with the given
 * id exists and inserts otherwise; unlike EventBelegungenBean.save, its insert path does not copy
 * the new id back into the struct.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace myAccomodation
{
    public class EventKategorienBean
    {
        //Variablen:========================================================================
        public static string TABLENAME = "eventkategorien";
        /// <summary>
        /// Connection owned by this instance and closed by the finalizer.
        /// </summary>
        private database m_db;
        //==================================================================================


        //Konstruktoren:===================================================================
        public EventKategorienBean(database db)
        {
            // Uses its own database object built from the connection string rather than the
            // caller's object.
            m_db = new database(db.getConnectionString());
        }
        //==================================================================================


        //Destruktor:======================================================================
        ~EventKategorienBean()
        {
            // The null check covers an instance whose constructor never assigned m_db.
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //==================================================================================


        /// <summary>
        /// liefert eine Eventkategorie nach Id
        /// </summary>
        /// <param name="id">id der gesuchten Eventkategorie</param>
        /// <returns>gefundene Eventkategorie oder null, falls nicht gefunden</returns>
        public EventKategorienStruct getEventkategorie(int id)
        {
            EventKategorienStruct eks = null;
            // No status filter, so a category marked deleted is still returned by id; save uses
            // this to decide on update.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                eks = get(fdh);
            }
            return eks;
        }


        /// <summary>
        /// Returns the valid categories of one event, ordered by bezeichnung; an event without
        /// categories yields an empty list.
        /// </summary>
        public List<EventKategorienStruct> getEventkategorien(int eventid)
        {
            List<EventKategorienStruct> l = new List<EventKategorienStruct>();
            // TABLENAME is joined into the format text before formatting, so {0} is the valid
            // status and {1} the event id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from " + TABLENAME + " where status={0} and eventid = {1} order by bezeichnung", Constants.STATUS_GUELTIG, eventid)));
            if (fdh.check())
            {
                do
                {
                    l.Add(get(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// Hilfsfunktion, um aus einem FDH die Daten, bzw. Struktur der Eventkategorie zu holen.
        /// </summary>
        public EventKategorienStruct get(FormDataHandler fdh)
        {
            // Maps only the current row and never advances the handler; the caller must have
            // checked that a row exists.
            EventKategorienStruct eks = new EventKategorienStruct();
            eks.Id = (int)fdh.get("id");
            eks.MandantId = (int)fdh.get("mandantid");
            eks.EventId = (int)fdh.get("eventid");
            eks.Bezeichnung = (string)fdh.get("bezeichnung");
            eks.Status = (int)fdh.get("status");
            // Only lastchange and lastchangeuser tolerate null or DBNull; maxpers, the five prices
            // and the other columns are cast directly, so a column of a different type makes the
            // cast throw.
            eks.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
            eks.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;
            eks.MaxPers = (int)fdh.get("maxpers");
            eks.Preis1 = (double)fdh.get("preis1");
            eks.Preisinfo1 = (string)fdh.get("preisinfo1");
            eks.Preis2 = (double)fdh.get("preis2");
            eks.Preisinfo2 = (string)fdh.get("preisinfo2");
            eks.Preis3 = (double)fdh.get("preis3");
            eks.Preisinfo3 = (string)fdh.get("preisinfo3");
            eks.Preis4 = (double)fdh.get("preis4");
            eks.Preisinfo4 = (string)fdh.get("preisinfo4");
            eks.Preis5 = (double)fdh.get("preis5");
            eks.Preisinfo5 = (string)fdh.get("preisinfo5");
            return eks;
        }

        /// <summary>
        /// Löscht eine Eventkategorie
        /// </summary>
        /// <param name="id">ID der zu löschenden Eventkategorie</param>
        /// <returns>false im Fehlerfall</returns>
        public bool delete(int id)
        {
            // Soft delete: the status becomes STATUS_GELOESCHT, so getEventkategorien no longer
            // lists the row while getEventkategorie still returns it.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// speichert gegebene Eventkategorie. wenn das Object ein Feld mit id>0 enthält, wird die Eventkategorie geändert.
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(EventKategorienStruct newdata)
        {
            // Passes newdata.Id, so an existing category with id>0 is updated.
            return save(newdata, newdata.Id);
        }

        /// <summary>
        /// speichert gegebene Eventkategorie
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(EventKategorienStruct newdata, int id)
        {
            bool rtc = false;
            dbfield[] f = null;
            EventKategorienStruct eks = null;

            // An id of zero or below skips the lookup and leads to an insert.
            if (id > 0)
            {
                eks = getEventkategorie(id);
            }

            // A positive id with no matching row also lands in the insert branch, and the database
            // assigns a new id rather than the requested one.
            if (eks != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // The 17 names fix the field order; each setValue index below refers to this
                // position, so the count, the names and the indices must change together.
                f = Util.getDbFields(17, new string[] { "mandantid", "eventid", "bezeichnung", "status", "lastchange", 
                                    "lastchangeuser", "maxpers", "preis1", "preisinfo1", "preis2", "preisinfo2", "preis3", 
                                    "preisinfo3", "preis4", "preisinfo4", "preis5", "preisinfo5"}, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.EventId);
                f[2].setValue(newdata.Bezeichnung);
                f[3].setValue(newdata.Status);
                f[4].setValue(newdata.Lastchange);
                f[5].setValue(newdata.LastchangeUser);
                f[6].setValue(newdata.MaxPers);
                f[7].setValue(newdata.Preis1);
                f[8].setValue(newdata.Preisinfo1);
                f[9].setValue(newdata.Preis2);
                f[10].setValue(newdata.Preisinfo2);
                f[11].setValue(newdata.Preis3);
                f[12].setValue(newdata.Preisinfo3);
                f[13].setValue(newdata.Preis4);
                f[14].setValue(newdata.Preisinfo4);
                f[15].setValue(newdata.Preis5);
                f[16].setValue(newdata.Preisinfo5);
                // Every column, status and lastchange included, is overwritten with the caller's
                // values.
                rtc = m_db.update(TABLENAME, f, keys);
            }
            else
            {
                f = Util.getDbFields(17, new string[] { "mandantid", "eventid", "bezeichnung", "status", "lastchange", 
                                    "lastchangeuser", "maxpers", "preis1", "preisinfo1", "preis2", "preisinfo2", "preis3", 
                                    "preisinfo3", "preis4", "preisinfo4", "preis5", "preisinfo5"}, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.EventId);
                f[2].setValue(newdata.Bezeichnung);
                f[3].setValue(newdata.Status);
                f[4].setValue(newdata.Lastchange);
                f[5].setValue(newdata.LastchangeUser);
                f[6].setValue(newdata.MaxPers);
                f[7].setValue(newdata.Preis1);
                f[8].setValue(newdata.Preisinfo1);
                f[9].setValue(newdata.Preis2);
                f[10].setValue(newdata.Preisinfo2);
                f[11].setValue(newdata.Preis3);
                f[12].setValue(newdata.Preisinfo3);
                f[13].setValue(newdata.Preis4);
                f[14].setValue(newdata.Preisinfo4);
                f[15].setValue(newdata.Preis5);
                f[16].setValue(newdata.Preisinfo5);
                // Inserts without an id column; the generated id is not read back, so newdata.Id
                // keeps its old value.
                rtc = m_db.save(TABLENAME, f);
            }
            return rtc;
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
