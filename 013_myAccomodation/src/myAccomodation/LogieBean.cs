/*
 * Reads and writes rows of the logies table for one mandant, using a private database connection
 * built from the caller's connection string and closed in the finalizer. Every lookup builds a SQL
 * select, wraps the reader in FormDataHandler and maps rows to LogieStruct through getFDH, which
 * is the only place where column names and casts meet the struct. save picks one of three paths:
 * update by id, update of a row found by kuerzel and mandant (after a confirmation dialog in one
 * case), or insert, writing the new id back after an insert. delete only changes the status
 * column, so lookups that filter on the valid status stop seeing the row while getLogie still
 * finds it.
 */
using System;
using System.Collections.Generic;

namespace myAccomodation
{
    public class LogieBean
    {
        /// <summary>
        /// Own connection, created from the passed database's connection string instead of reusing
        /// the passed object; only the finalizer closes it.
        /// </summary>
        private database m_db;
        private string TABLENAME = "logies";

        /// <summary>
        /// db must not be null here, since getConnectionString is called on it without a check
        /// (LogonBean checks, this constructor does not).
        /// </summary>
        public LogieBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// The connection is closed only here, at a moment chosen by the garbage collector, so this
        /// class gives callers no way to release it earlier.
        /// </summary>
        ~LogieBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Returns every valid-status row of the mandant, or an empty list (never null) when none
        /// match. The do-while maps the current row before calling next, so after a successful
        /// check the first row is read without a call to next.
        /// </summary>
        public List<LogieStruct> getList(int dMandantid)
        {
            List<LogieStruct> liste = new List<LogieStruct>();
            LogieStruct logie;
            // Rows soft-deleted by delete are left out here through the status condition.
            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where mandantid = {1} and status={2}", TABLENAME, dMandantid, Constants.STATUS_GUELTIG)));
            if (dtr.check())
            {
                do
                {
                    logie = getFDH(dtr);
                    liste.Add(logie);
                } while (dtr.next());
            }

            return liste;
        }

        /// <summary>
        /// Looks up by primary key with no status condition, so a row marked deleted is still
        /// returned; null when no row has that id. save relies on this null to choose between
        /// updating by id and falling through to the kuerzel lookup.
        /// </summary>
        public LogieStruct getLogie(int dId)
        {
            LogieStruct logie = null;

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id = {1}", TABLENAME, dId)));
            if (dtr.check())
            {
                logie = getFDH(dtr);
            }

            return logie;
        }

        /// <summary>
        /// With bIgnoreDeleted true the status condition is dropped and a row of any status
        /// matches; with false only valid rows match. Only the first row returned is mapped, so if
        /// several rows share kuerzel and mandant, which one wins depends on the order the database
        /// returns.
        /// </summary>
        public LogieStruct getLogieOnKuerzelAndMandant(string sKuerzel, int dMandantId, Boolean bIgnoreDeleted)
        {
            LogieStruct logie = null;
            FormDataHandler dtr = null;

            if (bIgnoreDeleted)
            {
                // Null becomes an empty string and single quotes are doubled before the value goes
                // between quotes, e.g. AB'C becomes 'AB''C'.
                dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where kuerzel = '{1}' and mandantid = {2}", TABLENAME, (sKuerzel ?? "").Replace("'", "''"), dMandantId)));
            }
            else
            {
                dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where kuerzel = '{1}' and mandantid = {2} and status={3}", TABLENAME, (sKuerzel ?? "").Replace("'", "''"), dMandantId, Constants.STATUS_GUELTIG)));
            }


            if (dtr.check())
            {
                logie = getFDH(dtr);
            }

            return logie;
        }


        /// <summary>
        /// Finds the valid row of the mandant whose konto column equals the given account id; null
        /// when none matches.
        /// </summary>
        public LogieStruct getLogieOnKontoAndMandant(int dKontoId, int dMandantId)
        {
            LogieStruct logie = null;

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where konto = '{1}' and mandantid = {2} and status={3}", TABLENAME, dKontoId, dMandantId, Constants.STATUS_GUELTIG)));
            if (dtr.check())
            {
                logie = getFDH(dtr);
            }

            return logie;
        }

