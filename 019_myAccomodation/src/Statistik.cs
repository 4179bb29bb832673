/*
 * Computes stay statistics for a date range, then shows them as a grid and as a chart. Clicking
 * the button runs getAufenthaltStatistikData, refreshData and refreshChart, in that order. The
 * first reads the Belegungen and their Buchungspos and counts overnights, arrivals, persons and
 * bookings per key. It then replaces this machine's rows in statistikAufenthalt. The other two
 * reload those rows into the grid and build the chart from them. Every delete, save and select is
 * scoped by Util.getIP(), so they all work on the same set of rows. Chart value, type and label
 * settings are kept in fields, and each change rebuilds the chart.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using Janus.Windows.GridEX;

namespace myAccomodation
{
    public partial class Statistik : Form
    {
        /// <summary>
        /// Created in the constructor from the passed connection string, shared by all beans below,
        /// and closed in Statistik_FormClosing.
        /// </summary>
        private database m_db;
        /// <summary>
        /// The owning main form; it supplies the current Mandant, the settings folder for export
        /// and the window list that FormClosing updates.
        /// </summary>
        private MainForm m_f;
        private LeistungBean lb;                // Beanklasse fuer Leistungen

        /// <summary>
        /// Each bean is built on m_db, so they all use this form's own database instance.
        /// </summary>
        private BelegungenBean bb;
        private ChannelsBean cb;
        private ArrangementBean ab;
        private StatistikAufenthaltBean sab;
        private BuchungenBean bub;
        private BuchungposBean bpb;

        /// <summary>
        /// Starts as Column, which is the same type that fillChartTypes selects with index 2.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.SeriesChartType ctCurrentChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;

        /// <summary>
        /// Holds the value 0 to 4 from tscbChartValues. refreshChart uses it to pick the value
        /// column; 0 means Übernachtungen.
        /// </summary>
        private int dCurrentChartValue;

        /// <summary>
        /// Toggled by tsbtnShowValues_Click and read by refreshChart each time it rebuilds the
        /// series.
        /// </summary>
        private bool bShowValues = false;

        /// <summary>
        /// The form gets its own database built from db's connection string. The Close in
        /// FormClosing therefore acts on this instance only.
        /// </summary>
        public Statistik(MainForm f, database db)
        {
            
            // Must come first, because every fill method and bean call below works on the controls
            // it creates.
            InitializeComponent();
            
            m_f = f;
            m_db = new database(db.getConnectionString());
            bb = new BelegungenBean(m_db);
            lb = new LeistungBean(m_db);
            cb = new ChannelsBean(m_db);
            ab = new ArrangementBean(m_db);
            sab = new StatistikAufenthaltBean(m_db);
            bub = new BuchungenBean(m_db);
            bpb = new BuchungposBean(m_db);

        }
        
        /**
         * Aktualisiert die Auswahllisten und Daten nach einem Mandantenwechsel
         */
        public void Mandantwechsel()
        {
            // Only the Mandant-dependent lists are refilled. getChannels takes no Mandant, so the
            // Buchungskanal list is kept. refreshData reloads the stored rows for this IP; new
            // numbers need the button again.
            fillLeistungen();
            fillArrangements();
            refreshData();
        }

        private void Statistik_Load(object sender, EventArgs e)
        {

            // The lists and the interval box must be filled before refreshData. It reads their
            // checked items and casts cbIntervallAuswahl.SelectedItem, which is only set in
            // fillEinheiten. The last two calls set a SelectedIndex, which fires their change
            // handlers and draws the chart from the stored rows.
            fillLeistungen();
            fillBuchungskanaele();
            fillArrangements();
            fillEinheiten();
            refreshData();
            fillChartValues();
            fillChartTypes();
        }

        private void fillChartTypes()
        {
            // Each entry carries a SeriesChartType, which tscbChartType_SelectedIndexChanged reads
            // back through m_ctvalue.
            tscbChartType.Items.Add(new ComboValue("Flächendiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area));
            tscbChartType.Items.Add(new ComboValue("Balkendiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar));
            tscbChartType.Items.Add(new ComboValue("Säulendiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column));
            tscbChartType.Items.Add(new ComboValue("Ringdiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut));
            tscbChartType.Items.Add(new ComboValue("Liniendiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line));
            tscbChartType.Items.Add(new ComboValue("Kreisdiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie));
            tscbChartType.Items.Add(new ComboValue("Punktdiagramm", System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point));

            // Index 2 is the Säulendiagramm (Column) entry. Setting it fires the change handler,
            // which calls refreshChart.
            tscbChartType.SelectedIndex = 2;
        }

        private void fillChartValues()
        {
            // The values 0 to 4 match the branches in refreshChart that choose the SQL column and
            // its alias.
            tscbChartValues.Items.Add(new ComboValue("Übernachtungen", 0));
            tscbChartValues.Items.Add(new ComboValue("Anreisen", 1));
            tscbChartValues.Items.Add(new ComboValue("Anzahl Personen", 2));
            tscbChartValues.Items.Add(new ComboValue("Ø Aufenthalt", 3));
            tscbChartValues.Items.Add(new ComboValue("Auslastung", 4));
            // Setting the index fires tscbChartValues_SelectedIndexChanged, so dCurrentChartValue
            // is set before the chart is drawn.
            tscbChartValues.SelectedIndex = 0;
        }

        private void fillEinheiten()
        {
            // The values 1 to 5 are read by refreshData for the grid caption and by getEinheit for
            // the unit. Value 1 maps to unit 0, so the whole range becomes a single unit.
            cbIntervallAuswahl.Items.Add(new ComboValue("Definierter Zeitraum", 1));
            cbIntervallAuswahl.Items.Add(new ComboValue("Täglich", 2));
            cbIntervallAuswahl.Items.Add(new ComboValue("Wöchentlich", 3));
            cbIntervallAuswahl.Items.Add(new ComboValue("Monatlich", 4));
            cbIntervallAuswahl.Items.Add(new ComboValue("Jährlich", 5));

            // A selected item is needed, because refreshData and getEinheit cast SelectedItem
            // without checking for null.
            cbIntervallAuswahl.SelectedIndex = 0;
        }

        private void fillArrangements()
        {
            // Cleared so that a Mandant switch replaces the entries; any checks made earlier are
            // lost.
            clbArrangementAuswahl.Items.Clear();
            // Each item carries the arrangement Id. getAufenthaltStatistikData compares these Ids
            // with position.Arrangementid.
            foreach (ArrangementStruct arrangement in ab.getList(m_f.getCurrentMandant()))
            {
                clbArrangementAuswahl.Items.Add(new ComboValue(arrangement.Langform, arrangement.Id));
            }
        }

        private void fillLeistungen()
        {
            clbLeistungAuswahl.Items.Clear();
            foreach(LeistungStruct leistung in lb.getLeistungen(m_f.getCurrentMandant()))
            {
                clbLeistungAuswahl.Items.Add(new ComboValue(leistung.Bezeichnung, leistung.Id));
            }
        }

        private void fillBuchungskanaele()
        {
            // Unlike the other lists, this one is not cleared first; only Statistik_Load calls it.
            foreach (ChannelsStruct channel in cb.getChannels())
            {
                clbBuchungskanalAuswahl.Items.Add(new ComboValue(channel.Bezeichnung, channel.ChannelId));
            }
        }

        /// <summary>
        /// Sets column visibility and captions by index in gridEX1's layout, then reloads this IP's
        /// rows from statistikAufenthalt. Finally it restores the pickers and interval from those
        /// rows.
        /// </summary>
        private void refreshData()
        {

            // Ausblenden von ID-Spalten immer
            gridEX1.CurrentTable.Columns[0].Visible = false;
            // Reset on every call, because the "Definierter Zeitraum" branch hides it. Without the
            // reset it would stay hidden after switching to another interval.
            gridEX1.CurrentTable.Columns[1].Visible = true;

            // Columns 8, 9 and 10 are shown only while the matching filter list has checked items.
            // These are the cases where getAufenthaltStatistikData fills the matching key part
            // with something other than 0.
            if (clbBuchungskanalAuswahl.CheckedItems.Count > 0)
            {
                // Buchungskanal-Anzeige
                gridEX1.CurrentTable.Columns[10].Visible = true;
            } else
            {
                gridEX1.CurrentTable.Columns[10].Visible = false;
            }

            if (clbArrangementAuswahl.CheckedItems.Count > 0)
            {
                // Arrangement-Anzeige
                gridEX1.CurrentTable.Columns[9].Visible = true;
            } else
            {
                gridEX1.CurrentTable.Columns[9].Visible = false;
            }

            if (clbLeistungAuswahl.CheckedItems.Count > 0)
            {
                // Leistung-Anzeige
                gridEX1.CurrentTable.Columns[8].Visible = true;
            } else
            {
                gridEX1.CurrentTable.Columns[8].Visible = false;
            }

            // Einheitsanzeige zu verwenden

            if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 1)
            {
                // With interval 1 every row has unit 0 (see getEinheit), so the unit column is
                // hidden.
                gridEX1.CurrentTable.Columns[1].Visible = false;
            } else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 2)
            {
                // Only the caption changes for intervals 2 to 5; the number comes from getEinheit,
                // e.g. 32 for 1 February under Täglich.
                gridEX1.CurrentTable.Columns[1].Caption = "Tag im Jahr";
            } else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 3)
            {
                gridEX1.CurrentTable.Columns[1].Caption = "KW";
            } else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 4)
            {
                gridEX1.CurrentTable.Columns[1].Caption = "Monat";
            } else if (((ComboValue)cbIntervallAuswahl.SelectedItem).Value == 5)
            {
                gridEX1.CurrentTable.Columns[1].Caption = "Jahr";
            }

            // Cleared first, so the table holds only the rows this query returns and nothing from
            // an earlier fill.
            statistikAufenthaltDataSet.statistikAufenthalt.Rows.Clear();

            // A new connection is used for each call. The adapter opens it for Fill and closes it
            // again when it started closed.
            SqlConnection cStat = new SqlConnection(m_db.getConnectionString());
            SqlDataAdapter daStatAufenthalt = new SqlDataAdapter();

            // The left joins keep rows whose leistung, persgruppe or buchungskanal is 0; their
            // joined names are then null.
            string selectStatAufenthalt = @"SELECT sa.id, sa.einheit, l.bezeichnung as leistungbezeichnung, a.langform, sa.ueb, sa.anreisen, sa.persanzahl, sa.buchanzahl, c.bezeichnung as Buchungschannel,sa.durchschnittAufenthalt, sa.auslastung, sa.bettenanzahl, sa.kapazitaet FROM dbo.statistikAufenthalt sa left join dbo.leistungen l on sa.leistung = l.id left join dbo.arrangements a on sa.persgruppe = a.id left join dbo.channels c on sa.buchungskanal = c.channelid";
            // Limited to rows saved under this machine's IP, ordered by unit so the grid lists
            // units in ascending order.
            string selectStatAufenthaltfin = string.Format("{0} where ip = @ip order by einheit asc", selectStatAufenthalt);

            daStatAufenthalt.SelectCommand = new SqlCommand(selectStatAufenthaltfin, cStat);
            // A null IP is sent as an empty string, the same substitution the delete and
            // setZeitraum use.
            daStatAufenthalt.SelectCommand.Parameters.AddWithValue("@ip", Util.getIP() ?? "");
            // Applies the query's schema to the typed table before Fill loads the rows.
            daStatAufenthalt.FillSchema(statistikAufenthaltDataSet, SchemaType.Mapped, "statistikAufenthalt");

            daStatAufenthalt.Fill(statistikAufenthaltDataSet, "statistikAufenthalt");

            cStat.Close();

            // Makes the grid rebuild its rows from the reloaded binding source.
            gridEX1.Refetch();

            setZeitraum();
        }

        /// <summary>
        /// Reads the range and interval label stored with this IP's rows and puts them back into
        /// the pickers and the interval box.
        /// </summary>
        private void setZeitraum()
        {

            string selectZeitraum = @"SELECT sa.von,sa.bis,sa.einheitBez FROM dbo.statistikAufenthalt sa";
            // Unlike the other queries, this one inlines the IP as a literal, so single quotes are
            // doubled.
            string selectZeitraumFinal = string.Format("{1} where ip = '{0}' order by einheit asc", (Util.getIP() ?? "").Replace("'", "''"), selectZeitraum);

            dbfield[] vontoBisEinheit = m_db.aSelectSQL(selectZeitraumFinal);

            // Nothing is changed when no rows are stored for this IP yet. Entries 0 to 2 are read
            // in the select order von, bis, einheitBez.
            if (vontoBisEinheit != null && vontoBisEinheit.Length > 0)
            {
                dtpVon.Value = (DateTime)vontoBisEinheit[0].getValue();
                dtpBis.Value = (DateTime)vontoBisEinheit[1].getValue();
                // EinheitBez was saved from the selected interval's Bezeichnung, so this restores
                // the interval label used in the last run.
                cbIntervallAuswahl.Text = (string)vontoBisEinheit[2].getValue();
            }
        }

        /// <summary>
        /// Queries this IP's rows again with one chosen value column and one grouping column. It
        /// then rebinds chart1 from scratch with one series per group, or a plain table bind when
        /// no filter is checked.
        /// </summary>
        private void refreshChart()
        {
            try { 
                DataTable dt = new DataTable();

                SqlConnection cChart = new SqlConnection(m_db.getConnectionString());
                SqlDataAdapter daChart = new SqlDataAdapter();

                // Each branch below sets the SQL alias and valueMember together. They must match,
                // because DataBindCrossTable looks the Y column up by that alias.
                string selectValue = "sa.ueb as Übernachtungen";
                string valueMember = "ueb";

                if (dCurrentChartValue == 0)
                {
                    selectValue = "sa.ueb as Übernachtungen";
                    valueMember = "Übernachtungen";
                } else if (dCurrentChartValue == 1)
                {
                    selectValue = "sa.anreisen as Anreisen";
                    valueMember = "Anreisen";
                } else if (dCurrentChartValue == 2)
                {
                    selectValue = "sa.persanzahl as AnzahlPersonen";
                    valueMember = "AnzahlPersonen";
                } else if (dCurrentChartValue == 3)
                {
                    selectValue = "sa.durchschnittAufenthalt as ØAufenthalt";
                    valueMember = "ØAufenthalt";
                } else if (dCurrentChartValue == 4)
                {
                    selectValue = "sa.auslastung as Auslastung";
                    valueMember = "Auslastung";
                }

                 // Ermittlung Gruppierung
                 string selectGruppierung = "";

                // The grouping priority is Leistung, then Arrangement, then Buchungskanal. For
                // example, with both a Leistung and a channel checked, series are split by
                // Leistung name. The same order is repeated in the binding branches below.
                if (clbLeistungAuswahl.CheckedItems.Count > 0)
                {
                    selectGruppierung = "l.bezeichnung as leistungbezeichnung";
                }
                else if (clbArrangementAuswahl.CheckedItems.Count > 0)
                {
                   selectGruppierung = "a.Langform as Personengruppe";
                }
                else if (clbBuchungskanalAuswahl.CheckedItems.Count > 0)
                {
                   selectGruppierung = "c.bezeichnung as Buchungskanal";
                } else
                {
                   selectGruppierung = "l.bezeichnung as leistungbezeichnung";
                }

                // The result columns are einheit, then the grouping alias ({1}), then the value
                // alias ({0}).
                string selectStatAufenthalt = String.Format(@"SELECT sa.einheit, {1}, {0} FROM dbo.statistikAufenthalt sa left join dbo.leistungen l on sa.leistung = l.id left join dbo.arrangements a on sa.persgruppe = a.id left join dbo.channels c on sa.buchungskanal = c.channelid", selectValue, selectGruppierung);

                 string selectStatAufenthaltfin = string.Format("{0} where ip = @ip order by einheit asc", selectStatAufenthalt);

                 daChart.SelectCommand = new SqlCommand(selectStatAufenthaltfin, cChart);
                 daChart.SelectCommand.Parameters.AddWithValue("@ip", Util.getIP() ?? "");
                 daChart.Fill(dt);
                 cChart.Close();

                // Datenliste fuer die Diagrammbindung
                System.Collections.IList continents = ((IListSource)dt).GetList();

                // Titles, series, auto values and bindings are all cleared. Otherwise the new
                // binding would add to the old one instead of replacing it.
                chart1.Titles.Clear();
                // Remove any series of points in the chart.
                chart1.Series.Clear();

                chart1.ResetAutoValues();
                // This also removes the DataSource binding to statistikAufenthaltDataSet that
                // InitializeComponent adds.
                chart1.DataBindings.Clear();

                // The dates come from the pickers, which setZeitraum has just set from the stored
                // rows.
                chart1.Titles.Add(String.Format("Statistik Übernachtungen ({0}-{1})", dtpVon.Value.ToShortDateString(), dtpBis.Value.ToShortDateString()));

                // Leistung, Buchungskanal, Arrangement
                if (clbLeistungAuswahl.CheckedItems.Count > 0)
                {
                    // Creates one series for each distinct Leistung name. einheit is the X value
                    // and valueMember the Y value.
                    chart1.DataBindCrossTable(continents, "leistungbezeichnung", "einheit", valueMember, "");
                } else if (clbArrangementAuswahl.CheckedItems.Count > 0)
                {
                    chart1.DataBindCrossTable(continents, "Personengruppe", "einheit", valueMember, "");
                }
                else if (clbBuchungskanalAuswahl.CheckedItems.Count > 0)
                {
                    chart1.DataBindCrossTable(continents, "Buchungskanal", "einheit", valueMember, "");
                }
                else
                {
                    // With no filter checked, the table is bound directly with einheit as the X
                    // field.
                    chart1.DataBindTable(continents, "einheit");
                }

                // Guarded because an empty result can leave no series. The settings below apply to
                // the first series only.
                if (chart1.Series.Count > 0) { 
                chart1.Series[0].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                chart1.Series[0].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                // Labels are only ever switched on here. The series are recreated on each refresh
                // with the default of no labels, so turning the option off works too.
                if (bShowValues)
                {
                    chart1.Series[0].IsValueShownAsLabel = true;
                }
                    chart1.Series[0].ChartType = ctCurrentChartType;
                // Points are placed by index rather than by unit value, so units 3 and 7 sit next
                // to each other with no gap between them.
                chart1.Series[0].IsXValueIndexed = true;
            }
            } catch (Exception ex)
            {
                // Any failure in the query or binding is shown as a message; the chart may already
                // have been cleared by then.
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Computes fresh statistics, then reloads the grid and rebuilds the chart. Each step reads
        /// what the step before it wrote.
        /// </summary>
        private void btnDatenErmitteln_Click(object sender, EventArgs e)
        {
            // Selects Übernachtungen again. The change handler only fires if the index actually
            // changes, and then it redraws the old rows before the new ones are computed.
            tscbChartValues.SelectedIndex = 0;
            getAufenthaltStatistikData();
            refreshData();
            refreshChart();
        }

        /**
         * Holt Daten zu Aufenthalten im gewählten Zeitraum
         * 
         */
        private void getAufenthaltStatistikData()
        {
            // Auswahl nach Leistungen
            List<int> lhLeistungen = new List<int>();
            // Auswahl nach Buchungskanal
            List<int> lhBuchungskanaele = new List<int>();
            // Auswahl nach Arrangements
            List<int> lhArrangements = new List<int>();
            // Wieviele Betten in der Kategorie
            List<int> lhBetten = new List<int>();
            // Maps a key (a checked Leistung id, or 0 when none is checked) to a bed count of
            // units × beds per unit. For example, 3 units of 2 beds give 6.
            Hashtable htBettenAnzahl = new Hashtable();
            // Capacity in bed-days per "unit:Leistung key", filled by the day loop further down.
            Hashtable htKapazitaet = new Hashtable();
            // Initialisierung
            LeistungBean leistungBean = new LeistungBean(m_db);
            LeistungseinheitBean leistungseinheitBean = new LeistungseinheitBean(m_db);

            // Bettenanzahl aller ausgewählten Leistungen ermitteln
            if (clbLeistungAuswahl.CheckedItems.Count > 0)
            {
                // With Leistungen checked, each checked id gets its own entry, and these ids also
                // go into lhLeistungen for the booking query.
                for (int i = 0; i < clbLeistungAuswahl.CheckedItems.Count; i++)
                {
                    int leistungId = ((ComboValue)clbLeistungAuswahl.CheckedItems[i]).Value;
                    LeistungStruct leistung = leistungBean.getLeistung(leistungId);
                    List<LeistungseinheitStruct> leistungEinheits = leistungseinheitBean.getEinheiten(leistungId);
                    htBettenAnzahl.Add(leistungId, leistungEinheits.Count * leistung.Betten);
                    lhLeistungen.Add(((ComboValue)clbLeistungAuswahl.CheckedItems[i]).Value);
                }
            } else
            {
                // With nothing checked, all listed Leistungen are summed under key 0. This matches
                // the leistungInt of 0 used later when no Leistung filter exists.
                int bettenAnzahl = 0;
                for (int i = 0; i < clbLeistungAuswahl.Items.Count; i++) {
                    int leistungId = ((ComboValue)clbLeistungAuswahl.Items[i]).Value;
                    LeistungStruct leistung = leistungBean.getLeistung(leistungId);
                    List<LeistungseinheitStruct> leistungEinheits = leistungseinheitBean.getEinheiten(leistungId);
                    bettenAnzahl += (leistungEinheits.Count * leistung.Betten);
                }
                // alle verfügbaren Leistungen dem Hashtable hinzufügen
                htBettenAnzahl.Add(0, bettenAnzahl);
            }

            // Checked channel ids are only collected here. They are passed to the booking query
            // and also make each record carry its channel.
            if (clbBuchungskanalAuswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < clbBuchungskanalAuswahl.CheckedItems.Count; i++)
                {
                    lhBuchungskanaele.Add(((ComboValue)clbBuchungskanalAuswahl.CheckedItems[i]).Value);
                }
            }

            // These arrangement ids are used to filter the persons of each Buchungspos further
            // down.
            if (clbArrangementAuswahl.CheckedItems.Count > 0)
            {
                for (int i = 0; i < clbArrangementAuswahl.CheckedItems.Count; i++)
                {
                    lhArrangements.Add(((ComboValue)clbArrangementAuswahl.CheckedItems[i]).Value);
                }
            }

            // Times are cut to midnight, so every date comparison below works on whole days.
            dtpVon.Value = new DateTime(dtpVon.Value.Year, dtpVon.Value.Month, dtpVon.Value.Day, 0, 0, 0);
            dtpBis.Value  = new DateTime(dtpBis.Value.Year, dtpBis.Value.Month, dtpBis.Value.Day, 0, 0, 0);

            // The capacity loop ends one day before dtpBis, counting bed-days up to the night
            // before the end date.
            DateTime timeRangeOffset = dtpBis.Value.Subtract(new TimeSpan(1, 0, 0, 0));

            // Durchlaufen der einzelnen Tage
            foreach (DateTime day in Util.EachDay(dtpVon.Value, timeRangeOffset))
            {
                // Durchlaufen der Bettenanzahl Hashtable
                foreach (DictionaryEntry tableEntry in htBettenAnzahl)
                {
                    int iValue = 0;
                    // Capacity is kept per unit and key, e.g. "3:0" for March without a Leistung
                    // filter. It grows by that key's bed count once for every day yielded,
                    // so 6 beds over 7 days end at 42. Remove and Add store the new total under
                    // the same key.
                    string kapKey = String.Format("{0}:{1}", getEinheit(day), tableEntry.Key);
                    if (htKapazitaet.ContainsKey(kapKey)) {
                        iValue = (int)htKapazitaet[kapKey];
                        iValue += (int)htBettenAnzahl[tableEntry.Key];
                        htKapazitaet.Remove(kapKey);
                        htKapazitaet.Add(kapKey, iValue);
                    }
                    else {  
                    iValue += (int)htBettenAnzahl[tableEntry.Key];
                    htKapazitaet.Add(kapKey, iValue);
                    }
                }
            }

            // Holt falls keine Bedingung angegeben ist alle Buchungen aus dem Zeitraum
            List<BelegungenStruct> lBelegungen = bb.getBelegungen4StatistikList(m_f.getCurrentMandant(), dtpVon.Value, dtpBis.Value, lhLeistungen, lhBetten, lhBuchungskanaele, false);

            // Die bereits ermittelten Daten des Zeitraumes
            StatistikAufenthaltStruct aufenthaltStatistik = null;
            // Key str ist zusammengesetzt aus Einheit:Buchungskanal:Arrangement:Leistung
            Hashtable aufenthaltStatistikHashtable = new Hashtable();
            // The record key, rebuilt for each counted day in the loop below.
            string akey = "";

            // The bar advances one step per Belegung, so its maximum is the number of Belegungen.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = lBelegungen.Count;
            progressBar1.Step = 1;
            progressBar1.Value = 0;

            foreach (BelegungenStruct belegung in lBelegungen)
            {  

                // Without a channel filter every booking uses 0, so all channels collapse into one
                // key part.
                int buchungskanal = 0;
                if (lhBuchungskanaele.Count > 0)
                {
                    buchungskanal = belegung.Buchungskanal;
                }

                // Likewise 0 without a Leistung filter, which is also the only key htBettenAnzahl
                // holds in that case.
                int leistungInt = 0;
                if (lhLeistungen.Count > 0)
                {
                    leistungInt = belegung.Leistungid;
                }
                
                // übergehe alle Buchungspositionen 

                // Anzahl Personen (anzpers)
                // Von und Bis das Datum für Anreisen

                // Die Uebernachtungen werden ab dem Tag nach der Anreise gezaehlt,
                // die Anreisen werden auf den Originaltag der Anreise gelegt.

                foreach (BuchungposStruct position in bpb.getBuchungposFromBelegungid(belegung.Id))
                {
                    // The persons of this position count only if its arrangement is among the
                    // checked ones, or if no arrangement is checked at all.
                    int iAnzpers = 0;
                    // Stays 0 without an arrangement filter, so all arrangements share one key
                    // part.
                    int arrangementInt = 0;
                    bool validArrangement = false;
                    if (lhArrangements.Count > 0)
                    {
                        foreach (int xarrangement in lhArrangements)
                        {
                            if (xarrangement == position.Arrangementid)
                            {
                                validArrangement = true;
                                arrangementInt = position.Arrangementid;
                
                                break;
                            }
                        }
                    } else
                    {
                        validArrangement = true;
                    }
                if (validArrangement == true)
                {
                        iAnzpers += position.Anzpers;
                    }
                // Von and Bis are clipped to the range below. VonOri and BisOri keep the booking's
                // own dates for the arrival check.
                DateTime Von = new DateTime(belegung.Von.Year, belegung.Von.Month, belegung.Von.Day, 0, 0, 0);
                DateTime Bis =  new DateTime(belegung.Bis.Year, belegung.Bis.Month, belegung.Bis.Day, 0, 0, 0);
                DateTime VonOri = new DateTime(belegung.Von.Year, belegung.Von.Month, belegung.Von.Day, 0, 0, 0);
                DateTime BisOri = new DateTime(belegung.Bis.Year, belegung.Bis.Month, belegung.Bis.Day, 0, 0, 0);
                    // The stay's end is clipped to the range end, and its start to the range
                    // start.
                    if (Bis.CompareTo(dtpBis.Value) > 0)
                    {
                        Bis = new DateTime(dtpBis.Value.Year, dtpBis.Value.Month, dtpBis.Value.Day, 0, 0, 0);
                    }
                    if (Von.CompareTo(dtpVon.Value) < 0)
                {
                        Von = new DateTime(dtpVon.Value.Year, dtpVon.Value.Month, dtpVon.Value.Day, 0, 0, 0);
                    }
                    // The day loop starts the day after the (clipped) arrival, so overnights are
                    // counted from the night after arrival on.
                    Von = Von.AddDays(1);
                    int numberOfDays = Bis.Subtract(Von).Days;

                    // Ensures the arrivals of one position are added only once.
                    bool anreisenCounted = false;

                    foreach (DateTime day in Util.EachDay(Von, Bis))
                    {
                        // Only days within the chosen range are counted.
                        if (day.CompareTo(dtpVon.Value) >= 0 && day.CompareTo(dtpBis.Value) <= 0 )
                        {

                            int iEinheit = getEinheit(day);

                            // For example, "5:0:0:12" is May with no channel or arrangement filter
                            // and Leistung 12 checked.
                            akey = String.Format("{0}:{1}:{2}:{3}", iEinheit, buchungskanal, arrangementInt, leistungInt);

                            if (aufenthaltStatistikHashtable.ContainsKey(akey))
                            {
                                aufenthaltStatistik = (StatistikAufenthaltStruct)aufenthaltStatistikHashtable[akey];
                            } else
                            {
                                // Created once per key. Later days fetch the same object from the
                                // hashtable, and since it is a reference type their additions land
                                // in the stored record.
                                aufenthaltStatistik = new StatistikAufenthaltStruct();
                                aufenthaltStatistik.Id = 0;
                                // The interval's label, which setZeitraum later writes back into
                                // the interval box.
                                aufenthaltStatistik.EinheitBez = ((ComboValue)cbIntervallAuswahl.SelectedItem).Bezeichnung;
                                aufenthaltStatistik.Einheit = iEinheit;
                                aufenthaltStatistik.IP = Util.getIP();                                                                                                                          
                                aufenthaltStatistikHashtable.Add(akey, aufenthaltStatistik);
                            }

                                        // Uebernachtungen zaehlen
                                        aufenthaltStatistik.Uebernachtungen += iAnzpers;
                                                if (anreisenCounted == false)
                                                {
                                                    // Anreisen zeahlen
                                                    if (dtpVon.Value.CompareTo(VonOri) <= 0 && dtpBis.Value.CompareTo(VonOri) >= 0)
                                                    {
                                                        // Arrivals are added to the record of the first
                                                        // counted day, and only when the unclipped arrival
                                                        // date lies within the range.
                                                        aufenthaltStatistik.Anreisen += iAnzpers;
                                                        anreisenCounted = true;
                                                    }
                                                }
                    


                                                // Diese Werte sollen nur einmal pro Buchung gezaehlt werden Anzahl Personen und Anzahl Buchungen
                                                if (day.Equals(Von))
                                    {
                                        // Added once per position, on the first day of the loop;
                                        // the key is the unit of that day.
                                        aufenthaltStatistik.Personenanzahl += iAnzpers;
                                        aufenthaltStatistik.Buchungenanzahl += 1;
                                    }
                                // These casts need a matching key. htBettenAnzahl
                                // holds either the checked Leistung ids or 0,
                                // mirroring how leistungInt is chosen. A missing key
                                // returns null, and the cast would throw. htKapazitaet is
                                // keyed by unit and that key; a unit without capacity days gets 0.
                                aufenthaltStatistik.Bettenanzahl = (int)htBettenAnzahl[leistungInt];
                                string kapKey = String.Format("{0}:{1}", iEinheit, leistungInt);
                                aufenthaltStatistik.Kapazitaet = htKapazitaet.ContainsKey(kapKey) ? (int)htKapazitaet[kapKey] : 0;
                                // These fields are written again on every counted day with the
                                // same values. The two derived values are set to 0 here and
                                // computed after all bookings are processed.
                                aufenthaltStatistik.LeistungId = leistungInt;
                                aufenthaltStatistik.Personengruppe = arrangementInt;
                                aufenthaltStatistik.Buchungskanal = buchungskanal;
                                // The chosen range is stored with each row, which lets setZeitraum
                                // restore it later.
                                aufenthaltStatistik.Von = dtpVon.Value;
                                aufenthaltStatistik.Bis = dtpBis.Value;
                                aufenthaltStatistik.GastId = 0;
                                aufenthaltStatistik.DurchschnittlicherAufenthalt = 0;
                                aufenthaltStatistik.Auslastung = 0;
                        }
                    }
                }
                // Advanced after each Belegung, counted or not, so the bar ends at its maximum.
                progressBar1.PerformStep();
            }

            // jeden Tag speichern

            // voehrige Werte loeschen
            m_db.execute(String.Format("delete from statistikAufenthalt where ip = '{0}'", (Util.getIP() ?? "").Replace("'", "''")));

            // Berechnung der abgeleiteten Daten aus den gezaehlten Daten
            foreach (DictionaryEntry tableEntry in aufenthaltStatistikHashtable)
            {
                // Each hashtable entry becomes one row. The earlier delete means only rows from
                // this run remain for this IP.
                StatistikAufenthaltStruct statistik = (StatistikAufenthaltStruct)tableEntry.Value;
                // Average stay is overnights per person, e.g. 12 overnights for 4 persons gives
                // 3.0. A Personenanzahl of 0 gives 0.
                statistik.DurchschnittlicherAufenthalt = statistik.Personenanzahl != 0 ? (double)statistik.Uebernachtungen / statistik.Personenanzahl : 0;
                // Occupancy is overnights as a percentage of bed-days, e.g. 21 overnights against
                // a Kapazitaet of 42 gives 50.0. A Kapazitaet of 0 gives 0 in the
                // same way.
                statistik.Auslastung = statistik.Kapazitaet != 0 ? statistik.Uebernachtungen * 100.0 / statistik.Kapazitaet : 0;
                // Each record is saved with Id 0 and this machine's IP, which refreshData and
                // refreshChart then select on.
                sab.save(statistik);
            }            
        }

        /// <summary>
        /// The unit of a day for the chosen interval: 0 for the whole range, else day of year,
        /// week number (the week's year is not returned), month or year.
        /// </summary>
        private int getEinheit(DateTime day)
        {
            // Read on every call, so all days of one run use the interval that was selected when
            // the run started.
            int iIntervall = ((ComboValue)cbIntervallAuswahl.SelectedItem).Value;
            // Over a range that spans years, the same day number, week or month from different
            // years gives the same unit, e.g. day 32 in two years.
            if (iIntervall == 2) return day.DayOfYear;
            if (iIntervall == 3) { int iYear = day.Year; return Util.KW(day, ref iYear); }
            if (iIntervall == 4) return day.Month;
            if (iIntervall == 5) return day.Year;
            return 0;
        }

        private void Statistik_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes this form's own database instance, created in the constructor.
            if (m_db != null)
            {
                m_db.Close();
            }
            // Tag must hold a ToolStripItem for this cast; the main form uses it to drop this
            // window from its list.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Redraws the chart from the stored rows without computing them again.
            refreshChart();
        }

        private void tscbChartValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The field is set before refreshChart, which reads it to pick the value column.
            dCurrentChartValue = ((ComboValue)tscbChartValues.SelectedItem).Value;
            refreshChart();
        }

        private void tsbtnShowValues_Click(object sender, EventArgs e)
        {
            // Flips the flag and the button text together, so the text always names the action the
            // next click will take.
            if (bShowValues == true)
            {
                bShowValues = false;
                tsbtnShowValues.Text = "Einzelne Werte im Diagramm einblenden";
            } else
            {
                bShowValues = true;
                tsbtnShowValues.Text = "Einzelne Werte im Diagramm ausblenden";
            }
            refreshChart();
        }

        private void tsbtnDrucken_Click(object sender, EventArgs e)
        {
            // Passing true shows the print dialog before printing.
            chart1.Printing.Print(true);
        }

        private void tscbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try { 
            // Reads the SeriesChartType stored with the entry by fillChartTypes; any error in the
            // redraw is shown as a message.
            ctCurrentChartType = ((ComboValue)tscbChartType.SelectedItem).m_ctvalue;
            refreshChart();
            } catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void tsbtnExportToExcel_Click(object sender, EventArgs e)
        {
            // The dialog is set up on every click and starts in the data folder from the main
            // form's settings.
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.InitialDirectory = m_f.settings.einst.data;
            saveFileDialog1.Filter = "Excel Datei|*.xls";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opened with Create, so an existing file at the chosen path is overwritten,
                    // and with no sharing while it is being written.
                    FileStream iostream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.None);

                    // Exports every row of gridEX1 with headers, collapsed rows and child tables
                    // to the sheet "Übernachtungsstatistik".
                    gridEXExporter1.ExportMode = ExportMode.AllRows;
                    gridEXExporter1.SheetName = "Übernachtungsstatistik";
                    gridEXExporter1.IncludeHeaders = true;
                    gridEXExporter1.IncludeCollapsedRows = true;
                    gridEXExporter1.IncludeChildTables = true;
                    gridEXExporter1.GridEX = gridEX1;
                    gridEXExporter1.Export(iostream);

                    iostream.Close();

                    MessageBox.Show(String.Format("Daten wurden in Datei {0} exportiert!", saveFileDialog1.FileName), "Fertig", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                }
                catch (Exception ex)
                {
                    // Failures from opening the file or from the export are shown as a message
                    // instead of being thrown.
                    MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
