/*
 * Stores and evaluates revenue statistics rows in statistikUmsatzNachZL, and every read filters
 * them by an ip value. Single rows go through fill, get, save and delete, while getZeitraueme and
 * getDataForColumns return the date range and the column labels for one ip. getStatData groups the
 * ip's rows by Zusatzleistung or Bereich, optionally adds one breakdown column, and folds the sums
 * into nested dictionaries keyed by main entry, breakdown label, period and column label. It also
 * reports progress on a ToolStripProgressBar. getDataForColumns and getStatData shorten column
 * labels the same way, so their keys line up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace myAccomodation
{
    public class StatistikUmsatzNachZLBean
    {
        private database m_db;
        private string TABLENAME = "statistikUmsatzNachZL";

        /// <summary>
        /// Builds its own database object from db's connection string, and the finalizer closes it.
        /// The lookup beans created in getStatData are handed this object.
        /// </summary>
        public StatistikUmsatzNachZLBean(database db)
        {
            m_db = new database(db.getConnectionString());
        }

        ~StatistikUmsatzNachZLBean()
        {
            if (m_db != null) { m_db.Close(); }
        }

        /// <summary>
        /// Doubles each single quote so an ip can sit inside a quoted SQL literal; for example, a'b
        /// becomes a''b. A null input stays null.
        /// </summary>
        private static string escape(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns four values in the order max(von), max(bis), min(von), min(bis), or null when
        /// the ip has no rows. Aggregates over an empty set come back as one row of nulls, which
        /// the check on dbs[0] catches.
        /// </summary>
        public DateTime[] getZeitraueme(string ip)
        {
            List<DateTime> dts = null;

            string sql = string.Format("select max(von) as maxvon, max(bis) as maxbis, min(von) as minvon, min(bis) as minbis from {0} where ip='{1}'", TABLENAME, escape(ip));
            dbfield[] dbs = m_db.aSelectSQL(sql);

            if ((dbs != null) && (dbs.Length > 0) && (dbs[0].getValue() != null))
            {
                dts = new List<DateTime>();
                // dbs is read by position, so these indexes follow the column order of the select.
                dts.Add((DateTime)dbs[0].getValue());
                dts.Add((DateTime)dbs[1].getValue());
                dts.Add((DateTime)dbs[2].getValue());
                dts.Add((DateTime)dbs[3].getValue());
            }

            if (dts != null)
            {
                return dts.ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps one full row to a struct. Every column except anzahl is cast directly, so a null in
        /// any of them throws on the cast, while a null anzahl becomes 0.
        /// </summary>
        private StatistikUmsatzNachZLStruct fill(FormDataHandler fdh)
        {
            StatistikUmsatzNachZLStruct s = new StatistikUmsatzNachZLStruct();
            s.Id = (int)fdh.get("id");
            s.IP = (string)fdh.get("ip");
            s.BereichId = (int)fdh.get("bereichid");
            s.BereichBez = (string)fdh.get("bereichbez");
            s.ZusatzleistungId = (int)fdh.get("zlid");
            s.ZusatzleistungBez = (string)fdh.get("zlbez");
            s.KontoId = (int)fdh.get("kontoid");
            s.Kontobezeichnung = (string)fdh.get("kontobez");
            s.MwstSatz = (double)fdh.get("mwstsatz");
            s.Von = (DateTime)fdh.get("von");
            s.Bis = (DateTime)fdh.get("bis");
            s.EinheitBez = (string)fdh.get("einheitbez");
            s.Einheit = (int)fdh.get("einheit");
            s.LeistungId = (int)fdh.get("leistung");
            s.ReiseveranstalterId = (int)fdh.get("reiseveranstalterid");
            s.GastId = (int)fdh.get("gastid");
            s.Buchungskanal = (int)fdh.get("buchungskanal");
            s.Umsatz = (double)fdh.get("umsatz");
            s.OrderId = (int)fdh.get("orderid");
            s.WerbesourceId = (int)fdh.get("werbesourceid");
            s.MerkmalId = (int)fdh.get("merkmalid");
            s.Anzahl = ((fdh.get("anzahl") != null) ? (int)fdh.get("anzahl") : 0);
            s.PreisgruppeId = (int)fdh.get("preisgruppeid");

            return s;
        }

        /// <summary>
        /// Maps one row of the grouped select built in getStatData. bBereiche picks either the
        /// Bereich pair or the Zusatzleistung pair, because the grouped select carries only one of
        /// them. That select also holds at most one breakdown column, so each breakdown value is
        /// read with a null check and defaults to 0. The grouping and sum columns are cast
        /// directly.
        /// </summary>
        private StatistikUmsatzNachZLStruct fillGrouped(FormDataHandler fdh, bool bBereiche)
        {
            StatistikUmsatzNachZLStruct s = new StatistikUmsatzNachZLStruct();
            if (bBereiche)
            {
                s.BereichId = (int)fdh.get("bereichid");
                s.BereichBez = (string)fdh.get("bereichbez");
            }
            else
            {
                s.ZusatzleistungId = (int)fdh.get("zlid");
                s.ZusatzleistungBez = (string)fdh.get("zlbez");
            }
            s.KontoId = (int)fdh.get("kontoid");
            s.Kontobezeichnung = (string)fdh.get("kontobez");
            s.MwstSatz = (double)fdh.get("mwstsatz");
            s.Von = (DateTime)fdh.get("von");
            s.Bis = (DateTime)fdh.get("bis");
            s.EinheitBez = (string)fdh.get("einheitbez");
            s.Einheit = (int)fdh.get("einheit");
            s.LeistungId = ((fdh.get("leistung") != null) ? (int)fdh.get("leistung") : 0);
            s.ReiseveranstalterId = ((fdh.get("reiseveranstalterid") != null) ? (int)fdh.get("reiseveranstalterid") : 0);
            s.GastId = ((fdh.get("gastid") != null) ? (int)fdh.get("gastid") : 0);
            s.Buchungskanal = ((fdh.get("buchungskanal") != null) ? (int)fdh.get("buchungskanal") : 0);
            s.Umsatz = (double)fdh.get("umsatz");
            s.OrderId = ((fdh.get("orderid") != null) ? (int)fdh.get("orderid") : 0);
            s.WerbesourceId = ((fdh.get("werbesourceid") != null) ? (int)fdh.get("werbesourceid") : 0);
            s.MerkmalId = ((fdh.get("merkmalid") != null) ? (int)fdh.get("merkmalid") : 0);
            s.Anzahl = ((fdh.get("anzahl") != null) ? (int)fdh.get("anzahl") : 0);
            s.PreisgruppeId = ((fdh.get("preisgruppeid") != null) ? (int)fdh.get("preisgruppeid") : 0);

            return s;
        }

        /// <summary>
        /// Returns every row for the ip in the order the database delivers them, or an empty list
        /// when there are none.
        /// </summary>
        public List<StatistikUmsatzNachZLStruct> getList(string ip)
        {
            List<StatistikUmsatzNachZLStruct> l = new List<StatistikUmsatzNachZLStruct>();

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where ip='{1}'", TABLENAME, escape(ip))));
            if (fdh.check())
            {
                do 
                {
                    l.Add(fill(fdh));
                } while (fdh.next());
            }

            return l;
        }

        /// <summary>
        /// Builds a four-level result. ht maps the main key to a Hashtable of breakdown labels;
        /// each label holds a SortedDictionary of period keys, and each period holds a
        /// SortedDictionary from column label to summed umsatz and anzahl. dAuswertung 1 groups by
        /// Zusatzleistung and 0 by Bereich, and aufschluesselung adds one column to select and
        /// group by. progressbar is sized from the grouped row count and stepped once per row.
        /// </summary>
        public Hashtable getStatData(string ip, int dAuswertung, int aufschluesselung, ref ToolStripProgressBar progressbar)
        {
            Hashtable ht = new Hashtable();
            SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>> sd = null;
            Hashtable htWunder = null;
            SortedDictionary<string, StatistikWertUmsatzUndAnzahl> sdWunder = null;
            StatistikUmsatzNachZLStruct s = null;
            string aufSchluesSQL = "";

            // Each breakdown constant maps to one extra column, written with a leading comma so it
            // fits after einheit in both the select and the group by. An unmatched value adds
            // nothing, and every row then falls under the no-breakdown label.
            if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN)
            {
                aufSchluesSQL = ",leistung";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV)
            {
                aufSchluesSQL = ",reiseveranstalterid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL)
            {
                aufSchluesSQL = ",buchungskanal";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST)
            {
                aufSchluesSQL = ",gastid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID)
            {
                aufSchluesSQL = ",werbesourceid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID)
            {
                aufSchluesSQL = ",preisgruppeid";
            }

            string sqlGroup = "";
            // orderid is part of the group, so rows with orderid 0 stay apart from the rest and
            // later get the '*' mark in their period key. umsatz and anzahl are summed over
            // everything else that matches.
            if (dAuswertung == 1)
            {
                sqlGroup = string.Format("select orderid,zlid,zlbez,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{2},sum(umsatz) as umsatz,sum(anzahl) as anzahl from {0} where ip='{1}'", TABLENAME, escape(ip), aufSchluesSQL);
                sqlGroup += string.Format(" group by orderid,zlid,zlbez,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{0}", aufSchluesSQL);
            }
            else if (dAuswertung == 0)
            {
                sqlGroup = string.Format("select orderid,bereichid,bereichbez,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{2},sum(umsatz) as umsatz,sum(anzahl) as anzahl from {0} where ip='{1}'", TABLENAME, escape(ip), aufSchluesSQL);
                sqlGroup += string.Format(" group by orderid,bereichid,bereichbez,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{0}", aufSchluesSQL);
            }

            // ###################################################################
            // 1. Soviele Datensätze in der Temptabelle sind vorhanden.
            // damit kann ich die Prozentuale Verteilung anzeigen.
            progressbar.Minimum = 0;
            progressbar.Value = 0;
            progressbar.Step = 1;
            // Counts the grouped rows by wrapping the grouped select as a derived table, so
            // Maximum equals the number of PerformStep calls the loop makes. If the count returns
            // null, Maximum keeps its previous value.
            dbfield[] dbfields = m_db.aSelectSQL(string.Format("select count(*) as cnt from ({0}) t1", sqlGroup));
            if (dbfields != null)
            {
                progressbar.Maximum = (int)dbfields[0].getValue();
            }
            // ###################################################################


            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sqlGroup));
            // The lookup beans that turn breakdown ids into labels are created once before the
            // loop and reused for every row.
            LeistungBean leistungBean = new LeistungBean(m_db);
            ReiseveranstalterBean rvBean = new ReiseveranstalterBean(m_db);
            ChannelsBean channelsBean = new ChannelsBean(m_db);
            GastdatenBean gastBean = new GastdatenBean(m_db);
            BundeslaenderBean bundeslaendenBean = new BundeslaenderBean(m_db);
            LaenderBean laenderBean = new LaenderBean(m_db);
            WerbesourceBean werbesourceBean = new WerbesourceBean(m_db);
            PreisgruppenBean preisgruppenBean = new PreisgruppenBean(m_db);

            if (fdh.check())
            {
                do 
                {
                    // dAuswertung != 1 means Bereich mode, matching the columns the grouped select
                    // produced for the value 0.
                    s = fillGrouped(fdh, dAuswertung != 1);

                    // The period key joins von and bis in the current culture's short date format
                    // with " - ". A row with orderid 0 gets a leading '*', so it sorts and groups
                    // apart from order rows with the same period.
                    string keyuebersch = string.Format("{2}{0} - {1}", s.Von.ToShortDateString(), s.Bis.ToShortDateString(), ((((int)fdh.get("orderid")) == 0) ? "*" : ""));
                    string keyMainBereich = "";
                    string keyAufschluessel = "";

                    // #####################################
                    // 1. level: Service Bereich / Leistung
                    // #####################################
                    if (s.ZusatzleistungId > 0) // Leistung
                    {
                        // For example, zlbez "Sauna" with zlid 7 gives "Sauna (7)". A Bereich
                        // without a positive id is keyed on its bare text.
                        keyMainBereich = string.Format("{0} ({1})", s.ZusatzleistungBez, s.ZusatzleistungId);
                    }
                    else if (s.BereichId > 0) // Service Bereich
                    {
                        keyMainBereich = string.Format("{0} ({1})", s.BereichBez, s.BereichId);
                    }
                    else
                    {
                        keyMainBereich = string.Format("{0}", s.BereichBez);
                    }
                    // #####################################

                    // #####################################
                    // 2. level: Aufschlüsselung
                    // #####################################
                    keyAufschluessel = "-keine Aufschlüsselung-";

                    // Resolves the breakdown id to a display label through the matching bean. When
                    // the bean returns null, the row falls into a fixed "-kein…-" label shared by
                    // all such rows.
                    if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN)
                    {
                        LeistungStruct ls = leistungBean.getLeistung(s.LeistungId);
                        if (ls != null)
                        {
                            keyAufschluessel = string.Format("{0} ({1})", ls.Bezeichnung, ls.Id);   
                        }
                        else
                        {
                            keyAufschluessel = "-keine Leistung-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV)
                    {
                        ReiseveranstalterStruct rv = rvBean.get(s.ReiseveranstalterId);
                        if (rv != null)
                        {
                            keyAufschluessel = string.Format("{0}", rv.Bezeichnung);
                        }
                        else
                        {
                            keyAufschluessel = "-kein Reiseveranstalter-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL)
                    {
                        ChannelsStruct ch = channelsBean.get(s.Buchungskanal);
                        if (ch != null)
                        {
                            keyAufschluessel = string.Format("{0}", ch.Bezeichnung);
                        }
                        else
                        {
                            keyAufschluessel = "-kein Buchungskanal-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST)
                    {
                        GastdatenStruct gastdaten = gastBean.getGast(s.GastId);
                        if (gastdaten != null)
                        {
                            keyAufschluessel = string.Format("{0} ({1})", gastdaten.getGastname(), gastdaten.Id);
                        }
                        else
                        {
                            keyAufschluessel = "-kein Gast-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID)
                    {
                        WerbesourceStruct werbesource = werbesourceBean.getWerbesource(s.WerbesourceId);
                        if (werbesource != null)
                        {
                            keyAufschluessel = string.Format("{0}", werbesource.Bezeichnung);
                        }
                        else
                        {
                            keyAufschluessel = "-keine Werbesource-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID)
                    {
                        PreisgruppeStruct preisgruppe = preisgruppenBean.getGruppe(s.PreisgruppeId);
                        if (preisgruppe != null)
                        {
                            keyAufschluessel = string.Format("{0}", preisgruppe.Bezeichnung);
                        }
                        else
                        {
                            keyAufschluessel = "-keine Preisgruppe-";
                        }
                    }
                    // #####################################

                    if (ht.ContainsKey(keyMainBereich))
                    {
                        htWunder = ((Hashtable)ht[keyMainBereich]);
                        if (htWunder.ContainsKey(keyAufschluessel))
                        {
                            sd = (SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>>)htWunder[keyAufschluessel];
                            if (sd.ContainsKey(keyuebersch))
                            {
                                sdWunder = sd[keyuebersch];
                            }
                            else
                            {
                                sdWunder = new SortedDictionary<string, StatistikWertUmsatzUndAnzahl>();
                                sd.Add(keyuebersch, sdWunder);
                            }
                        }
                        else
                        {
                            sd = new SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>>();
                            sdWunder = new SortedDictionary<string, StatistikWertUmsatzUndAnzahl>();
                            sd.Add(keyuebersch, sdWunder);
                            htWunder.Add(keyAufschluessel, sd);
                        }
                    }
                    else
                    {
                        htWunder = new Hashtable();
                        sd = new SortedDictionary<string, SortedDictionary<string, StatistikWertUmsatzUndAnzahl>>();
                        sdWunder = new SortedDictionary<string, StatistikWertUmsatzUndAnzahl>();
                        sd.Add(keyuebersch, sdWunder);
                        htWunder.Add(keyAufschluessel, sd);
                        ht.Add(keyMainBereich, htWunder);
                    }

                    // An einheitBez that parses as a date under the current culture is shortened
                    // to day and month; for example, day 5 and month 3 give "05.03.". Any other
                    // text is kept as it is. TryParse leaves dt at default on failure, which the
                    // check detects.
                    string key = ((string)fdh.get("einheitBez"));
                    DateTime dt;
                    DateTime.TryParse(key, out dt);
                    if (!dt.Equals(default(DateTime)))
                    {
                        key = string.Format("{0:00}.{1:00}.", dt.Day, dt.Month);
                    }
                    // Several grouped rows can land on the same cell, for example two orders with
                    // the same von and bis, so their values are added together.
                    if (sdWunder.ContainsKey(key))
                    {
                        (sdWunder[key]).umsatz += s.Umsatz;
                        (sdWunder[key]).anzahl += s.Anzahl;
                    }
                    else
                    {
                        sdWunder.Add(key, new StatistikWertUmsatzUndAnzahl(s.Umsatz, s.Anzahl));
                    }

                    // ###################################################################
                    // 1. Soviele Datensätze in der Temptabelle sind vorhanden, soviele Datensätze
                    // sind gelaufen. Muss natürlich nicht mit dem zweiten übereinstimmen. Denke mal an die Gruppierung.
                    progressbar.PerformStep();
                    // ###################################################################

                } while (fdh.next());
            }


            // If the grouped select returns no rows, ht comes back empty.
            return ht;
        }

        /// <summary>
        /// Returns the distinct column labels for the ip in ascending einheit order. Labels are
        /// shortened exactly as in getStatData so they match its innermost keys. ht only records
        /// which labels were seen, so a label that repeats after shortening keeps its first
        /// position.
        /// </summary>
        public List<string> getDataForColumns(string ip)
        {
            List<string> ret = new List<string>();
            Hashtable ht = new Hashtable();

            string sql = string.Format("select einheitBez,einheit from {0} where ip='{1}' ", TABLENAME, escape(ip));
            sql += " group by einheitBez,einheit order by einheit";

            int cnt = 0;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do 
                {
                    string s = ((string)fdh.get("einheitBez"));
                    DateTime dt;
                    DateTime.TryParse(s, out dt);
                    if (!dt.Equals(default(DateTime)))
                    {
                        s = string.Format("{0:00}.{1:00}.", dt.Day, dt.Month);
                    }
                    if (!ht.ContainsKey(s))
                    {
                        ht.Add(s, cnt++);
                        ret.Add(s);
                    }
                } while (fdh.next());
            }

            return ret;
        }

        /// <summary>
        /// Reads the row with this id, quoted as a string literal in the SQL. Returns null when
        /// none exists, which save uses to choose an insert.
        /// </summary>
        public StatistikUmsatzNachZLStruct get(int id)
        {
            StatistikUmsatzNachZLStruct ret = null;
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(string.Format("select * from {0} where id='{1}' order by einheit", TABLENAME, id)));

            if (fdh.check())
            {
                ret = fill(fdh);
            }

            return ret;
        }

        public bool delete(int id)
        {
            // Deletes the row with this id outright and returns what execute reports.
            return (m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id)));
        }

        /// <summary>
        /// Always inserts, because id 0 skips the existence check.
        /// </summary>
        public bool save(StatistikUmsatzNachZLStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// feldnamen and the dbs indexes must stay in the same order, and anzFields must equal
        /// their count. id is not among them, so the key is never written on insert, and an update
        /// finds its row through ketp.
        /// </summary>
        public bool save(StatistikUmsatzNachZLStruct newdata, int id)
        {
            string[] feldnamen = { "ip", "bereichid", "bereichbez", "zlid", "zlbez", "kontoid", "kontobez", "mwstsatz", "von", "bis", "einheitBez", "einheit", "leistung", "reiseveranstalterid", "gastid", "buchungskanal", "umsatz", "orderid", "werbesourceid", "merkmalid", "anzahl", "preisgruppeid" };
            int anzFields = 22;

            bool erg = false;
            dbfield[] dbs = null;
            StatistikUmsatzNachZLStruct testStruct = null;
            // Only a positive id with an existing row is updated; any other id leads to a new row.
            if (id > 0)
            {
                testStruct = get(id);
            }
            if (testStruct != null)
            {
                keytype[] ketp = Util.getKeyField("id", id);
                dbs = Util.getDbFields(anzFields, feldnamen, null);
                dbs[0].setValue(newdata.IP);
                dbs[1].setValue(newdata.BereichId);
                dbs[2].setValue(newdata.BereichBez);
                dbs[3].setValue(newdata.ZusatzleistungId);
                dbs[4].setValue(newdata.ZusatzleistungBez);
                dbs[5].setValue(newdata.KontoId);
                dbs[6].setValue(newdata.Kontobezeichnung);
                dbs[7].setValue(newdata.MwstSatz);
                dbs[8].setValue(newdata.Von);
                dbs[9].setValue(newdata.Bis);
                dbs[10].setValue(newdata.EinheitBez);
                dbs[11].setValue(newdata.Einheit);
                dbs[12].setValue(newdata.LeistungId);
                dbs[13].setValue(newdata.ReiseveranstalterId);
                dbs[14].setValue(newdata.GastId);
                dbs[15].setValue(newdata.Buchungskanal);
                dbs[16].setValue(newdata.Umsatz);
                dbs[17].setValue(newdata.OrderId);
                dbs[18].setValue(newdata.WerbesourceId);
                dbs[19].setValue(newdata.MerkmalId);
                dbs[20].setValue(newdata.Anzahl);
                dbs[21].setValue(newdata.PreisgruppeId);

                erg = m_db.update(TABLENAME, dbs, ketp); // hier alle dbs in die Tabelle speichern
            }
            else
            {
                dbs = Util.getDbFields(anzFields, feldnamen, null);
                dbs[0].setValue(newdata.IP);
                dbs[1].setValue(newdata.BereichId);
                dbs[2].setValue(newdata.BereichBez);
                dbs[3].setValue(newdata.ZusatzleistungId);
                dbs[4].setValue(newdata.ZusatzleistungBez);
                dbs[5].setValue(newdata.KontoId);
                dbs[6].setValue(newdata.Kontobezeichnung);
                dbs[7].setValue(newdata.MwstSatz);
                dbs[8].setValue(newdata.Von);
                dbs[9].setValue(newdata.Bis);
                dbs[10].setValue(newdata.EinheitBez);
                dbs[11].setValue(newdata.Einheit);
                dbs[12].setValue(newdata.LeistungId);
                dbs[13].setValue(newdata.ReiseveranstalterId);
                dbs[14].setValue(newdata.GastId);
                dbs[15].setValue(newdata.Buchungskanal);
                dbs[16].setValue(newdata.Umsatz);
                dbs[17].setValue(newdata.OrderId);
                dbs[18].setValue(newdata.WerbesourceId);
                dbs[19].setValue(newdata.MerkmalId);
                dbs[20].setValue(newdata.Anzahl);
                dbs[21].setValue(newdata.PreisgruppeId);

                erg = m_db.save(TABLENAME, dbs); // hier alle dbs in die Tabelle speichern
            }
            return erg;
        }

        /// <summary>
        /// Passes on the last error recorded by this bean's own database object, so it reflects
        /// only calls made through m_db.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }
    }
}