        /// <summary>
        /// Unlike the other single lookups, this one never returns null. When no row of the mandant
        /// has standard = 1, it returns a new LogieStruct with default values, so callers cannot
        /// detect a missing default by checking for null. There is no status condition, so a
        /// deleted standard row is still found.
        /// </summary>
        public LogieStruct getStdLogie(int dMandantid)
        {
            LogieStruct logie = null;

            FormDataHandler dtr = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where mandantid = {1} and standard = 1", TABLENAME, dMandantid)));
            if (dtr.check())
            {
                logie = getFDH(dtr);
            }
            else
            {
                logie = new LogieStruct();
            }
            return logie;
        }

        /// <summary>
        /// Maps the current reader row to a new LogieStruct. The id, text, lastchange, status,
        /// standard and konto columns are cast directly, so a database null in any of them makes
        /// the cast throw. The date, price, meal and otakonfig columns fall back to a default
        /// instead.
        /// </summary>
        public LogieStruct getFDH(FormDataHandler fdh)
        {
            LogieStruct logie = new LogieStruct();

            logie.Id = (int)fdh.get("id");
            logie.MandantId = (int)fdh.get("mandantid");
            logie.Kuerzel = (string)fdh.get("kuerzel");
            logie.Bezeichnung = (string)fdh.get("bezeichnung");
            logie.Bezeichnung2 = (string)fdh.get("bezeichnung2");
            logie.Lastchange = (DateTime)fdh.get("lastchange");
            logie.LastchangeUser = (int)fdh.get("lastchangeuser");
            logie.Status = (int)fdh.get("status");
            logie.Standard = (int)fdh.get("standard");
            // An empty date column becomes Util.getMinDate(), the same value the structs in this
            // document use as their default date. On the next save this minimum date is written
            // back instead of a null.
            logie.AbDatum1 = fdh.get("abdatum1") != null && fdh.get("abdatum1") != DBNull.Value ? (DateTime)fdh.get("abdatum1") : Util.getMinDate();
            // The unboxing cast needs the value boxed as double exactly; a decimal or float value
            // from the reader would make it throw.
            logie.Preis1 = fdh.get("preis1") != null && fdh.get("preis1") != DBNull.Value ? (double)fdh.get("preis1") : 0;
            logie.Preis12 = fdh.get("preis12") != null && fdh.get("preis12") != DBNull.Value ? (double)fdh.get("preis12") : 0;
            logie.AbDatum2 = fdh.get("abdatum2") != null && fdh.get("abdatum2") != DBNull.Value ? (DateTime)fdh.get("abdatum2") : Util.getMinDate();
            logie.Preis2 = fdh.get("preis2") != null && fdh.get("preis2") != DBNull.Value ? (double)fdh.get("preis2") : 0;
            logie.Preis22 = fdh.get("preis22") != null && fdh.get("preis22") != DBNull.Value ? (double)fdh.get("preis22") : 0;
            logie.AbDatum3 = fdh.get("abdatum3") != null && fdh.get("abdatum3") != DBNull.Value ? (DateTime)fdh.get("abdatum3") : Util.getMinDate();
            logie.Preis3 = fdh.get("preis3") != null && fdh.get("preis3") != DBNull.Value ? (double)fdh.get("preis3") : 0;
            logie.Preis32 = fdh.get("preis32") != null && fdh.get("preis32") != DBNull.Value ? (double)fdh.get("preis32") : 0;
            logie.Konto = (int)fdh.get("konto");
            logie.Konto2 = (int)fdh.get("konto2");
            // These four meal columns and otakonfig test only for DBNull.Value, while the date and
            // price columns above also accept a plain null.
            logie.Morgens = fdh.get("morgens") != DBNull.Value ? (int)fdh.get("morgens") : 0;
            logie.Mittags = fdh.get("mittags") != DBNull.Value ? (int)fdh.get("mittags") : 0;
            logie.Nachmittags = fdh.get("nachmittags") != DBNull.Value ? (int)fdh.get("nachmittags") : 0;
            logie.Abends = fdh.get("abends") != DBNull.Value ? (int)fdh.get("abends") : 0;
            logie.OtaKonfig = fdh.get("otakonfig") != DBNull.Value ? (string)fdh.get("otakonfig") : "";

            return logie;
        }

        /// <summary>
        /// Soft delete: sets status to the deleted constant instead of removing the row and returns
        /// whatever execute reports. In the format string {0} is the id and {1} the status;
        /// TABLENAME is concatenated before formatting.
        /// </summary>
        public bool delete(int logieId)
        {
            return m_db.execute(string.Format("update " + TABLENAME + " set status={1} where id = {0}", logieId, Constants.STATUS_GELOESCHT));
        }

