/*
 * Reads and writes holiday rows of the feiertage table and turns them into a lookup keyed by
 * calendar day for the month calendar. A holiday stores its start and end as text in tag and
 * tagbis, either as a full date or as day.month without a year. getFeiertage and getFeiertag
 * return rows as FeiertageStruct, while the static getFeiertageHashtable expands each valid row
 * into one FeiertageShowStruct per covered day and merges holidays that fall on the same day.
 * delete only marks a row with Constants.STATUS_GELOESCHT, which removes it from both the list and
 * the lookup. save updates an existing row by id or inserts a new one.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace myAccomodation
{
    public class FeiertageBean
    {
        //Variablen:========================================================================
        public static string TABLENAME = "feiertage";
        /// <summary>
        /// Connection owned by this instance; the static getFeiertageHashtable does not use it.
        /// </summary>
        private database m_db;
        //==================================================================================


        //Konstruktoren:===================================================================
        public FeiertageBean(database db)
        {
            // Builds its own database object from the caller's connection string.
            m_db = new database(db.getConnectionString());
        }
        //==================================================================================


        //Destruktor:======================================================================
        ~FeiertageBean()
        {
            // The null check covers an instance whose constructor never assigned m_db.
            if (m_db != null)
            {
                m_db.Close();
            }
        }
        //==================================================================================


        /// <summary>
        /// liefert eine Liste mit allen hinterlegten Feiertagen (für Ausgabezwecke)
        /// </summary>
        public List<FeiertageStruct> getFeiertage()
        {
            // Returns every valid holiday as stored, without interpreting tag or tagbis; an empty
            // result gives an empty list.
            List<FeiertageStruct> l = new List<FeiertageStruct>();
            FeiertageStruct fs = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    fs = new FeiertageStruct();
                    fs.Id = (int)fdh.get("id");
                    fs.Tag = (string)fdh.get("tag");
                    fs.TagBis = (string)fdh.get("tagbis");
                    // A null colour column becomes -1; any other value is cast to int directly.
                    fs.TextFarbe = fdh.get("textfarbe") != null ? (int)fdh.get("textfarbe") : -1;
                    fs.HintergrundFarbe = fdh.get("hintergrundfarbe") != null? (int)fdh.get("hintergrundfarbe") : -1;
                    fs.Bezeichnung = (string)fdh.get("bezeichnung");
                    fs.Status = (int)fdh.get("status");
                    fs.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    fs.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;

                    l.Add(fs);
                } while (fdh.next());
            }
            return l;
        }

        /// <summary>
        /// liefert eine Hashtabelle mit alle hinterlegten Feiertagen.
        /// der Key ist dabei tagmonatjahr (ddMMyyyy)
        /// </summary>
        public static Hashtable getFeiertageHashtable(database db)
        {
            // Static and driven by the caller's db, so it can be used without creating a bean.
            // Keys are ddMMyyyy strings, and each value is a FeiertageShowStruct that may combine
            // several holidays.
            Hashtable ht = new Hashtable();
            FeiertageShowStruct fss = null;
            FeiertageStruct fs = null;

            // Only valid rows are loaded, in database order; that order decides which colour wins
            // and the order of joined names when holidays share a day.
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(string.Format("select * from {0} where status={1}", TABLENAME, Constants.STATUS_GUELTIG)));
            if (fdh.check())
            {
                do
                {
                    fs = new FeiertageStruct();
                    fs.Id = (int)fdh.get("id");
                    fs.Tag = (string)fdh.get("tag");
                    fs.TagBis = (string)fdh.get("tagbis");
                    fs.TextFarbe = fdh.get("textfarbe") != null ? (int)fdh.get("textfarbe") : -1;
                    fs.HintergrundFarbe = fdh.get("hintergrundfarbe") != null ? (int)fdh.get("hintergrundfarbe") : -1;
                    fs.Bezeichnung = (string)fdh.get("bezeichnung");
                    fs.Status = (int)fdh.get("status");
                    fs.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                    fs.LastchangeUser = fdh.get("lastchangeuserid") != null && fdh.get("lastchangeuserid") != DBNull.Value ? (int)fdh.get("lastchangeuserid") : 0;

                    // Per-row working state: an empty key means nothing is added, and the MinValue
                    // and MaxValue dates are only used once their flags confirm a successful
                    // parse.
                    string key = "";
                    DateTime dtf = DateTime.MinValue;
                    DateTime dtt = DateTime.MaxValue;
                    bool isFromDate = true;
                    bool isToDate = true;

                    int tag = 0, monat = 0, jahr = 0;

                    try
                    {
                        if (fs.Tag!=null && fs.Tag.Length >0)
                        {
                            try
                            {
                                // Texts of up to six characters, such as dd.MM with five, are not
                                // parsed as dates; longer ones such as dd.MM.yyyy with ten go
                                // through DateTime.Parse, which follows the current culture.
                                if (fs.Tag.Length > 6)
                                {
                                    dtf = DateTime.Parse(fs.Tag);
                                }
                                else
                                {
                                    isFromDate = false;
                                }
                            }
                            catch (FormatException ) { isFromDate = false; };
                        }
                        else
                        {
                            isFromDate = false;
                        }
                    }
                    catch (FormatException)
                    {
                        isFromDate=false;
                    }

                    try
                    {
                        if (fs.TagBis!=null && fs.TagBis.Length > 0)
                        {
                            try
                            {
                                // Same length rule as for tag: the end date is only parsed when it
                                // has more than six characters.
                                if (fs.TagBis.Length > 6)
                                {
                                    dtt = DateTime.Parse(fs.TagBis);
                                }
                                else
                                {
                                    isToDate = false;
                                }
                            }
                            catch (FormatException) { isToDate = false; };
                        }
                        else
                        {
                            isToDate = false;
                        }
                    }
                    catch (FormatException)
                    {
                        isToDate = false;
                    }

                    // A non-empty tagbis marks a range; this check uses the raw text, not whether
                    // it parsed.
                    if (fs.TagBis != null && fs.TagBis.Length>0)
                    {
                        // A range is only added when both ends parsed; if either failed, the row
                        // adds nothing, and the single-day path below is not tried.
                        if (isFromDate && isToDate)
                        {
                            // Adds one entry for each day that Util.EachDay yields between the
                            // start and end dates.
                            foreach (DateTime dt in Util.EachDay(dtf, dtt))
                            {
                                // {0:00} and {1:00} pad day and month to two digits and {2:0000}
                                // pads the year to four, giving the ddMMyyyy key.
                                key = String.Format("{0:00}{1:00}{2:0000}", dt.Day, dt.Month, dt.Year);
                                tag = dt.Day;
                                monat = dt.Month;
                                jahr = dt.Year;
                                if (ht.ContainsKey(key))
                                {
                                    // The day already holds a holiday: the later row's background
                                    // colour replaces the earlier one and its name is appended
                                    // after ", ", while the first text colour stays.
                                    fss = (FeiertageShowStruct)ht[key];
                                    fss.hintergrundfarbe = fs.HintergrundFarbe;
                                    fss.bezeichnung = fss.bezeichnung + ", " + fs.Bezeichnung;

                                }
                                else
                                {
                                    fss = new FeiertageShowStruct();
                                    fss.tag = tag;
                                    fss.monat = monat;
                                    fss.jahr = jahr;
                                    fss.hintergrundfarbe = fs.HintergrundFarbe;
                                    fss.textfarbe = fs.TextFarbe;
                                    fss.bezeichnung = fs.Bezeichnung;

                                    ht.Add(key, fss);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a range, a parsed tag yields a single dated key.
                        if (isFromDate)
                        {
                            //Datum ist gültig:
                            key = String.Format("{0:00}{1:00}{2:0000}", dtf.Day, dtf.Month, dtf.Year);
                            tag = dtf.Day;
                            monat = dtf.Month;
                            jahr = dtf.Year;
                        }
                        else if (fs.Tag != null && fs.Tag.Length > 0)
                        {
                            // Fallback for day.month text: the first two parts become day and
                            // month, and any further part is ignored.
                            string[] arr = fs.Tag.Split('.');
                            if (arr.Length > 1)
                            {
                                //muss dann nur zwei Felder hinterlegt haben: Tag/Monat
                                try
                                {
                                    // Non-numeric parts make int.Parse throw a FormatException,
                                    // which is caught below, so the key stays empty.
                                    tag = int.Parse(arr[0]);
                                    monat = int.Parse(arr[1]);
                                    jahr = 0;
                                    // Only a coarse range check: day 31 is accepted for every
                                    // month. Year 0 makes the key end in 0000, so it never equals
                                    // a key built from a parsed date.
                                    if (tag >= 1 && tag <= 31 && monat >= 1 && monat <= 12)
                                    {
                                        key = String.Format("{0:00}{1:00}{2:0000}", tag, monat, 0);
                                    }
                                }
                                catch (FormatException)
                                {
                                }
                            }                        
                        }
                        // An empty key means neither a parsable date nor a valid day.month was
                        // found, so the row is dropped.
                        if (key.Length > 0)
                        {
                            if (ht.ContainsKey(key))
                            {
                                //evtl. andere Farbe etc. gesetzt, Bezeichnung anhängen:
                                fss = (FeiertageShowStruct)ht[key];
                                // On this path a repeated day takes the later text colour and
                                // keeps the first background colour, the reverse of the range path
                                // above.
                                fss.textfarbe = fs.TextFarbe;
                                fss.bezeichnung = fss.bezeichnung + ", " + fs.Bezeichnung;
                            }
                            else
                            {
                                fss = new FeiertageShowStruct();
                                fss.tag = tag;
                                fss.monat = monat;
                                fss.jahr = jahr;
                                fss.textfarbe = fs.TextFarbe;
                                fss.hintergrundfarbe = fs.HintergrundFarbe;
                                fss.bezeichnung = fs.Bezeichnung;

                                ht.Add(key, fss);
                            }
                        }
                    }
                } while (fdh.next());
            }
            // Returns an empty table when no valid holidays exist.
            return ht;
        }


        /// <summary>
        /// liefert einen Feiertag nach id
        /// </summary>
        /// <param name="id">id des gesuchten Feiertags</param>
        /// <returns>gefundener Feiertag oder null, falls nicht gefunden</returns>
        public FeiertageStruct getFeiertag(int id)
        {
            // No status filter, so a holiday marked deleted is still found by id; save uses this
            // lookup to choose between update and insert.
            FeiertageStruct fs = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from " + TABLENAME + " where id = " + id.ToString()));
            if (fdh.check())
            {
                fs = new FeiertageStruct();
                fs.Id = (int)fdh.get("id");
                fs.Tag = (string)fdh.get("tag");
                fs.TagBis = (string)fdh.get("tagbis");
                fs.TextFarbe = fdh.get("textfarbe") != null ? (int)fdh.get("textfarbe") : -1;
                fs.HintergrundFarbe = fdh.get("hintergrundfarbe") != null ? (int)fdh.get("hintergrundfarbe") : -1;
                fs.Bezeichnung = (string)fdh.get("bezeichnung");
                fs.Status = (int)fdh.get("status");
                fs.Lastchange = fdh.get("lastchange") != null && fdh.get("lastchange") != DBNull.Value ? (DateTime)fdh.get("lastchange") : DateTime.MinValue;
                fs.LastchangeUser = fdh.get("lastchangeuser") != null && fdh.get("lastchangeuser") != DBNull.Value ? (int)fdh.get("lastchangeuser") : 0;
            }
            return fs;
        }

        /// <summary>
        /// Löscht einen Feiertag
        /// </summary>
        /// <param name="id">ID des zu löschenden Feiertags</param>
        /// <returns>false im Fehlerfall</returns>
        public bool delete(int id)
        {
            // Soft delete: status becomes STATUS_GELOESCHT, which excludes the row from
            // getFeiertage and from getFeiertageHashtable.
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", id, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// speichert gegebene Feiertag. wenn das Object ein Feld mit id>0 enthält, wird der Feiertag geändert.
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(FeiertageStruct newdata)
        {
            // Passes the Id of newdata, so an Id greater than zero updates and otherwise inserts.
            return save(newdata, newdata.Id);
        }

        /// <summary>
        /// speichert gegebene FeiertagStruct
        /// </summary>
        /// <param name="newdata"></param>
        /// <returns>true wenn erfolgreich, false sonst</returns>
        public bool save(FeiertageStruct newdata, int id)
        {
            bool rtc = false;
            dbfield[] f = null;
            FeiertageStruct fs = null;

            // An id of zero or below skips the lookup and leads to an insert.
            if (id > 0)
            {
                fs = getFeiertag(id);
            }

            // A positive id whose row is missing also falls through to an insert, and the database
            // assigns a new id.
            if (fs != null)
            {
                keytype[] keys = Util.getKeyField("id", id);
                // Eight fields in this order; the setValue indices below depend on it, and the
                // user id is written to lastchangeuserid.
                f = Util.getDbFields(8, new string[] { "tag", "tagbis", "textfarbe", "hintergrundfarbe", "bezeichnung", "status", "lastchange", "lastchangeuserid" }, null);
                f[0].setValue(newdata.Tag);
                // A null TagBis is stored as DBNull so the column becomes NULL; an empty string is
                // stored as is, and getFeiertageHashtable treats it the same as a missing end
                // date.
                f[1].setValue(newdata.TagBis!=null ? (object)newdata.TagBis : DBNull.Value);
                f[2].setValue(newdata.TextFarbe);
                f[3].setValue(newdata.HintergrundFarbe);
                f[4].setValue(newdata.Bezeichnung);
                f[5].setValue(newdata.Status);
                f[6].setValue(newdata.Lastchange);
                f[7].setValue(newdata.LastchangeUser);
                rtc = m_db.update(TABLENAME, f, keys);
            }
            else
            {
                f = Util.getDbFields(8, new string[] { "tag", "tagbis", "textfarbe", "hintergrundfarbe", "bezeichnung", "status", "lastchange", "lastchangeuserid" }, null);
                f[0].setValue(newdata.Tag);
                f[1].setValue(newdata.TagBis != null ? (object)newdata.TagBis : DBNull.Value);
                f[2].setValue(newdata.TextFarbe);
                f[3].setValue(newdata.HintergrundFarbe);
                f[4].setValue(newdata.Bezeichnung);
                f[5].setValue(newdata.Status);
                f[6].setValue(newdata.Lastchange);
                f[7].setValue(newdata.LastchangeUser);
                // Inserts without an id column and does not read the generated id back into
                // newdata.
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
