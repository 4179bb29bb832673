/*
 * Reads, aggregates and writes rows of the stay statistics table through a private database
 * connection opened from the caller's connection string. fill maps a full row and fillGrouped maps
 * an aggregated row into StatistikAufenthaltStruct objects. getList and get return those objects
 * directly. getStatData groups aggregated rows by period, by an optional breakdown column and by
 * column label into nested dictionaries keyed by category. getDataForColumns returns the ordered
 * column labels using the same date rule, so its entries match the innermost keys. save chooses
 * update or insert by probing get.
 */
namespace myAccomodation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Bean for managing statistics
    /// </summary>
    public class StatistikAufenthaltBean
    {
        /// <summary>
        /// Connection owned by this instance, created in the constructor and closed in the
        /// finalizer; every query here and every lookup bean built in getStatData uses it.
        /// </summary>
        private database m_db;

        /// <summary>
        /// Table name spliced into every SQL statement built in this class.
        /// </summary>
        private string TABLENAME = "statistikAufenthalt";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="db">database with connections</param>
        public StatistikAufenthaltBean(database db)
        {
            // only internal references for database
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~StatistikAufenthaltBean()
        {
            // close own database if exists
            if (m_db != null)
            {
                // Runs only when the garbage collector finalizes this instance; no other member of
                // the class closes m_db.
                m_db.Close();
            }
        }

        /// <summary>
        /// escapes a value for use inside a quoted sql string literal
        /// </summary>
        /// <param name="value">raw value</param>
        /// <returns>escaped value</returns>
        private static string escape(string value)
        {
            // Doubles each single quote so the value can sit inside '...' in the SQL built below,
            // e.g. a'b becomes a''b; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// fills out the structure with the database values
        /// </summary>
        /// <param name="fdh">database</param>
        /// <returns>structure StatistikAufenthaltStruct</returns>
        private StatistikAufenthaltStruct fill(FormDataHandler fdh)
        {
            // Casts every column directly with no null check, so a database null in any numeric or
            // date column throws here; fillGrouped is the variant that tolerates nulls in the
            // breakdown ids.
            StatistikAufenthaltStruct bean = new StatistikAufenthaltStruct { 
                Id = (int)fdh.get("id"),
                IP = (string)fdh.get("ip"),
                Von = (DateTime)fdh.get("von"),
                Bis = (DateTime)fdh.get("bis"),
                EinheitBez = (string)fdh.get("einheitbez"),
                Einheit = (int)fdh.get("einheit"),
                LeistungId = (int)fdh.get("leistung"),
                Personengruppe = (int)fdh.get("persgruppe"),
                GastId = (int)fdh.get("gastid"),
                Uebernachtungen = (int)fdh.get("ueb"),
                Anreisen = (int)fdh.get("anreisen"),
                Personenanzahl = (int)fdh.get("persanzahl"),
                Buchungenanzahl = (int)fdh.get("buchanzahl"),
                Buchungskanal = (int)fdh.get("buchungskanal"),
                DurchschnittlicherAufenthalt = (double)fdh.get("durchschnittAufenthalt"),
                Auslastung = (double)fdh.get("auslastung"),
                Bettenanzahl = (int)fdh.get("bettenanzahl"),
                Kapazitaet = (int)fdh.get("kapazitaet"),
                ReiseveranstalterId = (int)fdh.get("reiseveranstalterid"),
                OrderId = (int)fdh.get("orderid"),
                BundeslandId = (int)fdh.get("bundeslandid"),
                LandId = (int)fdh.get("landid"),
                WerbesourceId = (int)fdh.get("werbesourceid"),
                MerkmalId = (int)fdh.get("merkmalid"),
                PreisgruppeId = (int)fdh.get("preisgruppeid")
            };
            return bean;
        }

        /// <summary>
        /// fills out the grouped structure with the database values
        /// </summary>
        /// <param name="fdh">database</param>
        /// <returns>structure StatistikAufenthaltStruct</returns>
        private StatistikAufenthaltStruct fillGrouped(FormDataHandler fdh)
        {
            // Maps one aggregated row from getStatData; Id and IP are not selected there and keep
            // their defaults of 0 and "".
            StatistikAufenthaltStruct struktur = new StatistikAufenthaltStruct();
            struktur.Von = (DateTime)fdh.get("von");
            struktur.Bis = (DateTime)fdh.get("bis");
            struktur.EinheitBez = (string)fdh.get("einheitbez");
            struktur.Einheit = (int)fdh.get("einheit");
            // Breakdown ids are only selected when getStatData groups by them, so a null from
            // fdh.get falls back to 0 instead of failing on the cast.
            struktur.Personengruppe = fdh.get("persgruppe") != null ? (int)fdh.get("persgruppe") : 0;
            struktur.LeistungId = fdh.get("leistung") != null ? (int)fdh.get("leistung") : 0;
            struktur.ReiseveranstalterId = fdh.get("reiseveranstalterid") != null ? (int)fdh.get("reiseveranstalterid") : 0;
            struktur.GastId = fdh.get("gastid") != null ? (int)fdh.get("gastid") : 0;
            struktur.Buchungskanal = fdh.get("buchungskanal") != null ? (int)fdh.get("buchungskanal") : 0;
            struktur.OrderId = fdh.get("orderid") != null ? (int)fdh.get("orderid") : 0;
            struktur.BundeslandId = fdh.get("bundeslandid") != null ? (int)fdh.get("bundeslandid") : 0;
            struktur.LandId = fdh.get("landid") != null ? (int)fdh.get("landid") : 0;
            struktur.WerbesourceId = fdh.get("werbesourceid") != null ? (int)fdh.get("werbesourceid") : 0;
            struktur.PreisgruppeId = fdh.get("preisgruppeid") != null ? (int)fdh.get("preisgruppeid") : 0;
            struktur.MerkmalId = fdh.get("merkmalid") != null ? (int)fdh.get("merkmalid") : 0;
            // These sums are selected in every grouped query and are cast without a null check.
            struktur.Uebernachtungen = (int)fdh.get("ueb");
            struktur.Anreisen = (int)fdh.get("anreisen");
            struktur.Personenanzahl = (int)fdh.get("persanzahl");
            struktur.Buchungenanzahl = (int)fdh.get("buchanzahl");
            try
            {
                // Rounds the SQL average to two places by formatting and reparsing under the
                // current culture, e.g. 6.256 becomes 6.26; the column is cast as decimal, and a
                // FormatException leaves the field at 0.
                struktur.DurchschnittlicherAufenthalt = Double.Parse(String.Format("{0:0.00}", (decimal)fdh.get("durchschnittAufenthalt")));
            }
            catch (FormatException)
            {
            }
             
            // Holds sum(auslastung) from the query; getStatData does not read it and computes its
            // load percentage from Uebernachtungen and Kapazitaet instead.
            struktur.Auslastung = (double)fdh.get("auslastung");
            // Bettenanzahl is max(bettenanzahl) of the group, while Kapazitaet is the group's sum.
            struktur.Bettenanzahl = (int)fdh.get("bettenanzahl");
            struktur.Kapazitaet = (int)fdh.get("kapazitaet");

            return struktur;
        }

        /// <summary>
        /// get all statistics for ip
        /// </summary>
        /// <param name="ip">identifier for product</param>
        /// <returns>a list of statistical data</returns>
        public List<StatistikAufenthaltStruct> getList(String ip)
        {
            // and return the list
            List<StatistikAufenthaltStruct> liste = new List<StatistikAufenthaltStruct>();

            // database reading for temp statistic data
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where ip='{1}'",
                TABLENAME, escape(ip))));

            // get all data
            if (fdh.check())
            {
                // Reads the current row before calling next(), so fill runs on the row reported by
                // check() and then once after each successful next().
                do
                {
                    liste.Add(fill(fdh));

                } while (fdh.next());
            }

            // An empty list, not null, when no row has this ip.
            return liste;
        }

        /// <summary>
        /// get the statistic entry for id
        /// </summary>
        /// <param name="id">statistically database id</param>
        /// <returns>the statistical data or null</returns>
        public StatistikAufenthaltStruct get(int id)
        {
            // Stays null when no row has this id; save relies on that to choose between update and
            // insert.
            StatistikAufenthaltStruct struktur = null;

            // database reading for temp statistic data
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(String.Format("select * from {0} where id='{1}'",
                TABLENAME, id)));

            // Only the first matching row is mapped.
            if (fdh.check())
            {
                struktur = fill(fdh);
            }

            return struktur;
        }

        /// <summary>
        /// gets all 'date von/bis' pairs for given ip
        /// </summary>
        /// <param name="ip">identifier</param>
        /// <returns>an array of datetime</returns>
        public DateTime[] getZeitraueme(string ip)
        {
            List<DateTime> zeitraueme = null;

            // database reading for temp statistic data
            string sql = String.Format("select max(von) as maxvon, max(bis) as maxbis, min(von) as minvon, min(bis) as minbis from {0} where ip='{1}'",
                TABLENAME, escape(ip));
            // dbf is read as the four aggregates in select order: max(von), max(bis), min(von),
            // min(bis).
            dbfield[] dbf = m_db.aSelectSQL(sql);
            // A missing result or a null max(von), as when no row has this ip, makes the method
            // return null rather than an empty array.
            if (dbf != null && dbf.Length > 0 && dbf[0].getValue() != null)
            {
                zeitraueme = new List<DateTime>();
                // Resulting array order is latest von, latest bis, earliest von, earliest bis.
                zeitraueme.Add((DateTime) dbf[0].getValue());
                zeitraueme.Add((DateTime) dbf[1].getValue());
                zeitraueme.Add((DateTime) dbf[2].getValue());
                zeitraueme.Add((DateTime) dbf[3].getValue());
            }
            if (zeitraueme != null)
            {
                return zeitraueme.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Builds category → breakdown label → period label → column label → value.
        /// aufschluesselung selects the extra group-by column(s) and the lookup for the label; any
        /// value that matches no constant gives an unbroken statistic with two extra categories,
        /// Kapazität and Auslastung. Each aggregated row adds one value per category. Rows whose
        /// Leistung lookup fails are skipped. When two rows land on the same innermost key, only
        /// the first value is kept.
        /// </summary>
        public SortedDictionary<string, Hashtable> getStatData(String ip, int aufschluesselung)
        {
            // save database data
            SortedDictionary<string, Hashtable> statdata = new SortedDictionary<string, Hashtable>();
            // The inner two levels for the current category and label: period label → (column
            // label → value).
            SortedDictionary<string, SortedDictionary<string, double>> aufschl = null;
            // Breakdown-level table of the current category, keyed by label.
            Hashtable datenztvon = null;
            SortedDictionary<string, double> ztdaten = null;
            StatistikAufenthaltStruct struktur = null;
            // Extra columns, each with a leading comma so the same text can follow einheit in both
            // the SELECT and the GROUP BY clause.
            string groupGroupingFieldVar = "";
            // True only when aufschluesselung matches none of the constants below.
            bool TAGESSTATISTIK = false;
            // variable for grouping sql statement if neccessary
            if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN) // Leistungen
            {
                groupGroupingFieldVar = ",leistung";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV) // RV
            {
                groupGroupingFieldVar = ",reiseveranstalterid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL) // Buchungkanal
            {
                groupGroupingFieldVar = ",buchungskanal";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST) // Gast
            {
                groupGroupingFieldVar = ",gastid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID) // Bundesland
            {
                // The Bundesland lookup needs both the region and the country id, so both are
                // selected and grouped.
                groupGroupingFieldVar = ",bundeslandid,landid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID) // Land
            {
                groupGroupingFieldVar = ",landid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID) // WSID
            {
                groupGroupingFieldVar = ",werbesourceid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID) // PGID
            {
                groupGroupingFieldVar = ",preisgruppeid";
            }
            else
            {
                TAGESSTATISTIK = true;
            }

            // make sql statement
            string sql = String.Format("select orderid,von,bis,einheitBez,einheit{2}," +
                "sum(ueb) as ueb,sum(anreisen) as anreisen,sum(persanzahl) as persanzahl, sum(buchanzahl) as buchanzahl, sum(auslastung) as auslastung, sum(kapazitaet) as kapazitaet, max(bettenanzahl) as bettenanzahl, " +
                "(sum(ueb)*10)/count(concat(von,concat(bis,einheit)))/10.0 as durchschnittAufenthalt " +
                "from {0} where ip='{1}'", TABLENAME, escape(ip), groupGroupingFieldVar);
            // Groups by every non-aggregated selected column; orderid in the key keeps different
            // orders apart even for the same period and unit. durchschnittAufenthalt divides the
            // group's ueb sum, scaled by 10, by the count of rows whose concatenated
            // von/bis/einheit is not null, then divides by 10.0.
            sql = sql + String.Format(" group by orderid,von,bis,einheitBez,einheit{0}",
                    groupGroupingFieldVar);

            // database reading für temp statistic data
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));

            // Leistung Bean
            LeistungBean lb = new LeistungBean(m_db);
            // Reiseveranstalter Bean
            ReiseveranstalterBean rvb = new ReiseveranstalterBean(m_db);
            // Buchungskanal Bean
            ChannelsBean cb = new ChannelsBean(m_db);
            // Gästestammdaten Bean
            GastdatenBean gd = new GastdatenBean(m_db);
            // Bundesländer Bean
            BundeslaenderBean bl = new BundeslaenderBean(m_db);
            // Länder Bean
            LaenderBean lbd = new LaenderBean(m_db);
            // Werbesourcen Bean
            WerbesourceBean wb = new WerbesourceBean(m_db);
            // Preisgruppen Bean
            PreisgruppenBean gb = new PreisgruppenBean(m_db);
            // The numeric prefix makes the SortedDictionary keep categories in this order; the
            // text after the colon is matched below to pick each value.
            List<String> kategorien = new List<string>();
            kategorien.Add("1:Übernachtungen");
            kategorien.Add("2:Anreisen");
            kategorien.Add("3:Anzahl Personen");
            kategorien.Add("4:Anzahl Buchungen");
            kategorien.Add("5:Durch.Aufenthalt");
            if (TAGESSTATISTIK)
            {
                kategorien.Add("6:Kapazität");
                kategorien.Add("7:Auslastung");
            }
            string[] stringKategorien = kategorien.ToArray();
            // get all data
            if (fdh.check())
            {
                do
                {
                    // Maps the current aggregated row; the period, breakdown and column labels
                    // below all come from it.
                    struktur = fillGrouped(fdh);

                    // Period label from the short dates of von and bis in the current culture,
                    // prefixed with * when orderid is 0, so order-0 rows get period entries
                    // separate from the others.
                    string einheit = String.Format("{2}{0} - {1}",
                        struktur.Von.ToShortDateString(),
                        struktur.Bis.ToShortDateString(),
                        (int) fdh.get("orderid") == 0 ? "*" : "");
                    // Label used for every row when no breakdown is requested.
                    string aufschl_string = "-keine Aufschlüsselung-";
                    if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN) // Leistungen
                    {
                        // Leistung is the only breakdown whose failed lookup yields an empty
                        // label; the Length check below then drops the row. The other breakdowns
                        // fall back to a placeholder text.
                        LeistungStruct ls = lb.getLeistung(struktur.LeistungId);
                        if (ls != null)
                        {
                            aufschl_string = String.Format("{0} ({1})",
                                ls.Bezeichnung,
                                ls.Id);
                        }
                        else
                        {
                            aufschl_string = "";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV) // RV
                    {
                        ReiseveranstalterStruct rv = rvb.get(struktur.ReiseveranstalterId);
                        if (rv != null)
                        {
                            aufschl_string = String.Format("{0}",
                                rv.Bezeichnung);
                        }
                        else
                        {
                            aufschl_string = "-kein Reiseveranstalter-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL) // Buchungkanal
                    {
                        ChannelsStruct ch = cb.get(struktur.Buchungskanal);
                        if (ch != null)
                        {
                            aufschl_string = String.Format("{0}",
                                ch.Bezeichnung);
                        }
                        else
                        {
                            aufschl_string = "-kein Buchungskanal-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST) // Gast
                    {
                        GastdatenStruct g = gd.getGast(struktur.GastId);
                        if (g != null)
                        {
                            aufschl_string = String.Format("{0} ({1})",
                                g.getGastname(),
                                g.Id);
                        }
                        else
                        {
                            aufschl_string = "-kein Gast-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID) // Bundesland
                    {
                        // Both the region and its country must resolve; the label joins the region
                        // name with the country's Code2.
                        BundeslaenderStruct b = bl.get(struktur.BundeslandId, struktur.LandId);
                        LaenderStruct lower = lbd.getLand(struktur.LandId);
                        if (b != null && lower != null)
                        {
                            aufschl_string = String.Format("{0} ({1})",
                                b.Bezeichnung, lower.Code2);
                        }
                        else
                        {
                            aufschl_string = "-kein Bundesland-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID) // Land
                    {
                        LaenderStruct lower = lbd.getLand(struktur.LandId);
                        if (lower != null)
                        {
                            aufschl_string = String.Format("{0}",
                                lower.Deutsch);
                        }
                        else
                        {
                            aufschl_string = "-kein Land-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID) // WSID
                    {
                        WerbesourceStruct w = wb.getWerbesource(struktur.WerbesourceId);
                        if (w != null)
                        {
                            aufschl_string = String.Format("{0}",
                                w.Bezeichnung);
                        }
                        else
                        {
                            aufschl_string = "-keine Werbesource-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID) // PGID
                    {
                        PreisgruppeStruct g = gb.getGruppe(struktur.PreisgruppeId);
                        if (g != null)
                        {
                            aufschl_string = String.Format("{0}",
                                g.Bezeichnung);
                        }
                        else
                        {
                            aufschl_string = "-keine Preisgruppe-";
                        }
                    }
                    // An empty label arises only from a failed Leistung lookup.
                    if (aufschl_string.Length > 0)
                    {
                        // The same row writes one value into every category, each category holding
                        // its own innermost dictionary.
                        foreach (string kategorie in stringKategorien)
                        {

                            // Creates any missing level on the way down, so ztdaten ends up as the
                            // dictionary for this category, label and period.
                            if (statdata.ContainsKey(kategorie))
                            {
                                datenztvon = statdata[kategorie];
                                if (datenztvon.ContainsKey(aufschl_string))
                                {
                                    aufschl = (SortedDictionary<string, SortedDictionary<string, double>>)datenztvon[aufschl_string];
                                    if (aufschl.ContainsKey(einheit))
                                    {
                                        ztdaten = aufschl[einheit];
                                    }
                                    else
                                    {
                                        ztdaten = new SortedDictionary<string, double>();
                                        aufschl.Add(einheit, ztdaten);
                                    }
                                }
                                else
                                {
                                    aufschl = new SortedDictionary<string, SortedDictionary<string, double>>();
                                    ztdaten = new SortedDictionary<string, double>();
                                    aufschl.Add(einheit, ztdaten);
                                    datenztvon.Add(aufschl_string, aufschl);
                                }
                            }
                            else
                            {
                                datenztvon = new Hashtable();
                                aufschl = new SortedDictionary<string, SortedDictionary<string, double>>();
                                ztdaten = new SortedDictionary<string, double>();
                                aufschl.Add(einheit, ztdaten);
                                datenztvon.Add(aufschl_string, aufschl);
                                statdata.Add(kategorie, datenztvon);
                            }

                            // Column label: when einheitBez parses as a date it becomes
                            // zero-padded day and month, each followed by a dot. TryParse leaves
                            // dt at default(DateTime) on failure, so unparsable labels stay
                            // unchanged. getDataForColumns applies the same rule.
                            string einheitBez = (string)fdh.get("einheitBez");
                            DateTime dt = new DateTime();
                            DateTime.TryParse(einheitBez, out dt);
                            if (!dt.Equals(new DateTime()))
                            {
                                einheitBez = String.Format("{0:00}.{1:00}.", dt.Day, dt.Month);
                            }

                            // A category with no matching branch contributes 0.
                            double ztwert = 0;
                            string kat = kategorie.Split(new char[] { ':' })[1];
                            if (kat.Equals("Übernachtungen"))
                            {
                                ztwert = struktur.Uebernachtungen;
                            }
                            else if (kat.Equals("Anreisen"))
                            {
                                ztwert = struktur.Anreisen;
                            }
                            else if (kat.Equals("Anzahl Buchungen"))
                            {
                                ztwert = struktur.Buchungenanzahl;
                            }
                            else if (kat.Equals("Anzahl Personen"))
                            {
                                ztwert = struktur.Personenanzahl;
                            }
                            else if (kat.Equals("Auslastung"))
                            {
                                // Load in percent, e.g. 30 nights against a capacity of 60 gives
                                // 50.0; with Kapazitaet 0 the double division yields Infinity, or
                                // NaN when there are no nights either.
                                ztwert = ((struktur.Uebernachtungen) * 100.0) / struktur.Kapazitaet;
                            }
                            else if (kat.Equals("Kapazität"))
                            {
                                ztwert = struktur.Kapazitaet;
                            }
                            else if (kat.Equals("Bettenanzahl"))
                            {
                                ztwert = struktur.Bettenanzahl;
                            }
                            else if (kat.Equals("Durch.Aufenthalt"))
                            {
                                // Two-decimal value produced by fillGrouped.
                                ztwert = struktur.DurchschnittlicherAufenthalt;
                            }

                            // An existing entry for this column label is left unchanged, so the
                            // first row's value wins.
                            if (ztdaten.ContainsKey(einheitBez))
                            {
                                double x = ztdaten[einheitBez];
                            }
                            else
                            {
                                ztdaten.Add(einheitBez, ztwert);
                            }
                        }
                    }

                } while (fdh.next());
            }
            // An empty dictionary when the query returns no rows.
            return statdata;
        }

        /// <summary>
        /// Returns the distinct column labels for the ip ordered by einheit, converted with the
        /// same date rule as getStatData so they equal its innermost keys. When two einheitBez
        /// values reduce to the same label, only the first one seen keeps its place.
        /// </summary>
        public List<string> getDataForColumns(String ip)
        {
            List<string> liste = new List<string>();
            Hashtable datenztvon = new Hashtable();
            // make sql statement
            string sql = String.Format("select einheitBez,einheit from {0} where ip='{1}'",
                TABLENAME, escape(ip));
            // Ordering by einheit fixes the order of the returned list.
            sql = sql + " group by einheitBez,einheit order by einheit";

            // zähler variable
            int zaehler = 0;
            // database reading für temp statistic data
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            // get all data
            if (fdh.check())
            {
                do
                {
                    string einheitBez = (string)fdh.get("einheitBez");
                    DateTime dt = new DateTime();
                    DateTime.TryParse(einheitBez, out dt);
                    if (!dt.Equals(new DateTime()))
                    {
                        einheitBez = String.Format("{0:00}.{1:00}.", dt.Day, dt.Month);
                    }
                    if(!datenztvon.ContainsKey(einheitBez))
                    {
                        // zaehler stores each label's position, equal to its index in liste.
                        datenztvon.Add(einheitBez, zaehler);
                        liste.Add(einheitBez);
                        zaehler++;
                    }
                } while (fdh.next());
            }
            // An empty list when no rows match.
            return liste;
        }

        /// <summary>
        /// delet the statistically data
        /// </summary>
        /// <param name="id">statistically database id</param>
        /// <returns>true if data is delete</returns>
        public bool delete(int id)
        {
            // id is an int, so it is formatted into the statement unquoted; the result is whatever
            // execute reports.
            return m_db.execute(String.Format("delete from "+TABLENAME+" where id = {0}", id));
        }

        /// <summary>
        /// check the data and save
        /// </summary>
        /// <param name="newdata">data for save</param>
        /// <returns>true if data is saved</returns>
        public bool save(StatistikAufenthaltStruct newdata)
        {
            // Id 0 takes the insert path in the overload below.
            return save(newdata, 0);
        }

        /// <summary>
        /// a public save function
        /// </summary>
        /// <param name="newdata">data</param>
        /// <param name="id">0 if new else existing id</param>
        /// <returns>true if saved</returns>
        public bool save(StatistikAufenthaltStruct newdata, int id)
        {
            bool returnvalue = false;
            // spalten
            dbfield[] spalten = null;

            // An update needs both a positive id and an existing row; a positive id without a row
            // falls through to an insert.
            StatistikAufenthaltStruct alt = null;
            // check if the oldData
            if (id > 0)
            {
                alt = this.get(id);
            }
            // if the data set already exists we update
            if (alt != null)
            {
                // pruefstring for update
                keytype[] pruefstring = Util.getKeyField("id", id);

                // get all spalten
                spalten = Util.getDbFields(24, new string[] { "ip",
                    "von",
                    "bis",
                    "einheitBez",
                    "einheit",
                    "leistung",
                    "persgruppe",
                    "gastid",
                    "ueb",
                    "anreisen",
                    "persanzahl",
                    "buchanzahl",
                    "buchungskanal",
                    "durchschnittAufenthalt",
                    "auslastung", 
                    "bettenanzahl",
                    "kapazitaet",
                    "reiseveranstalterid",
                    "orderid",
                    "bundeslandid",
                    "landid",
                    "werbesourceid",
                    "merkmalid",
                    "preisgruppeid"
            });
                // Indices follow the name array passed to getDbFields, so both lists must change
                // together. newdata.Id is not written; the row is addressed by the id argument.
                spalten[0].setValue(newdata.IP);
                spalten[1].setValue(newdata.Von);
                spalten[2].setValue(newdata.Bis);
                spalten[3].setValue(newdata.EinheitBez);
                spalten[4].setValue(newdata.Einheit);
                spalten[5].setValue(newdata.LeistungId);
                spalten[6].setValue(newdata.Personengruppe);
                spalten[7].setValue(newdata.GastId);
                spalten[8].setValue(newdata.Uebernachtungen);
                spalten[9].setValue(newdata.Anreisen);
                spalten[10].setValue(newdata.Personenanzahl);
                spalten[11].setValue(newdata.Buchungenanzahl);
                spalten[12].setValue(newdata.Buchungskanal);
                spalten[13].setValue(newdata.DurchschnittlicherAufenthalt);
                spalten[14].setValue(newdata.Auslastung);
                spalten[15].setValue(newdata.Bettenanzahl);
                spalten[16].setValue(newdata.Kapazitaet);
                spalten[17].setValue(newdata.ReiseveranstalterId);
                spalten[18].setValue(newdata.OrderId);
                spalten[19].setValue(newdata.BundeslandId);
                spalten[20].setValue(newdata.LandId);
                spalten[21].setValue(newdata.WerbesourceId);
                spalten[22].setValue(newdata.MerkmalId);
                spalten[23].setValue(newdata.PreisgruppeId);

                // getLastError reads the last error of this same connection when the result is
                // false.
                returnvalue = m_db.update(TABLENAME, spalten, pruefstring);
            }
            else
            {
                // Same 24 columns in the same order as the update branch; newdata.Id is not among
                // them.
                spalten = Util.getDbFields(24, new string[] { "ip",
                    "von",
                    "bis",
                    "einheitBez",
                    "einheit",
                    "leistung",
                    "persgruppe",
                    "gastid",
                    "ueb",
                    "anreisen",
                    "persanzahl",
                    "buchanzahl",
                    "buchungskanal",
                    "durchschnittAufenthalt",
                    "auslastung", 
                    "bettenanzahl",
                    "kapazitaet",
                    "reiseveranstalterid",
                    "orderid",
                    "bundeslandid",
                    "landid",
                    "werbesourceid",
                    "merkmalid",
                    "preisgruppeid"
            });
                spalten[0].setValue(newdata.IP);
                spalten[1].setValue(newdata.Von);
                spalten[2].setValue(newdata.Bis);
                spalten[3].setValue(newdata.EinheitBez);
                spalten[4].setValue(newdata.Einheit);
                spalten[5].setValue(newdata.LeistungId);
                spalten[6].setValue(newdata.Personengruppe);
                spalten[7].setValue(newdata.GastId);
                spalten[8].setValue(newdata.Uebernachtungen);
                spalten[9].setValue(newdata.Anreisen);
                spalten[10].setValue(newdata.Personenanzahl);
                spalten[11].setValue(newdata.Buchungenanzahl);
                spalten[12].setValue(newdata.Buchungskanal);
                spalten[13].setValue(newdata.DurchschnittlicherAufenthalt);
                spalten[14].setValue(newdata.Auslastung);
                spalten[15].setValue(newdata.Bettenanzahl);
                spalten[16].setValue(newdata.Kapazitaet);
                spalten[17].setValue(newdata.ReiseveranstalterId);
                spalten[18].setValue(newdata.OrderId);
                spalten[19].setValue(newdata.BundeslandId);
                spalten[20].setValue(newdata.LandId);
                spalten[21].setValue(newdata.WerbesourceId);
                spalten[22].setValue(newdata.MerkmalId);
                spalten[23].setValue(newdata.PreisgruppeId);

                // Insert result from the database layer, returned unchanged.
                returnvalue = m_db.save(TABLENAME, spalten);
            }
            return returnvalue;
        }

        /// <summary>
        /// return the last error of the statistics database
        /// </summary>
        /// <returns>last error for database of statistics</returns>
        public string getLastError()
        {
            // the error
            return m_db.getLastError();
        }
    }

}
