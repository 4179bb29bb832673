/*
 * Shows rows of the OTA transfer log, joined with their detail rows, in a list view filtered by
 * the controls on the left. Each filter control's event handler calls fillEntries, which rebuilds
 * a SQL query from the active filters and refills the list. Picking a partner in the combo box
 * fills the category checklist through fillKatAuswahl. Checking categories refreshes through a
 * one-shot timer instead of directly. Category names in the list come from the ht cache, which
 * createHashtable loads once per external system; htS records which systems are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public class OtaTransLogAuswertung : Form
    {
        private database m_db;
        private MainForm m_f;
        private IContainer components;
        private SplitContainer splitContainer1;
        private Panel panel4;
        private Panel panel3;
        private DateTimePicker dtpTransBis;
        private DateTimePicker dtpTransVon;
        private Panel panel1;
        private DateTimePicker dtpBelBis;
        private DateTimePicker dtpBelVon;
        private Panel panel2;
        private CheckBox cbNurSkipped;
        private CheckBox cbNurFehlerhafte;
        private ListView lvEntries;
        private ColumnHeader colAt;
        private ColumnHeader colInvCode;
        private ColumnHeader colKat;
        private ColumnHeader colAnzahl;
        private ColumnHeader colVon;
        private ColumnHeader colBis;
        private ImageList imageList1;
        private CheckBox cbUseUebertragungszeitraum;
        private CheckBox cbUseBelegungszeitraum;
        private ComboBox cbExtSystem;
        private Label label1;
        private CheckedListBox clbKatAuswahl;
        private Label label2;
        private Timer timer1;
        private ColumnHeader colExtSys;
        /// <summary>
        /// Maps "extSystem&lt;TAB&gt;ExtId" to the service name; the key format must match the
        /// lookup in fillEntries.
        /// </summary>
        private Hashtable ht = new Hashtable();
        /// <summary>
        /// Used as a set of systems already loaded into ht; a system whose mapping list is empty is
        /// never added, so it is queried again for each row.
        /// </summary>
        private Hashtable htS = new Hashtable();

        public OtaTransLogAuswertung(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;

            cbExtSystem.DisplayMember = "Bezeichnung";
            cbExtSystem.ValueMember = "Id";
            cbExtSystem.Items.Add(new ComboValue("EvleRex", "EvleRex"));
            cbExtSystem.Items.Add(new ComboValue("hotelnetsolutions", "DRATATRA"));
            cbExtSystem.Items.Add(new ComboValue("Dorderel", "Dorderel"));

            // The occupancy pickers start disabled to match their unchecked check box.
            dtpBelVon.Enabled = false;
            dtpBelBis.Enabled = false;

            // Checked goes from false to true, so CheckedChanged fires, enables the transfer
            // pickers and runs fillEntries once with the pickers' default values.
            cbUseUebertragungszeitraum.Checked = true;
        }

        private void cbUseUebertragungszeitraum_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseUebertragungszeitraum.Checked)
            {
                dtpTransVon.Enabled = true;
                dtpTransBis.Enabled = true;
            }
            else
            {
                dtpTransVon.Enabled = false;
                dtpTransBis.Enabled = false;
            }
            fillEntries();
        }

        private void cbUseBelegungszeitraum_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseBelegungszeitraum.Checked)
            {
                dtpBelVon.Enabled = true;
                dtpBelBis.Enabled = true;
            }
            else
            {
                dtpBelVon.Enabled = false;
                dtpBelBis.Enabled = false;
            }
            fillEntries();
        }

        public void createHashtable(string extSystem)
        {
            // Skips systems already cached, so the database is hit only once per loaded system.
            if (htS.ContainsKey(extSystem)) return;
            LeistungBean lb = new LeistungBean(m_db);
            List<OtaMappingStruct> l = (new OtaMappingBean(m_db)).getList(extSystem);
            // Marked as loaded before the loop, so only systems with at least one mapping count as
            // cached.
            if (l.Count > 0) htS.Add(extSystem, extSystem);
            foreach (OtaMappingStruct o in l)
            {
                if (o.Status == Constants.STATUS_GUELTIG)
                {
                    LeistungStruct ls = lb.getLeistung(o.Leistungid);
                    // ht is keyed by partner and ExtId, so the same ExtId may appear for several
                    // partners. A repeated mapping within one partner keeps the last name.
                    ht[extSystem + "\t" + o.ExtId] = ls.Bezeichnung;
                }
            }
        }

        /// <summary>
        /// Each entry shows "name (external name)" and carries ExtId as value; fillEntries compares
        /// that value with invcode. Clearing drops any earlier checks.
        /// </summary>
        public void fillKatAuswahl(string extSystem)
        {
            clbKatAuswahl.Items.Clear();

            LeistungBean lb = new LeistungBean(m_db);
            List<OtaMappingStruct> l = (new OtaMappingBean(m_db)).getList(extSystem);
            foreach (OtaMappingStruct o in l)
            {
                if (o.Status == Constants.STATUS_GUELTIG)
                {
                    LeistungStruct ls = lb.getLeistung(o.Leistungid);
                    clbKatAuswahl.Items.Add(new ComboValue(ls.Bezeichnung + " (" + o.ExtBez + ")", o.ExtId));
                }
            }
        }

        private void cbExtSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged can fire with no item selected; without this guard the cast
            // below would fail.
            if (cbExtSystem.SelectedItem == null) return;

            fillKatAuswahl(((ComboValue)cbExtSystem.SelectedItem).sValue);
        }

        private void fillEntries()
        {
            // Filters are appended to this base join in a fixed order.
            string query = "select * from otaTransLog tl inner join otaTransLogDetail tld on tl.id = tld.tlid";
            lvEntries.Items.Clear();
            ListViewItem lvI = null;
            ListViewItem.ListViewSubItem lvSI = null;

            // The first active filter adds " where ", each later one " and ".
            bool first = true;

            if (cbUseBelegungszeitraum.Checked)
            {
                // This is always the first filter checked, so first is true here and the else
                // branch is never used.
                query += (first) ? " where " : "";
                first = false;
                DateTime von = new DateTime(dtpBelVon.Value.Year, dtpBelVon.Value.Month, dtpBelVon.Value.Day, 0, 0, 0);
                DateTime bis = new DateTime(dtpBelBis.Value.Year, dtpBelBis.Value.Month, dtpBelBis.Value.Day, 0, 0, 0);
                // Overlap test: an entry matches if it starts on or before the chosen end and ends
                // on or after the chosen start. Chosen 10th–12th, entry 11th–15th: 11 <= 12 and 15
                // >= 10, so it is listed. Note the placeholders {1} and {0} are swapped on
                // purpose.
                query += string.Format("(von <= '{1}' and bis >= '{0}')"
                          , von, bis);
            }

            if (cbUseUebertragungszeitraum.Checked)
            {
                query += (first) ? " where " : " and ";
                first = false;
                DateTime von = new DateTime(dtpTransVon.Value.Year, dtpTransVon.Value.Month, dtpTransVon.Value.Day, 0, 0, 0);
                // The end is set to 23:59:59 so the whole last day counts; von and bis on the same
                // date cover that one day.
                DateTime bis = new DateTime(dtpTransBis.Value.Year, dtpTransBis.Value.Month, dtpTransBis.Value.Day, 23, 59, 59);
                query += string.Format("(at between '{0}' and '{1}')"
                          , von, bis);
            }

            if (cbNurSkipped.Checked)
            {
                query += (first) ? " where " : " and ";
                first = false;
                query += "status='skip'";
            }

            if (cbNurFehlerhafte.Checked)
            {
                query += (first) ? " where " : " and ";
                first = false;
                // result=0 selects failed transfers; rows with result 1 are shown as successful
                // below.
                query += "result=0";
            }

            if (clbKatAuswahl.CheckedItems.Count > 0)
            {
                query += (first) ? " where " : " and ";
                first = false;
                // The category filter also restricts rows to the partner currently selected in the
                // combo box.
                query += string.Format("extSystem='{0}' and invcode in (", ((ComboValue)cbExtSystem.SelectedItem).sValue);
                string z = "";
                // Builds a quoted, comma-separated list, e.g. 'A','B' for two checked items.
                foreach (ComboValue v in clbKatAuswahl.CheckedItems)
                {
                    if (z.Length > 0) z += ",";
                    z += string.Format("'{0}'", v.sValue);
                }
                query = query + z + ")";
            }

            query += " order by at";

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(query));
            // check() gates the loop; the do/while reads the current row before next() advances.
            if (fdh.check())
            {
                do
                {
                    lvI = new ListViewItem();
                    lvI.Text = string.Format("{0}", fdh.get("at"));
                    // A skipped row gets image 2 whatever its result; otherwise result 1 gives
                    // image 0 and any other result gives image 1. The indices match the images
                    // keyed in InitializeComponent.
                    if (((string)fdh.get("status")).Equals("skip")) lvI.ImageIndex = 2;
                    else if((int)fdh.get("result") == 1) lvI.ImageIndex = 0;
                    else lvI.ImageIndex = 1; 
                    // Subitems must be added in column order: time, system, inventory code,
                    // category, count, from, to.
                    lvEntries.Items.Add(lvI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    lvSI.Text = (string)fdh.get("extSystem");
                    lvI.SubItems.Add(lvSI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    lvSI.Text = (string)fdh.get("invcode");
                    lvI.SubItems.Add(lvSI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    // Loads the mapping for this row's system on first use, so the lookup below
                    // can find its names.
                    createHashtable((string)fdh.get("extSystem"));
                    string htKey = (string)fdh.get("extSystem") + "\t" + (string)fdh.get("invcode");
                    // Codes with no valid mapping show "----".
                    if(ht.ContainsKey(htKey))
                        lvSI.Text = (string)ht[htKey];
                    else
                        lvSI.Text = "----";
                    lvI.SubItems.Add(lvSI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    lvSI.Text = string.Format("{0}", fdh.get("anzahl"));
                    lvI.SubItems.Add(lvSI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    lvSI.Text = ((DateTime)fdh.get("von")).ToShortDateString();
                    lvI.SubItems.Add(lvSI);

                    lvSI = new ListViewItem.ListViewSubItem();
                    lvSI.Text = ((DateTime)fdh.get("bis")).ToShortDateString();
                    lvI.SubItems.Add(lvSI);

                } while (fdh.next());
            }
        }

        private void dtpBelVon_ValueChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        private void dtpBelBis_ValueChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        private void dtpTransVon_ValueChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        private void dtpTransBis_ValueChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        /// <summary>
        /// ItemCheck fires before CheckedItems is updated, so refreshing here would use the old
        /// checks. The timer delays fillEntries until after the change.
        /// </summary>
        private void clbKatAuswahl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            timer1.Enabled = true;
        }

        private void cbNurFehlerhafte_CheckedChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        private void cbNurSkipped_CheckedChanged(object sender, EventArgs e)
        {
            fillEntries();
        }

        private void clbKatAuswahl_Click(object sender, EventArgs e)
        {
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so it fires once per burst of check changes.
            timer1.Enabled = false;
            fillEntries();
        }

        private void OtaTransLogAuswertung_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Expects Tag to hold the ToolStripItem for this window, which MainForm removes from
            // its window list; any other Tag value makes the cast throw.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        /// <summary>
        /// Disposing components also releases the image list and the timer, which were created in
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches all event handlers. Values set in the constructor after
        /// this call therefore raise those handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OtaTransLogAuswertung));
            this.splitContainer1 = new SplitContainer();
            this.panel4 = new Panel();
            this.clbKatAuswahl = new CheckedListBox();
            this.label2 = new Label();
            this.cbExtSystem = new ComboBox();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.cbUseUebertragungszeitraum = new CheckBox();
            this.dtpTransBis = new DateTimePicker();
            this.dtpTransVon = new DateTimePicker();
            this.panel1 = new Panel();
            this.cbUseBelegungszeitraum = new CheckBox();
            this.dtpBelBis = new DateTimePicker();
            this.dtpBelVon = new DateTimePicker();
            this.panel2 = new Panel();
            this.cbNurSkipped = new CheckBox();
            this.cbNurFehlerhafte = new CheckBox();
            this.lvEntries = new ListView();
            this.colAt = new ColumnHeader();
            this.colExtSys = new ColumnHeader();
            this.colInvCode = new ColumnHeader();
            this.colKat = new ColumnHeader();
            this.colAnzahl = new ColumnHeader();
            this.colVon = new ColumnHeader();
            this.colBis = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.lvEntries);
            this.splitContainer1.Size = new Size(1293, 802);
            this.splitContainer1.SplitterDistance = 329;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.clbKatAuswahl);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.cbExtSystem);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 229);
            this.panel4.Margin = new Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(329, 502);
            this.panel4.TabIndex = 14;
            // 
            // clbKatAuswahl
            // 
            this.clbKatAuswahl.CheckOnClick = true;
            this.clbKatAuswahl.Dock = DockStyle.Fill;
            this.clbKatAuswahl.FormattingEnabled = true;
            this.clbKatAuswahl.Location = new Point(0, 83);
            this.clbKatAuswahl.Margin = new Padding(3, 4, 3, 4);
            this.clbKatAuswahl.Name = "clbKatAuswahl";
            this.clbKatAuswahl.Size = new Size(329, 419);
            this.clbKatAuswahl.TabIndex = 4;
            this.clbKatAuswahl.ItemCheck += new ItemCheckEventHandler(this.clbKatAuswahl_ItemCheck);
            this.clbKatAuswahl.Click += new EventHandler(this.clbKatAuswahl_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 56);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(0, 6, 0, 0);
            this.label2.Size = new Size(79, 27);
            this.label2.TabIndex = 3;
            this.label2.Text = "Kategorie:";
            // 
            // cbExtSystem
            // 
            this.cbExtSystem.Dock = DockStyle.Top;
            this.cbExtSystem.FormattingEnabled = true;
            this.cbExtSystem.Location = new Point(0, 27);
            this.cbExtSystem.Margin = new Padding(3, 4, 3, 4);
            this.cbExtSystem.Name = "cbExtSystem";
            this.cbExtSystem.Size = new Size(329, 29);
            this.cbExtSystem.TabIndex = 1;
            this.cbExtSystem.SelectedIndexChanged += new EventHandler(this.cbExtSystem_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 6, 0, 0);
            this.label1.Size = new Size(160, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Schnittstellen Partner:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbUseUebertragungszeitraum);
            this.panel3.Controls.Add(this.dtpTransBis);
            this.panel3.Controls.Add(this.dtpTransVon);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 114);
            this.panel3.Margin = new Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(329, 115);
            this.panel3.TabIndex = 13;
            // 
            // cbUseUebertragungszeitraum
            // 
            this.cbUseUebertragungszeitraum.AutoSize = true;
            this.cbUseUebertragungszeitraum.Location = new Point(3, 4);
            this.cbUseUebertragungszeitraum.Margin = new Padding(3, 4, 3, 4);
            this.cbUseUebertragungszeitraum.Name = "cbUseUebertragungszeitraum";
            this.cbUseUebertragungszeitraum.Size = new Size(189, 25);
            this.cbUseUebertragungszeitraum.TabIndex = 12;
            this.cbUseUebertragungszeitraum.Text = "Übertragungszeitraum:";
            this.cbUseUebertragungszeitraum.UseVisualStyleBackColor = true;
            this.cbUseUebertragungszeitraum.CheckedChanged += new EventHandler(this.cbUseUebertragungszeitraum_CheckedChanged);
            // 
            // dtpTransBis
            // 
            this.dtpTransBis.Location = new Point(3, 71);
            this.dtpTransBis.Margin = new Padding(3, 4, 3, 4);
            this.dtpTransBis.Name = "dtpTransBis";
            this.dtpTransBis.Size = new Size(322, 29);
            this.dtpTransBis.TabIndex = 11;
            this.dtpTransBis.ValueChanged += new EventHandler(this.dtpTransBis_ValueChanged);
            // 
            // dtpTransVon
            // 
            this.dtpTransVon.Location = new Point(3, 34);
            this.dtpTransVon.Margin = new Padding(3, 4, 3, 4);
            this.dtpTransVon.Name = "dtpTransVon";
            this.dtpTransVon.Size = new Size(322, 29);
            this.dtpTransVon.TabIndex = 10;
            this.dtpTransVon.ValueChanged += new EventHandler(this.dtpTransVon_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbUseBelegungszeitraum);
            this.panel1.Controls.Add(this.dtpBelBis);
            this.panel1.Controls.Add(this.dtpBelVon);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(329, 114);
            this.panel1.TabIndex = 12;
            // 
            // cbUseBelegungszeitraum
            // 
            this.cbUseBelegungszeitraum.AutoSize = true;
            this.cbUseBelegungszeitraum.Location = new Point(3, 4);
            this.cbUseBelegungszeitraum.Margin = new Padding(3, 4, 3, 4);
            this.cbUseBelegungszeitraum.Name = "cbUseBelegungszeitraum";
            this.cbUseBelegungszeitraum.Size = new Size(165, 25);
            this.cbUseBelegungszeitraum.TabIndex = 13;
            this.cbUseBelegungszeitraum.Text = "Belegungszeitraum:";
            this.cbUseBelegungszeitraum.UseVisualStyleBackColor = true;
            this.cbUseBelegungszeitraum.CheckedChanged += new EventHandler(this.cbUseBelegungszeitraum_CheckedChanged);
            // 
            // dtpBelBis
            // 
            this.dtpBelBis.Location = new Point(3, 70);
            this.dtpBelBis.Margin = new Padding(3, 4, 3, 4);
            this.dtpBelBis.Name = "dtpBelBis";
            this.dtpBelBis.Size = new Size(322, 29);
            this.dtpBelBis.TabIndex = 9;
            this.dtpBelBis.ValueChanged += new EventHandler(this.dtpBelBis_ValueChanged);
            // 
            // dtpBelVon
            // 
            this.dtpBelVon.Location = new Point(3, 33);
            this.dtpBelVon.Margin = new Padding(3, 4, 3, 4);
            this.dtpBelVon.Name = "dtpBelVon";
            this.dtpBelVon.Size = new Size(322, 29);
            this.dtpBelVon.TabIndex = 8;
            this.dtpBelVon.ValueChanged += new EventHandler(this.dtpBelVon_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbNurSkipped);
            this.panel2.Controls.Add(this.cbNurFehlerhafte);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 731);
            this.panel2.Margin = new Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(329, 71);
            this.panel2.TabIndex = 11;
            // 
            // cbNurSkipped
            // 
            this.cbNurSkipped.AutoSize = true;
            this.cbNurSkipped.Location = new Point(3, 36);
            this.cbNurSkipped.Margin = new Padding(3, 4, 3, 4);
            this.cbNurSkipped.Name = "cbNurSkipped";
            this.cbNurSkipped.Size = new Size(326, 25);
            this.cbNurSkipped.TabIndex = 6;
            this.cbNurSkipped.Text = "nur Einträge die übergangen wurden (skip)";
            this.cbNurSkipped.UseVisualStyleBackColor = true;
            this.cbNurSkipped.CheckedChanged += new EventHandler(this.cbNurSkipped_CheckedChanged);
            // 
            // cbNurFehlerhafte
            // 
            this.cbNurFehlerhafte.AutoSize = true;
            this.cbNurFehlerhafte.Location = new Point(3, 4);
            this.cbNurFehlerhafte.Margin = new Padding(3, 4, 3, 4);
            this.cbNurFehlerhafte.Name = "cbNurFehlerhafte";
            this.cbNurFehlerhafte.Size = new Size(193, 25);
            this.cbNurFehlerhafte.TabIndex = 5;
            this.cbNurFehlerhafte.Text = "nur fehlerhafte Einträge";
            this.cbNurFehlerhafte.UseVisualStyleBackColor = true;
            this.cbNurFehlerhafte.CheckedChanged += new EventHandler(this.cbNurFehlerhafte_CheckedChanged);
            // 
            // lvEntries
            // 
            this.lvEntries.Columns.AddRange(new ColumnHeader[] {
            this.colAt,
            this.colExtSys,
            this.colInvCode,
            this.colKat,
            this.colAnzahl,
            this.colVon,
            this.colBis});
            this.lvEntries.Dock = DockStyle.Fill;
            this.lvEntries.HideSelection = false;
            this.lvEntries.Location = new Point(0, 0);
            this.lvEntries.Margin = new Padding(3, 4, 3, 4);
            this.lvEntries.Name = "lvEntries";
            this.lvEntries.Size = new Size(958, 802);
            this.lvEntries.SmallImageList = this.imageList1;
            this.lvEntries.TabIndex = 0;
            this.lvEntries.UseCompatibleStateImageBehavior = false;
            this.lvEntries.View = View.Details;
            // 
            // colAt
            // 
            this.colAt.Text = "Übertragen am";
            this.colAt.Width = 200;
            // 
            // colExtSys
            // 
            this.colExtSys.Text = "System";
            this.colExtSys.Width = 100;
            // 
            // colInvCode
            // 
            this.colInvCode.Text = "Inv.Code";
            this.colInvCode.Width = 80;
            // 
            // colKat
            // 
            this.colKat.Text = "Kategorie";
            this.colKat.Width = 230;
            // 
            // colAnzahl
            // 
            this.colAnzahl.Text = "Anzahl";
            // 
            // colVon
            // 
            this.colVon.Text = "Von";
            this.colVon.Width = 120;
            // 
            // colBis
            // 
            this.colBis.Text = "Bis";
            this.colBis.Width = 120;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gruenerpunkt.png");
            this.imageList1.Images.SetKeyName(1, "roterpunkt.png");
            this.imageList1.Images.SetKeyName(2, "blauerpunkt.png");
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // OtaTransLogAuswertung
            // 
            this.AutoScaleDimensions = new SizeF(9F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1293, 802);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "OtaTransLogAuswertung";
            this.Text = "OTA Belegung Transferprotokoll auswerten";
            this.FormClosing += new FormClosingEventHandler(this.OtaTransLogAuswertung_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
