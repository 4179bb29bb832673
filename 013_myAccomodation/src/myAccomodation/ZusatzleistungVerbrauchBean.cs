/*
 * Reads and writes service meter readings in the zusatzleistung_verbrauch table, using a database
 * instance that the bean builds for itself from the given connection string. Queries return their
 * rows through FormDataHandler, and fill turns the current row into a
 * ZusatzleistungVerbrauchStruct for both getVonBis and get. delete only changes the status column.
 * Readers that filter on STATUS_GUELTIG therefore hide deleted rows, while the two max queries
 * still see them. save updates the row when the id names an existing one and inserts a new row
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace myAccomodation
{
    public class ZusatzleistungVerbrauchBean
    {
        /// <summary>
        /// Own instance, created in the constructor and closed in the finalizer; every query and
        /// getLastError go through it.
        /// </summary>
        private database m_db;
        private String TABLENAME = "zusatzleistung_verbrauch";

        // Konstruktor
        public ZusatzleistungVerbrauchBean(database db)
        {
            // Neue Adapterinstanz erstellen
            m_db = new database(db.getConnectionString());
        }

        ~ZusatzleistungVerbrauchBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can stand inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        public List<ZusatzleistungVerbrauchStruct> getVonBis(string sZaehler, DateTime von, DateTime bis)
        {
            List<ZusatzleistungVerbrauchStruct> ladungen = new List<ZusatzleistungVerbrauchStruct>();
            // Both bounds are inclusive and are written as the current culture's short date text
            // plus its long time text, so the database has to accept that format. Only
            // valid-status rows of the given meter are included, ordered by measurement time.
            string sql = string.Format("select * from {0} where status={1} and zaehlernr='{2}' and messzeitpunkt >= '{3} {4}' " +
                                        "and messzeitpunkt <= '{5} {6}' order by messzeitpunkt",
                                        TABLENAME, Constants.STATUS_GUELTIG, sqlText(sZaehler), von.ToShortDateString(), von.ToLongTimeString(),
                                        bis.ToShortDateString(), bis.ToLongTimeString());
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                // check() guards the loop, and each row is read before next() is asked for
                // another, so an empty result gives an empty list.
                do
                {
                    ZusatzleistungVerbrauchStruct lade = fill(fdh);

                    if (lade != null)
                    {
                        ladungen.Add(lade);
                    }
                }
                while (fdh.next());
            }
            return ladungen;
        }

        public DateTime getLastEntry(string sZaehler)
        {
            DateTime maxDt = DateTime.MinValue;
            // No status filter here, so soft-deleted readings count too. A null maximum, as when
            // the meter has no rows, gives DateTime.MinValue.
            dbfield[] df = m_db.aSelectSQL("select max(lastchange) as ml from " + TABLENAME + " where zaehlernr='" + sqlText(sZaehler) + "'");
            if (df != null && df.Length > 0)
            {
                maxDt = df[0].getValue() != null ? (DateTime)df[0].getValue() : DateTime.MinValue;
            }
            return maxDt;
        }

        public double getLastZaehlerstand(string sZaehler)
        {
            double maxZs = 0;
            // Takes the highest reading value, not the reading with the latest timestamp, and
            // ignores status; with no rows the result stays 0.
            dbfield[] df = m_db.aSelectSQL("select max(wert) as mw from " + TABLENAME + " where zaehlernr='" + sqlText(sZaehler) + "'");
            if (df != null && df.Length > 0)
            {
                // The value is converted to double; text values are read with a dot as decimal
                // separator, e.g. "123.5" becomes 123.5.
                maxZs = df[0].getValue() != null ? Convert.ToDouble(df[0].getValue(), CultureInfo.InvariantCulture) : 0;
            }
            return maxZs;
        }

        public ZusatzleistungVerbrauchStruct get(int id)
        {
            ZusatzleistungVerbrauchStruct lade = null;
            // Not filtered by status, so a soft-deleted row is still returned; the result is null
            // when no row has this id.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                lade = fill(fdh);
            }
            return lade;
        }

        private ZusatzleistungVerbrauchStruct fill(FormDataHandler fdh)
        {
            ZusatzleistungVerbrauchStruct lade = null;
            if (fdh != null)
            {
                lade = new ZusatzleistungVerbrauchStruct();
                // Direct unboxing casts require each column value to be non-null and of exactly
                // the cast type.
                lade.Id = (int)fdh.get("id");
                lade.ZaehlerNr = (string)fdh.get("zaehlernr");
                lade.ZusatzleistungId = (int)fdh.get("zusatzleistungid");
                lade.Messzeitpunkt = (DateTime)fdh.get("messzeitpunkt");
                lade.Wert = (double)fdh.get("wert");
                lade.Status = (int)fdh.get("status");
                lade.Lastchange = (DateTime)fdh.get("lastchange");
            }
            return lade;
        }

        public bool delete(int id)
        {
            // Soft delete: the row stays and only its status becomes STATUS_GELOESCHT; {0} is the
            // id and {1} the status.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}",
                                                id,
                                                Constants.STATUS_GELOESCHT));
        }

        public bool save(ZusatzleistungVerbrauchStruct newdata)
        {
            return save(newdata, 0);
        }

        public bool save(ZusatzleistungVerbrauchStruct newdata, int id)
        {
            bool erfolgreich = false;
            dbfield[] dbfields = null;
            ZusatzleistungVerbrauchStruct altdata = null;
            // An id of 0 or less, or an id with no matching row, falls through to an insert.
            if (id > 0)
            {
                //Ein vorhandener Datensatz soll geändert werden. Daher die alten Daten holen.
                altdata = get(id);
            }
            if (altdata != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);
                // Index i of dbfields pairs with name i of this array, so the names and the
                // setValue calls must change together. The id column is never written, so
                // newdata.Id is ignored.
                dbfields = Util.getDbFields(6, new string[] {"zaehlernr",
                                                                        "zusatzleistungid",
                                                                        "messzeitpunkt",
                                                                        "wert",
                                                                        "status",
                                                                        "lastchange"}, null);
                dbfields[0].setValue(newdata.ZaehlerNr);
                dbfields[1].setValue(newdata.ZusatzleistungId);
                dbfields[2].setValue(newdata.Messzeitpunkt);
                dbfields[3].setValue(newdata.Wert);
                dbfields[4].setValue(newdata.Status);
                dbfields[5].setValue(newdata.Lastchange);
                erfolgreich = m_db.update(TABLENAME, dbfields, keyfield);
            }
            else
            {
                dbfields = Util.getDbFields(6, new string[] {"zaehlernr",
                                                                        "zusatzleistungid",
                                                                        "messzeitpunkt",
                                                                        "wert",
                                                                        "status",
                                                                        "lastchange"}, null);
                dbfields[0].setValue(newdata.ZaehlerNr);
                dbfields[1].setValue(newdata.ZusatzleistungId);
                dbfields[2].setValue(newdata.Messzeitpunkt);
                dbfields[3].setValue(newdata.Wert);
                dbfields[4].setValue(newdata.Status);
                dbfields[5].setValue(newdata.Lastchange);
                // Insert without an id column, so the new row's id does not come from newdata.
                erfolgreich = m_db.save(TABLENAME, dbfields);
            }
            return erfolgreich;
        }

        public string getLastError()
        {
            // Reports the last error of this bean's own database instance, not of the instance
            // passed to the constructor.
            return m_db.getLastError();
        }
    }
}
