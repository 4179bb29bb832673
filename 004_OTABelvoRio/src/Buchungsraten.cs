/*
 * Windows Forms window that shows, for one chosen Leistung, a grid with one row per rate plan and
 * one column per day, each cell holding a status read through OtaBelvoRioInterface. The
 * constructor fills the Leistung combo from LeistungBean. "Daten laden" calls laden, which
 * rebuilds the day columns and then queries the remote side for the first stored mapping of that
 * Leistung. Saving sends CLOSE or OPEN for a date range and reloads. A double-click flips a single
 * day cell between C and O. Columns must exist before rows are built, because each cell takes its
 * date from its column's Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using myAccomodation;
using DatabaseHandling;

namespace OTABelvoRio
{

    public class Buchungsraten : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared database handle; every bean and mapping lookup in this form is built on it.
        /// </summary>
        private myAccomodation.database m_db;
        private LeistungBean m_lb;
        /// <summary>
        /// Selects both the Leistungen listed and the OTA login used for every remote call.
        /// </summary>
        private int m_mandantid;

        #region Vom Designer erzeugt
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gpDatenSpeichern;
        private System.Windows.Forms.Button btnDatenSpeichern;
        private System.Windows.Forms.ComboBox cbSperreFreigabe;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpBisAendern;
        private System.Windows.Forms.DateTimePicker dtpVonAendern;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbTomasLeistungAuswahl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox bpDatenLaden;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDatenLaden;
        private System.Windows.Forms.DateTimePicker dtpBisAbfrage;
        private System.Windows.Forms.DateTimePicker dtpVonAbfrage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLeistungAuswahl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvBuchungsraten;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox cbRaten;
        private System.Windows.Forms.Label label8;
        #region IDisposable-Members
        /// <summary>
        /// Disposes the designer-created components, such as the image list, only on explicit
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //
                // Objekte bereinigen, die vom Designer des Windows Forms erzeugt wurden
                // 
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Vom Windows Forms-Designer generiert
        /// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gpDatenSpeichern = new System.Windows.Forms.GroupBox();
            this.cbRaten = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnDatenSpeichern = new System.Windows.Forms.Button();
            this.cbSperreFreigabe = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBisAendern = new System.Windows.Forms.DateTimePicker();
            this.dtpVonAendern = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTomasLeistungAuswahl = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bpDatenLaden = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDatenLaden = new System.Windows.Forms.Button();
            this.dtpBisAbfrage = new System.Windows.Forms.DateTimePicker();
            this.dtpVonAbfrage = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLeistungAuswahl = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lvBuchungsraten = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gpDatenSpeichern.SuspendLayout();
            this.bpDatenLaden.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gpDatenSpeichern);
            this.splitContainer1.Panel1.Controls.Add(this.bpDatenLaden);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvBuchungsraten);
            this.splitContainer1.Size = new System.Drawing.Size(1323, 737);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 0;
            // 
            // gpDatenSpeichern
            // 
            this.gpDatenSpeichern.Controls.Add(this.cbRaten);
            this.gpDatenSpeichern.Controls.Add(this.label8);
            this.gpDatenSpeichern.Controls.Add(this.btnDatenSpeichern);
            this.gpDatenSpeichern.Controls.Add(this.cbSperreFreigabe);
            this.gpDatenSpeichern.Controls.Add(this.label7);
            this.gpDatenSpeichern.Controls.Add(this.label4);
            this.gpDatenSpeichern.Controls.Add(this.dtpBisAendern);
            this.gpDatenSpeichern.Controls.Add(this.dtpVonAendern);
            this.gpDatenSpeichern.Controls.Add(this.label5);
            this.gpDatenSpeichern.Controls.Add(this.cbTomasLeistungAuswahl);
            this.gpDatenSpeichern.Controls.Add(this.label6);
            this.gpDatenSpeichern.Location = new System.Drawing.Point(440, 12);
            this.gpDatenSpeichern.Name = "gpDatenSpeichern";
            this.gpDatenSpeichern.Size = new System.Drawing.Size(493, 154);
            this.gpDatenSpeichern.TabIndex = 7;
            this.gpDatenSpeichern.TabStop = false;
            this.gpDatenSpeichern.Text = "Raten ändern / speichern";
            // 
            // cbRaten
            // 
            this.cbRaten.FormattingEnabled = true;
            this.cbRaten.Location = new System.Drawing.Point(160, 116);
            this.cbRaten.Name = "cbRaten";
            this.cbRaten.Size = new System.Drawing.Size(147, 25);
            this.cbRaten.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(111, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 17);
            this.label8.TabIndex = 22;
            this.label8.Text = "Rate:";
            // 
            // btnDatenSpeichern
            // 
            this.btnDatenSpeichern.Location = new System.Drawing.Point(313, 97);
            this.btnDatenSpeichern.Name = "btnDatenSpeichern";
            this.btnDatenSpeichern.Size = new System.Drawing.Size(149, 46);
            this.btnDatenSpeichern.TabIndex = 21;
            this.btnDatenSpeichern.Text = "Daten speichern";
            this.btnDatenSpeichern.UseVisualStyleBackColor = true;
            this.btnDatenSpeichern.Click += new System.EventHandler(this.btnDatenSpeichern_Click);
            // 
            // cbSperreFreigabe
            // 
            this.cbSperreFreigabe.FormattingEnabled = true;
            this.cbSperreFreigabe.Location = new System.Drawing.Point(159, 85);
            this.cbSperreFreigabe.Name = "cbSperreFreigabe";
            this.cbSperreFreigabe.Size = new System.Drawing.Size(147, 25);
            this.cbSperreFreigabe.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 17);
            this.label7.TabIndex = 19;
            this.label7.Text = "Sperre / Freigabe:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(279, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 17);
            this.label4.TabIndex = 18;
            this.label4.Text = "bis";
            // 
            // dtpBisAendern
            // 
            this.dtpBisAendern.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBisAendern.Location = new System.Drawing.Point(313, 55);
            this.dtpBisAendern.Name = "dtpBisAendern";
            this.dtpBisAendern.Size = new System.Drawing.Size(111, 25);
            this.dtpBisAendern.TabIndex = 17;
            // 
            // dtpVonAendern
            // 
            this.dtpVonAendern.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVonAendern.Location = new System.Drawing.Point(159, 55);
            this.dtpVonAendern.Name = "dtpVonAendern";
            this.dtpVonAendern.Size = new System.Drawing.Size(111, 25);
            this.dtpVonAendern.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(139, 17);
            this.label5.TabIndex = 15;
            this.label5.Text = "Änderungszeitraum:";
            // 
            // cbTomasLeistungAuswahl
            // 
            this.cbTomasLeistungAuswahl.FormattingEnabled = true;
            this.cbTomasLeistungAuswahl.Location = new System.Drawing.Point(159, 24);
            this.cbTomasLeistungAuswahl.Name = "cbTomasLeistungAuswahl";
            this.cbTomasLeistungAuswahl.Size = new System.Drawing.Size(265, 25);
            this.cbTomasLeistungAuswahl.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "TOMAS-Leistung:";
            // 
            // bpDatenLaden
            // 
            this.bpDatenLaden.Controls.Add(this.label3);
            this.bpDatenLaden.Controls.Add(this.btnDatenLaden);
            this.bpDatenLaden.Controls.Add(this.dtpBisAbfrage);
            this.bpDatenLaden.Controls.Add(this.dtpVonAbfrage);
            this.bpDatenLaden.Controls.Add(this.label2);
            this.bpDatenLaden.Controls.Add(this.cbLeistungAuswahl);
            this.bpDatenLaden.Controls.Add(this.label1);
            this.bpDatenLaden.Location = new System.Drawing.Point(12, 12);
            this.bpDatenLaden.Name = "bpDatenLaden";
            this.bpDatenLaden.Size = new System.Drawing.Size(410, 154);
            this.bpDatenLaden.TabIndex = 6;
            this.bpDatenLaden.TabStop = false;
            this.bpDatenLaden.Text = "Raten laden";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(255, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 17);
            this.label3.TabIndex = 12;
            this.label3.Text = "bis";
            // 
            // btnDatenLaden
            // 
            this.btnDatenLaden.Location = new System.Drawing.Point(251, 97);
            this.btnDatenLaden.Name = "btnDatenLaden";
            this.btnDatenLaden.Size = new System.Drawing.Size(149, 46);
            this.btnDatenLaden.TabIndex = 11;
            this.btnDatenLaden.Text = "Daten laden";
            this.btnDatenLaden.UseVisualStyleBackColor = true;
            this.btnDatenLaden.Click += new System.EventHandler(this.btnDatenLaden_Click);
            // 
            // dtpBisAbfrage
            // 
            this.dtpBisAbfrage.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBisAbfrage.Location = new System.Drawing.Point(289, 56);
            this.dtpBisAbfrage.Name = "dtpBisAbfrage";
            this.dtpBisAbfrage.Size = new System.Drawing.Size(111, 25);
            this.dtpBisAbfrage.TabIndex = 10;
            // 
            // dtpVonAbfrage
            // 
            this.dtpVonAbfrage.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVonAbfrage.Location = new System.Drawing.Point(135, 56);
            this.dtpVonAbfrage.Name = "dtpVonAbfrage";
            this.dtpVonAbfrage.Size = new System.Drawing.Size(111, 25);
            this.dtpVonAbfrage.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "Abfragezeitraum:";
            // 
            // cbLeistungAuswahl
            // 
            this.cbLeistungAuswahl.FormattingEnabled = true;
            this.cbLeistungAuswahl.Location = new System.Drawing.Point(135, 25);
            this.cbLeistungAuswahl.Name = "cbLeistungAuswahl";
            this.cbLeistungAuswahl.Size = new System.Drawing.Size(265, 25);
            this.cbLeistungAuswahl.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Leistung:";
            // 
            // lvBuchungsraten
            // 
            this.lvBuchungsraten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBuchungsraten.FullRowSelect = true;
            this.lvBuchungsraten.GridLines = true;
            this.lvBuchungsraten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvBuchungsraten.HideSelection = false;
            this.lvBuchungsraten.Location = new System.Drawing.Point(0, 0);
            this.lvBuchungsraten.Name = "lvBuchungsraten";
            this.lvBuchungsraten.Size = new System.Drawing.Size(1323, 561);
            this.lvBuchungsraten.SmallImageList = this.imageList1;
            this.lvBuchungsraten.TabIndex = 3;
            this.lvBuchungsraten.UseCompatibleStateImageBehavior = false;
            this.lvBuchungsraten.View = System.Windows.Forms.View.Details;
            this.lvBuchungsraten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBuchungsraten_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Buchungsraten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 737);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Buchungsraten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TOMAS - Buchungsraten freigeben / sperren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Buchungsraten_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gpDatenSpeichern.ResumeLayout(false);
            this.gpDatenSpeichern.PerformLayout();
            this.bpDatenLaden.ResumeLayout(false);
            this.bpDatenLaden.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        /// <summary>
        /// Combo items are ComboValue objects whose int Value is read back later. For
        /// cbSperreFreigabe, 0 ("sperren") becomes CLOSE on save and 1 ("freigeben") becomes OPEN.
        /// The query range starts at today and ends one month later, and nothing is loaded until
        /// the user clicks "Daten laden".
        /// </summary>
        public Buchungsraten( myAccomodation.database db, int mandantid)
        {
            //
            // Erforderlich für die Unterstützung des Windows Forms-Designer
            //
            InitializeComponent();

            cbLeistungAuswahl.ValueMember = "Id";
            cbLeistungAuswahl.DisplayMember = "Bezeichnung";
            cbTomasLeistungAuswahl.ValueMember = "Id";
            cbTomasLeistungAuswahl.DisplayMember = "Bezeichnung";
            cbSperreFreigabe.ValueMember = "Id";
            cbSperreFreigabe.DisplayMember = "Bezeichnung";

            cbSperreFreigabe.Items.Add(new ComboValue("sperren", 0));
            cbSperreFreigabe.Items.Add(new ComboValue("freigeben", 1));

            m_db = db;
            m_mandantid = mandantid;
            m_lb = new LeistungBean(m_db);

            dtpVonAbfrage.Value = DateTime.Today;
            dtpBisAbfrage.Value = DateTime.Today.AddMonths(1);
            fillLeistungen();
        }

        private void fillLeistungen()
        {
            // Clearing first means a second call does not duplicate entries.
            cbLeistungAuswahl.Items.Clear();
            foreach (LeistungStruct l in m_lb.getLeistungen(m_mandantid))
            {
                cbLeistungAuswahl.Items.Add(new ComboValue(l.Bezeichnung, l.Id));
            }

            // Preselecting the first entry lets laden run without a manual choice. With no
            // Leistungen, nothing is selected and laden does nothing.
            if (cbLeistungAuswahl.Items.Count > 0)
            {
                cbLeistungAuswahl.SelectedIndex = 0;
            }
        }

        private void initControls()
        {
            // Both fixed columns keep a null Tag. fillTomasLeistungInControls uses that null to
            // skip them and treats every column with a DateTime Tag as a day column.
            lvBuchungsraten.Columns.Clear();
            ColumnHeader ch = new ColumnHeader();
            ch.Text = "Leistung";
            ch.Width = 200;
            ch.Tag = null;
            lvBuchungsraten.Columns.Add(ch);

            ch = new ColumnHeader();
            ch.Text = "Rate";
            ch.Width = 150;
            ch.Tag = null;
            lvBuchungsraten.Columns.Add(ch);


            foreach (DateTime dt in myAccomodation.Util.EachDay(dtpVonAbfrage.Value, dtpBisAbfrage.Value))
            {
                ch = new ColumnHeader();
                ch.Width = 52;
                ch.TextAlign = HorizontalAlignment.Center;
                // Header shows day and month with two digits each; for example, 5 March becomes
                // "05.03".
                ch.Text = String.Format("{0:00}.{1:00}", dt.Day, dt.Month);
                ch.Tag = dt;
                lvBuchungsraten.Columns.Add(ch);
            }
        }


        private void btnDatenLaden_Click(object sender, EventArgs e)
        {
            laden();
        }

        private void laden()
        {
            // Without a selected Leistung, neither the columns nor the rows are rebuilt, and the
            // grid keeps its previous contents.
            if (cbLeistungAuswahl.SelectedItem != null)
            {
                // Must run before the rows are filled, since each cell's date is copied from the
                // column headers made here.
                initControls();
                fillTomasLeistungInControls(((ComboValue)cbLeistungAuswahl.SelectedItem).Value);
                // Preselecting the first entry in each combo lets "Daten speichern" pass its null
                // checks straight after a load. For cbSperreFreigabe, index 0 is "sperren".
                if (cbTomasLeistungAuswahl.Items.Count > 0)
                {
                    cbTomasLeistungAuswahl.SelectedIndex = 0;
                }
                if (cbRaten.Items.Count > 0)
                {
                    cbRaten.SelectedIndex = 0;
                }
                if (cbSperreFreigabe.Items.Count > 0)
                {
                    cbSperreFreigabe.SelectedIndex = 0;
                }
            }
        }


        private void fillTomasLeistungInControls(int dLeistungId)
        {
            // The grid rows and both combos are cleared, so a Leistung without mappings leaves
            // them empty.
            lvBuchungsraten.Items.Clear();
            cbTomasLeistungAuswahl.Items.Clear();
            cbRaten.Items.Clear();
            myAccomodation.OtaTomasMappingBean otbm = new myAccomodation.OtaTomasMappingBean(m_db);
            myAccomodation.OtaTomasLoginBean otlb = new myAccomodation.OtaTomasLoginBean(m_db);
            myAccomodation.OtaTomasLoginStruct login = null;
            OtaBelvoRioInterface otBelvoRio = null;

            // Although this loops over every mapping, the break at the end of the body means only
            // the first mapping is queried and shown.
            List<myAccomodation.OtaTomasMappingStruct> mappings = otbm.getMappingOnLeistungid(dLeistungId);

            ListViewItem li;
            ListViewItem.ListViewSubItem si;
            List<string> ratenlist = new List<string>();
            if ((mappings != null) && (mappings.Count > 0))
            {
                foreach (myAccomodation.OtaTomasMappingStruct mapping in mappings)
                {
                    // The login depends only on the Mandant. The HotelID comes from the mapping,
                    // which ties the remote session to that mapping's hotel.
                    login = otlb.getOtaLoginOnMandantid(m_mandantid);
                    otBelvoRio = new OtaBelvoRioInterface(
                        new OtaBelvoRioLoginStruct
                        {
                            AgentDutyCode = login.AgentDutyCode,
                            ERSP_UserID = login.Benutzer,
                            HotelID = mapping.HotelID,
                            TerminalID = login.Mandant,
                            Password = login.Passwort,
                            DebugLog = login.DebugLog==1,
                            LogVZ = login.DebugVz
                        }, 60000);

                    List<OtaBelvoRioLeistungenStruct> leistungen = otBelvoRio.listOtaBelvoRioLeistungen();

                    // The hashtable removes duplicate RatePlanCodes, while ratenlist keeps them in
                    // first-seen order for the remote query.
                    Hashtable ratenHash = new Hashtable();
                    if (leistungen != null)
                    {
                        foreach (OtaBelvoRioLeistungenStruct leistung in leistungen)
                        {
                            if (ratenHash.ContainsKey(leistung.RatePlanCode) == false)
                            {
                                ratenlist.Add(leistung.RatePlanCode);
                                ratenHash.Add(leistung.RatePlanCode, leistung.RatePlanCode);
                            }
                        }
                    }

                    // Hashtable enumeration order is not insertion order, so cbRaten may list
                    // codes in a different order than ratenlist.
                    foreach (DictionaryEntry de in ratenHash)
                    {
                        cbRaten.Items.Add(new ComboValue((string)de.Key, (string)de.Key));
                    }

                    // The result is keyed by rate code. Each value is a Hashtable from DateTime to
                    // AvailabilityStatusType, read this way in the loop below.
                    Hashtable werte = otBelvoRio.getBuchungsraten(mapping, ratenlist, dtpVonAbfrage.Value, dtpBisAbfrage.Value);

                    // The combo value is the mapping Id, which btnDatenSpeichern_Click uses to
                    // reload the mapping from the database.
                    cbTomasLeistungAuswahl.Items.Add(new ComboValue(mapping.InvCode, mapping.Id));
                    // Produces one grid row per rate code returned, all sharing the same mapping
                    // object in their Tag.
                    foreach (DictionaryEntry werteEintrag in werte)
                    {
                        string sRate = (string)werteEintrag.Key;
                        Hashtable werteProRate = (Hashtable)werteEintrag.Value;

                        li = new ListViewItem();
                        li.Text = mapping.InvCode;
                        li.Tag = mapping;
                        // Required for the per-cell BackColor below to show; otherwise the row's
                        // style overrides each subitem's color.
                        li.UseItemStyleForSubItems = false;

                        si = new ListViewItem.ListViewSubItem();
                        si.Text = sRate;
                        // editRate reads the rate code back from this Tag, not from the visible
                        // text.
                        si.Tag = sRate;
                        li.SubItems.Add(si);

                        foreach (ColumnHeader ch in lvBuchungsraten.Columns)
                        {
                            // Only day columns carry a DateTime Tag. The cell stores that date so
                            // editRate knows which single day to change.
                            if (ch.Tag != null)
                            {
                                si = new ListViewItem.ListViewSubItem();
                                si.Tag = (DateTime)ch.Tag;
                                // Known statuses map to a letter and a color. For example, Close
                                // gives "C" on red and CloseOnArrival gives "COA" on orange. A
                                // date missing from the rate's table is shown as "O" on green, the
                                // same as Open.
                                if (werteProRate.ContainsKey((DateTime)ch.Tag) == true)
                                {
                                    if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.Close)
                                    {
                                        si.Text = "C";
                                        si.BackColor = Color.Red;
                                        li.SubItems.Add(si);
                                    }
                                    else if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.Open)
                                    {
                                        si.Text = "O";
                                        si.BackColor = Color.Green;
                                        li.SubItems.Add(si);
                                    }
                                    else if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.CloseOnArrival)
                                    {
                                        si.Text = "COA";
                                        si.BackColor = Color.Orange;
                                        li.SubItems.Add(si);
                                    }
                                    else if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.CloseOnArrivalOnReqest)
                                    {
                                        si.Text = "COAR";
                                        si.BackColor = Color.Yellow;
                                        li.SubItems.Add(si);
                                    }
                                    else if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.OnRequest)
                                    {
                                        si.Text = "R";
                                        si.BackColor = Color.LightGreen;
                                        li.SubItems.Add(si);
                                    }
                                    else if ((OTA_HotelBookingRuleRS.AvailabilityStatusType)werteProRate[(DateTime)ch.Tag] == OTA_HotelBookingRuleRS.AvailabilityStatusType.RestrictedCloseOnArrival)
                                    {
                                        si.Text = "RCO";
                                        si.BackColor = Color.Blue;
                                        li.SubItems.Add(si);
                                    }
                                }
                                else
                                {
                                    si.Text = "O";
                                    si.BackColor = Color.Green;
                                    li.SubItems.Add(si);
                                }
                            }
                        }
                        lvBuchungsraten.Items.Add(li);
                    }
                    // Leaves the mapping loop after the first mapping has been shown.
                    break;
                }
            }
        }

        private void btnDatenSpeichern_Click(object sender, EventArgs e)
        {
            // All three combos need a selection. After laden they default to their first entries.
            if ((cbTomasLeistungAuswahl.SelectedItem != null) && (cbRaten.SelectedItem!=null) && (cbSperreFreigabe.SelectedItem!=null))
            {
                int iTomasLeistungId = ((ComboValue)cbTomasLeistungAuswahl.SelectedItem).Value;
                myAccomodation.OtaTomasMappingBean otbm = new myAccomodation.OtaTomasMappingBean(m_db);
                myAccomodation.OtaTomasLoginBean otlb = new myAccomodation.OtaTomasLoginBean(m_db);
                myAccomodation.OtaTomasLoginStruct login = null;

                // The mapping is reloaded from the database by its Id. Its Rate is then
                // overwritten with the chosen code, so the remote change targets that rate.
                myAccomodation.OtaTomasMappingStruct  mapping = otbm.getMapping(iTomasLeistungId);
                mapping.Rate = ((ComboValue)cbRaten.SelectedItem).sValue;

                login = otlb.getOtaLoginOnMandantid(m_mandantid);
                OtaBelvoRioInterface otBelvoRio = new OtaBelvoRioInterface(
                    new OtaBelvoRioLoginStruct
                    {
                        AgentDutyCode = login.AgentDutyCode,
                        ERSP_UserID = login.Benutzer,
                        HotelID = mapping.HotelID,
                        TerminalID = login.Mandant,
                        Password = login.Passwort,
                        DebugLog = login.DebugLog == 1,
                        LogVZ = login.DebugVz
                    }, 60000);
                // Value 0 sends CLOSE. Any other value, which here can only be 1, sends OPEN.
                int iSperreFreigabe = ((ComboValue)cbSperreFreigabe.SelectedItem).Value;
                if (otBelvoRio.setBuchungsraten(mapping,
                    dtpVonAendern.Value, dtpBisAendern.Value,
                    (iSperreFreigabe == 0 ? OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.CLOSE : OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.OPEN )) == true)
                {
                    // Reloads the whole grid only when the remote call reports success, so the
                    // cells show the new state. On failure the grid is left unchanged.
                    laden();
                }
            }
        }

        private void lvBuchungsraten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            editRate(lvBuchungsraten, e);
        }

        private void editRate(ListView lv, MouseEventArgs e)
        {
            // Ignores clicks outside a row or cell, on rows with no InvCode text, and on the first
            // column, which holds the InvCode.
            ListViewHitTestInfo lhit = lv.HitTest(e.X, e.Y);
            if (lhit.Item == null)
            {
                return;
            }

            if (lhit.SubItem == null)
            {
                return;
            }

            if (lhit.Item.Text.Length == 0)
            {
                return;
            }

            if (lhit.Item.SubItems[0] == lhit.SubItem)
            {
                return;
            }


            // The mapping comes from the row Tag set during loading. All rows of one load share
            // this object, so assigning Rate changes it for every row.
            myAccomodation.OtaTomasMappingStruct mapping = (myAccomodation.OtaTomasMappingStruct)lhit.Item.Tag;
            // The row's rate cell holds the rate code this row was loaded for.
            mapping.Rate = (string)lhit.Item.SubItems[1].Tag;

            // Only "C" and "O" cells can be toggled: C becomes OPEN and O becomes CLOSE. Cells
            // showing COA, COAR, R or RCO are left as they are.
            OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus neuStatus = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.OPEN;
            if (lhit.SubItem.Text.Equals("C"))
            {
                neuStatus = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.OPEN;
            }
            else if (lhit.SubItem.Text.Equals("O"))
            {
                neuStatus = OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.CLOSE;
            }
            else
            {
                return;
            }

            myAccomodation.OtaTomasLoginBean otlb = new myAccomodation.OtaTomasLoginBean(m_db);
            myAccomodation.OtaTomasLoginStruct login = null;

            login = otlb.getOtaLoginOnMandantid(m_mandantid);
            OtaBelvoRioInterface otBelvoRio = new OtaBelvoRioInterface(
                new OtaBelvoRioLoginStruct
                {
                    AgentDutyCode = login.AgentDutyCode,
                    ERSP_UserID = login.Benutzer,
                    HotelID = mapping.HotelID,
                    TerminalID = login.Mandant,
                    Password = login.Passwort,
                    DebugLog = login.DebugLog == 1,
                    LogVZ = login.DebugVz
                }, 60000);
            // Start and end are the same date, so only the clicked day is changed remotely.
            DateTime dtVon = (DateTime)lhit.SubItem.Tag;
            DateTime dtBis = (DateTime)lhit.SubItem.Tag;
            if (otBelvoRio.setBuchungsraten(mapping, dtVon, dtBis, neuStatus) == true)
            {
                // On success only the clicked cell is repainted, with no reload, so the other
                // cells keep their loaded values.
                if (neuStatus == OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.OPEN)
                {
                    lhit.SubItem.BackColor = Color.Green;
                    lhit.SubItem.Text = "O";
                }
                else if (neuStatus == OTA_HotelBookingRuleNotifRQ.RestrictionStatusTypeStatus.CLOSE)
                {
                    lhit.SubItem.BackColor = Color.Red;
                    lhit.SubItem.Text = "C";
                }
            }
        }

        /// <summary>
        /// Expects whoever opened the form to have stored a ToolStripItem in its Tag. That item is
        /// disposed when the form closes.
        /// </summary>
        private void Buchungsraten_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((ToolStripItem)this.Tag).Dispose();
        }
    }
}
