/*
 * Shows upcoming events and the event bookings of the client chosen in the main form's client box
 * on a Janus TimeLine, which is bound to DataTable1 of a typed data set. The constructor fills the
 * event filter list, picks the first visible date, loads an optional background image and then
 * does the first load. Each reload builds one UNION query as text: event rows first, booking rows
 * second, plus the checked filter events. It then refills DataTable1 so the bound timeline
 * redraws. Double-clicking a booking opens the booking dialog and reloads afterwards, and closing
 * the form removes its entry from the main form's window list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.TimeLine;
using OfficeColorScheme = Janus.Windows.Ribbon.OfficeColorScheme;

namespace myAccomodation
{
    public class Eventplan : Form
    {
        /// <summary>
        /// Main form that opened this window; gives the client box, user rights, application path
        /// and window list.
        /// </summary>
        private MainForm m_f;

        private database m_db;

        /// <summary>
        /// Item found under the mouse on the last double-click.
        /// </summary>
        private TimeLineItem currentTLI;

        /// <summary>
        /// Used for event lookups: the filter list and the event given to the constructor.
        /// </summary>
        private EventBean m_eb;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnEventFilter;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbtnAktualisieren;
        private ToolStripSeparator toolStripSeparator7;
        private TimeLine terminplan;
        private belegungsplanDataSet belegungsplanDataSet;
        private BindingSource dataTable1BindingSource;
        private myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter dataTable1TableAdapter;
        private ToolStripButton tsbtnEventBuchen;
        private ToolStripSeparator toolStripSeparator1;
        private CheckedListBox clbEvents;

        /// <summary>
        /// An eventid of -1 means no event is preselected: the filter list starts with nothing
        /// checked and the view starts near the current time.
        /// </summary>
        public Eventplan(MainForm f, database db, int eventid)
        {
            InitializeComponent();

            m_f = f;
            m_db = db;
            m_eb = new EventBean(m_db);

            terminplan.TopTier.Font = new Font("Arial", 9);
            terminplan.MiddleTier.Font = new Font("Arial", 9);

            clbEvents.BringToFront();
            fillEventsFilter(eventid);
            if (eventid == -1)
            {
                // Starting eight hours back keeps the current time off the left edge, e.g. at
                // 14:00 the view opens at 06:00.
                terminplan.FirstDate = System.DateTime.Now.Subtract(new TimeSpan(8, 0, 0));
            }
            else
            {
                // getEvent can return null, e.g. for an id that no longer exists, so the view then
                // falls back to the current time.
                EventStruct gewaehltesEvent = m_eb.getEvent(eventid);
                if (gewaehltesEvent != null)
                {
                    terminplan.FirstDate = gewaehltesEvent.EventStart.Subtract(new TimeSpan(8, 0, 0));
                }
                else
                {
                    terminplan.FirstDate = System.DateTime.Now.Subtract(new TimeSpan(8, 0, 0));
                }
            }
            // These bounds replace the MinDate and MaxDate set in InitializeComponent.
            terminplan.MinDate = new DateTime(2023, 1, 1);
            terminplan.MaxDate = new DateTime(2060, 1, 1);

            // The parameter value is tried first as a full path, then relative to the application
            // path; if neither file exists, filename stays empty and no watermark is shown. Any
            // exception while checking or loading also leaves the plan without a watermark.
            ParameterStruct ps = new ParameterBean(m_db).get("TerminplanHintergrund");
            if ((ps != null) && (ps.Wert.Length > 0))
            {
                try
                {
                    String filename = "";
                    if (File.Exists(ps.Wert))
                    {
                        filename = ps.Wert;
                    }
                    else if (File.Exists(m_f.sAppPath + ps.Wert))  // die Datei wurde nicht direkt gefunden -> versuchen sie als relativen Pfad zu öffnen
                    {
                        filename = m_f.sAppPath + ps.Wert;
                    }
                        
                    // ist filename nach diesen Verarbeitungsschritten noch leer soll kein Hintergrundbild angezeigt werden

                    if (filename.Length > 0)
                    {
                        // das eigentliche Bild laden
                        terminplan.WatermarkImage.Image = Image.FromFile(filename);
                        terminplan.WatermarkImage.ImageAlign = ContentAlignment.MiddleCenter;
                    }
                    
                }
                catch (Exception e)
                { }
            }

            // First load; it does nothing if the main form has no client selected.
            aktualisiereTerminplan();
        }

        /// <summary>
        /// Item 0 is a select-all/none entry with value 0, followed by one entry per bookable
        /// event. Only the event matching eventid starts checked.
        /// </summary>
        private void fillEventsFilter(int eventid)
        {
            clbEvents.Items.Clear();
            List<EventStruct> lle = m_eb.getBookableEvents(false);
            // With zero or one bookable event there is nothing to choose, so the filter button is
            // hidden and the list stays empty.
            if (lle != null && lle.Count > 1)
            {
                clbEvents.Items.Add(new ComboValue("Alle/Keinen auswählen", 0), false);
                foreach(EventStruct es in lle)
                {
                    if (eventid != -1 && es.Id == eventid)
                    {
                        clbEvents.Items.Add(new ComboValue(es.Bezeichnung, es.Id), true);
                    }
                    else
                    {
                        clbEvents.Items.Add(new ComboValue(es.Bezeichnung, es.Id), false);
                    }
                }
                // About 20 pixels per entry including the select-all row, e.g. 3 events give 4
                // rows and a height of 80.
                clbEvents.Height = (lle.Count + 1) * 20;
            }
            else
            {
                tsbtnEventFilter.Visible = false;
            }
        }

        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
            aktualisiereTerminplan();
        }

        /// <summary>
        /// The overloads pass null down, so a plain reload scrolls to no particular item.
        /// </summary>
        public void aktualisiereTerminplan()
        {
            aktualisiereTerminplan(null);
        }

        public void aktualisiereTerminplan(string sGroupCaption)
        {
            aktualisiereTerminplan(null, sGroupCaption);
        }

        /// <summary>
        /// When tl is given, it is scrolled into view after the reload.
        /// </summary>
        public void aktualisiereTerminplan(TimeLineItem tl, string sGroupCaption)
        {
            // Without a selected client no query is built and DataTable1 keeps its previous rows.
            if (m_f.tscbMandanten.SelectedItem == null)
                return;

            // The first SELECT gives one row per valid event starting today or later. Constant
            // values fill the columns DataTable1 expects, and eventGruppe becomes the group row.
            // The GROUP BY collapses the booking join so an event with several bookings still
            // appears once. The fixed bezeichnung text marks these rows as events for the
            // double-click handler.
            String sql = String.Format("SELECT " +
                                       "{{ fn CONCAT('0:', CONVERT(varchar, e.id)) }} AS id, " +
                                       "ISNULL(e.id, 0) AS pid, " +
                                       "{0} as mandantid, " +
                                       "e.eventstart as von, " +
                                       "e.eventende as bis, " +
                                       "e.bezeichnung as info, " +
                                       "1 AS buchungskanal, " +
                                       "'' AS nummer, " +
                                       "' - Ereignisse -' AS bezeichnung, " +
                                       "e.eventGruppe AS zinr, " +   //wird auch als Gruppenzeile des Terminplans angezeigt
                                       "0 AS reservierung, " +
                                       "e.buchbar AS checkedin, " +
                                       "0 AS checkedout, " +
                                       "0 AS abgerechnet, " +
                                       "0 AS reiseveranstalterid, " +
                                       "0 AS nichtumbuchen, " +
                                       "concat(CONVERT (date, GETDATE()),' 11:00:00') as heuteAbreise, " +
                                       "concat(CONVERT (date, GETDATE()),' 13:00:00') as heuteAnreise, " +
                                       "concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 11:00:00') as morgenAbreise, " +
                                       "concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 13:00:00') as morgenAnreise, " +
                                       "0 as geleistanzahlung " +
                                       "FROM event AS e " +
                                       "left outer join eventbelegungen b on e.id=b.eventid " +
                                       "where e.status={1} and IsNull(b.status,0)={1} and e.eventstart >= '{2}' " +
                                       "group by e.eventGruppe,e.id,e.eventstart,e.eventende,e.bezeichnung,e.mindpers,e.buchbar"
                                       , ((ComboValue)(m_f.tscbMandanten.SelectedItem)).Value,   // Title = Bezeichnung, Value = Id
                                       Constants.STATUS_GUELTIG,
                                       DateTime.Today.ToShortDateString());
            // The second SELECT gives one row per valid booking of the selected client, with the
            // event name as bezeichnung and the category name as zinr. Its WHERE clause
            // deliberately ends in "and ", so the date condition below must always be appended
            // right after it.
            sql += String.Format(" " +
                                 "UNION " +
                                 "SELECT {{ fn CONCAT('0:', CONVERT(varchar, b.eventid)) }} AS id, " +
                                 "ISNULL(b.id, 0) AS pid, " +
                                 "b.mandantid, " +
                                 "b.von, " +
                                 "b.bis, " +
                                 "b.info, " +
                                 "b.eventart AS buchungskanal, " +
                                 "'' AS nummer, " +
                                 "e.bezeichnung, " +
                                 "k.bezeichnung AS zinr, " +      //... wird auch in Infospalte des Terminplans angezeigt
                                 "0 AS reservierung, " +
                                 "0 AS checkedin, " +
                                 "0 AS checkedout, " +
                                 "0 AS abgerechnet, " +
                                 "0 AS reiseveranstalterid, " +
                                 "0 AS nichtumbuchen, " +
                                 "concat(CONVERT (date, GETDATE()),' 11:00:00') as heuteAbreise, " +
                                 "concat(CONVERT (date, GETDATE()),' 13:00:00') as heuteAnreise, " +
                                 "concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 11:00:00') as morgenAbreise, " +
                                 "concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 13:00:00') as morgenAnreise, " +
                                 "0 as geleistanzahlung " +
                                 "FROM event AS e " +
                                 "LEFT OUTER JOIN eventkategorien as k on e.id=k.eventid " +
                                 "LEFT OUTER JOIN eventbelegungen AS b ON k.id = b.eventkatid " +
                                 "WHERE (b.status={1}) and (b.mandantid = {0}) and ",
                                 ((ComboValue) (m_f.tscbMandanten.SelectedItem)).Value,
                                 Constants.STATUS_GUELTIG);
            
            // datum von bis des Eintrags im Terminplan
            try
            {
                // This condition finishes the second SELECT's WHERE clause, so it limits booking
                // rows only. A fixed von/bis placeholder pair is kept whatever today is. The date
                // text follows the current culture's short date format.
                sql += String.Format("((von >= '{0}') or (von = '01.01.1900' and bis = '02.01.1990'))",
                                        DateTime.Today.ToShortDateString());
            }
            catch (FormatException e1)
            {
            }
            // The event filter is also added to the second SELECT, so it narrows the booking rows
            // while event rows stay unfiltered. For example, checked ids 3 and 7 append " and
            // ((e.id=3) or (e.id=7))".
            if (clbEvents.CheckedItems.Count > 0 && clbEvents.Items.Count != clbEvents.SelectedItems.Count)
            {
                sql += " and (";
                int i = 0;
                foreach (var l in clbEvents.CheckedItems)
                {
                    if (i > 0)
                    {
                        sql += " or ";
                    }
                    sql += String.Format("(e.id={0})", ((ComboValue)l).Value);
                    i++;
                }
                sql += ")";
            }

            try
            {
                // Clearing first makes the fill replace the old rows instead of adding to them.
                belegungsplanDataSet.DataTable1.Rows.Clear();

                SqlConnection myConnection = new SqlConnection(m_db.getConnectionString());
                SqlDataAdapter myCommand = new SqlDataAdapter {
                    SelectCommand = new SqlCommand(sql, myConnection)
                };
                // FillSchema sets up the table's columns and keys from the query before Fill loads
                // the rows into them.
                myCommand.FillSchema(belegungsplanDataSet, System.Data.SchemaType.Mapped, "DataTable1");
                myCommand.Fill(belegungsplanDataSet, "DataTable1");
                myConnection.Close();
                // After the rebind the groups are expanded so booking rows are visible without
                // clicking each group open.
                terminplan.ExpandGroups();

                terminplan.Refresh();
                if (tl != null)
                    terminplan.EnsureVisible(tl);
            }
            catch (NullReferenceException)
            { }
        }

        private void tstbKalenderStart_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter.
            if (e.KeyValue == 13)
            {
                aktualisiereTerminplan();
            }
        }

        private void Eventplan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tag is expected to hold the window-list entry the main form created for this window.
            m_f.removeFromFensterliste((ToolStripItem)Tag);
        }

        /// <summary>
        /// Users without the right to manage bookings get a message instead of the dialog.
        /// </summary>
        private void terminplan_DoubleClick(object sender, EventArgs e)
        {
            if (m_f.m_userinfo.darfBelegungenVerwalten())
            {
                MouseEventArgs me = (MouseEventArgs)e;
                
                // Clicks in the concurrency area are ignored; elsewhere the item under the mouse
                // is looked up.
                if (terminplan.HitTest(me.X, me.Y) != TimeLineArea.Concurrency)
                {
                    currentTLI = terminplan.GetItemAt(me.X, me.Y);
                    // handle the double clic
                    if (currentTLI != null)
                    {
                        // erkennen ob es sich um eine Ereignisbuchung oder um eine Eventbuchung handelt
                        System.Data.DataRow drItem = ((System.Data.DataRowView) currentTLI.DataRow).Row;
                        // Rows carrying the event marker text from the first SELECT are events,
                        // not bookings, so they open nothing. The literal must match that SELECT's
                        // text exactly, including the leading space.
                        if (drItem["bezeichnung"].ToString() == " - Ereignisse -")
                            return;
                        int iEventID = ((belegungsplanDataSet.DataTable1Row)((System.Data.DataRowView) currentTLI.DataRow).Row).pid;
                        // Takes the caption two group levels above the item and passes it to the
                        // reload after the dialog closes.
                        String sGroupCaption = currentTLI.ParentRow.ParentRow.GroupCaption;
                        EventBuchen ebh = new EventBuchen(m_f, m_db);
                        // Event rows have returned above, so pid holds a booking id here.
                        ebh.loadEventBuchung(iEventID);
                        try
                        {
                            ebh.ShowDialog(this);
                            aktualisiereTerminplan(sGroupCaption);
                        }
                        catch (NullReferenceException)
                        { }
                    }
                }
            }
            else
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!",
                                "Fehler",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
            }
            
        }

        /// <summary>
        /// Opens an empty booking dialog modally and reloads afterwards, whether or not anything
        /// was saved.
        /// </summary>
        private void tsbtnEventBuchen_Click(object sender, EventArgs e)
        {
            EventBuchen ebdata = new EventBuchen(m_f, m_db);
            try
            {
                ebdata.ShowDialog(this);
                aktualisiereTerminplan();
            }
            catch (NullReferenceException ex)
            { }
        }

        /// <summary>
        /// The first click shows the filter list. The second click hides it and reloads, so check
        /// changes take effect only when the list is closed.
        /// </summary>
        private void tsbtnLeistungFilter_Click(object sender, EventArgs e)
        {
            if (!clbEvents.Visible)
            {
                clbEvents.Visible = true;
            }
            else
            {
                clbEvents.Visible = false;
                aktualisiereTerminplan();
            }
        }

        private void clbEvents_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so e.NewValue gives the state item 0 is
            // about to get, and every other entry is set to match. Those calls raise ItemCheck for
            // indexes above 0, which changes nothing else.
            if (e.Index == 0)
            {
                for (int i = 1; i < clbEvents.Items.Count; i++)
                {
                    clbEvents.SetItemChecked(i, e.NewValue == CheckState.Checked);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the timeline reads start, end, text and tooltip from the von, bis, info
        /// and bezeichnung columns of DataTable1. Editing and item dragging are off, and the filter
        /// list starts hidden above the timeline.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Eventplan));
            TimeLineLayout terminplan_DesignTimeLayout = new TimeLineLayout();
            this.belegungsplanDataSet = new myAccomodation.belegungsplanDataSet();
            this.toolStrip1 = new ToolStrip();
            this.tsbtnEventFilter = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsbtnAktualisieren = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tsbtnEventBuchen = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.terminplan = new TimeLine();
            this.dataTable1BindingSource = new BindingSource(this.components);
            this.dataTable1TableAdapter = new myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter();
            this.clbEvents = new CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.belegungsplanDataSet)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminplan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // belegungsplanDataSet
            // 
            this.belegungsplanDataSet.DataSetName = "belegungsplanDataSet";
            this.belegungsplanDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbtnEventFilter,
            this.toolStripSeparator6,
            this.tsbtnAktualisieren,
            this.toolStripSeparator7,
            this.tsbtnEventBuchen,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1538, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnEventFilter
            // 
            this.tsbtnEventFilter.Image = ((Image)(resources.GetObject("tsbtnEventFilter.Image")));
            this.tsbtnEventFilter.ImageTransparentColor = Color.Magenta;
            this.tsbtnEventFilter.Name = "tsbtnEventFilter";
            this.tsbtnEventFilter.Size = new Size(90, 22);
            this.tsbtnEventFilter.Text = "Event filtern";
            this.tsbtnEventFilter.Click += new EventHandler(this.tsbtnLeistungFilter_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 25);
            // 
            // tsbtnAktualisieren
            // 
            this.tsbtnAktualisieren.Image = ((Image)(resources.GetObject("tsbtnAktualisieren.Image")));
            this.tsbtnAktualisieren.ImageTransparentColor = Color.Magenta;
            this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            this.tsbtnAktualisieren.Size = new Size(95, 22);
            this.tsbtnAktualisieren.Text = "Aktualisieren";
            this.tsbtnAktualisieren.Click += new EventHandler(this.tsbtnAktualisieren_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 25);
            // 
            // tsbtnEventBuchen
            // 
            this.tsbtnEventBuchen.Image = ((Image)(resources.GetObject("tsbtnEventBuchen.Image")));
            this.tsbtnEventBuchen.ImageTransparentColor = Color.Magenta;
            this.tsbtnEventBuchen.Name = "tsbtnEventBuchen";
            this.tsbtnEventBuchen.Size = new Size(99, 22);
            this.tsbtnEventBuchen.Text = "Event buchen";
            this.tsbtnEventBuchen.Click += new EventHandler(this.tsbtnEventBuchen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // terminplan
            // 
            this.terminplan.AllowEdit = false;
            this.terminplan.AllowExpandRowHeader = false;
            this.terminplan.AllowItemDrag = AllowItemDrag.None;
            this.terminplan.BlendColor = SystemColors.Window;
            this.terminplan.BottomTier.Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.BottomTier.Interval = TimeLineInterval.Days;
            this.terminplan.DataMember = "DataTable1";
            this.terminplan.DataSource = this.belegungsplanDataSet;
            terminplan_DesignTimeLayout.DataMember = "DataTable1";
            terminplan_DesignTimeLayout.DataSource = this.belegungsplanDataSet;
            terminplan_DesignTimeLayout.LayoutString = resources.GetString("terminplan_DesignTimeLayout.LayoutString");
            this.terminplan.DesignTimeLayout = terminplan_DesignTimeLayout;
            this.terminplan.Dock = DockStyle.Fill;
            this.terminplan.DropDownCalendar.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.DropDownCalendar.HeaderFont = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.DropDownCalendar.Name = "";
            this.terminplan.DropDownCalendar.TodayRectColor = Color.Red;
            this.terminplan.DropDownCalendar.TodayText = "Heute";
            this.terminplan.DropDownCalendar.WeekNumbers = true;
            this.terminplan.EndTimeMember = "bis";
            this.terminplan.FirstDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.terminplan.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.GridLines = GridLines.None;
            this.terminplan.GridLineStyle = GridLineStyle.Solid;
            this.terminplan.HighlightCurrentTime = true;
            this.terminplan.ImeMode = ImeMode.NoControl;
            this.terminplan.IntervalSize = 90;
            this.terminplan.ItemsBarFormatStyle.BackColor = Color.Silver;
            this.terminplan.ItemsDurationBarHeight = 10;
            this.terminplan.ItemSizeMode = ItemSizeMode.Default;
            this.terminplan.Location = new Point(0, 25);
            this.terminplan.MaxDate = new DateTime(2060, 1, 1, 0, 0, 0, 0);
            this.terminplan.MiddleTier.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.MiddleTier.Interval = TimeLineInterval.Weeks;
            this.terminplan.MinDate = new DateTime(2022, 1, 1, 0, 0, 0, 0);
            this.terminplan.Name = "terminplan";
            this.terminplan.OfficeColorScheme = OfficeColorScheme.Silver;
            this.terminplan.OfficeCustomColor = Color.Gray;
            this.terminplan.RowHeight = 30;
            this.terminplan.ScrollBarStyle.ScrollBarColor = SystemColors.ScrollBar;
            this.terminplan.ShowLastGroupAsRowHeader = true;
            this.terminplan.ShowWeekNumbers = true;
            this.terminplan.Size = new Size(1538, 968);
            this.terminplan.StartTimeMember = "von";
            this.terminplan.TabIndex = 14;
            this.terminplan.TabStop = false;
            this.terminplan.Text = "Terminplan";
            this.terminplan.TextMember = "info";
            this.terminplan.TimeFormat = TimeFormat.TwentyFourHours;
            this.terminplan.TimescaleTiers = TimescaleTiers.ThreeTiers;
            this.terminplan.TooltipFont = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.ToolTipMember = "bezeichnung";
            this.terminplan.TopTier.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.terminplan.VisualStyle = VisualStyle.Office2007;
            this.terminplan.WeekText = "Woche";
            this.terminplan.WorkEndTime = TimeSpan.Parse("11:00:00");
            this.terminplan.WorkStartTime = TimeSpan.Parse("13:00:00");
            this.terminplan.YearText = "Jahr";
            this.terminplan.DoubleClick += new EventHandler(this.terminplan_DoubleClick);
            // 
            // dataTable1BindingSource
            // 
            this.dataTable1BindingSource.DataMember = "DataTable1";
            this.dataTable1BindingSource.DataSource = this.belegungsplanDataSet;
            // 
            // dataTable1TableAdapter
            // 
            this.dataTable1TableAdapter.ClearBeforeFill = true;
            // 
            // clbEvents
            // 
            this.clbEvents.CheckOnClick = true;
            this.clbEvents.FormattingEnabled = true;
            this.clbEvents.Location = new Point(0, 30);
            this.clbEvents.Name = "clbEvents";
            this.clbEvents.Size = new Size(204, 204);
            this.clbEvents.TabIndex = 16;
            this.clbEvents.Visible = false;
            this.clbEvents.ItemCheck += new ItemCheckEventHandler(this.clbEvents_ItemCheck);
            // 
            // Eventplan
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1538, 993);
            this.Controls.Add(this.clbEvents);
            this.Controls.Add(this.terminplan);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "Eventplan";
            this.Text = "Eventplan";
            this.FormClosing += new FormClosingEventHandler(this.Eventplan_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.belegungsplanDataSet)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminplan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1BindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
