/*
 * Moves revenue from a point-of-sale text export into booking positions, and writes the guests
 * currently in house back out as a text file. Both files hold pipe-separated records wrapped in
 * braces. ReadZiBuch claims the import file by renaming it, then walks its R, T and G records and
 * collects up to three revenue items per guest stay: the v, r and x classes, each tied to a
 * configured Zusatzleistung. CommitBuchung flushes these items whenever a new R record starts and
 * once after the last line, either adding them to existing rows through AddiereUmsatz or inserting
 * new rows through BucheUmsatz. UpdateResInfo writes one G record per checked-in stay to a
 * temporary file and then swaps it into place, and every step reports through writeLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace myAccomodationInterface
{
    /// <summary>
    /// Each instance holds its own database object, which the constructor opens and the finalizer
    /// closes, so one worker can run ReadZiBuch and UpdateResInfo repeatedly on the same
    /// connection.
    /// </summary>
    public class PosProtelAsciiWorker
    {
        /// <summary>
        /// Every Bean created in this class is built on this object.
        /// </summary>
        myAccomodation.database m_db;  // Database Object
        /// <summary>
        /// Supplies everything under einst: import and export paths, the three Zusatzleistung ids,
        /// the accumulation mode kommulierung and the mandant id.
        /// </summary>
        XmlKonfig m_konfig; // XmlKonfig Object
        /// <summary>
        /// Receives every log line through insertInList in writeLog.
        /// </summary>
        WorkerForm m_f;

        /// <summary>
        /// Builds a separate database object from the connection string of db rather than keeping
        /// db itself, so the finalizer's Close acts only on this worker's object.
        /// </summary>
        public PosProtelAsciiWorker( myAccomodation.database db, XmlKonfig k, WorkerForm m )
        {
            m_db = new myAccomodation.database(db.getConnectionString());
            m_konfig = k;
            m_f = m;
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the worker, not at a fixed point, so the
        /// connection stays open until the worker is collected.
        /// </summary>
        ~PosProtelAsciiWorker()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Imports one file of revenue records into booking positions. The method works only if the
        /// import file exists and no other process holds it, and afterwards the file is left
        /// renamed with a .done suffix.
        /// </summary>
        public bool ReadZiBuch()
        {
            bool result = false;
            FileStream source_file = null;
            myAccomodation.BuchungposZusatzleistungenBean bpzlBean = new myAccomodation.BuchungposZusatzleistungenBean(m_db);

            myAccomodation.BuchungposZusatzleistungenStruct bpzl_v = null;
            myAccomodation.BuchungposZusatzleistungenStruct bpzl_r = null;
            myAccomodation.BuchungposZusatzleistungenStruct bpzl_x = null;

            myAccomodation.ZusatzleistungenBean zlBean = new myAccomodation.ZusatzleistungenBean(m_db);

            myAccomodation.ZusatzleistungenStruct zl_v = null;
            myAccomodation.ZusatzleistungenStruct zl_r = null;
            myAccomodation.ZusatzleistungenStruct zl_x = null;

            // An id of 0 or less leaves the matching zl_* null. Any T or G record that later reads
            // its KontoId then throws, and the per-line catch handles it.
            if (m_konfig.einst.umsatzartikelidv > 0)
            {
                zl_v = zlBean.getZusatzleistung( m_konfig.einst.umsatzartikelidv );
            }
            if (m_konfig.einst.umsatzartikelidr > 0)
            {
                zl_r = zlBean.getZusatzleistung( m_konfig.einst.umsatzartikelidr );
            }
            if (m_konfig.einst.umsatzartikelidx > 0)
            {
                zl_x = zlBean.getZusatzleistung( m_konfig.einst.umsatzartikelidx );
            }

            try
            {
                // When the import file is absent, the method does nothing and logs nothing.
                if (File.Exists(m_konfig.einst.importdatei))
                {
                    // Opening with FileShare.None and closing again at once throws if another
                    // process still has the file open. A file that is still being written is
                    // therefore not picked up, and the exception goes to the outer catch.
                    source_file = File.Open(m_konfig.einst.importdatei, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);

                    if (source_file != null)
                    {
                        source_file.Close();

                        // The file is renamed to .wrk before it is read, so a new import written
                        // under the original name in the meantime is not mixed into this run.
                        string newfile = m_konfig.einst.importdatei + ".wrk";
                        if (File.Exists(newfile))
                        {
                            // A leftover .wrk file from an interrupted run is kept under a suffix
                            // in yyyyMMdd_HHmmss form rather than being overwritten by the Move
                            // below.
                            string newfile_save = string.Format("{0}.{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}",
                                newfile, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                            File.Move(newfile, newfile_save);
                            writeLog(string.Format("Es war noch eine WRK-Datei vorhanden, diese wurde in {0} umbenannt!", newfile_save), "FEHLER", 1);
                        }
                        File.Move(m_konfig.einst.importdatei, newfile);

                        StreamReader reader = null;

                        try
                        {
                            reader = new StreamReader(newfile);
                            string line = "";
                            bpzl_v = null;
                            bpzl_r = null;
                            bpzl_x = null;

                            // Record types by first field: R starts a guest stay, T opens a day
                            // with a starting amount for x, G adds one revenue amount to a class,
                            // and P carries person data that is skipped.
                            string[] SYMBOL = new string[] { "R", "T", "G", "P" };
                            // first_satz stays true until the first R record. No commit runs
                            // before any stay is known, and a file without R records commits
                            // nothing at the end.
                            bool first_satz = true;
                            // These three values are the context of the current R record. They are
                            // copied into every struct built until the next R record arrives.
                            int leistungseinheit_id = 0;
                            int buchungid = 0;
                            int belegung_id = 0;

                            while ((line = reader.ReadLine()) != null)
                            {
                                // Lines not wrapped in braces are skipped without a log entry.
                                if (line.StartsWith("{") && line.EndsWith("}"))
                                {
                                    try
                                    {
                                        // Example: {G|a|1|12.50} becomes the tokens G, a, 1 and
                                        // 12.50, so token[2] is the class and token[3] is the
                                        // amount.
                                        string[] token = line.Replace("{", "").Replace("}", "").Split('|');

                                        if (token[0].Equals(SYMBOL[0]))
                                        {
                                            //Gästesatz mit neuer Belegung- und Buchungs-Nummer
                                            if (first_satz == false)
                                            {
                                                // Flushes the previous stay's pending amounts before
                                                // its context is overwritten below.
                                                CommitBuchung(bpzlBean, ref bpzl_v, ref bpzl_r, ref bpzl_x);
                                            }

                                            first_satz = false;

                                            // A non-numeric id throws into the per-line catch
                                            // before any of the context below is replaced.
                                            belegung_id = int.Parse(token[1]);

                                            // If the stay cannot be found, leistungseinheit_id
                                            // becomes 0, but the stay's T and G records are still
                                            // processed.
                                            myAccomodation.BelegungenStruct beleg = new myAccomodation.BelegungenBean( m_db ).getBelegung(belegung_id);
                                            if (beleg != null)
                                            {
                                                leistungseinheit_id = beleg.Leistungseinheitid;
                                            }
                                            else
                                            {
                                                leistungseinheit_id = 0;
                                                writeLog(string.Format("Belegung mit Id {0} konnte nicht mehr gefunden werden!", belegung_id), "Fehler", 1);
                                            }

                                            // The booking id comes from the stay's first booking
                                            // position. If the stay has no positions, 0 is used
                                            // and the problem is logged.
                                            List<myAccomodation.BuchungposStruct> bplist = new myAccomodation.BuchungposBean( m_db ).getBuchungposFromBelegungid(belegung_id);
                                            if (bplist.Count > 0)
                                            {
                                                buchungid = bplist[0].Buchungid;
                                            }
                                            else
                                            {
                                                buchungid = 0;
                                                writeLog(string.Format("Keine Buchungspositionen mit Belegung-Id {0} vorhanden!", belegung_id), "Fehler", 1);
                                            }

                                            // Starts the new stay with no pending revenue.
                                            bpzl_v = null;
                                            bpzl_r = null;
                                            bpzl_x = null;
                                        }
                                        else if (token[0].Equals(SYMBOL[1]))
                                        {
                                            // token[5] is read as yyyyMMdd. A shorter token or an
                                            // impossible date throws into the per-line catch.
                                            DateTime tag = new DateTime(int.Parse(token[5].Substring(0, 4)), int.Parse(token[5].Substring(4, 2)), int.Parse(token[5].Substring(6, 2)));

                                            // A T record replaces all three pending structs
                                            // without committing them. v and r start at zero and
                                            // receive their amounts from later G records, while x
                                            // starts with the amount in token[7].
                                            bpzl_v = new myAccomodation.BuchungposZusatzleistungenStruct();
                                            bpzl_v.LeistungseinheitId = leistungseinheit_id;
                                            bpzl_v.Buchungid = buchungid;
                                            bpzl_v.BelegungId = belegung_id;
                                            bpzl_v.Lastchange = DateTime.Now;
                                            bpzl_v.Von = tag;
                                            bpzl_v.Bis = tag;
                                            bpzl_v.GPreis = 0;
                                            bpzl_v.EPreis = 0;
                                            bpzl_v.ZusatzleistungId = m_konfig.einst.umsatzartikelidv;
                                            bpzl_v.KontoId = zl_v.KontoId;

                                            bpzl_r = new myAccomodation.BuchungposZusatzleistungenStruct();
                                            bpzl_r.LeistungseinheitId = leistungseinheit_id;
                                            bpzl_r.Buchungid = buchungid;
                                            bpzl_r.BelegungId = belegung_id;
                                            bpzl_r.Lastchange = DateTime.Now;
                                            bpzl_r.Von = tag;
                                            bpzl_r.Bis = tag;
                                            bpzl_r.GPreis = 0;
                                            bpzl_r.EPreis = 0;
                                            bpzl_r.ZusatzleistungId = m_konfig.einst.umsatzartikelidr;
                                            bpzl_r.KontoId = zl_r.KontoId;

                                            bpzl_x = new myAccomodation.BuchungposZusatzleistungenStruct();
                                            bpzl_x.LeistungseinheitId = leistungseinheit_id;
                                            bpzl_x.Buchungid = buchungid;
                                            bpzl_x.BelegungId = belegung_id;
                                            bpzl_x.Lastchange = DateTime.Now;
                                            bpzl_x.Von = tag;
                                            bpzl_x.Bis = tag;
                                            // The dot becomes a comma before double.Parse, which
                                            // uses the current culture. An input of 12.50
                                            // therefore reads as 12.5 where the comma is the
                                            // decimal separator.
                                            bpzl_x.GPreis = double.Parse(token[7].Replace(".", ","));
                                            bpzl_x.EPreis = double.Parse(token[7].Replace(".", ","));
                                            // Only a non-zero starting amount marks x as a manual
                                            // one-unit price. v and r get that flag from their
                                            // first G record.
                                            if (bpzl_x.GPreis != 0)
                                            {
                                                bpzl_x.Anzahl = 1;
                                                bpzl_x.ManuellerPreis = true;
                                            }
                                            bpzl_x.ZusatzleistungId = m_konfig.einst.umsatzartikelidx;
                                            bpzl_x.KontoId = zl_x.KontoId;
                                        }
                                        else if (token[0].Equals(SYMBOL[2]))
                                        {
                                            // token[2] picks the class: 1 goes to v, 2 or 7 to r,
                                            // and 3 or 4 to x. Any other value is ignored without
                                            // a log line.
                                            if (token[2].Equals("1"))
                                            {
                                                // Without a preceding T record, the struct is
                                                // created here and takes its dates from r, or else
                                                // from x. If neither exists, Von, Bis and Lastchange
                                                // stay as the new struct leaves them.
                                                if (bpzl_v == null)
                                                {
                                                    bpzl_v = new myAccomodation.BuchungposZusatzleistungenStruct();
                                                    bpzl_v.LeistungseinheitId = leistungseinheit_id;
                                                    bpzl_v.Buchungid = buchungid;
                                                    bpzl_v.BelegungId = belegung_id;
                                                    if (bpzl_r != null)
                                                    {
                                                        bpzl_v.Von = myAccomodation.Util.cloneDate(bpzl_r.Von);
                                                        bpzl_v.Bis = myAccomodation.Util.cloneDate(bpzl_r.Bis);
                                                        bpzl_v.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_r.Lastchange);
                                                    }
                                                    else
                                                    {
                                                        if (bpzl_x != null)
                                                        {
                                                            bpzl_v.Von = myAccomodation.Util.cloneDate(bpzl_x.Von);
                                                            bpzl_v.Bis = myAccomodation.Util.cloneDate(bpzl_x.Bis);
                                                            bpzl_v.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_x.Lastchange);
                                                        }
                                                    }
                                                }
                                                bpzl_v.ManuellerPreis = true;
                                                bpzl_v.Anzahl = 1;
                                                bpzl_v.GPreis = bpzl_v.GPreis + double.Parse(token[3].Replace(".", ","));
                                                bpzl_v.EPreis = bpzl_v.EPreis + double.Parse(token[3].Replace(".", ","));
                                                // The id, account and price unit are set on every G
                                                // line, so they are filled in even when no T record
                                                // created the struct.
                                                bpzl_v.ZusatzleistungId = m_konfig.einst.umsatzartikelidv;
                                                bpzl_v.KontoId = zl_v.KontoId;
                                                bpzl_v.PreiseinheitId = zl_v.PreiseinheitId;
                                            }
                                            else if (token[2].Equals("2") || token[2].Equals("7"))
                                            {
                                                // Follows the same pattern as the v branch, but
                                                // takes its dates from v first and then from x.
                                                if (bpzl_r == null)
                                                {
                                                    bpzl_r = new myAccomodation.BuchungposZusatzleistungenStruct();
                                                    bpzl_r.LeistungseinheitId = leistungseinheit_id;
                                                    bpzl_r.Buchungid = buchungid;
                                                    bpzl_r.BelegungId = belegung_id;
                                                    if (bpzl_v != null)
                                                    {
                                                        bpzl_r.Von = myAccomodation.Util.cloneDate(bpzl_v.Von);
                                                        bpzl_r.Bis = myAccomodation.Util.cloneDate(bpzl_v.Bis);
                                                        bpzl_r.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_v.Lastchange);
                                                    }
                                                    else
                                                    {
                                                        if (bpzl_x != null)
                                                        {
                                                            bpzl_r.Von = myAccomodation.Util.cloneDate(bpzl_x.Von);
                                                            bpzl_r.Bis = myAccomodation.Util.cloneDate(bpzl_x.Bis);
                                                            bpzl_r.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_x.Lastchange);
                                                        }
                                                    }
                                                }
                                                bpzl_r.ManuellerPreis = true;
                                                bpzl_r.Anzahl = 1;
                                                bpzl_r.GPreis = bpzl_r.GPreis + double.Parse(token[3].Replace(".", ","));
                                                bpzl_r.EPreis = bpzl_r.EPreis + double.Parse(token[3].Replace(".", ","));
                                                bpzl_r.ZusatzleistungId = m_konfig.einst.umsatzartikelidr;
                                                bpzl_r.KontoId = zl_r.KontoId;
                                                bpzl_r.PreiseinheitId = zl_r.PreiseinheitId;
                                            }
                                            else if (token[2].Equals("3") || token[2].Equals("4"))
                                            {
                                                // Follows the same pattern as the v branch, but
                                                // takes its dates from v first and then from r.
                                                if (bpzl_x == null)
                                                {
                                                    bpzl_x = new myAccomodation.BuchungposZusatzleistungenStruct();
                                                    bpzl_x.LeistungseinheitId = leistungseinheit_id;
                                                    bpzl_x.Buchungid = buchungid;
                                                    bpzl_x.BelegungId = belegung_id;
                                                    if (bpzl_v != null)
                                                    {
                                                        bpzl_x.Von = myAccomodation.Util.cloneDate(bpzl_v.Von);
                                                        bpzl_x.Bis = myAccomodation.Util.cloneDate(bpzl_v.Bis);
                                                        bpzl_x.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_v.Lastchange);
                                                    }
                                                    else
                                                    {
                                                        if (bpzl_r != null)
                                                        {
                                                            bpzl_x.Von = myAccomodation.Util.cloneDate(bpzl_r.Von);
                                                            bpzl_x.Bis = myAccomodation.Util.cloneDate(bpzl_r.Bis);
                                                            bpzl_x.Lastchange = myAccomodation.Util.cloneDateTime(bpzl_r.Lastchange);
                                                        }
                                                    }
                                                }
                                                bpzl_x.ManuellerPreis = true;
                                                bpzl_x.Anzahl = 1;
                                                bpzl_x.GPreis = bpzl_x.GPreis + double.Parse(token[3].Replace(".", ","));
                                                bpzl_x.EPreis = bpzl_x.EPreis + double.Parse(token[3].Replace(".", ","));
                                                bpzl_x.ZusatzleistungId = m_konfig.einst.umsatzartikelidx;
                                                bpzl_x.KontoId = zl_x.KontoId;
                                                bpzl_x.PreiseinheitId = zl_x.PreiseinheitId;
                                            }
                                        }

                                        else if (token[0].Equals(SYMBOL[3]))
                                        {
                                            //Zusatzinformationen zu Personen: wird hier ignoriert!
                                        }
                                        else
                                        {
                                            // Unknown record types are logged, and the loop moves
                                            // on to the next line.
                                            writeLog("Fehler: Unbekanntes Satzkennzeichen bei Satzverarbeitung in Zeile: [" + line + "]", "FEHLER", 1);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure in one line, such as a short token array, a
                                        // bad number or a null zl_*, is logged with the line text,
                                        // and the next line is then read.
                                        writeLog("Fehler " + ex.ToString() + " bei Satzverarbeitung in Zeile: [" + line + "]", "FEHLER", 1);
                                    }
                                }
                            }

                            // The last stay has no following R record to trigger its commit, so it
                            // is committed here.
                            if (first_satz == false)
                            {
                                CommitBuchung(bpzlBean, ref bpzl_v, ref bpzl_r, ref bpzl_x);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error outside a single line's handling, such as a read failure or
                            // a throw from the final commit, ends the loop. Any amounts still
                            // pending for the current stay are then not written.
                            writeLog(ex.ToString(), "FEHLER", 1);
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                reader.Close();
                            }
                            try
                            {
                                // The .wrk file is renamed to .done plus a timestamp down to
                                // milliseconds even after an error, so the next run does not read
                                // it again.
                                string newfile_save = newfile.Replace(".wrk", string.Format(".done.{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}{6:000}",
                                    DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                    DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond));
                                File.Move(newfile, newfile_save);
                                writeLog(string.Format("Als verarbeitet markiert: {0}", newfile_save), "Hinweis", 0);
                            }
                            catch (Exception ex)
                            {
                                writeLog(ex.ToString(), "FEHLER", 1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures before reading starts, such as a locked import file or a failed rename,
                // end up here.
                writeLog(ex.ToString(), "FEHLER", 1);
            }

            return result;
        }

        /// <summary>
        /// A struct counts only if it exists and its total price is non-zero. A class whose amounts
        /// sum to 0 is neither merged nor inserted.
        /// </summary>
        private static bool HatUmsatz(myAccomodation.BuchungposZusatzleistungenStruct bpzl)
        {
            return bpzl != null && bpzl.GPreis != 0;
        }

        /// <summary>
        /// Writes the pending v, r and x structs of one stay. Because the parameters are passed by
        /// ref, a struct merged into an existing row is also set to null in the caller.
        /// </summary>
        private void CommitBuchung(myAccomodation.BuchungposZusatzleistungenBean bpzlBean,
            ref myAccomodation.BuchungposZusatzleistungenStruct bpzl_v,
            ref myAccomodation.BuchungposZusatzleistungenStruct bpzl_r,
            ref myAccomodation.BuchungposZusatzleistungenStruct bpzl_x)
        {
            // If no class has revenue, nothing is read from the database. This check also
            // guarantees that one of the branches below finds a non-null struct, so vorhanden is
            // set before the loop.
            if (!HatUmsatz(bpzl_v) && !HatUmsatz(bpzl_r) && !HatUmsatz(bpzl_x))
            {
                return;
            }

            bool addiert_v = false;
            bool addiert_r = false;
            bool addiert_x = false;

            // With kommulierung 0, new rows are always inserted. Any other value first looks for
            // existing rows of the booking to add to.
            if (m_konfig.einst.kommulierung != 0)
            {
                List<myAccomodation.BuchungposZusatzleistungenStruct> vorhanden = null;
                // All three structs carry the current stay's booking id, so the first non-null one
                // is enough to load the rows.
                if (bpzl_v != null)
                {
                    vorhanden = bpzlBean.getBuchungposZusatzleistungenFromBuchungid(bpzl_v.Buchungid, true);
                }
                else if (bpzl_r != null)
                {
                    vorhanden = bpzlBean.getBuchungposZusatzleistungenFromBuchungid(bpzl_r.Buchungid, true);
                }
                else if (bpzl_x != null)
                {
                    vorhanden = bpzlBean.getBuchungposZusatzleistungenFromBuchungid(bpzl_x.Buchungid, true);
                }

                // A struct is set to null after its first successful merge, which makes
                // AddiereUmsatz reject it for the remaining rows. Each amount therefore lands on
                // at most one existing row.
                foreach (myAccomodation.BuchungposZusatzleistungenStruct bestehend in vorhanden)
                {
                    if (AddiereUmsatz(bpzlBean, bestehend, bpzl_v))
                    {
                        addiert_v = true;
                        bpzl_v = null;
                    }
                    if (AddiereUmsatz(bpzlBean, bestehend, bpzl_r))
                    {
                        addiert_r = true;
                        bpzl_r = null;
                    }
                    if (AddiereUmsatz(bpzlBean, bestehend, bpzl_x))
                    {
                        addiert_x = true;
                        bpzl_x = null;
                    }
                }
            }

            // Structs that were not merged are inserted as new rows. BucheUmsatz skips any that
            // are null or zero.
            if (!addiert_v)
            {
                BucheUmsatz(bpzlBean, bpzl_v);
            }
            if (!addiert_r)
            {
                BucheUmsatz(bpzlBean, bpzl_r);
            }
            if (!addiert_x)
            {
                BucheUmsatz(bpzlBean, bpzl_x);
            }
        }

        /// <summary>
        /// Adds bpzl to the existing row bestehend and saves that row. Returns true only when the
        /// row matched and the save succeeded.
        /// </summary>
        private bool AddiereUmsatz(myAccomodation.BuchungposZusatzleistungenBean bpzlBean,
            myAccomodation.BuchungposZusatzleistungenStruct bestehend,
            myAccomodation.BuchungposZusatzleistungenStruct bpzl)
        {
            // A row matches when its Zusatzleistung, Leistungseinheit, account and stay are the
            // same as the struct's.
            if (!HatUmsatz(bpzl)
                || bestehend.ZusatzleistungId != bpzl.ZusatzleistungId
                || bestehend.LeistungseinheitId != bpzl.LeistungseinheitId
                || bestehend.KontoId != bpzl.KontoId
                || bestehend.BelegungId != bpzl.BelegungId)
            {
                return false;
            }

            // Mode 1 merges only into a row with the same Von and Bis, so each day keeps its own
            // row. Any other non-zero mode merges across days and widens the range: a row for day
            // 3 plus a struct for day 5 becomes Von day 3, Bis day 5.
            if (m_konfig.einst.kommulierung == 1)
            {
                if (!bestehend.Von.Equals(bpzl.Von) || !bestehend.Bis.Equals(bpzl.Bis))
                {
                    return false;
                }
            }
            else
            {
                if (bestehend.Von.CompareTo(bpzl.Von) > 0)
                {
                    bestehend.Von = bpzl.Von;
                }
                if (bestehend.Bis.CompareTo(bpzl.Bis) < 0)
                {
                    bestehend.Bis = bpzl.Bis;
                }
            }

            // Example: a row at 20.00 plus a struct at 7.50 is saved with 27.50 in both GPreis and
            // EPreis.
            bestehend.GPreis += bpzl.GPreis;
            bestehend.EPreis += bpzl.EPreis;
            bestehend.KontoId = bpzl.KontoId;

            // If the save fails, the row has already been changed in memory. The struct stays
            // pending for the remaining rows, and if none of them takes it, it is inserted as a
            // new row.
            if (!bpzlBean.save(bestehend, bestehend.Id, m_konfig.einst.mandantid))
            {
                return false;
            }

            // The tax rate shown in the log comes from the struct's account.
            writeLog(string.Format("Umsatz {0:0.00} € mit Steuersatz {1}% addiert (Belegung Id: {2})",
                bpzl.GPreis, myAccomodation.KontenBean.getSteuersatzFromKonto(m_db, bpzl.KontoId), bpzl.BelegungId), "Hinweis", 0);
            return true;
        }

        /// <summary>
        /// Inserts bpzl as a new row under the configured mandant. A struct that is null, has a
        /// zero total or fails to save writes no log line.
        /// </summary>
        private void BucheUmsatz(myAccomodation.BuchungposZusatzleistungenBean bpzlBean,
            myAccomodation.BuchungposZusatzleistungenStruct bpzl)
        {
            if (HatUmsatz(bpzl) && bpzlBean.save(bpzl, m_konfig.einst.mandantid))
            {
                writeLog(string.Format("Umsatz {0:0.00} € mit Steuersatz {1}% gebucht (Belegung Id: {2})",
                    bpzl.GPreis, myAccomodation.KontenBean.getSteuersatzFromKonto(m_db, bpzl.KontoId), bpzl.BelegungId), "Hinweis", 0);
            }
        }

        /// <summary>
        /// Exports every stay checked in at the current time as one G record per line. Returns
        /// false only when creating or writing the temporary file throws; a failed delete or rename
        /// is only logged.
        /// </summary>
        public bool UpdateResInfo()
        {
            bool result = true;

            string tmpfile = m_konfig.einst.exportdatei + ".tmp";
            StreamWriter source_file = null;
            try
            {
                // Overwrites any leftover .tmp file. The export file itself is touched only after
                // all records have been written.
                source_file = new StreamWriter(tmpfile, false, Encoding.Default);

                if (source_file != null)
                {
                    myAccomodation.BelegungenBean belBean = new myAccomodation.BelegungenBean(m_db);
                    // Maps a Leistungseinheit id to its number for the lookup below. An id missing
                    // from the Hashtable yields null, which formats as an empty field.
                    Hashtable leistungseinheit = new myAccomodation.LeistungseinheitBean(m_db).getNummern(m_konfig.einst.mandantid);
                    List<myAccomodation.BelegungenStruct> belList = belBean.getCheckedInBelegungen(m_konfig.einst.mandantid, DateTime.Now);
                    writeLog(string.Format("Es werden {0} Sätze verarbeitet...", belList.Count), "Hinweis", 0);

                    foreach (myAccomodation.BelegungenStruct beleg in belList)
                    {
                        // Example: [late, 2 adults] becomes late 2 adults. Brackets and commas are
                        // removed from the info field.
                        string info = beleg.Info.Replace("[", "").Replace("]", "").Replace(", ", " ").Replace(",", "");

                        // Example: stay 17 in unit number 104 with that info writes {G|17|104|late
                        // 2 adults|yyyyMMdd|yyyyMMdd}, with arrival and departure dates as eight
                        // digits each. The doubled braces produce the literal braces.
                        string satz = string.Format("{{G|{0}|{1}|{2}|{3:0000}{4:00}{5:00}|{6:0000}{7:00}{8:00}}}",
                            beleg.Id, leistungseinheit[beleg.Leistungseinheitid], info,
                            beleg.Von.Year, beleg.Von.Month, beleg.Von.Day,
                            beleg.Bis.Year, beleg.Bis.Month, beleg.Bis.Day);
                        source_file.WriteLine(satz);
                    }
                    // The file is closed before the rename so it is complete and no longer held
                    // open. The second Close in the finally block has no further effect.
                    source_file.Close();
                    writeLog(string.Format("Vearbeitung beendet, Datei {0} wurde geschlossen", tmpfile), "Hinweis", 0);

                    // A failed delete is only logged. The Move below then fails as well because
                    // the target still exists, and the old export stays in place.
                    if (File.Exists(m_konfig.einst.exportdatei))
                    {
                        try
                        {
                            File.Delete(m_konfig.einst.exportdatei);
                            writeLog(string.Format("Alte Datei {0} wurde gelöscht", m_konfig.einst.exportdatei), "Hinweis", 0);
                        }
                        catch (Exception ex)
                        {
                            writeLog(ex.ToString(), "FEHLER", 1);
                        }
                    }
                    try
                    {
                        File.Move(tmpfile, m_konfig.einst.exportdatei);
                        writeLog(string.Format("{0} wurde in {1} umbenannt", tmpfile, m_konfig.einst.exportdatei), "Hinweis", 0);
                    }
                    catch (Exception ex)
                    {
                        writeLog(ex.ToString(), "FEHLER", 1);
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), "FEHLER", 1);
                result = false;
            }
            finally
            {
                if (source_file != null)
                {
                    source_file.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Sends each message to the form's list and appends it to a .log file beside the export
        /// file, for import messages as well. In this class, dImageIdx is 1 for errors and 0 for
        /// notes.
        /// </summary>
        private void writeLog(string sEvent, string sLevel, int dImageIdx)
        {
            string logfile = m_konfig.einst.exportdatei + ".log";
            StreamWriter logfile_stream = null;
       
            try
            {
                // The form is updated first, so if this call throws, the line is not written to
                // the file.
                m_f.insertInList(sEvent, sLevel, dImageIdx);
                // append is true, so each call adds one line to the log file.
                logfile_stream = new StreamWriter(logfile, true, Encoding.Default);
                // Each line has the form short date;long time;message;level, with date and time
                // formatted in the current culture.
                logfile_stream.WriteLine(string.Format("{0};{1};{2};{3}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), sEvent, sLevel));
            }
            catch (Exception ex)
            {
                // A failure to log is shown in a message box instead of being thrown, so it does
                // not stop the import or export that called writeLog.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (logfile_stream != null)
                {
                    logfile_stream.Close();
                }
            }
        }
    }
}
