using System.Windows.Forms;

namespace myAccomodation
{
    partial class Zahlung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zahlung));
            this.tsSuche = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tstbZiNr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstbRechEmpf = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tstbReNr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnKeinenX = new System.Windows.Forms.Button();
            this.btnAlleX = new System.Windows.Forms.Button();
            this.lbLeistungseinheiten = new System.Windows.Forms.ListBox();
            this.lbRechEmpf = new System.Windows.Forms.ListBox();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uiTPRechnungen = new Janus.Windows.UI.Tab.UITabPage();
            this.lvRechnungen = new System.Windows.Forms.ListView();
            this.colReNr = new System.Windows.Forms.ColumnHeader();
            this.colReEmpf = new System.Windows.Forms.ColumnHeader();
            this.colReBetrag = new System.Windows.Forms.ColumnHeader();
            this.colReStatus = new System.Windows.Forms.ColumnHeader();
            this.colAktion = new System.Windows.Forms.ColumnHeader();
            this.uiTPZahlungen = new Janus.Windows.UI.Tab.UITabPage();
            this.zahlungenViewBrowser1 = new myAccomodation.ZahlungenViewBrowser();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpZahlDatum = new System.Windows.Forms.DateTimePicker();
            this.cbReVorlagen = new System.Windows.Forms.ComboBox();
            this.labelReVorlage = new System.Windows.Forms.Label();
            this.btnZahlungLoeschen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelOffenerBetrag = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbZahlung3 = new System.Windows.Forms.TextBox();
            this.cbZahlart3 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbZahlung2 = new System.Windows.Forms.TextBox();
            this.tbZahlung1 = new System.Windows.Forms.TextBox();
            this.tbRabatt = new System.Windows.Forms.TextBox();
            this.labelReBetrag = new System.Windows.Forms.Label();
            this.labelZahlbetrag = new System.Windows.Forms.Label();
            this.cbZahlart2 = new System.Windows.Forms.ComboBox();
            this.cbZahlart1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timerRechEmpf = new System.Windows.Forms.Timer(this.components);
            this.timerLeistungseinheiten = new System.Windows.Forms.Timer(this.components);
            this.tsSuche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uiTPRechnungen.SuspendLayout();
            this.uiTPZahlungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsSuche
            // 
            this.tsSuche.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.tstbZiNr,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.tstbRechEmpf,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tstbReNr,
            this.toolStripSeparator2,
            this.tsbtnRefresh,
            this.toolStripSeparator3});
            this.tsSuche.Location = new System.Drawing.Point(0, 0);
            this.tsSuche.Name = "tsSuche";
            this.tsSuche.Size = new System.Drawing.Size(873, 25);
            this.tsSuche.TabIndex = 0;
            this.tsSuche.Text = "toolStrip1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel4.Text = "ZiNr:";
            // 
            // tstbZiNr
            // 
            this.tstbZiNr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbZiNr.Name = "tstbZiNr";
            this.tstbZiNr.Size = new System.Drawing.Size(50, 25);
            this.tstbZiNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstbZiNr_KeyDown);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(67, 22);
            this.toolStripLabel1.Text = "Rech.Empf.";
            // 
            // tstbRechEmpf
            // 
            this.tstbRechEmpf.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbRechEmpf.Name = "tstbRechEmpf";
            this.tstbRechEmpf.Size = new System.Drawing.Size(200, 25);
            this.tstbRechEmpf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstbRechEmpf_KeyDown);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel2.Text = "Re.Nr.";
            // 
            // tstbReNr
            // 
            this.tstbReNr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbReNr.Name = "tstbReNr";
            this.tstbReNr.Size = new System.Drawing.Size(80, 25);
            this.tstbReNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstbReNr_KeyDown);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRefresh.Image")));
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(235, 22);
            this.tsbtnRefresh.Text = "Alle unbezahlten Rechnungen anzeigen";
            this.tsbtnRefresh.ToolTipText = "Alle unbezahlten Rechnungen anzeigen";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnKeinenX);
            this.splitContainer1.Panel1.Controls.Add(this.btnAlleX);
            this.splitContainer1.Panel1.Controls.Add(this.lbLeistungseinheiten);
            this.splitContainer1.Panel1.Controls.Add(this.lbRechEmpf);
            this.splitContainer1.Panel1.Controls.Add(this.uiTab1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label15);
            this.splitContainer1.Panel2.Controls.Add(this.dtpZahlDatum);
            this.splitContainer1.Panel2.Controls.Add(this.cbReVorlagen);
            this.splitContainer1.Panel2.Controls.Add(this.labelReVorlage);
            this.splitContainer1.Panel2.Controls.Add(this.btnZahlungLoeschen);
            this.splitContainer1.Panel2.Controls.Add(this.btnSpeichern);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.label14);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.labelOffenerBetrag);
            this.splitContainer1.Panel2.Controls.Add(this.label13);
            this.splitContainer1.Panel2.Controls.Add(this.tbZahlung3);
            this.splitContainer1.Panel2.Controls.Add(this.cbZahlart3);
            this.splitContainer1.Panel2.Controls.Add(this.label12);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.label10);
            this.splitContainer1.Panel2.Controls.Add(this.tbZahlung2);
            this.splitContainer1.Panel2.Controls.Add(this.tbZahlung1);
            this.splitContainer1.Panel2.Controls.Add(this.tbRabatt);
            this.splitContainer1.Panel2.Controls.Add(this.labelReBetrag);
            this.splitContainer1.Panel2.Controls.Add(this.labelZahlbetrag);
            this.splitContainer1.Panel2.Controls.Add(this.cbZahlart2);
            this.splitContainer1.Panel2.Controls.Add(this.cbZahlart1);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(873, 648);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnKeinenX
            // 
            this.btnKeinenX.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeinenX.Location = new System.Drawing.Point(739, 0);
            this.btnKeinenX.Name = "btnKeinenX";
            this.btnKeinenX.Size = new System.Drawing.Size(122, 24);
            this.btnKeinenX.TabIndex = 33;
            this.btnKeinenX.Text = "Keinen ankreuzen";
            this.btnKeinenX.UseVisualStyleBackColor = true;
            this.btnKeinenX.Click += new System.EventHandler(this.btnKeinenX_Click);
            // 
            // btnAlleX
            // 
            this.btnAlleX.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlleX.Location = new System.Drawing.Point(611, 0);
            this.btnAlleX.Name = "btnAlleX";
            this.btnAlleX.Size = new System.Drawing.Size(122, 24);
            this.btnAlleX.TabIndex = 32;
            this.btnAlleX.Text = "Alle ankreuzen";
            this.btnAlleX.UseVisualStyleBackColor = true;
            this.btnAlleX.Click += new System.EventHandler(this.btnAlleX_Click);
            // 
            // lbLeistungseinheiten
            // 
            this.lbLeistungseinheiten.FormattingEnabled = true;
            this.lbLeistungseinheiten.ItemHeight = 17;
            this.lbLeistungseinheiten.Location = new System.Drawing.Point(42, 0);
            this.lbLeistungseinheiten.Name = "lbLeistungseinheiten";
            this.lbLeistungseinheiten.Size = new System.Drawing.Size(105, 157);
            this.lbLeistungseinheiten.TabIndex = 31;
            this.lbLeistungseinheiten.Visible = false;
            this.lbLeistungseinheiten.Click += new System.EventHandler(this.lbLeistungseinheiten_Click);
            // 
            // lbRechEmpf
            // 
            this.lbRechEmpf.FormattingEnabled = true;
            this.lbRechEmpf.ItemHeight = 17;
            this.lbRechEmpf.Location = new System.Drawing.Point(167, 0);
            this.lbRechEmpf.Name = "lbRechEmpf";
            this.lbRechEmpf.Size = new System.Drawing.Size(299, 157);
            this.lbRechEmpf.TabIndex = 30;
            this.lbRechEmpf.Visible = false;
            this.lbRechEmpf.Click += new System.EventHandler(this.lbRechEmpf_Click);
            // 
            // uiTab1
            // 
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 0);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.Size = new System.Drawing.Size(873, 284);
            this.uiTab1.TabIndex = 4;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTPRechnungen,
            this.uiTPZahlungen});
            this.uiTab1.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this.uiTab1_ChangingSelectedTab);
            // 
            // uiTPRechnungen
            // 
            this.uiTPRechnungen.Controls.Add(this.lvRechnungen);
            this.uiTPRechnungen.Location = new System.Drawing.Point(1, 25);
            this.uiTPRechnungen.Name = "uiTPRechnungen";
            this.uiTPRechnungen.Size = new System.Drawing.Size(869, 256);
            this.uiTPRechnungen.TabStop = true;
            this.uiTPRechnungen.Text = "Rechnungen";
            // 
            // lvRechnungen
            // 
            this.lvRechnungen.CheckBoxes = true;
            this.lvRechnungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colReNr,
            this.colReEmpf,
            this.colReBetrag,
            this.colReStatus,
            this.colAktion});
            this.lvRechnungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRechnungen.FullRowSelect = true;
            this.lvRechnungen.GridLines = true;
            this.lvRechnungen.HideSelection = false;
            this.lvRechnungen.Location = new System.Drawing.Point(0, 0);
            this.lvRechnungen.Name = "lvRechnungen";
            this.lvRechnungen.Size = new System.Drawing.Size(869, 256);
            this.lvRechnungen.TabIndex = 1;
            this.lvRechnungen.UseCompatibleStateImageBehavior = false;
            this.lvRechnungen.View = System.Windows.Forms.View.Details;
            this.lvRechnungen.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvRechnungen_ItemChecked);
            // 
            // colReNr
            // 
            this.colReNr.Text = "Re.Nr.";
            this.colReNr.Width = 110;
            // 
            // colReEmpf
            // 
            this.colReEmpf.Text = "Rechungsempfänger";
            this.colReEmpf.Width = 300;
            // 
            // colReBetrag
            // 
            this.colReBetrag.Text = "Rechnungsbetrag";
            this.colReBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colReBetrag.Width = 120;
            // 
            // colReStatus
            // 
            this.colReStatus.Text = "Status";
            // 
            // colAktion
            // 
            this.colAktion.Text = "";
            this.colAktion.Width = 30;
            // 
            // uiTPZahlungen
            // 
            this.uiTPZahlungen.Controls.Add(this.zahlungenViewBrowser1);
            this.uiTPZahlungen.Location = new System.Drawing.Point(1, 26);
            this.uiTPZahlungen.Name = "uiTPZahlungen";
            this.uiTPZahlungen.Size = new System.Drawing.Size(869, 255);
            this.uiTPZahlungen.TabStop = true;
            this.uiTPZahlungen.Text = "Zahlungen";
            // 
            // zahlungenViewBrowser1
            // 
            this.zahlungenViewBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zahlungenViewBrowser1.Location = new System.Drawing.Point(0, 0);
            this.zahlungenViewBrowser1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.zahlungenViewBrowser1.Name = "zahlungenViewBrowser1";
            this.zahlungenViewBrowser1.SelectedKassbuch = null;
            this.zahlungenViewBrowser1.SelectedKassbuchId = 0;
            this.zahlungenViewBrowser1.SelectedRechKopf = null;
            this.zahlungenViewBrowser1.Size = new System.Drawing.Size(869, 255);
            this.zahlungenViewBrowser1.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(137, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(123, 17);
            this.label15.TabIndex = 31;
            this.label15.Text = "Datum der Zahlung:";
            // 
            // dtpZahlDatum
            // 
            this.dtpZahlDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpZahlDatum.Location = new System.Drawing.Point(276, 14);
            this.dtpZahlDatum.Name = "dtpZahlDatum";
            this.dtpZahlDatum.Size = new System.Drawing.Size(92, 25);
            this.dtpZahlDatum.TabIndex = 30;
            // 
            // cbReVorlagen
            // 
            this.cbReVorlagen.FormattingEnabled = true;
            this.cbReVorlagen.Location = new System.Drawing.Point(436, 75);
            this.cbReVorlagen.Name = "cbReVorlagen";
            this.cbReVorlagen.Size = new System.Drawing.Size(396, 25);
            this.cbReVorlagen.TabIndex = 29;
            // 
            // labelReVorlage
            // 
            this.labelReVorlage.AutoSize = true;
            this.labelReVorlage.Location = new System.Drawing.Point(433, 47);
            this.labelReVorlage.Name = "labelReVorlage";
            this.labelReVorlage.Size = new System.Drawing.Size(145, 17);
            this.labelReVorlage.TabIndex = 28;
            this.labelReVorlage.Text = "Vorlage Zahlungsbeleg:";
            // 
            // btnZahlungLoeschen
            // 
            this.btnZahlungLoeschen.BackColor = System.Drawing.Color.Red;
            this.btnZahlungLoeschen.Location = new System.Drawing.Point(436, 151);
            this.btnZahlungLoeschen.Name = "btnZahlungLoeschen";
            this.btnZahlungLoeschen.Size = new System.Drawing.Size(177, 57);
            this.btnZahlungLoeschen.TabIndex = 27;
            this.btnZahlungLoeschen.Text = "Zahlung stornieren";
            this.btnZahlungLoeschen.UseVisualStyleBackColor = false;
            this.btnZahlungLoeschen.Visible = false;
            this.btnZahlungLoeschen.Click += new System.EventHandler(this.btnZahlungLoeschen_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(436, 223);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(177, 57);
            this.btnSpeichern.TabIndex = 26;
            this.btnSpeichern.Text = "Speichern und Buchen";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(54, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 17);
            this.label6.TabIndex = 25;
            this.label6.Text = "Zahlung mit";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 24;
            this.label5.Text = "Zahlung mit";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(351, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(15, 17);
            this.label14.TabIndex = 23;
            this.label14.Text = "€";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(351, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 17);
            this.label9.TabIndex = 22;
            this.label9.Text = "€";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(351, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 17);
            this.label8.TabIndex = 21;
            this.label8.Text = "€";
            // 
            // labelOffenerBetrag
            // 
            this.labelOffenerBetrag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOffenerBetrag.ForeColor = System.Drawing.Color.Red;
            this.labelOffenerBetrag.Location = new System.Drawing.Point(264, 264);
            this.labelOffenerBetrag.Name = "labelOffenerBetrag";
            this.labelOffenerBetrag.Size = new System.Drawing.Size(81, 17);
            this.labelOffenerBetrag.TabIndex = 20;
            this.labelOffenerBetrag.Text = "<Offen>";
            this.labelOffenerBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(351, 228);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 17);
            this.label13.TabIndex = 19;
            this.label13.Text = "€";
            // 
            // tbZahlung3
            // 
            this.tbZahlung3.Location = new System.Drawing.Point(273, 225);
            this.tbZahlung3.Name = "tbZahlung3";
            this.tbZahlung3.Size = new System.Drawing.Size(72, 25);
            this.tbZahlung3.TabIndex = 18;
            this.tbZahlung3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbZahlung3.Leave += new System.EventHandler(this.tbZahlung1_Leave);
            // 
            // cbZahlart3
            // 
            this.cbZahlart3.FormattingEnabled = true;
            this.cbZahlart3.Location = new System.Drawing.Point(131, 223);
            this.cbZahlart3.Name = "cbZahlart3";
            this.cbZahlart3.Size = new System.Drawing.Size(127, 25);
            this.cbZahlart3.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(351, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 17);
            this.label12.TabIndex = 16;
            this.label12.Text = "€";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(351, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 17);
            this.label11.TabIndex = 15;
            this.label11.Text = "€";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(351, 148);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 17);
            this.label10.TabIndex = 14;
            this.label10.Text = "€";
            // 
            // tbZahlung2
            // 
            this.tbZahlung2.Location = new System.Drawing.Point(273, 184);
            this.tbZahlung2.Name = "tbZahlung2";
            this.tbZahlung2.Size = new System.Drawing.Size(72, 25);
            this.tbZahlung2.TabIndex = 13;
            this.tbZahlung2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbZahlung2.Leave += new System.EventHandler(this.tbZahlung1_Leave);
            // 
            // tbZahlung1
            // 
            this.tbZahlung1.Location = new System.Drawing.Point(273, 144);
            this.tbZahlung1.Name = "tbZahlung1";
            this.tbZahlung1.Size = new System.Drawing.Size(72, 25);
            this.tbZahlung1.TabIndex = 12;
            this.tbZahlung1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbZahlung1.Leave += new System.EventHandler(this.tbZahlung1_Leave);
            // 
            // tbRabatt
            // 
            this.tbRabatt.Location = new System.Drawing.Point(273, 75);
            this.tbRabatt.Name = "tbRabatt";
            this.tbRabatt.Size = new System.Drawing.Size(72, 25);
            this.tbRabatt.TabIndex = 11;
            this.tbRabatt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRabatt.Leave += new System.EventHandler(this.tbRabatt_Leave);
            // 
            // labelReBetrag
            // 
            this.labelReBetrag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReBetrag.Location = new System.Drawing.Point(273, 47);
            this.labelReBetrag.Name = "labelReBetrag";
            this.labelReBetrag.Size = new System.Drawing.Size(72, 17);
            this.labelReBetrag.TabIndex = 10;
            this.labelReBetrag.Text = "<ReBetr>";
            this.labelReBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelZahlbetrag
            // 
            this.labelZahlbetrag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZahlbetrag.Location = new System.Drawing.Point(273, 110);
            this.labelZahlbetrag.Name = "labelZahlbetrag";
            this.labelZahlbetrag.Size = new System.Drawing.Size(72, 17);
            this.labelZahlbetrag.TabIndex = 9;
            this.labelZahlbetrag.Text = "<Zahlen>";
            this.labelZahlbetrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbZahlart2
            // 
            this.cbZahlart2.FormattingEnabled = true;
            this.cbZahlart2.Location = new System.Drawing.Point(131, 183);
            this.cbZahlart2.Name = "cbZahlart2";
            this.cbZahlart2.Size = new System.Drawing.Size(127, 25);
            this.cbZahlart2.TabIndex = 8;
            // 
            // cbZahlart1
            // 
            this.cbZahlart1.FormattingEnabled = true;
            this.cbZahlart1.Location = new System.Drawing.Point(131, 142);
            this.cbZahlart1.Name = "cbZahlart1";
            this.cbZahlart1.Size = new System.Drawing.Size(127, 25);
            this.cbZahlart1.TabIndex = 7;
            this.cbZahlart1.SelectedIndexChanged += new System.EventHandler(this.cbZahlart1_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(187, 264);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 17);
            this.label7.TabIndex = 6;
            this.label7.Text = "noch offen:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Zahlung mit";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "zu zahlen:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "- Rabatt:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(145, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rechnungsbetrag:";
            // 
            // timerRechEmpf
            // 
            this.timerRechEmpf.Interval = 200;
            this.timerRechEmpf.Tick += new System.EventHandler(this.timerRechEmpf_Tick);
            // 
            // timerLeistungseinheiten
            // 
            this.timerLeistungseinheiten.Interval = 200;
            this.timerLeistungseinheiten.Tick += new System.EventHandler(this.timerLeistungseinheiten_Tick);
            // 
            // Zahlung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 673);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsSuche);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Zahlung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rechnung - Zahlungseingang buchen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zahlung_FormClosing);
            this.tsSuche.ResumeLayout(false);
            this.tsSuche.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uiTPRechnungen.ResumeLayout(false);
            this.uiTPZahlungen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip tsSuche;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox tstbReNr;
        private ToolStripSeparator toolStripSeparator2;
        private SplitContainer splitContainer1;
        private Label label6;
        private Label label5;
        private Label label14;
        private Label label9;
        private Label label8;
        private Label labelOffenerBetrag;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label7;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnSpeichern;
        private ToolStripButton tsbtnRefresh;
        private ToolStripSeparator toolStripSeparator3;
        private Timer timerRechEmpf;
        private ToolStripTextBox tstbRechEmpf;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox tstbZiNr;
        private ToolStripSeparator toolStripSeparator5;
        private Timer timerLeistungseinheiten;
        private ListBox lbLeistungseinheiten;

        private ListBox lbRechEmpf;
        public TextBox tbZahlung3;
        public ComboBox cbZahlart3;
        public TextBox tbZahlung2;
        public TextBox tbZahlung1;
        public ComboBox cbZahlart2;
        public ComboBox cbZahlart1;
        public TextBox tbRabatt;
        public Label labelReBetrag;
        public Label labelZahlbetrag;
        public Button btnZahlungLoeschen;
        private ComboBox cbReVorlagen;
        private Label labelReVorlage;
        private Button btnKeinenX;
        private Button btnAlleX;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private Janus.Windows.UI.Tab.UITabPage uiTPRechnungen;
        private ListView lvRechnungen;
        private ColumnHeader colReNr;
        private ColumnHeader colReEmpf;
        private ColumnHeader colReBetrag;
        private ColumnHeader colReStatus;
        private ColumnHeader colAktion;
        private Janus.Windows.UI.Tab.UITabPage uiTPZahlungen;
        private ZahlungenViewBrowser zahlungenViewBrowser1;
        private Label label15;
        public DateTimePicker dtpZahlDatum;
    }
}
