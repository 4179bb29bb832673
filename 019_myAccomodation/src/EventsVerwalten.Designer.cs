namespace myAccomodation
{
    partial class EventsVerwalten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsVerwalten));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuesEvent = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tbEventGruppe = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMindPersonen = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbTnUnbegrenzt = new System.Windows.Forms.CheckBox();
            this.cbEventBuchbar = new System.Windows.Forms.CheckBox();
            this.cbZusatzleistung = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbOrt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbEventArt = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbAnmeldung = new System.Windows.Forms.CheckBox();
            this.tbBeschreibung = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbEventEndeUhrzeit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbEventStartUhrzeit = new System.Windows.Forms.TextBox();
            this.dtpEventEnde = new System.Windows.Forms.DateTimePicker();
            this.dtpEventStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEventSpeichern = new System.Windows.Forms.Button();
            this.tbBezeichnung = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPreisinfo5 = new System.Windows.Forms.TextBox();
            this.tbPreis5 = new System.Windows.Forms.TextBox();
            this.tbPreisinfo4 = new System.Windows.Forms.TextBox();
            this.tbPreis4 = new System.Windows.Forms.TextBox();
            this.tbPreisinfo3 = new System.Windows.Forms.TextBox();
            this.tbPreis3 = new System.Windows.Forms.TextBox();
            this.tbPreisinfo2 = new System.Windows.Forms.TextBox();
            this.tbPreis2 = new System.Windows.Forms.TextBox();
            this.tbPreisinfo1 = new System.Windows.Forms.TextBox();
            this.tbPreis1 = new System.Windows.Forms.TextBox();
            this.tbMaxPers = new System.Windows.Forms.TextBox();
            this.tbKategorie = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvEventKat = new System.Windows.Forms.ListView();
            this.colBezeichnung = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colMaxPers = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreis1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreisinfo1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreis2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreisinfo2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreis3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreisinfo3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreis4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreisinfo4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreis5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreisinfo5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAktion1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colAktion2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tsEventKatButtons = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuKat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tsEventKatButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1232, 793);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 768);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuesEvent});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(300, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeuesEvent
            // 
            this.tsbtnNeuesEvent.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuesEvent.Image")));
            this.tsbtnNeuesEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuesEvent.Name = "tsbtnNeuesEvent";
            this.tsbtnNeuesEvent.Size = new System.Drawing.Size(92, 22);
            this.tsbtnNeuesEvent.Text = "Neues Event";
            this.tsbtnNeuesEvent.Click += new System.EventHandler(this.tsbtnNeuesEvent_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tbEventGruppe);
            this.splitContainer2.Panel1.Controls.Add(this.label12);
            this.splitContainer2.Panel1.Controls.Add(this.label11);
            this.splitContainer2.Panel1.Controls.Add(this.tbMindPersonen);
            this.splitContainer2.Panel1.Controls.Add(this.label10);
            this.splitContainer2.Panel1.Controls.Add(this.cbTnUnbegrenzt);
            this.splitContainer2.Panel1.Controls.Add(this.cbEventBuchbar);
            this.splitContainer2.Panel1.Controls.Add(this.cbZusatzleistung);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.tbOrt);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.cbEventArt);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.cbAnmeldung);
            this.splitContainer2.Panel1.Controls.Add(this.tbBeschreibung);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.tbEventEndeUhrzeit);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.tbEventStartUhrzeit);
            this.splitContainer2.Panel1.Controls.Add(this.dtpEventEnde);
            this.splitContainer2.Panel1.Controls.Add(this.dtpEventStart);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.btnEventSpeichern);
            this.splitContainer2.Panel1.Controls.Add(this.tbBezeichnung);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tbPreisinfo5);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreis5);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreisinfo4);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreis4);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreisinfo3);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreis3);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreisinfo2);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreis2);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreisinfo1);
            this.splitContainer2.Panel2.Controls.Add(this.tbPreis1);
            this.splitContainer2.Panel2.Controls.Add(this.tbMaxPers);
            this.splitContainer2.Panel2.Controls.Add(this.tbKategorie);
            this.splitContainer2.Panel2.Controls.Add(this.btnDelete);
            this.splitContainer2.Panel2.Controls.Add(this.btnSave);
            this.splitContainer2.Panel2.Controls.Add(this.lvEventKat);
            this.splitContainer2.Panel2.Controls.Add(this.tsEventKatButtons);
            this.splitContainer2.Size = new System.Drawing.Size(928, 793);
            this.splitContainer2.SplitterDistance = 210;
            this.splitContainer2.TabIndex = 0;
            // 
            // tbEventGruppe
            // 
            this.tbEventGruppe.Location = new System.Drawing.Point(109, 12);
            this.tbEventGruppe.MaxLength = 50;
            this.tbEventGruppe.Name = "tbEventGruppe";
            this.tbEventGruppe.Size = new System.Drawing.Size(475, 25);
            this.tbEventGruppe.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 17);
            this.label12.TabIndex = 25;
            this.label12.Text = "Event Gruppe:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(741, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 17);
            this.label11.TabIndex = 24;
            this.label11.Text = "Personen";
            // 
            // tbMindPersonen
            // 
            this.tbMindPersonen.Location = new System.Drawing.Point(708, 91);
            this.tbMindPersonen.MaxLength = 3;
            this.tbMindPersonen.Name = "tbMindPersonen";
            this.tbMindPersonen.Size = new System.Drawing.Size(30, 25);
            this.tbMindPersonen.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(593, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 17);
            this.label10.TabIndex = 22;
            this.label10.Text = "mind. Teilnehmer:";
            // 
            // cbTnUnbegrenzt
            // 
            this.cbTnUnbegrenzt.AutoSize = true;
            this.cbTnUnbegrenzt.Location = new System.Drawing.Point(709, 64);
            this.cbTnUnbegrenzt.Name = "cbTnUnbegrenzt";
            this.cbTnUnbegrenzt.Size = new System.Drawing.Size(197, 21);
            this.cbTnUnbegrenzt.TabIndex = 21;
            this.cbTnUnbegrenzt.Text = "Teilnehmeranzahl unbegrenzt";
            this.cbTnUnbegrenzt.UseVisualStyleBackColor = true;
            // 
            // cbEventBuchbar
            // 
            this.cbEventBuchbar.AutoSize = true;
            this.cbEventBuchbar.Location = new System.Drawing.Point(709, 41);
            this.cbEventBuchbar.Name = "cbEventBuchbar";
            this.cbEventBuchbar.Size = new System.Drawing.Size(75, 21);
            this.cbEventBuchbar.TabIndex = 20;
            this.cbEventBuchbar.Text = "buchbar";
            this.cbEventBuchbar.UseVisualStyleBackColor = true;
            // 
            // cbZusatzleistung
            // 
            this.cbZusatzleistung.FormattingEnabled = true;
            this.cbZusatzleistung.Location = new System.Drawing.Point(109, 180);
            this.cbZusatzleistung.Name = "cbZusatzleistung";
            this.cbZusatzleistung.Size = new System.Drawing.Size(211, 25);
            this.cbZusatzleistung.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 17);
            this.label9.TabIndex = 18;
            this.label9.Text = "Zusatzleistung:";
            // 
            // tbOrt
            // 
            this.tbOrt.Location = new System.Drawing.Point(109, 65);
            this.tbOrt.MaxLength = 255;
            this.tbOrt.Name = "tbOrt";
            this.tbOrt.Size = new System.Drawing.Size(475, 25);
            this.tbOrt.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "Ort des Events:";
            // 
            // cbEventArt
            // 
            this.cbEventArt.FormattingEnabled = true;
            this.cbEventArt.Location = new System.Drawing.Point(109, 151);
            this.cbEventArt.Name = "cbEventArt";
            this.cbEventArt.Size = new System.Drawing.Size(211, 25);
            this.cbEventArt.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "Art des Events:";
            // 
            // cbAnmeldung
            // 
            this.cbAnmeldung.AutoSize = true;
            this.cbAnmeldung.Location = new System.Drawing.Point(709, 20);
            this.cbAnmeldung.Name = "cbAnmeldung";
            this.cbAnmeldung.Size = new System.Drawing.Size(165, 21);
            this.cbAnmeldung.TabIndex = 13;
            this.cbAnmeldung.Text = "Anmeldung erforderlich";
            this.cbAnmeldung.UseVisualStyleBackColor = true;
            // 
            // tbBeschreibung
            // 
            this.tbBeschreibung.Location = new System.Drawing.Point(326, 118);
            this.tbBeschreibung.Multiline = true;
            this.tbBeschreibung.Name = "tbBeschreibung";
            this.tbBeschreibung.Size = new System.Drawing.Size(590, 87);
            this.tbBeschreibung.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(323, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 17);
            this.label6.TabIndex = 11;
            this.label6.Text = "Beschreibung:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(273, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Uhr";
            // 
            // tbEventEndeUhrzeit
            // 
            this.tbEventEndeUhrzeit.Location = new System.Drawing.Point(220, 121);
            this.tbEventEndeUhrzeit.MaxLength = 5;
            this.tbEventEndeUhrzeit.Name = "tbEventEndeUhrzeit";
            this.tbEventEndeUhrzeit.Size = new System.Drawing.Size(47, 25);
            this.tbEventEndeUhrzeit.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(273, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "Uhr";
            // 
            // tbEventStartUhrzeit
            // 
            this.tbEventStartUhrzeit.Location = new System.Drawing.Point(220, 95);
            this.tbEventStartUhrzeit.MaxLength = 5;
            this.tbEventStartUhrzeit.Name = "tbEventStartUhrzeit";
            this.tbEventStartUhrzeit.Size = new System.Drawing.Size(47, 25);
            this.tbEventStartUhrzeit.TabIndex = 7;
            // 
            // dtpEventEnde
            // 
            this.dtpEventEnde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEventEnde.Location = new System.Drawing.Point(109, 121);
            this.dtpEventEnde.Name = "dtpEventEnde";
            this.dtpEventEnde.Size = new System.Drawing.Size(105, 25);
            this.dtpEventEnde.TabIndex = 6;
            // 
            // dtpEventStart
            // 
            this.dtpEventStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEventStart.Location = new System.Drawing.Point(109, 95);
            this.dtpEventStart.Name = "dtpEventStart";
            this.dtpEventStart.Size = new System.Drawing.Size(105, 25);
            this.dtpEventStart.TabIndex = 5;
            this.dtpEventStart.ValueChanged += new System.EventHandler(this.dtpEventStart_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Event Ende:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Event Start:";
            // 
            // btnEventSpeichern
            // 
            this.btnEventSpeichern.Location = new System.Drawing.Point(596, 15);
            this.btnEventSpeichern.Name = "btnEventSpeichern";
            this.btnEventSpeichern.Size = new System.Drawing.Size(103, 36);
            this.btnEventSpeichern.TabIndex = 2;
            this.btnEventSpeichern.Text = "Speichern";
            this.btnEventSpeichern.UseVisualStyleBackColor = true;
            this.btnEventSpeichern.Click += new System.EventHandler(this.btnEventSpeichern_Click);
            // 
            // tbBezeichnung
            // 
            this.tbBezeichnung.Location = new System.Drawing.Point(109, 38);
            this.tbBezeichnung.MaxLength = 100;
            this.tbBezeichnung.Name = "tbBezeichnung";
            this.tbBezeichnung.Size = new System.Drawing.Size(475, 25);
            this.tbBezeichnung.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung:";
            // 
            // tbPreisinfo5
            // 
            this.tbPreisinfo5.Location = new System.Drawing.Point(760, 51);
            this.tbPreisinfo5.MaxLength = 255;
            this.tbPreisinfo5.Name = "tbPreisinfo5";
            this.tbPreisinfo5.Size = new System.Drawing.Size(69, 25);
            this.tbPreisinfo5.TabIndex = 73;
            this.tbPreisinfo5.Visible = false;
            // 
            // tbPreis5
            // 
            this.tbPreis5.Location = new System.Drawing.Point(709, 51);
            this.tbPreis5.MaxLength = 10;
            this.tbPreis5.Name = "tbPreis5";
            this.tbPreis5.Size = new System.Drawing.Size(45, 25);
            this.tbPreis5.TabIndex = 72;
            this.tbPreis5.Visible = false;
            // 
            // tbPreisinfo4
            // 
            this.tbPreisinfo4.Location = new System.Drawing.Point(635, 51);
            this.tbPreisinfo4.MaxLength = 255;
            this.tbPreisinfo4.Name = "tbPreisinfo4";
            this.tbPreisinfo4.Size = new System.Drawing.Size(69, 25);
            this.tbPreisinfo4.TabIndex = 71;
            this.tbPreisinfo4.Visible = false;
            // 
            // tbPreis4
            // 
            this.tbPreis4.Location = new System.Drawing.Point(584, 51);
            this.tbPreis4.MaxLength = 10;
            this.tbPreis4.Name = "tbPreis4";
            this.tbPreis4.Size = new System.Drawing.Size(45, 25);
            this.tbPreis4.TabIndex = 70;
            this.tbPreis4.Visible = false;
            // 
            // tbPreisinfo3
            // 
            this.tbPreisinfo3.Location = new System.Drawing.Point(510, 51);
            this.tbPreisinfo3.MaxLength = 255;
            this.tbPreisinfo3.Name = "tbPreisinfo3";
            this.tbPreisinfo3.Size = new System.Drawing.Size(69, 25);
            this.tbPreisinfo3.TabIndex = 69;
            this.tbPreisinfo3.Visible = false;
            // 
            // tbPreis3
            // 
            this.tbPreis3.Location = new System.Drawing.Point(459, 51);
            this.tbPreis3.MaxLength = 10;
            this.tbPreis3.Name = "tbPreis3";
            this.tbPreis3.Size = new System.Drawing.Size(45, 25);
            this.tbPreis3.TabIndex = 68;
            this.tbPreis3.Visible = false;
            // 
            // tbPreisinfo2
            // 
            this.tbPreisinfo2.Location = new System.Drawing.Point(385, 51);
            this.tbPreisinfo2.MaxLength = 255;
            this.tbPreisinfo2.Name = "tbPreisinfo2";
            this.tbPreisinfo2.Size = new System.Drawing.Size(69, 25);
            this.tbPreisinfo2.TabIndex = 67;
            this.tbPreisinfo2.Visible = false;
            // 
            // tbPreis2
            // 
            this.tbPreis2.Location = new System.Drawing.Point(334, 51);
            this.tbPreis2.MaxLength = 10;
            this.tbPreis2.Name = "tbPreis2";
            this.tbPreis2.Size = new System.Drawing.Size(45, 25);
            this.tbPreis2.TabIndex = 66;
            this.tbPreis2.Visible = false;
            // 
            // tbPreisinfo1
            // 
            this.tbPreisinfo1.Location = new System.Drawing.Point(261, 51);
            this.tbPreisinfo1.MaxLength = 255;
            this.tbPreisinfo1.Name = "tbPreisinfo1";
            this.tbPreisinfo1.Size = new System.Drawing.Size(69, 25);
            this.tbPreisinfo1.TabIndex = 65;
            this.tbPreisinfo1.Visible = false;
            // 
            // tbPreis1
            // 
            this.tbPreis1.Location = new System.Drawing.Point(210, 51);
            this.tbPreis1.MaxLength = 10;
            this.tbPreis1.Name = "tbPreis1";
            this.tbPreis1.Size = new System.Drawing.Size(45, 25);
            this.tbPreis1.TabIndex = 64;
            this.tbPreis1.Visible = false;
            // 
            // tbMaxPers
            // 
            this.tbMaxPers.Location = new System.Drawing.Point(156, 51);
            this.tbMaxPers.MaxLength = 4;
            this.tbMaxPers.Name = "tbMaxPers";
            this.tbMaxPers.Size = new System.Drawing.Size(48, 25);
            this.tbMaxPers.TabIndex = 63;
            this.tbMaxPers.Visible = false;
            // 
            // tbKategorie
            // 
            this.tbKategorie.Location = new System.Drawing.Point(3, 51);
            this.tbKategorie.MaxLength = 255;
            this.tbKategorie.Name = "tbKategorie";
            this.tbKategorie.Size = new System.Drawing.Size(147, 25);
            this.tbKategorie.TabIndex = 62;
            this.tbKategorie.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Red;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(863, 50);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(27, 24);
            this.btnDelete.TabIndex = 61;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(833, 50);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(27, 24);
            this.btnSave.TabIndex = 60;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvEventKat
            // 
            this.lvEventKat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezeichnung,
            this.colMaxPers,
            this.colPreis1,
            this.colPreisinfo1,
            this.colPreis2,
            this.colPreisinfo2,
            this.colPreis3,
            this.colPreisinfo3,
            this.colPreis4,
            this.colPreisinfo4,
            this.colPreis5,
            this.colPreisinfo5,
            this.colAktion1,
            this.colAktion2});
            this.lvEventKat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEventKat.FullRowSelect = true;
            this.lvEventKat.GridLines = true;
            this.lvEventKat.HideSelection = false;
            this.lvEventKat.Location = new System.Drawing.Point(0, 25);
            this.lvEventKat.Name = "lvEventKat";
            this.lvEventKat.Size = new System.Drawing.Size(928, 554);
            this.lvEventKat.TabIndex = 1;
            this.lvEventKat.UseCompatibleStateImageBehavior = false;
            this.lvEventKat.View = System.Windows.Forms.View.Details;
            this.lvEventKat.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvEventKat_MouseDoubleClick);
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung Kat./Platz";
            this.colBezeichnung.Width = 150;
            // 
            // colMaxPers
            // 
            this.colMaxPers.Text = "max.P.";
            this.colMaxPers.Width = 55;
            // 
            // colPreis1
            // 
            this.colPreis1.Text = "Preis1";
            this.colPreis1.Width = 50;
            // 
            // colPreisinfo1
            // 
            this.colPreisinfo1.Text = "Preisinfo1";
            this.colPreisinfo1.Width = 75;
            // 
            // colPreis2
            // 
            this.colPreis2.Text = "Preis2";
            this.colPreis2.Width = 50;
            // 
            // colPreisinfo2
            // 
            this.colPreisinfo2.Text = "Preisinfo2";
            this.colPreisinfo2.Width = 75;
            // 
            // colPreis3
            // 
            this.colPreis3.Text = "Preis3";
            this.colPreis3.Width = 50;
            // 
            // colPreisinfo3
            // 
            this.colPreisinfo3.Text = "Preisinfo3";
            this.colPreisinfo3.Width = 75;
            // 
            // colPreis4
            // 
            this.colPreis4.Text = "Preis4";
            this.colPreis4.Width = 50;
            // 
            // colPreisinfo4
            // 
            this.colPreisinfo4.Text = "Preisinfo4";
            this.colPreisinfo4.Width = 75;
            // 
            // colPreis5
            // 
            this.colPreis5.Text = "Preis5";
            this.colPreis5.Width = 50;
            // 
            // colPreisinfo5
            // 
            this.colPreisinfo5.Text = "Preisinfo5";
            this.colPreisinfo5.Width = 75;
            // 
            // colAktion1
            // 
            this.colAktion1.Text = "";
            this.colAktion1.Width = 30;
            // 
            // colAktion2
            // 
            this.colAktion2.Text = "";
            this.colAktion2.Width = 30;
            // 
            // tsEventKatButtons
            // 
            this.tsEventKatButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuKat,
            this.toolStripSeparator1});
            this.tsEventKatButtons.Location = new System.Drawing.Point(0, 0);
            this.tsEventKatButtons.Name = "tsEventKatButtons";
            this.tsEventKatButtons.Size = new System.Drawing.Size(928, 25);
            this.tsEventKatButtons.TabIndex = 0;
            this.tsEventKatButtons.Text = "toolStrip1";
            // 
            // tsbtnNeuKat
            // 
            this.tsbtnNeuKat.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuKat.Image")));
            this.tsbtnNeuKat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuKat.Name = "tsbtnNeuKat";
            this.tsbtnNeuKat.Size = new System.Drawing.Size(99, 22);
            this.tsbtnNeuKat.Text = "Neuer Eintrag";
            this.tsbtnNeuKat.Click += new System.EventHandler(this.tsbtnNeuKat_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EventsVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 793);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EventsVerwalten";
            this.Text = "Events verwalten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventsVerwalten_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tsEventKatButtons.ResumeLayout(false);
            this.tsEventKatButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
