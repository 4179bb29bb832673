/*
 * Reads and writes rows of the eventbelegungen table as EventBelegungenStruct objects through a
 * private database connection opened from the caller's connection string. Each list query selects
 * rows with status Constants.STATUS_GUELTIG for one filter column, walks the FormDataHandler
 * result from its first row with check() and next(), and maps each row through getFDH. delete only
 * sets the status to Constants.STATUS_GELOESCHT, so deleted rows drop out of the lists but are
 * still returned by getEventbelegung. save first loads the row for the given id to choose between
 * update and insert, and on insert writes the generated id back into the struct.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace myAccomodation
{
    public class EventBelegungenBean
    {
        //Variablen:========================================================================
        public static string TABLENAME = "eventbelegungen";
        /// <summary>
        /// Connection owned by this instance; every query and write below goes through it, and the
        /// finalizer closes it.
        /// </summary>
        private database m_db;
        //==================================================================================

        //Konstruktoren:===================================================================
        public EventBelegungenBean(database db)
        {
            // Builds a separate database object from the passed-in connection string instead of
            // keeping the caller's object, so this bean's calls and its getLastError do not share
            // state with the caller's connection.
            m_db = new database(db.getConnectionString());
        }
        //==================================================================================

        //Destruktor:======================================================================
        ~EventBelegungenBean()
        {
            // The finalizer runs during garbage collection; the null check covers the case where
            // m_db was never assigned, for instance when the constructor threw.
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //==================================================================================

        /// <summary>
        /// insbesondere die Summe der Anzahl der Personen von gebuchten Events einer Kategorie ermitteln
        /// </summary>
        /// <param name="eventkatid">Id der Eventkategorie nach der gesucht werden soll</param>
        /// <returns>Summe der Anzahl der Personen der zu dieser Kategorie gebuchten Events</returns>
        public int getGebuchteAnzPers(int eventkatid)
        {
            int rtc = 0;
            // Placeholder {1} takes eventkatid and {2} takes the valid status, so the argument
            // order differs from the order in the SQL text. The result is a single field holding
            // the sum of anzpers over the category's valid rows.
            dbfield[] f = m_db.aSelectSQL (string.Format("select sum(anzpers) from {0} where status={2} and eventkatid={1}", TABLENAME, eventkatid, Constants.STATUS_GUELTIG));
            if (f != null && f.Length > 0)
            {
                // A null value yields 0; any other value is unboxed straight to int, so it must
                // arrive boxed as an int.
                rtc = f[0].getValue() != null ? (int)f[0].getValue() : 0;
            }
            return rtc;
        }

        /// <summary>
        /// liefert alle Eventbelegungen zu einer eigenen Kategorie
        /// </summary>
        /// <param name="eventkatid">Kategorie, zu der die Eventbelegungen gesucht wird</param>
        /// <returns>Liste der Eventbelegungen</returns>
        public List<EventBelegungenStruct> getEventbelegungen(int eventkatid)
        {
            List<EventBelegungenStruct> l = new List<EventBelegungenStruct>();
            // Filters on valid status and the event category; the id is written inside quotes in
            // the SQL text.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and eventkatid='{2}'", TABLENAME, Constants.STATUS_GUELTIG, eventkatid)));
            // check() is true only when the result has a current row; the do-while maps that first
            // row before next() advances, so an empty result gives an empty list and never null.
            if (fdh.check())
            {
                do
                {
                    l.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert alle Eventbelegungen zu einem Event
        /// </summary>
        /// <param name="eventid">Event, zu dem die Eventbelegungen gesucht werden</param>
        /// <returns>Liste der Eventbelegungen</returns>
        public List<EventBelegungenStruct> getAllEventbelegungen(int eventid)
        {
            List<EventBelegungenStruct> l = new List<EventBelegungenStruct>();
            // Same pattern as getEventbelegungen, filtering on eventid instead of the category.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and eventid='{2}'", TABLENAME, Constants.STATUS_GUELTIG, eventid)));
            if (fdh.check())
            {
                do
                {
                    l.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        ///  sucht alle Events einer bestimmten Eventgruppe
        /// </summary>
        /// <param name="eventgruppe">Id der Eventgruppe</param>
        /// <returns>liste der gefundenen Events</returns>
        public List<EventBelegungenStruct> getEventbelegungenOnGruppe(int eventgruppe)
        {
            List<EventBelegungenStruct> l = new List<EventBelegungenStruct>();
            // Filters on the eventgruppe column; without an order by clause the rows come back in
            // whatever order the database returns them.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and eventgruppe='{2}'", TABLENAME, Constants.STATUS_GUELTIG, eventgruppe)));
            if (fdh.check())
            {
                do
                {
                    l.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert alle Eventbelegungen zu einer Belegung
        /// </summary>
        /// <param name="belegungid">ID der Belegung</param>
        /// <returns>Liste der Eventbelegungen</returns>
        public List<EventBelegungenStruct> getEventbelegungenOnBelegungId(int belegungid)
        {
            List<EventBelegungenStruct> l = new List<EventBelegungenStruct>();
            // Selects the valid rows linked to one Belegung through belegungid.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and belegungid={2}", TABLENAME, Constants.STATUS_GUELTIG, belegungid)));
            if (fdh.check())
            {
                do
                {
                    l.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert alle Eventbelegungen zu einer Buchung
        /// </summary>
        /// <param name="eventid">ID des Events</param>
        /// <param name="buchungid">ID der Buchung</param>
        /// <returns>Liste der Eventbelegungen</returns>
        public List<EventBelegungenStruct> getEventbelegungenOnBuchungIdAndEventId(int eventid, int buchungid)
        {
            List<EventBelegungenStruct> l = new List<EventBelegungenStruct>();
            // Placeholder {3} takes eventid and {2} takes buchungid, so both ids must match for a
            // row to be returned.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1} and eventid={3} and buchungid={2}", TABLENAME, Constants.STATUS_GUELTIG, buchungid, eventid)));
            if (fdh.check())
            {
                do
                {
                    l.Add(getFDH(fdh));
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert eine Eventbelegung nach Id
        /// </summary>
        /// <param name="id">id des gesuchten Events</param>
        /// <returns>gefundene Eventeinheit oder null, falls keine gefunden</returns>
        public EventBelegungenStruct getEventbelegung(int id)
        {
            EventBelegungenStruct ebs = null;
            // Unlike the list queries, this lookup has no status filter, so a row marked deleted
            // is still found; save relies on this lookup to choose between update and insert.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                // Only the first row is mapped, since id is expected to identify a single row.
                ebs = getFDH(fdh);
            }
            return ebs;
        }

        /// <summary>
        /// Hilfsfunktion, um aus einem FDH die Daten, bzw. Struktur der Eventbelegung zu holen.
        /// </summary>
        private EventBelegungenStruct getFDH(FormDataHandler fdh)
        {
            // Maps the handler's current row into a new struct; callers position the handler, and
            // this method never advances it.
            EventBelegungenStruct ebs = new EventBelegungenStruct();
            // Every column except lastchange and lastchangeuser is cast directly, so each must
            // hold a value of exactly the cast type or the cast throws.
            ebs.Id = (int)fdh.get("id");
            ebs.MandantId = (int)fdh.get("mandantid");
            ebs.EventId = (int)fdh.get("eventid");
            ebs.Von = (DateTime)fdh.get("von");
            ebs.Bis = (DateTime)fdh.get("bis");
            ebs.Info = (string)fdh.get("info");
            ebs.Eventart = (int)fdh.get("eventart");
            ebs.Status = (int)fdh.get("status");
            // lastchange and lastchangeuser accept null or DBNull, which become DateTime.MinValue
            // and 0.
            ebs.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
            ebs.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;
            ebs.Reservierung = (int)fdh.get("reservierung");
            ebs.CheckedIn = (int)fdh.get("checkedin");
            ebs.CheckedOut = (int)fdh.get("checkedout");
            ebs.Abgerechnet = (int)fdh.get("abgerechnet");
            ebs.EventKatId = (int)fdh.get("eventkatid");
            ebs.AnzPers = (int)fdh.get("anzpers");
            ebs.GastId = (int)fdh.get("gastid");
            ebs.EventGruppe = (int)fdh.get("eventgruppe");
            ebs.Preisinfo = (string)fdh.get("preisinfo");
            ebs.EPreis = (double)fdh.get("epreis");
            ebs.GPreis = (double)fdh.get("gpreis");
            ebs.BuchungId = (int)fdh.get("buchungid");
            ebs.BelegungId = (int)fdh.get ("belegungid");
            ebs.ZlBuchPosId = (int)fdh.get("zlbuchposid");
            return ebs;
        }

        /// <summary>
        /// Löscht eine Eventbelegung
        /// </summary>
        /// <param name="id">ID der zu löschenden Eventbelegung</param>
        /// <returns>false im Fehlerfall</returns>
        public bool delete(int id)
        {
            // Soft delete: the row stays in the table with status STATUS_GELOESCHT, which hides it
            // from every list query above but not from getEventbelegung. The result is whatever
            // m_db.execute reports.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// speichert gegebene Events. wenn das Object ein Feld mit id>0 enthält, wird das Event geändert.
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(EventBelegungenStruct newdata)
        {
            // Passes newdata.Id, so an existing row is updated and otherwise a new row is inserted.
            return save(newdata, newdata.Id);
        }

        /// <summary>
        /// speichert gegebene Event
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(EventBelegungenStruct newdata, int id)
        {
            bool rtc = false;
            dbfield[] f = null;
            EventBelegungenStruct ebs = null;

            // An id of zero or below skips the lookup, so ebs stays null and the insert branch is
            // taken.
            if (id > 0)
            {
                ebs = getEventbelegung(id);
            }

            // A positive id whose row does not exist also reaches this point as null and is
            // inserted as a new row, and the database assigns the new id rather than the requested
            // one.
            if (ebs != null)
            {
                // The key restricts the update to the row with this id.
                keytype[] keys = Util.getKeyField("id", id);
                // Builds 23 fields named in this order; each setValue index below must match the
                // position of its name, so adding a column means extending the count, the name
                // list and the index sequence together.
                f = Util.getDbFields(23, new string[] { "mandantid", "eventid", "von", "bis", "info", "eventart", "status", "lastchange", "lastchangeuser", "reservierung", "checkedin",
                                                              "checkedout","abgerechnet", "eventkatid", "anzpers","gastid", "eventgruppe", "preisinfo", "epreis", "gpreis", "buchungid",
                                                              "belegungid","zlbuchposid"}, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.EventId);
                f[2].setValue(newdata.Von);
                f[3].setValue(newdata.Bis);
                f[4].setValue(newdata.Info);
                f[5].setValue(newdata.Eventart);
                f[6].setValue(newdata.Status);
                f[7].setValue(newdata.Lastchange);
                f[8].setValue(newdata.LastchangeUser);
                f[9].setValue(newdata.Reservierung);
                f[10].setValue(newdata.CheckedIn);
                f[11].setValue(newdata.CheckedOut);
                f[12].setValue(newdata.Abgerechnet);
                f[13].setValue(newdata.EventKatId);
                f[14].setValue(newdata.AnzPers);
                f[15].setValue(newdata.GastId);
                f[16].setValue(newdata.EventGruppe);
                f[17].setValue(newdata.Preisinfo);
                f[18].setValue(newdata.EPreis);
                f[19].setValue(newdata.GPreis);
                f[20].setValue(newdata.BuchungId);
                f[21].setValue(newdata.BelegungId);
                f[22].setValue(newdata.ZlBuchPosId);
                // Every column is overwritten from newdata, including status and lastchange, which
                // are stored exactly as the caller set them.
                rtc = m_db.update(TABLENAME, f, keys);
            }
            else
            {
                // Same 23 columns as the update; id is not among them, so the database supplies
                // it.
                f = Util.getDbFields(23, new string[] { "mandantid", "eventid", "von", "bis", "info", "eventart", "status", "lastchange", "lastchangeuser", "reservierung", "checkedin",
                                                              "checkedout","abgerechnet", "eventkatid", "anzpers","gastid", "eventgruppe", "preisinfo", "epreis", "gpreis", "buchungid",
                                                              "belegungid","zlbuchposid"}, null);
                f[0].setValue(newdata.MandantId);
                f[1].setValue(newdata.EventId);
                f[2].setValue(newdata.Von);
                f[3].setValue(newdata.Bis);
                f[4].setValue(newdata.Info);
                f[5].setValue(newdata.Eventart);
                f[6].setValue(newdata.Status);
                f[7].setValue(newdata.Lastchange);
                f[8].setValue(newdata.LastchangeUser);
                f[9].setValue(newdata.Reservierung);
                f[10].setValue(newdata.CheckedIn);
                f[11].setValue(newdata.CheckedOut);
                f[12].setValue(newdata.Abgerechnet);
                f[13].setValue(newdata.EventKatId);
                f[14].setValue(newdata.AnzPers);
                f[15].setValue(newdata.GastId);
                f[16].setValue(newdata.EventGruppe);
                f[17].setValue(newdata.Preisinfo);
                f[18].setValue(newdata.EPreis);
                f[19].setValue(newdata.GPreis);
                f[20].setValue(newdata.BuchungId);
                f[21].setValue(newdata.BelegungId);
                f[22].setValue(newdata.ZlBuchPosId);
                rtc = m_db.save(TABLENAME, f);
                if (rtc)
                {
                    // Copies the generated key into newdata, so a later save(newdata) updates this
                    // row instead of inserting another.
                    newdata.Id = m_db.getLastInsertedid();
                }
            }
            return rtc;
        }

        /// <summary>
        /// letzten Server-Fehler ermitteln
        /// </summary>
        public string getLastError()
        {
            // Returns the error text of this bean's own connection, so it only describes failures
            // of calls made through this instance.
            return m_db.getLastError();
        }

    }
}
