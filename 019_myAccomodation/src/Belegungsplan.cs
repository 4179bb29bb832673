/*
 * Shows the occupancy of the selected Mandant's bookable units, plus events, as bars on a Janus
 * TimeLine filled from one SQL query into belegungsplanDataSet.DataTable1. The constructor reads
 * parameters and colour tables to configure the plan. Belegungsplan_Load first stores a
 * placeholder occupancy for each unit that has none, then calls aktualisiereTerminplan, which
 * builds the query from the Kalender start box, the checked Leistungen and the compressed-view
 * setting. Other windows call Farbwechsel, FarbwechselBuchStatus and Mandantwechsel to push
 * changes into the open plan, and terminplan_DraggingItem vetoes moves of locked or empty rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DatabaseHandling;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;

namespace myAccomodation
{
    public partial class Belegungsplan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main window; this form reads the selected Mandant from its tscbMandanten box, and also
        /// uses its licence flags, application path and window list.
        /// </summary>
        MainForm m_f;
        database m_db;
        private bool bInsertBuchung = false;
        private bool bInsertBlocker = false;
        private System.Drawing.Point ptStartCoordsBuchung = new Point(-1, -1);
        private System.Drawing.Point ptStartCoordsBlocker = new Point(-1, -1);
        private System.Drawing.Rectangle rect;
        private TimeLineItem currentTLI;
        private DraggingItemEventArgs etmp;
        private bool m_bCurrentAllBezahlt = false;

        DirtyValsBean m_DirtyVal;

        BuchungenBean m_bb;
        BuchungposBean m_bpb;
        BelegungenBean m_belb;
        MandantenBean mb;
        MandantenStruct ms;
        BelegungUebersicht bu;
        LeistungBean m_leb;
        LeistungseinheitBean m_leib;
        /// <summary>
        /// Set from the "Terminplan Anzeige Buchungen" parameter; when true, aktualisiereTerminplan
        /// keeps only one occupancy per unit and date range.
        /// </summary>
        bool m_bKomprimiert = false;
        /// <summary>
        /// True only when the "Feiertage anzeigen" parameter is "2" and the holiday table loaded in
        /// the constructor had at least one entry.
        /// </summary>
        bool m_bShowFeiertage = false;
        /// <summary>
        /// Holiday table from FeiertageBean; reloaded on each parameterless refresh while
        /// m_bShowFeiertage is set.
        /// </summary>
        System.Collections.Hashtable m_htFeiertage;
        EventBean m_eb;
        /// <summary>
        /// Pre-check-in configuration; loaded only when the licence includes the Meldeschein
        /// connection, otherwise it stays null.
        /// </summary>
        OmsKonfigStruct oks;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private belegungsplanDataSet belegungsplanDataSet;
        private System.Windows.Forms.BindingSource dataTable1BindingSource;
        private myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter dataTable1TableAdapter;
        private System.Windows.Forms.ToolStripButton tsbtnAktualisieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList imageList1;
        private RibbonContextMenu ctxMenuBuchungdetails;
        private DropDownCommand ddBtnAktionen;
        private DropDownCommand btnBuchungStornieren;
        private DropDownCommand ddBtnBuchungAbrechnen;
        private SeparatorCommand separatorCommand1;
        private DropDownCommand dropDownCommand2;
        private DropDownCommand btnSchriftverkehrBestaetigung;
        private DropDownCommand btnSchriftverkehrRechnung;
        private DropDownCommand ddBtnGastAbrechnen;
        private SeparatorCommand separatorCommand2;
        private DropDownCommand btnEingecheckt;
        private DropDownCommand btnAbgerechnet;
        private DropDownCommand btnAusgecheckt;
        private ButtonCommand btnFesteBuchung;
        private ButtonCommand btnReservierung;
        private SeparatorCommand separatorCommand3;
        private SeparatorCommand separatorCommand4;
        private ButtonCommand btnBezahlt;
        private ButtonCommand btnZahlungErfassen;
        private SeparatorCommand separatorCommand6;
        private SeparatorCommand separatorCommand5;
        private DropDownCommand btnEincheckenAlle;
        private DropDownCommand btnAuscheckenAlle;
        private DropDownCommand dropDownCommandAlleStornieren;
        private TextBoxCommand tbReservierungBis;
        private System.Windows.Forms.Timer dirtyValTimer;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timerGasteingabe;
        private System.Windows.Forms.ToolStripTextBox tstbGasteingabe;
        private System.Windows.Forms.ToolStripButton tsbtnUebersichtStarten;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox tbBuchungId;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnLeistungFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ContextMenuStrip ctxMenuBlocker;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoeschen;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox tscbFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox tstbGeheZuDatum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private Janus.Windows.TimeLine.TimeLine terminplan;
        private System.Windows.Forms.CheckedListBox clbLeistungen;
        private System.Windows.Forms.Panel panelGastauswahl;
        private System.Windows.Forms.LinkLabel linkGastStamm;
        private System.Windows.Forms.LinkLabel linkBuchung;
        private System.Windows.Forms.LinkLabel linkTerminplan;
        private System.Windows.Forms.Button btnCloseGastauswahl;
        private System.Windows.Forms.ListView lvGastauswahl;
        private System.Windows.Forms.ColumnHeader colGastname;
        private System.Windows.Forms.ColumnHeader colVorname;
        private System.Windows.Forms.ColumnHeader colStrasse;
        private System.Windows.Forms.ColumnHeader colOrt;
        private System.Windows.Forms.ColumnHeader colAktion1;
        private System.Windows.Forms.ColumnHeader colAktion2;
        private System.Windows.Forms.ColumnHeader colAktion3;
        private System.Windows.Forms.ToolStripStatusLabel tslZiNr;
        private System.Windows.Forms.ToolStripStatusLabel tslLBez;
        private System.Windows.Forms.ToolStripStatusLabel tslLEBez;
        private System.Windows.Forms.ToolStripStatusLabel tslPersBel;
        private System.Windows.Forms.ToolStripStatusLabel tslZimKat;
        private System.Windows.Forms.ToolStripStatusLabel tslZimTyp;
        private System.Windows.Forms.ToolStripStatusLabel tslAnzBetten;
        private System.Windows.Forms.ToolStripStatusLabel tslAnzWE;
        private System.Windows.Forms.ToolStripStatusLabel tslEtage;
        private System.Windows.Forms.ToolStripStatusLabel tslBeschreibung;
        private System.Windows.Forms.ToolStripStatusLabel tslGroesse;
        private System.Windows.Forms.ToolStripStatusLabel tslWSR;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.FlowLayoutPanel panelFeiertage;
        private System.Windows.Forms.ToolStripButton tsbtnTerminplanDrucken;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox tstbKalenderStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private SeparatorCommand separatorCommand7;
        private DropDownCommand btnUmparken;
        private DropDownCommand btnNachrichten;
        private DropDownCommand btnAenderungsverlauf;
        private DropDownCommand btnEventBuchen;
        private ButtonCommand btnPreCheckIn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel fontKlein;
        private System.Windows.Forms.ToolStripLabel fontMittel;
        private System.Windows.Forms.ToolStripLabel fontGross;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private ButtonCommand btnMSFormularDrucken;

        public Belegungsplan(MainForm f, database db)
        {
            // The designer controls must exist before the combo box members, timeline dates and
            // status labels below can be set.
            InitializeComponent();
            m_f = f;
            m_db = db;

            tscbFilter.ComboBox.DisplayMember = "Bezeichnung";
            tscbFilter.ComboBox.ValueMember = "Id";

            m_DirtyVal = new DirtyValsBean(m_db);

            // The visible range starts seven days before now, so the past week stays on screen.
            terminplan.FirstDate = DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0));
            this.terminplan.MinDate = new DateTime(2018, 01, 01);
            this.terminplan.MaxDate = new DateTime(2060, 01, 01);

            m_bb = new BuchungenBean(m_db);
            m_bpb = new BuchungposBean(m_db);
            m_leb = new LeistungBean(m_db);
            m_belb = new BelegungenBean(m_db);
            m_leib = new LeistungseinheitBean(m_db);
            m_eb = new EventBean(m_db);
            // Needs m_f.m_userinfo, so the main window must be fully set up before this form is
            // built; ms is the Mandant selected at that moment.
            mb = new MandantenBean(m_db, m_f.m_userinfo);
            ms = mb.getMandant(m_f.getCurrentMandant());
            // These helpers depend on m_leb and m_db, so they must come after the beans are
            // created.
            fillLeistungenFilter();
            setReiseveranstalterFarben();
            setBuchStatusFarben();
            fillStoredFilters();
            // settings umsetzen
            this.terminplan.ShowLastGroupAsRowHeader = true;
            ParameterBean pb = new ParameterBean(db);
            ParameterStruct ps = pb.get("Terminplan Anzeige Leistungseinheit");
            if (ps != null && ps.Wert.Equals("2")) 
            {
                this.terminplan.ShowLastGroupAsRowHeader = false;
            }
            ps = pb.get("Terminplan Anzeige Buchungen");
            if (ps != null && ps.Wert.Equals("2"))
            {
                m_bKomprimiert = true;
            }
            ps = pb.get("TerminplanHintergrund");
            if (ps != null)
            {
                if (ps.Wert.Length > 0)
                {
                    try
                    {
                        string sTempBackgroundImagePath = "";

                        // The stored path is tried first as given, then relative to the
                        // application folder; if neither file exists, no watermark is set.
                        if (File.Exists(ps.Wert))
                        {
                            sTempBackgroundImagePath = ps.Wert;
                        }
                        else
                        {
                            if (File.Exists(m_f.sAppPath + ps.Wert))
                            {
                                sTempBackgroundImagePath = m_f.sAppPath + ps.Wert;
                            }
                        }
                        if (sTempBackgroundImagePath.Length > 0)
                        {
                            terminplan.WatermarkImage.Image = Image.FromFile(sTempBackgroundImagePath);
                            terminplan.WatermarkImage.ImageAlign = ContentAlignment.MiddleCenter;
                        };
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // The Leistung filter list and the guest selection panel share space with the
            // timeline, so they are raised above it.
            clbLeistungen.BringToFront();
            panelGastauswahl.BringToFront();
            panelFeiertage.Visible = false;
            ps = pb.get("Feiertage anzeigen");
            if (ps != null && ps.Wert.Equals("2"))
            {
                m_htFeiertage = FeiertageBean.getFeiertageHashtable(m_db);
                // An empty holiday table leaves the panel hidden and m_bShowFeiertage false, even
                // with the parameter enabled.
                if (m_htFeiertage.Count > 0)
                {
                    m_bShowFeiertage = true;
                    panelFeiertage.Visible = true;
                }
            }
            // Both menu entries are hidden unless the matching parameter is exactly "Ja"; a
            // missing parameter also hides them.
            ps = pb.get("APP-Anbindung");
            if (ps != null && ps.Wert.Equals("Ja"))
            {
                btnNachrichten.Visible = true;
            }
            else
            {
                btnNachrichten.Visible = false;
            }

            ps = pb.get("Eventmanagement");
            if (ps != null && ps.Wert.Equals("Ja"))
            {
                btnEventBuchen.Visible = true;
            }
            else
            {
                btnEventBuchen.Visible = false;
            }

            btnPreCheckIn.Visible = false;
            if (m_f.Lizenz.AnbindungMeldeschein)
            {
                OmsKonfigBean omsKonfigBean = new OmsKonfigBean(m_db);
                oks = omsKonfigBean.getKonfig(m_f.getCurrentMandant());
                if (oks != null)
                {
                    // The token must have the 36-character, dash-separated layout of a canonical
                    // GUID string, with dashes at indexes 8, 13, 18 and 23; the other characters
                    // are not checked. Only then is the pre-check-in button shown.
                    if (oks.preCheckInToken.Length == 36
                        && oks.preCheckInToken.Substring(8, 1).Equals("-")
                        && oks.preCheckInToken.Substring(13, 1).Equals("-")
                        && oks.preCheckInToken.Substring(18, 1).Equals("-")
                        && oks.preCheckInToken.Substring(23, 1).Equals("-")
                        )
                    {
                        btnPreCheckIn.Visible = true;
                    }
                }
            }
            // The room detail labels in the status bar start empty.
            tslAnzWE.Text = "";
            tslAnzBetten.Text = "";
            tslBeschreibung.Text = "";
            tslEtage.Text = "";
            tslGroesse.Text = "";
            tslLBez.Text = "";
            tslLEBez.Text = "";
            tslPersBel.Text = "";
            tslWSR.Text = "";
            tslZimKat.Text = "";
            tslZimTyp.Text = "";
            tslZiNr.Text = "";
            this.terminplan.TopTier.Font = new System.Drawing.Font("Arial", 9F);
            this.terminplan.MiddleTier.Font = new System.Drawing.Font("Arial", 9F);
            // The Kalender start box defaults to 365 days before today; aktualisiereTerminplan
            // uses it as the lower bound for occupancies and events.
            tstbKalenderStart.Text = DateTime.Today.Subtract(new TimeSpan(365, 0, 0, 0)).ToShortDateString();
        }


        /// <summary>
        /// Fills the filter combo with the timeline's stored filters. Entry 0 is "-kein Filter-"
        /// with value -1, so a reset is selected by default. Each other entry carries its filter's
        /// Index as value.
        /// </summary>
        private void fillStoredFilters()
        {
            tscbFilter.Items.Clear();
            tscbFilter.Items.Add(new ComboValue("-kein Filter-", -1));
            foreach (Janus.Windows.TimeLine.TimeLineStoredFilter filterItem in this.terminplan.StoredFilters)
            {
                tscbFilter.Items.Add(new ComboValue(filterItem.Description, filterItem.Index));
            }
            tscbFilter.SelectedIndex = 0;
        }

        public void Farbwechsel()
        {
            setReiseveranstalterFarben();
        }

        public void FarbwechselBuchStatus()
        {
            setBuchStatusFarben();
        }

        /// <summary>
        /// Sets both the normal and the estimated bar colour of the format condition named by each
        /// status entry. The ARGB integer from the table is used as is.
        /// </summary>
        private void setBuchStatusFarben()
        {
            BuchStatusFarbenBean buchstatus = new BuchStatusFarbenBean(m_db);
            foreach (BuchStatusFarbenStruct farbe in buchstatus.getEntries())
            {
                this.terminplan.FormatConditions[farbe.BuchStatus].ItemsBarFormatStyle.BackColor = Color.FromArgb(farbe.Farbe);
                this.terminplan.FormatConditions[farbe.BuchStatus].ItemsEstimatedBarFormatStyle.BackColor = Color.FromArgb(farbe.Farbe);
            }
        }

        /// <summary>
        /// Colours bars by tour operator. Id 0 colours format conditions 1 and 2. Ids 1 to 20 map
        /// to named conditions; for example Id 7 sets "Veranstalter7". Other ids are ignored.
        /// </summary>
        private void setReiseveranstalterFarben()
        {
            ReiseveranstalterBean rb = new ReiseveranstalterBean(m_db);
            foreach (ReiseveranstalterStruct rs in rb.getEntries(true))
            {
                if (rs.Id == 0)
                {
                    this.terminplan.FormatConditions[1].FormatStyle.BackColor = Color.FromArgb(rs.Farbe);
                    this.terminplan.FormatConditions[2].FormatStyle.BackColor = Color.FromArgb(rs.Farbe);
                }
                else if (rs.Id > 0 && rs.Id < 21)
                {
                    this.terminplan.FormatConditions["Veranstalter" + rs.Id.ToString()].FormatStyle.BackColor = Color.FromArgb(rs.Farbe);
                }
            }
        }

        /// <summary>
        /// Rebuilds the checkable Leistung list used by aktualisiereTerminplan. The filter only
        /// makes sense with at least two Leistungen.
        /// </summary>
        private void fillLeistungenFilter()
        {
            clbLeistungen.Items.Clear();
            List<LeistungStruct> tempList = m_leb.getLeistungen(m_f.getCurrentMandant());
            if (tempList != null && tempList.Count > 1)
            {
                // Leading helper entry with value 0, then one entry per Leistung carrying its Id
                // as value.
                clbLeistungen.Items.Add(new ComboValue("Alle/Keinen auswählen", 0), false);
                foreach (LeistungStruct ls in tempList)
                {
                    clbLeistungen.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id), false);
                }
                // The height grows 20 pixels per Leistung; for example 5 Leistungen give 100
                // pixels for 6 entries.
                this.clbLeistungen.Height = (tempList.Count * 20);
            }
            else
            {
                //hide filter if only one leistung
                tsbtnLeistungFilter.Visible = false;
            }
        }

        /// <summary>
        /// Called when the Mandant changes: the Leistung list is rebuilt first, so the refresh
        /// filters by the new Mandant's Leistungen.
        /// </summary>
        public void Mandantwechsel()
        {
            fillLeistungenFilter();
            aktualisiereTerminplan();
        }

        private void Belegungsplan_Load(object sender, EventArgs e)
        {
            // Without a selected Mandant, the plan stays empty and no overview window opens.
            if (m_f.tscbMandanten.SelectedItem == null)
            {
                MessageBox.Show("Sie müssen zuerst einen Mandanten anlegen!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // Placeholder rows must exist before the first refresh, or units without any occupancy
            // would not appear as rows.
            checkDummyEntries();
            aktualisiereTerminplan();
            // The graphical overview opens only if the Mandant enables it and the licence covers
            // it; bu is then refreshed along with the plan.
            if (ms.Uebersicht == 1 && m_f.Lizenz.BelegungUebersicht)
            {
                tsbtnUebersichtStarten.Visible = true;

                bu = new BelegungUebersicht(m_f, m_db, ms.Grafikdatei, null, this);
                bu.Show();
            }
            else
            {
                tsbtnUebersichtStarten.Visible = false;
            }
        }

        /// <summary>
        /// Stores one placeholder occupancy, dated 01.01.1900 to 02.01.1990, for each unit of the
        /// selected Mandant that has no row in belegungen. The main query needs a valid occupancy
        /// per unit, because its WHERE clause tests belegungen.status. Placeholders are also exempt
        /// from the start-date filter, so every unit keeps a row.
        /// </summary>
        private void checkDummyEntries()
        {
            if (m_f.tscbMandanten.SelectedItem == null)
                return;

            BelegungenBean bb = new BelegungenBean(m_db);
            // One struct is reused for all units; only Leistungid and Leistungseinheitid change
            // per insert.
            BelegungenStruct bs = new BelegungenStruct();
            bs.Id = 0;
            bs.Buchungskanal = Constants.CHANNEL_STANDARDBUCHUNG;
            bs.Info = "Dummy";
            // These dates must match the literals '01.01.1900' and '02.01.1990' in
            // aktualisiereTerminplan's date filter, or the placeholders are dropped when a start
            // date is set.
            bs.Von = new DateTime(1900, 1, 1);
            bs.Bis = new DateTime(1990, 1, 2);
            bs.Status = Constants.STATUS_GUELTIG;
            bs.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
            bs.Lastchangeuser = 0;
            bs.Lastchange = DateTime.Now;
            LeistungseinheitBean leb = new LeistungseinheitBean(m_db);
            if (leb != null)
            {
                List<LeistungseinheitStruct> les = leb.getAllEinheiten(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
                if (les != null)
                {
                    foreach (LeistungseinheitStruct le in les)
                    {
                        // Counts all occupancies of the unit regardless of status, so a unit with
                        // only cancelled rows gets no placeholder.
                        dbfield[] df = m_db.aSelectSQL(String.Format("select count(*) as cnt from belegungen where leistungseinheitid = {0}", le.Id));
                        if (df != null && df.Length > 0)
                        {
                            if ((int)df[0].getValue() == 0)
                            {
                                bs.Leistungid = le.LeistungId;
                                bs.Leistungseinheitid = le.Id;
                                bb.save(bs);
                            }
                        }
                    }
                    // Runs whenever the unit list was loaded, even if nothing was inserted.
                    aktualisiereTerminplan();
                }
            }
        }

        private void Belegungsplan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window list entry was stored in Tag and is removed so the main window no longer
            // lists this form; an open overview window is closed with it.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
            if (bu != null && !bu.IsDisposed)
            {
                bu.Close();
            }
        }

        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
            aktualisiereTerminplan();
        }

        /// <summary>
        /// Reloads holidays first when they are shown, then runs the full refresh with no item to
        /// scroll to.
        /// </summary>
        public void aktualisiereTerminplan()
        {
            if (m_bShowFeiertage)
            {
                m_htFeiertage = FeiertageBean.getFeiertageHashtable(m_db);
            }
            aktualisiereTerminplan((String)null);
        }

        /// <param name="sGroupCaption"></param>
        public void aktualisiereTerminplan(String sGroupCaption)
        {
            aktualisiereTerminplan(null, sGroupCaption);
        }

        /// <param name="tl"></param>
        /// <param name="sGroupCaption"></param>
        public void aktualisiereTerminplan(TimeLineItem tl, String sGroupCaption)
        {
            // Without a selected Mandant, the data table keeps its previous rows.
            if (m_f.tscbMandanten.SelectedItem == null)
                return;

            String s = "";
            // Events are shown unless the "Eventanzeige" parameter is exactly "Nein".
            ParameterStruct ps = new ParameterBean(m_db).get("Eventanzeige");
            bool bShowEvents = true;
            if (ps != null && ps.Wert.Equals("Nein"))
            {
                bShowEvents = false;
            }
            DateTime dtמ = DateTime.Today;
            // Only a text of at least 10 characters, such as "01.03.2024", is parsed; otherwise,
            // or on a format error, the event lower bound is today.
            if (tstbKalenderStart.Text.Length >= 10)
            {
                try
                {
                    dtמ = DateTime.Parse(tstbKalenderStart.Text);
                }
                catch (FormatException) { }
            }

            // Event rows come first. Their id is "0:" plus the event id, their group caption is "
            // - Ereignisse -", and their row caption is the event group. mp is the minimum persons
            // minus the booked persons. When events are hidden, the status compared is -1 instead
            // of the valid status.
            s = String.Format(
                "SELECT {{ fn CONCAT('0:', CONVERT(varchar, e.id)) }} AS id, ISNULL(e.id, 0) AS pid, {0} as mandantid, e.eventstart as von, e.eventende as bis, e.bezeichnung as info, 0 AS buchungskanal, '' AS nummer, ' - Ereignisse -' AS bezeichnung, e.eventGruppe AS zinr, 0 AS reservierung, 0 AS checkedin, 0 AS checkedout, 0 AS abgerechnet, 0 AS reiseveranstalterid, 0 AS nichtumbuchen, concat(CONVERT (date, GETDATE()),' 11:00:00') as heuteAbreise, concat(CONVERT (date, GETDATE()),' 13:00:00') as heuteAnreise, concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 11:00:00') as morgenAbreise, concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 13:00:00') as morgenAnreise, 0 as geleistanzahlung, IsNull(e.mindpers-sum(b.anzpers),0) as mp, 0 as marker FROM event AS e left outer join eventbelegungen b on e.id=b.eventid where e.status={1} and IsNull(b.status,0)={1} and (e.eventstart >= '{2}' or e.eventende >= '{2}') group by e.eventGruppe,e.id,e.eventstart,e.eventende,e.bezeichnung,e.mindpers",
                ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, bShowEvents ? Constants.STATUS_GUELTIG : -1, dtמ);
            // Both SELECTs must return the same number of columns in the same order, because UNION
            // matches columns by position. Index 5 is info, which terminplan_DraggingItem reads.
            s += " UNION ";
            // Unit rows use the id "<unit id>:<occupancy id>", with 0 when no occupancy is joined.
            // Brackets are removed from info.
            s += " SELECT { fn CONCAT(CONVERT(varchar, leistungseinheit.id), { fn CONCAT(':', CONVERT(varchar, ISNULL(belegungen.id, 0))) }) } AS id, ISNULL(belegungen.id, 0) AS pid, leistungen.mandantid, ISNULL(belegungen.von, 43099) AS von, ISNULL(belegungen.bis, 43099) AS bis, REPLACE(REPLACE(ISNULL(belegungen.info, ''),'[',''),']','') AS info, ISNULL(belegungen.buchungskanal, 0) AS buchungskanal, leistungen.nummer, ";
            // Group caption is "[tporder]   nummer - bezeichnung" of the Leistung.
            s += "{ fn CONCAT('[', { fn CONCAT(leistungen.tporder, { fn CONCAT(']   ', { fn CONCAT(leistungen.nummer, { fn CONCAT(' - ', { fn CONCAT(leistungen.bezeichnung, '') }) }) }) }) }) } AS bezeichnung, ";
            // The unit number is left-padded with spaces to 12 characters after the bracketed
            // tporder; for example nummer "12" gets 10 leading spaces.
            s += "{ fn CONCAT('[', { fn CONCAT(leistungseinheit.tporder, { fn CONCAT(']   ', REPLICATE(' ',12-LEN(leistungseinheit.nummer)) + leistungseinheit.nummer) }) }) } AS zinr, ";
            s += "ISNULL(belegungen.reservierung,0), ISNULL(belegungen.checkedin,0), ISNULL(belegungen.checkedout,0), ";
            // The four today/tomorrow timestamps at 11:00 and 13:00 are computed by the server in
            // both parts.
            s += "ISNULL(belegungen.abgerechnet,0),IsNull(buchungen.reiseveranstalterid, 0),IsNull(buchungpos.nichtumbuchen,0),concat(CONVERT (date, GETDATE()),' 11:00:00') as heuteAbreise, concat(CONVERT (date, GETDATE()),' 13:00:00') as heuteAnreise, concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 11:00:00') as morgenAbreise, concat(CONVERT (date, DATEADD(day,1,GETDATE())),' 13:00:00') as morgenAnreise, IsNull(geleistanzahlung,0) as geleistanzahlung ";
            s += ", 0 as mp ";
            s += ", IsNull(buchungpos.marker,0) ";
            s += "FROM leistungseinheit ";
            s += "INNER JOIN leistungen ON leistungen.id = leistungseinheit.leistungid ";
            s += "LEFT OUTER JOIN belegungen ON belegungen.leistungseinheitid = leistungseinheit.id ";
            s += "LEFT OUTER JOIN buchungpos on buchungpos.belegungid = belegungen.id and buchungpos.leistungseinheitid = belegungen.leistungseinheitid ";
            s += "LEFT OUTER JOIN buchungen on buchungen.id = buchungpos.buchungid ";
            // geleistanzahlung sums gpreis of extra items on the Anzahlungen account that are
            // valid or already charged, grouped per booking.
            s += "LEFT OUTER JOIN (select buchungid,sum(gpreis) as geleistanzahlung from buchungpos_zusatzleistungen where (status=" + Constants.STATUS_GUELTIG.ToString() + " or status=" + Constants.STATUS_VERRECHNET.ToString() + ") and kontoid=" + Constants.KONTO_ANZAHLUNGEN.ToString() + " group by buchungid) bz on buchungen.id = bz.buchungid ";
            s += "where ";
            // The clause ends with " and " so the Mandant condition appended next completes it. If
            // the start box does not parse, no date limit is added.
            try
            {
                DateTime dt = DateTime.Parse(tstbKalenderStart.Text);
                // Placeholder rows from checkDummyEntries pass this filter through their fixed
                // dates.
                s += String.Format("((belegungen.von >= '{0}') or (belegungen.von = '01.01.1900' and belegungen.bis = '02.01.1990')) and ", dt.ToShortDateString());
            }
            catch (FormatException) { }
            if (!m_bKomprimiert)
            {
                s += String.Format("(leistungen.mandantid = {0}) and (belegungen.status={1} and (leistungseinheit.status={1}))", ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, Constants.STATUS_GUELTIG);
                // The Leistung restriction is added only when some entries are checked and the
                // item count differs from the selected count. Checked Ids are joined with OR; for
                // example Ids 3 and 5 give " and ((leistungen.id=3) or (leistungen.id=5))".
                if (this.clbLeistungen.CheckedItems.Count > 0 && this.clbLeistungen.Items.Count != this.clbLeistungen.SelectedItems.Count)
                {
                    s += " and (";
                    int iCnt = 0;
                    foreach (Object oTemp in this.clbLeistungen.CheckedItems)
                    {
                        if (iCnt > 0)
                        { 
                            s += " or ";
                        }
                        s += String.Format("(leistungen.id={0})", ((ComboValue)oTemp).Value);
                        iCnt++;
                    }
                    s += ")";
                }
                // This ORDER BY sorts the whole UNION result by the text id.
                s += " ORDER BY id";
            }
            else
            {
                // Compressed view keeps, for each unit and each from/to pair, only the occupancy
                // with the lowest id, so identical date ranges on one unit show as one bar.
                s += "belegungen.id in (SELECT min(belegungen.id) AS pid ";
                s += "FROM leistungseinheit INNER JOIN leistungen ON leistungen.id = leistungseinheit.leistungid LEFT OUTER JOIN belegungen ON belegungen.leistungseinheitid = leistungseinheit.id LEFT OUTER JOIN buchungpos on buchungpos.belegungid = belegungen.id and buchungpos.leistungseinheitid = belegungen.leistungseinheitid LEFT OUTER JOIN buchungen on buchungen.id = buchungpos.buchungid where ";
                s += String.Format("(leistungen.mandantid = {0}) and (belegungen.status={1} and (leistungseinheit.status={1}))", ((ComboValue)m_f.tscbMandanten.SelectedItem).Value, Constants.STATUS_GUELTIG);
                if (this.clbLeistungen.CheckedItems.Count > 0 && this.clbLeistungen.Items.Count != this.clbLeistungen.SelectedItems.Count)
                {
                    s += " and (";
                    int iCnt = 0;
                    foreach (Object oTemp in this.clbLeistungen.CheckedItems)
                    {
                        if (iCnt > 0)
                        {
                            s += " or ";
                        }
                        s += String.Format("(leistungen.id={0})", ((ComboValue)oTemp).Value);
                        iCnt++;
                    }
                    s += ")";
                }
                s += " group by von,bis,leistungseinheit.id)";
            }
            try
            {
                // Old rows are cleared first, so a failed fill leaves an empty plan rather than
                // stale rows.
                this.belegungsplanDataSet.DataTable1.Rows.Clear();
                SqlConnection sqlConnection1 = new SqlConnection(m_db.getConnectionString());
                SqlDataAdapter adapter = new SqlDataAdapter
                {
                    SelectCommand = new SqlCommand("SET LANGUAGE German;" + s, sqlConnection1)
                };
                // FillSchema maps the result columns onto DataTable1 before Fill loads the rows.
                adapter.FillSchema(this.belegungsplanDataSet, SchemaType.Mapped, "DataTable1");
                adapter.Fill(this.belegungsplanDataSet, "DataTable1");
                sqlConnection1.Close();
                // Groups are expanded after each reload so all units are visible.
                this.terminplan.ExpandGroups();
                this.terminplan.Refresh();
                // When an item is passed in, the plan scrolls so that item is on screen.
                if (tl != null)
                    this.terminplan.EnsureVisible(tl);
                if (bu != null)
                {
                    bu.aktualisieren();
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Sets the first image of imageList2 on each child of each group row; deeper levels are
        /// not visited.
        /// </summary>
        private void fillZimmerStatus()
        {
            TimeLineGroupRow[] rows = this.terminplan.GetGroupRows();
            if (rows != null)
            {
                foreach (TimeLineGroupRow row in rows)
                {

                    // and go through each child node
                    foreach (TimeLineGroupRow child in row.GetChildren())
                    {
                        // and the image that should show
                        child.Image = this.imageList2.Images[0];
                    }
                }
            }

        }

        private void terminplan_DraggingItem(object sender, DraggingItemEventArgs e)
        {
            // Events without an item or data row are left alone.
            if (e == null || e.Item == null || e.Item.DataRow == null)
            {
                return;
            }
            // The dragged bar's DataRowView gives the typed row that backs it.
            belegungsplanDataSet.DataTable1Row row = (belegungsplanDataSet.DataTable1Row)((DataRowView)e.Item.DataRow).Row;
            if (row != null)
            {
                // Occupancies flagged as not rebookable cannot be moved; processing continues, so
                // the event is still kept in etmp.
                if (row.nichtumbuchen == 1)
                {
                    e.Cancel = true;
                }
                // Index 5 is the info column; a bar with empty info is cancelled and e is not
                // stored.
                if (((String)row.ItemArray[5]).Length == 0)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The last accepted drag event is kept in etmp.
            this.etmp = e;
        }

    }
}
