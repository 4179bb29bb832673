/*
 * Reads and writes rows of the statistikUmsatzNachKonten table through the database class, on a
 * connection of its own built from the connection string of the database passed in. Rows are
 * loaded by ip or id into StatistikUmsatzNachKontenStruct through fill, and saved by update or
 * insert. The report path pairs getDataForColumns, which yields the ordered unit labels used as
 * columns, with getStatData, which sums revenue into nested tables keyed by account, breakdown
 * value, period and those same unit labels. Both apply the same account filter and the same
 * date-to-"dd.MM." label rewrite, so their labels match. Two plain data classes follow: a
 * revenue/count pair and a per-row value holder.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace myAccomodation
{
    /// <summary>
    /// Data access for the revenue-by-account statistics table; every query is built as SQL text
    /// and run through m_db.
    /// </summary>
    public class StatistikUmsatzNachKontenBean
    {
        /// <summary>
        /// A separate database instance created in the constructor, so this bean uses its own
        /// connection and closes it in the finalizer.
        /// </summary>
        private database m_db;
        /// <summary>
        /// Table name substituted into every statement below.
        /// </summary>
        private string TABLENAME = "statistikUmsatzNachKonten";

        /// <summary>
        /// Only the connection string of db is taken; db itself is not stored.
        /// </summary>
        public StatistikUmsatzNachKontenBean(database db) 
        {
            m_db = new database(db.getConnectionString());
        }

        /// <summary>
        /// Closes the own connection when the garbage collector finalizes the bean, so the moment
        /// of closing is not predictable.
        /// </summary>
        ~StatistikUmsatzNachKontenBean()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a '...' literal; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the overall date range stored for one ip as four values in the order max(von),
        /// max(bis), min(von), min(bis), or null when there is nothing to report.
        /// </summary>
        public DateTime[] getZeitraueme(string ip)
        {
            List<DateTime> result = null;
            string strSql = string.Format(
                "select max(von) as maxvon, max(bis) as maxbis, min(von) as minvon, min(bis) as minbis from {0} where ip='{1}'"
                , TABLENAME, sqlText(ip));
            // The four fields come back in the order of the select list, which the indexes 0 to 3
            // below rely on.
            dbfield[] fields = m_db.aSelectSQL(strSql);
            // With no matching rows the SQL aggregates yield NULL, so a null first value means no
            // data for this ip and the method returns null.
            if (fields != null && fields.Length > 0 && fields[0].getValue()!=null)
            {
                result = new List<DateTime>();
                result.Add((DateTime)fields[0].getValue());
                result.Add((DateTime)fields[1].getValue());
                result.Add((DateTime)fields[2].getValue());
                result.Add((DateTime)fields[3].getValue());
            }

            if (result != null)
            {
                return result.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Maps the current row of a full select into a struct; every column is cast directly, so
        /// each must be present and non-null.
        /// </summary>
        private StatistikUmsatzNachKontenStruct fill(FormDataHandler fdh)
        {
            return new StatistikUmsatzNachKontenStruct()
            {
                Id = (int)fdh.get("id"),
                IP = (string)fdh.get("ip"),
                KontoId = (int)fdh.get("kontoid"),
                Kontobezeichnung = (string)fdh.get("kontobez"),
                MwstSatz = (double)fdh.get("mwstsatz"),
                Von = (DateTime)fdh.get("von"),
                Bis = (DateTime)fdh.get("bis"),
                EinheitBez = (string)fdh.get("einheitbez"),
                Einheit = (int)fdh.get("einheit"),
                LeistungId = (int)fdh.get("leistung"),
                ReiseveranstalterId = (int)fdh.get("reiseveranstalterid"),
                GastId = (int)fdh.get("gastid"),
                Buchungskanal = (int)fdh.get("buchungskanal"),
                Umsatz = (double)fdh.get("umsatz"),
                OrderId = (int)fdh.get("orderid"),
                BundeslandId = (int)fdh.get("bundeslandid"),
                LandId = (int)fdh.get("landid"),
                WerbesourceId = (int)fdh.get("werbesourceid"),
                MerkmalId = (int)fdh.get("merkmalid"),
                PreisgruppeId = (int)fdh.get("preisgruppeid")
            };
        }

        /// <summary>
        /// Maps a row of the grouped query in getStatData; Id and IP are not selected there and
        /// stay at their defaults. Each optional breakdown column is set to 0 when fdh.get returns
        /// null for it, so only the columns always selected are cast directly.
        /// </summary>
        private StatistikUmsatzNachKontenStruct fillGrouped(FormDataHandler fdh)
        {
            return new StatistikUmsatzNachKontenStruct()
            {
                KontoId = (int)fdh.get("kontoid"),
                Kontobezeichnung = (string)fdh.get("kontobez"),
                MwstSatz = (double)fdh.get("mwstsatz"),
                Von = (DateTime)fdh.get("von"),
                Bis = (DateTime)fdh.get("bis"),
                EinheitBez = (string)fdh.get("einheitbez"),
                Einheit = (int)fdh.get("einheit"),
                LeistungId = fdh.get("leistung")!=null?(int)fdh.get("leistung"):0,
                ReiseveranstalterId = fdh.get("reiseveranstalterid")!=null? (int)fdh.get("reiseveranstalterid"):0,
                GastId = fdh.get("gastid")!=null?(int)fdh.get("gastid"):0,
                Buchungskanal = fdh.get("buchungskanal")!=null?(int)fdh.get("buchungskanal"):0,
                Umsatz = (double)fdh.get("umsatz"),
                OrderId = fdh.get("orderid")!=null? (int)fdh.get("orderid"):0,
                BundeslandId = fdh.get("bundeslandid")!=null? (int)fdh.get("bundeslandid"):0,
                LandId = fdh.get("landid")!=null? (int)fdh.get("landid"):0,
                WerbesourceId = fdh.get("werbesourceid")!=null? (int)fdh.get("werbesourceid"):0,
                MerkmalId = fdh.get("merkmalid")!=null? (int)fdh.get("merkmalid"):0,
                PreisgruppeId = fdh.get("preisgruppeid")!=null? (int)fdh.get("preisgruppeid"):0                
            };
        }

        /// <summary>
        /// Returns every row stored for the ip, or an empty list when there are none.
        /// </summary>
        public List<StatistikUmsatzNachKontenStruct> getList(string ip)
        {
            List<StatistikUmsatzNachKontenStruct> result = new List<StatistikUmsatzNachKontenStruct>();

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where ip='{1}'", TABLENAME, sqlText(ip))));
            if (fdh.check())
            {
                // The body runs before next is called, so the row that is available once check
                // succeeds is included.
                do
                {
                    result.Add(fill(fdh));
                } while (fdh.next());
            }
            return result;
        }

        /// <summary>
        /// Builds a nested table of summed revenue: key1 (account) maps to a Hashtable, whose key2
        /// (breakdown label) maps to a SortedDictionary, whose period key maps to a
        /// SortedDictionary from unit label to revenue. aufschluesselung chooses the breakdown; an
        /// unknown value adds no column and every row gets the key2 "-keine Aufschlüsselung-".
        /// </summary>
        public Hashtable getStatData(string ip, List<int> listKonten, int aufschluesselung)
        {
            Hashtable result = new Hashtable();
            SortedDictionary<string, SortedDictionary<string, double>> sd = null;
            Hashtable ht = null;
            SortedDictionary<string, double> sdval = null;
            StatistikUmsatzNachKontenStruct struk=null;
            string aufschluesselungParameter = "";
            // The chosen column is added to both the select list and the group by, so each
            // distinct breakdown value gets its own summed row.
            if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN)
            {
                aufschluesselungParameter = ",leistung";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV)
            {
                aufschluesselungParameter = ",reiseveranstalterid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL)
            {
                aufschluesselungParameter = ",buchungskanal";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST)
            {
                aufschluesselungParameter = ",gastid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID)
            {
                // The Bundesland breakdown groups by landid as well, because the Bundesland lookup
                // below needs both ids.
                aufschluesselungParameter = ",bundeslandid,landid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID)
            {
                aufschluesselungParameter = ",landid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID)
            {
                aufschluesselungParameter = ",werbesourceid";
            }
            else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID)
            {
                aufschluesselungParameter = ",preisgruppeid";
            }
            // orderid is part of the grouping, so one account, period and unit can produce several
            // rows; their sums are added together further down.
            string strSql = string.Format(
                    "select orderid,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{2},sum(umsatz) as umsatz from {0} where ip='{1}'",
                    TABLENAME, sqlText(ip), aufschluesselungParameter);

            // A null or empty list means no account filter. For the list [3, 7] the text " and
            // (kontoid=3 or kontoid=7)" is appended; the parentheses keep the ip condition
            // applying to every alternative.
            if (listKonten != null && listKonten.Count>0)
            {
                strSql += " and (";
                bool once = true;
                foreach (int kontoid in listKonten)
                {
                    if (!once)
                    {
                        strSql += " or ";
                    }
                    strSql += string.Format("kontoid={0}", kontoid);
                    once = false;
                }
                strSql+=")";
            }

            strSql+=string.Format(" group by orderid,kontoid,kontobez,mwstsatz,von,bis,einheitBez,einheit{0}",aufschluesselungParameter);

            // The lookup beans are built once and reused for every row, all sharing m_db.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(strSql));
            LeistungBean lb = new LeistungBean(m_db);
            ReiseveranstalterBean rvb = new ReiseveranstalterBean(m_db);
            ChannelsBean cb = new ChannelsBean(m_db);
            GastdatenBean gsb = new GastdatenBean(m_db);
            BundeslaenderBean bb = new BundeslaenderBean(m_db);
            LaenderBean lab = new LaenderBean(m_db);
            WerbesourceBean wb = new WerbesourceBean(m_db);
            PreisgruppenBean pb = new PreisgruppenBean(m_db);

            if (fdh.check())
            {
                do
                {
                    struk = fillGrouped(fdh);
                    // Key fuer den dritten Dimension
                    string key = string.Format("{2}{0} - {1}", struk.Von.ToShortDateString(), struk.Bis.ToShortDateString(), (int)fdh.get("orderid")==0?"*":"");

                    // Key fuer den ersten Dimension
                    string key1 = "";
                    // An account id above 0 is shown in brackets, for example "Logis (4)";
                    // otherwise only the label, so rows without an id group under their name
                    // alone.
                    if (struk.KontoId > 0)
                    {
                        key1 = string.Format("{0} ({1})", struk.Kontobezeichnung, struk.KontoId);
                    }
                    else
                    {
                        key1 = string.Format("{0}", struk.Kontobezeichnung);
                    }
                    // key fuer den zweiten Dimension
                    string key2 = "-keine Aufschlüsselung-";

                    // For each breakdown the id is turned into a readable label through its bean;
                    // when the lookup returns null a fixed placeholder label is used, so all rows
                    // without a match fall into one group.
                    if (aufschluesselung==Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LEISTUNGEN)
                    {
                        LeistungStruct ls = lb.getLeistung(struk.LeistungId);
                        if (ls != null)
                        {
                            key2 = string.Format("{0} ({1})", ls.Bezeichnung, ls.Id);
                        }
                        else
                        {
                            key2 = "-keine Leistung-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_RV)
                    {
                        ReiseveranstalterStruct v = rvb.get(struk.ReiseveranstalterId);
                        if (v != null)
                        {
                            key2 = string.Format("{0}", v.Bezeichnung);
                        }
                        else
                        {
                            key2 = "-kein Reiseveranstalter-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_CHANNEL)
                    {
                        ChannelsStruct cs = cb.get(struk.Buchungskanal);
                        if (cs != null)
                        {
                            key2 = string.Format("{0}", cs.Bezeichnung);
                        }
                        else
                        {
                            key2 = "-kein Buchungskanal-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_GAST)
                    {
                        GastdatenStruct gs = gsb.getGast(struk.GastId);
                        if (gs != null)
                        {
                            key2 = string.Format("{0} ({1})", gs.getGastname(), gs.Id);
                        }
                        else
                        {
                            key2 = "-kein Gast-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_BLID)
                    {
                      BundeslaenderStruct bs = bb.get(struk.BundeslandId, struk.LandId);
                      LaenderStruct ls =  lab.getLand(struk.LandId);
                      // Both lookups must succeed; the label shows the Bundesland name with the
                      // country's Code2.
                      if (bs != null && ls != null)
                        {
                            key2 = string.Format("{0} ({1})", bs.Bezeichnung, ls.Code2);
                        }
                        else
                        {
                            key2 = "-kein Bundesland-";
                        }

                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_LID)
                    {
                        LaenderStruct ls = lab.getLand(struk.LandId);
                        if (ls != null)
                        {
                            key2 = string.Format("{0}", ls.Deutsch);
                        }
                        else
                        {
                            key2 = "-kein Land-";
                        }

                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_WSID)
                    {
                        WerbesourceStruct ws = wb.getWerbesource(struk.WerbesourceId);
                        if (ws != null)
                        {
                            key2 = string.Format("{0}", ws.Bezeichnung);
                        }
                        else
                        {
                            key2 = "-keine Werbesource-";
                        }
                    }
                    else if (aufschluesselung == Constants.UMSATZ_STATISTIK_AUFSCHLUESSELUNG_PGID)
                    {
                        PreisgruppeStruct ps = pb.getGruppe(struk.PreisgruppeId);
                        if (ps != null)
                        {
                            key2 = string.Format("{0}", ps.Bezeichnung);
                        }
                        else
                        {
                            key2 = "-keine Preisgruppe-";
                        }

                    }

                    // kontrollieren ob der Key1 in der Hashtabelle vorhanden ist
                    if (result.ContainsKey(key1))
                    {
                        ht = (Hashtable)result[key1]; // Kontonummer gefunden -> das Hashtable ermitteln
                        // ueber den zweiten Dimensionalen Key kontrollieren
                        if (ht.ContainsKey(key2))
                        {
                            // der Key 2 ist auch schon in der Tabelle -> dann haben wir bereits das Objekt
                            // fuer diese Kombination
                            sd = (SortedDictionary<string, SortedDictionary<string, double>>)ht[key2];
                            
                            if (sd.ContainsKey(key))
                            {
                                // Existing period: later rows add to the same dictionary.
                                sdval = sd[key];
                            }
                            else
                            {
                                // das Objekt am dritten Dimension existiert nicht
                                // zunaechst muessen wir das SortedDictionary erstellen und in den inneren Container hinzufuegen
                                sdval = new SortedDictionary<string, double>();
                                sd.Add(key, sdval);
                            }
                        }
                        else
                        {
                            // der Zweite Key ist nicht vorhanden, dann muessen wir die Objekte erstellen und
                            // den Key 2 und das Objekt dem Container in ht hinzufuegen
                            sd = new SortedDictionary<string, SortedDictionary<string, double>>();
                            sdval = new SortedDictionary<string, double>();
                            sd.Add(key, sdval);
                            ht.Add(key2, sd);
                        }
                    }
                    else
                    {
                        // der Key 1 ist nicht vorhanden -> alle 3 Keys und Values muessen neu angelegt werden
                        ht = new Hashtable();
                        sd = new SortedDictionary<string, SortedDictionary<string, double>>();
                        sdval = new SortedDictionary<string, double>();
                        sd.Add(key, sdval);
                        ht.Add(key2, sd);
                        result.Add(key1, ht);
                    }

                    // The unit label is rewritten exactly as in getDataForColumns so the keys here
                    // match the column labels returned there.
                    string einheitBez = (string)fdh.get("einheitBez");
                    DateTime dt;
                    DateTime.TryParse(einheitBez, out dt);
                    // TryParse leaves dt at DateTime.MinValue when parsing fails, so only labels
                    // that parse as dates are shortened; a date on day 5 of month 3 becomes
                    // "05.03.".
                    if (!dt.Equals(DateTime.MinValue))
                    {
                        einheitBez = string.Format("{0:00}.{1:00}.", dt.Day, dt.Month);
                    }

                    // der Umsatz wird je Einheit aufsummiert
                    if (!sdval.ContainsKey(einheitBez))
                    {
                        sdval.Add(einheitBez, struk.Umsatz);
                    }
                    else
                    {
                        sdval[einheitBez] += struk.Umsatz;
                    }
                } while (fdh.next());
            }

            return result;
        }

        /// <summary>
        /// Returns the distinct unit labels for the ip and accounts, ordered by einheit, to be used
        /// as report columns matching the innermost keys of getStatData.
        /// </summary>
        public List<string> getDataForColumns(string ip, List<int> listKonten)
        {
            List<string> result = new List<string>();
            Hashtable ht = new Hashtable();
            string strSql = string.Format(
                "select einheitBez,einheit from {0} where ip='{1}' ", TABLENAME, sqlText(ip));
            // Same account filter as in getStatData, so both methods see the same set of rows.
            if (listKonten != null && listKonten.Count > 0)
            {
                strSql+=" and (";
                bool once = true;
                foreach (int kontoid in listKonten)
                {
                    if (!once)
                    {
                        strSql += " or ";
                    }
                    strSql += string.Format("kontoid={0}", kontoid);
                    once = false;
                }
                strSql+=")";
            }
            // Ordering by einheit fixes the column order; the first occurrence of a label decides
            // its position.
            strSql+=" group by einheitBez,einheit order by einheit";

            
            // Running position stored with each label in ht.
            int pos = 0;
            
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(strSql));
            if (fdh.check())
            {
                do
                {
                    string einheitBez = (string)fdh.get("einheitBez");
                    DateTime dt;
                    // Same rewrite as in getStatData: a label that parses as a date becomes
                    // "dd.MM.", otherwise it is kept as it is.
                    DateTime.TryParse(einheitBez, out dt);
                    if (!dt.Equals(DateTime.MinValue))
                    {
                        einheitBez = string.Format("{0:00}.{1:00}.",dt.Day,dt.Month);
                    }
                    // After the rewrite two rows can give the same label, for example the same day
                    // and month in two years; ht records labels already added so each appears once
                    // in result.
                    if (!ht.ContainsKey(einheitBez))
                    {
                        ht.Add(einheitBez, pos++);
                        result.Add(einheitBez);
                    }
                } while (fdh.next());
            }

            return result;
        }

        /// <summary>
        /// Loads one row by id through fill, or returns null when no row matches.
        /// </summary>
        public StatistikUmsatzNachKontenStruct get(int id)
        {
            StatistikUmsatzNachKontenStruct result = null;

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(
                string.Format("select * from {0} where id='{1}' order by einheit", TABLENAME, id)));
            if (fdh.check())
            {
                // Only the first row is read.
                result = fill(fdh);
            }

            return result;
        }

        /// <summary>
        /// Returns the result of m_db.execute; getLastError gives the error text after a failure.
        /// </summary>
        public bool delete(int id)
        {
            return m_db.execute(string.Format("delete from " + TABLENAME + " where id = {0}", id));
        }

        /// <summary>
        /// With id 0 the overload never looks up an existing row, so this always inserts.
        /// </summary>
        public bool save(StatistikUmsatzNachKontenStruct newdata)
        {
            return save(newdata, 0);
        }

        /// <summary>
        /// Updates the row with this id when id is above 0 and get finds it; otherwise inserts
        /// newdata as a new row. An id above 0 with no stored row therefore also ends in an insert.
        /// </summary>
        public bool save(StatistikUmsatzNachKontenStruct newdata, int id)
        {
            bool result=false;
            dbfield[] newfields = null;
            StatistikUmsatzNachKontenStruct struk = null;

            if (id > 0)
            {
                struk = get(id);
            }

            // An existing row was found, so the update is keyed on the id column.
            if (struk != null)
            {
                keytype[] keyfield = Util.getKeyField("id", id);

                // Update the existing structure
                newfields = Util.getDbFields(19, new string[]{
                        "ip"
                        , "kontoid"
                        , "kontobez"
                        , "mwstsatz"
                        , "von"
                        , "bis"
                        , "einheitBez"
                        , "einheit"
                        , "leistung"
                        , "reiseveranstalterid"
                        , "gastid"
                        , "buchungskanal"
                        , "umsatz"
                        , "orderid"
                        , "bundeslandid"
                        , "landid"
                        , "werbesourceid"
                        , "merkmalid"
                        , "preisgruppeid"
                }, null);
                newfields[0].setValue(newdata.IP);
                newfields[1].setValue(newdata.KontoId);
                newfields[2].setValue(newdata.Kontobezeichnung);
                newfields[3].setValue(newdata.MwstSatz);
                newfields[4].setValue(newdata.Von);
                newfields[5].setValue(newdata.Bis);
                newfields[6].setValue(newdata.EinheitBez);
                newfields[7].setValue(newdata.Einheit);
                newfields[8].setValue(newdata.LeistungId);
                newfields[9].setValue(newdata.ReiseveranstalterId);
                newfields[10].setValue(newdata.GastId);
                newfields[11].setValue(newdata.Buchungskanal);
                newfields[12].setValue(newdata.Umsatz);
                newfields[13].setValue(newdata.OrderId);
                newfields[14].setValue(newdata.BundeslandId);
                newfields[15].setValue(newdata.LandId);
                newfields[16].setValue(newdata.WerbesourceId);
                newfields[17].setValue(newdata.MerkmalId);
                newfields[18].setValue(newdata.PreisgruppeId);

                // Writes only the listed columns of the row matching keyfield.
                result = m_db.update(TABLENAME, newfields, keyfield);
            }
            else
            {
                // Create a new structure and append it to the list
                newfields = Util.getDbFields(19, new string[]{
                        "ip"
                        , "kontoid"
                        , "kontobez"
                        , "mwstsatz"
                        , "von"
                        , "bis"
                        , "einheitBez"
                        , "einheit"
                        , "leistung"
                        , "reiseveranstalterid"
                        , "gastid"
                        , "buchungskanal"
                        , "umsatz"
                        , "orderid"
                        , "bundeslandid"
                        , "landid"
                        , "werbesourceid"
                        , "merkmalid"
                        , "preisgruppeid"
                }, null);
                newfields[0].setValue(newdata.IP);
                newfields[1].setValue(newdata.KontoId);
                newfields[2].setValue(newdata.Kontobezeichnung);
                newfields[3].setValue(newdata.MwstSatz);
                newfields[4].setValue(newdata.Von);
                newfields[5].setValue(newdata.Bis);
                newfields[6].setValue(newdata.EinheitBez);
                newfields[7].setValue(newdata.Einheit);
                newfields[8].setValue(newdata.LeistungId);
                newfields[9].setValue(newdata.ReiseveranstalterId);
                newfields[10].setValue(newdata.GastId);
                newfields[11].setValue(newdata.Buchungskanal);
                newfields[12].setValue(newdata.Umsatz);
                newfields[13].setValue(newdata.OrderId);
                newfields[14].setValue(newdata.BundeslandId);
                newfields[15].setValue(newdata.LandId);
                newfields[16].setValue(newdata.WerbesourceId);
                newfields[17].setValue(newdata.MerkmalId);
                newfields[18].setValue(newdata.PreisgruppeId);

                // Insert path; the result of m_db.save is returned as it is.
                result = m_db.save(TABLENAME, newfields);
            }
            return result;
        }
        /// <summary>
        /// Passes on the error text held by the bean's own connection, so it reflects the last call
        /// made through this bean.
        /// </summary>
        public string getLastError()
        {
            return m_db.getLastError();
        }

    }

    /// <summary>
    /// Pairs a revenue amount with a count; both fields are public and start at 0 with the
    /// parameterless constructor.
    /// </summary>
    public class StatistikWertUmsatzUndAnzahl
    {
        public double umsatz;
        public Int32 anzahl;

        public StatistikWertUmsatzUndAnzahl()
        {
        }

        public StatistikWertUmsatzUndAnzahl(double u, int a)
        {
            umsatz = u;
            anzahl = a;
        }
    }

    /// <summary>
    /// Value holder for one revenue row with Bereich and Zusatzleistung ids and labels in addition
    /// to the account fields. Strings start empty rather than null and dates start at
    /// DateTime.MinValue, so a new instance can be read without null checks.
    /// </summary>
    public class StatistikUmsatzNachZLStruct
    {
        private int id;
        private string ip="";
        private int bereichid;
        private string bereichbez="";
        private int zlid;
        private string zlbez="";
        private int kontoid;
        private string kontobez="";
        private double mwstsatz;
        /// <summary>
        /// DateTime.MinValue stands for a period bound that has not been set.
        /// </summary>
        private DateTime von = DateTime.MinValue;
        private DateTime bis = DateTime.MinValue;
        private string einheitBez = "";
        private int einheit;
        private int leistungid;
        private int reiseveranstalterid;
        private int gastid;
        private int buchungskanal;
        private double umsatz;
        private int orderid;
        private int werbesourceid;
        private int merkmalid;
        /// <summary>
        /// Count that goes with the revenue in umsatz; it has no counterpart in
        /// StatistikUmsatzNachKontenStruct as filled above.
        /// </summary>
        private int anzahl;
        private int preisgruppeid;

        public StatistikUmsatzNachZLStruct()
        { }

        public Int32 Id
        {
          get { return id; }
          set { id = value; }
        }

        public string IP
        {
          get { return ip; }
          set { ip = value; }
        }

        public Int32 BereichId
        {
          get { return bereichid; }
          set { bereichid = value; }
        }

        public string BereichBez
        {
          get { return bereichbez; }
          set { bereichbez = value; }
        }

        /// <summary>
        /// Exposes the zlid field under a longer name.
        /// </summary>
        public Int32 ZusatzleistungId
        {
          get { return zlid; }
          set { zlid = value; }
        }

        public string ZusatzleistungBez
        {
          get { return zlbez; }
          set { zlbez = value; }
        }

        public Int32 KontoId
        {
          get { return kontoid; }
          set { kontoid = value; }
        }

		public string Kontobezeichnung
        {
          get { return kontobez; }
          set { kontobez = value; }
        }

		public double MwstSatz
        {
          get { return mwstsatz; }
          set { mwstsatz = value; }
        }

		public DateTime Von
        {
          get { return von; }
          set { von = value; }
        }

		public DateTime Bis
        {
          get { return bis; }
          set { bis = value; }
        }

		public string EinheitBez
        {
          get { return einheitBez; }
          set { einheitBez = value; }
        }

		public Int32 Einheit
        {
          get { return einheit; }
          set { einheit = value; }
        }

		public Int32 LeistungId
        {
          get { return leistungid; }
          set { leistungid = value; }
        }

        public Int32 GastId
        {
          get { return gastid; }
          set { gastid = value; }
        }
        
        public Int32 Buchungskanal
        {
          get { return buchungskanal; }
          set { buchungskanal = value; }
        }

		public Int32 ReiseveranstalterId
        {
          get { return reiseveranstalterid; }
          set { reiseveranstalterid = value; }
        }

		public double Umsatz
        {
          get { return umsatz; }
          set { umsatz = value; }
        }

		public Int32 OrderId
        {
          get { return orderid; }
          set { orderid = value; }
        }

		public Int32 WerbesourceId
        {
          get { return werbesourceid; }
          set { werbesourceid = value; }
        }

		public Int32 MerkmalId
        {
          get { return merkmalid; }
          set { merkmalid = value; }
        }

		/// <summary>
		/// Count for the row, held next to Umsatz.
		/// </summary>
		public Int32 Anzahl
        {
          get { return anzahl; }
          set { anzahl = value; }
        }

        public Int32 PreisgruppeId
        {
          get { return preisgruppeid; }
          set { preisgruppeid = value; }
        }
    }

}