        /// <summary>
        /// Passes id 0, which skips the id lookup and goes straight to the kuerzel and mandant
        /// check.
        /// </summary>
        public bool save(LogieStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// The same 24 columns are written on all three paths, so a new column must be added to all
        /// three name arrays and setValue blocks at the same index. Returns false when the
        /// confirmation dialog is declined or when the database call fails.
        /// </summary>
        public bool save(LogieStruct newdata, int logieId)
        {
            bool bSuccess = false;
            dbfield[] feldInhalt = null;
            LogieStruct data = null;

            // A positive id that no longer exists leaves data null, so the call falls through to
            // the kuerzel lookup instead of failing.
            if (logieId > 0)
            {
                data = getLogie(logieId);
            }

            if (data != null)
            {
                // Update
                keytype[] key = Util.getKeyField("id", logieId);

                // The count 24 must match the name array, and feldInhalt[i] takes the value for
                // the i-th name; for example, index 13 is konto and 22 is konto2.
                feldInhalt = Util.getDbFields(24, new string[] { "mandantid", "kuerzel", "bezeichnung", "lastchange", "lastchangeuser",
                                        "status", "standard", "abdatum1", "preis1", "abdatum2", "preis2", "abdatum3", "preis3", "konto",
                                        "morgens", "mittags", "nachmittags", "abends", "otakonfig",
                                        "preis12","preis22","preis32","konto2","bezeichnung2"});

                feldInhalt[0].setValue(newdata.MandantId);
                feldInhalt[1].setValue(newdata.Kuerzel);
                feldInhalt[2].setValue(newdata.Bezeichnung);
                feldInhalt[3].setValue(newdata.Lastchange);
                feldInhalt[4].setValue(newdata.LastchangeUser);
                feldInhalt[5].setValue(newdata.Status);
                feldInhalt[6].setValue(newdata.Standard);
                feldInhalt[7].setValue(newdata.AbDatum1);
                feldInhalt[8].setValue(newdata.Preis1);
                feldInhalt[9].setValue(newdata.AbDatum2);
                feldInhalt[10].setValue(newdata.Preis2);
                feldInhalt[11].setValue(newdata.AbDatum3);
                feldInhalt[12].setValue(newdata.Preis3);
                feldInhalt[13].setValue(newdata.Konto);
                feldInhalt[14].setValue(newdata.Morgens);
                feldInhalt[15].setValue(newdata.Mittags);
                feldInhalt[16].setValue(newdata.Nachmittags);
                feldInhalt[17].setValue(newdata.Abends);
                feldInhalt[18].setValue(newdata.OtaKonfig);
                feldInhalt[19].setValue(newdata.Preis12);
                feldInhalt[20].setValue(newdata.Preis22);
                feldInhalt[21].setValue(newdata.Preis32);
                feldInhalt[22].setValue(newdata.Konto2);
                feldInhalt[23].setValue(newdata.Bezeichnung2);

                // Every listed column is overwritten from newdata, including status and
                // lastchange, so the caller must fill these fields; newdata.Id is left as passed.
                bSuccess = m_db.update(TABLENAME, feldInhalt, key);
            }
            else
            {
                // true drops the status condition, so a row with the same kuerzel and mandant is
                // found in any status and reused instead of inserting a second one.
                data = getLogieOnKuerzelAndMandant(newdata.Kuerzel, newdata.MandantId, true);
                if (data != null)
                {
                    // Datensatz existiert bereits!
                    Boolean bGo = false;

                    // Datensatz bereits vorhanden! gelöscht?
                    if (data.Status == 0)
                    {
                        // Blocks on a modal Windows Forms dialog whose default button is No
                        // (Button2); only Yes continues. Otherwise bGo stays false, nothing is
                        // written and save returns false.
                        if (System.Windows.Forms.MessageBox.Show("Logie mit Kürzel ist bereits vorhanden, wenn Sie fortfahren wird Logie überschrieben! Fortfahren?",
                                     "Frage",
                                     System.Windows.Forms.MessageBoxButtons.YesNo,
                                      System.Windows.Forms.MessageBoxIcon.Question,
                                     System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                        {
                            bGo = true;
                        }
                    }
                    else
                    {
                        // A row with any status other than 0 is overwritten without asking.
                        bGo = true;
                    }

                    if (bGo)
                    {
                        // Update
                        keytype[] key = Util.getKeyField("id", data.Id);

                        feldInhalt = Util.getDbFields(24, new string[] { "mandantid", "kuerzel", "bezeichnung", "lastchange", "lastchangeuser",
                                        "status", "standard", "abdatum1", "preis1", "abdatum2", "preis2", "abdatum3", "preis3", "konto",
                                        "morgens", "mittags", "nachmittags", "abends", "otakonfig",
                                        "preis12","preis22","preis32","konto2","bezeichnung2"});

                        feldInhalt[0].setValue(newdata.MandantId);
                        feldInhalt[1].setValue(newdata.Kuerzel);
                        feldInhalt[2].setValue(newdata.Bezeichnung);
                        feldInhalt[3].setValue(newdata.Lastchange);
                        feldInhalt[4].setValue(newdata.LastchangeUser);
                        feldInhalt[5].setValue(newdata.Status);
                        feldInhalt[6].setValue(newdata.Standard);
                        feldInhalt[7].setValue(newdata.AbDatum1);
                        feldInhalt[8].setValue(newdata.Preis1);
                        feldInhalt[9].setValue(newdata.AbDatum2);
                        feldInhalt[10].setValue(newdata.Preis2);
                        feldInhalt[11].setValue(newdata.AbDatum3);
                        feldInhalt[12].setValue(newdata.Preis3);
                        feldInhalt[13].setValue(newdata.Konto);
                        feldInhalt[14].setValue(newdata.Morgens);
                        feldInhalt[15].setValue(newdata.Mittags);
                        feldInhalt[16].setValue(newdata.Nachmittags);
                        feldInhalt[17].setValue(newdata.Abends);
                        feldInhalt[18].setValue(newdata.OtaKonfig);
                        feldInhalt[19].setValue(newdata.Preis12);
                        feldInhalt[20].setValue(newdata.Preis22);
                        feldInhalt[21].setValue(newdata.Preis32);
                        feldInhalt[22].setValue(newdata.Konto2);
                        feldInhalt[23].setValue(newdata.Bezeichnung2);

                        // Keyed on the found row's id, not on logieId, which may be 0 on this
                        // path; newdata.Id is not set to data.Id, so the struct keeps the id it
                        // came with.
                        bSuccess = m_db.update(TABLENAME, feldInhalt, key);
                    }
                }
                else
                {
                    // Insert
                    feldInhalt = Util.getDbFields(24, new string[] { "mandantid", "kuerzel", "bezeichnung", "lastchange", "lastchangeuser",
                                        "status", "standard", "abdatum1", "preis1", "abdatum2", "preis2", "abdatum3", "preis3", "konto",
                                        "morgens", "mittags", "nachmittags", "abends", "otakonfig",
                                        "preis12","preis22","preis32","konto2","bezeichnung2"});

                    feldInhalt[0].setValue(newdata.MandantId);
                    feldInhalt[1].setValue(newdata.Kuerzel);
                    feldInhalt[2].setValue(newdata.Bezeichnung);
                    feldInhalt[3].setValue(newdata.Lastchange);
                    feldInhalt[4].setValue(newdata.LastchangeUser);
                    feldInhalt[5].setValue(newdata.Status);
                    feldInhalt[6].setValue(newdata.Standard);
                    feldInhalt[7].setValue(newdata.AbDatum1);
                    feldInhalt[8].setValue(newdata.Preis1);
                    feldInhalt[9].setValue(newdata.AbDatum2);
                    feldInhalt[10].setValue(newdata.Preis2);
                    feldInhalt[11].setValue(newdata.AbDatum3);
                    feldInhalt[12].setValue(newdata.Preis3);
                    feldInhalt[13].setValue(newdata.Konto);
                    feldInhalt[14].setValue(newdata.Morgens);
                    feldInhalt[15].setValue(newdata.Mittags);
                    feldInhalt[16].setValue(newdata.Nachmittags);
                    feldInhalt[17].setValue(newdata.Abends);
                    feldInhalt[18].setValue(newdata.OtaKonfig);
                    feldInhalt[19].setValue(newdata.Preis12);
                    feldInhalt[20].setValue(newdata.Preis22);
                    feldInhalt[21].setValue(newdata.Preis32);
                    feldInhalt[22].setValue(newdata.Konto2);
                    feldInhalt[23].setValue(newdata.Bezeichnung2);

                    bSuccess = m_db.save(TABLENAME, feldInhalt);
                    if (bSuccess)
                    {
                        // The generated id reaches newdata only after a successful insert; both
                        // update paths leave newdata.Id unchanged.
                        newdata.Id = m_db.getLastInsertedid();
                    }
                }
            }

            return bSuccess;
        }
    }
}
