namespace myAccomodation
{
    partial class PreisDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreisDetails));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbMandanten = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbLeistungen = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cbAlleZeitraeumeSpeichern = new System.Windows.Forms.CheckBox();
            this.cbPreisProTag = new System.Windows.Forms.CheckBox();
            this.cbSaisonauswahl = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lvSaisonZeitraeume = new System.Windows.Forms.ListView();
            this.colVon = new System.Windows.Forms.ColumnHeader();
            this.colBis = new System.Windows.Forms.ColumnHeader();
            this.colTage = new System.Windows.Forms.ColumnHeader();
            this.label9 = new System.Windows.Forms.Label();
            this.cbShowAllArrangements = new System.Windows.Forms.CheckBox();
            this.clbZusLeistungen = new System.Windows.Forms.CheckedListBox();
            this.cbPreisgruppe = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAnzNaechteBis = new System.Windows.Forms.TextBox();
            this.tbAnzNaechteVon = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPreisProPerson = new System.Windows.Forms.CheckBox();
            this.cbArrangement = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAnzPersBis = new System.Windows.Forms.TextBox();
            this.tbAnzPersVon = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelPersonen = new System.Windows.Forms.Label();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.labelGesamtpreis = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cbKonten = new System.Windows.Forms.ComboBox();
            this.tbPreis = new System.Windows.Forms.TextBox();
            this.btnDeletePreis = new System.Windows.Forms.Button();
            this.btnSavePreis = new System.Windows.Forms.Button();
            this.lvPreisdetails = new System.Windows.Forms.ListView();
            this.colKonto = new System.Windows.Forms.ColumnHeader();
            this.colKontogruppe = new System.Windows.Forms.ColumnHeader();
            this.colSteuersatz = new System.Windows.Forms.ColumnHeader();
            this.colPreis = new System.Windows.Forms.ColumnHeader();
            this.colSave = new System.Windows.Forms.ColumnHeader();
            this.colDelete = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 31);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(666, 599);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbMandanten,
            this.toolStripSeparator1,
            this.tsbtnSpeichern,
            this.toolStripLabel2,
            this.tscbLeistungen,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(666, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 22);
            this.toolStripLabel1.Text = "Mandant:";
            // 
            // tscbMandanten
            // 
            this.tscbMandanten.Name = "tscbMandanten";
            this.tscbMandanten.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSpeichern
            // 
            this.tsbtnSpeichern.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSpeichern.Image")));
            this.tsbtnSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Size = new System.Drawing.Size(157, 22);
            this.tsbtnSpeichern.Text = "Speichern und Schließen";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(55, 22);
            this.toolStripLabel2.Text = "Leistung:";
            // 
            // tscbLeistungen
            // 
            this.tscbLeistungen.Name = "tscbLeistungen";
            this.tscbLeistungen.Size = new System.Drawing.Size(150, 25);
            this.tscbLeistungen.SelectedIndexChanged += new System.EventHandler(this.tscbLeistungen_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cbAlleZeitraeumeSpeichern);
            this.splitContainer2.Panel1.Controls.Add(this.cbPreisProTag);
            this.splitContainer2.Panel1.Controls.Add(this.cbSaisonauswahl);
            this.splitContainer2.Panel1.Controls.Add(this.label10);
            this.splitContainer2.Panel1.Controls.Add(this.lvSaisonZeitraeume);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.cbShowAllArrangements);
            this.splitContainer2.Panel1.Controls.Add(this.clbZusLeistungen);
            this.splitContainer2.Panel1.Controls.Add(this.cbPreisgruppe);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.tbAnzNaechteBis);
            this.splitContainer2.Panel1.Controls.Add(this.tbAnzNaechteVon);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.cbPreisProPerson);
            this.splitContainer2.Panel1.Controls.Add(this.cbArrangement);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.tbAnzPersBis);
            this.splitContainer2.Panel1.Controls.Add(this.tbAnzPersVon);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.labelPersonen);
            this.splitContainer2.Panel1.Controls.Add(this.dtpBis);
            this.splitContainer2.Panel1.Controls.Add(this.dtpVon);
            this.splitContainer2.Panel1.Controls.Add(this.labelGesamtpreis);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1MinSize = 300;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(666, 565);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.TabIndex = 4;
            // 
            // cbAlleZeitraeumeSpeichern
            // 
            this.cbAlleZeitraeumeSpeichern.AutoSize = true;
            this.cbAlleZeitraeumeSpeichern.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAlleZeitraeumeSpeichern.Location = new System.Drawing.Point(458, 4);
            this.cbAlleZeitraeumeSpeichern.Name = "cbAlleZeitraeumeSpeichern";
            this.cbAlleZeitraeumeSpeichern.Size = new System.Drawing.Size(197, 21);
            this.cbAlleZeitraeumeSpeichern.TabIndex = 32;
            this.cbAlleZeitraeumeSpeichern.Text = "in allen Zeiträumen speichern";
            this.cbAlleZeitraeumeSpeichern.UseVisualStyleBackColor = true;
            // 
            // cbPreisProTag
            // 
            this.cbPreisProTag.AutoSize = true;
            this.cbPreisProTag.Location = new System.Drawing.Point(209, 196);
            this.cbPreisProTag.Name = "cbPreisProTag";
            this.cbPreisProTag.Size = new System.Drawing.Size(116, 20);
            this.cbPreisProTag.TabIndex = 31;
            this.cbPreisProTag.Text = "Preis pro Nacht";
            this.cbPreisProTag.UseVisualStyleBackColor = true;
            // 
            // cbSaisonauswahl
            // 
            this.cbSaisonauswahl.FormattingEnabled = true;
            this.cbSaisonauswahl.Location = new System.Drawing.Point(363, 27);
            this.cbSaisonauswahl.Name = "cbSaisonauswahl";
            this.cbSaisonauswahl.Size = new System.Drawing.Size(291, 24);
            this.cbSaisonauswahl.TabIndex = 30;
            this.cbSaisonauswahl.SelectedIndexChanged += new System.EventHandler(this.cbSaisonauswahl_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(25, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 14);
            this.label10.TabIndex = 29;
            this.label10.Text = "Sammeländerung:";
            // 
            // lvSaisonZeitraeume
            // 
            this.lvSaisonZeitraeume.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVon,
            this.colBis,
            this.colTage});
            this.lvSaisonZeitraeume.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvSaisonZeitraeume.FullRowSelect = true;
            this.lvSaisonZeitraeume.GridLines = true;
            this.lvSaisonZeitraeume.HideSelection = false;
            this.lvSaisonZeitraeume.Location = new System.Drawing.Point(363, 55);
            this.lvSaisonZeitraeume.Name = "lvSaisonZeitraeume";
            this.lvSaisonZeitraeume.Size = new System.Drawing.Size(288, 187);
            this.lvSaisonZeitraeume.TabIndex = 28;
            this.lvSaisonZeitraeume.UseCompatibleStateImageBehavior = false;
            this.lvSaisonZeitraeume.View = System.Windows.Forms.View.Details;
            this.lvSaisonZeitraeume.SelectedIndexChanged += new System.EventHandler(this.lvHistorieZeitraeume_SelectedIndexChanged);
            // 
            // colVon
            // 
            this.colVon.Text = "von";
            this.colVon.Width = 100;
            // 
            // colBis
            // 
            this.colBis.Text = "bis";
            this.colBis.Width = 100;
            // 
            // colTage
            // 
            this.colTage.Text = "Tage";
            this.colTage.Width = 50;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(360, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Zeiträume:";
            // 
            // cbShowAllArrangements
            // 
            this.cbShowAllArrangements.AutoSize = true;
            this.cbShowAllArrangements.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbShowAllArrangements.Location = new System.Drawing.Point(341, 257);
            this.cbShowAllArrangements.Name = "cbShowAllArrangements";
            this.cbShowAllArrangements.Size = new System.Drawing.Size(103, 21);
            this.cbShowAllArrangements.TabIndex = 26;
            this.cbShowAllArrangements.Text = "alle anzeigen";
            this.cbShowAllArrangements.UseVisualStyleBackColor = true;
            this.cbShowAllArrangements.CheckedChanged += new System.EventHandler(this.cbShowAllArrangements_CheckedChanged);
            // 
            // clbZusLeistungen
            // 
            this.clbZusLeistungen.FormattingEnabled = true;
            this.clbZusLeistungen.Location = new System.Drawing.Point(27, 20);
            this.clbZusLeistungen.Name = "clbZusLeistungen";
            this.clbZusLeistungen.Size = new System.Drawing.Size(308, 72);
            this.clbZusLeistungen.TabIndex = 25;
            // 
            // cbPreisgruppe
            // 
            this.cbPreisgruppe.FormattingEnabled = true;
            this.cbPreisgruppe.Location = new System.Drawing.Point(93, 224);
            this.cbPreisgruppe.Name = "cbPreisgruppe";
            this.cbPreisgruppe.Size = new System.Drawing.Size(242, 24);
            this.cbPreisgruppe.TabIndex = 24;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 227);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 17);
            this.label8.TabIndex = 23;
            this.label8.Text = "Preisgruppe:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(124, 201);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 22;
            this.label7.Text = "bis";
            // 
            // tbAnzNaechteBis
            // 
            this.tbAnzNaechteBis.Location = new System.Drawing.Point(155, 197);
            this.tbAnzNaechteBis.MaxLength = 2;
            this.tbAnzNaechteBis.Name = "tbAnzNaechteBis";
            this.tbAnzNaechteBis.Size = new System.Drawing.Size(30, 22);
            this.tbAnzNaechteBis.TabIndex = 21;
            this.tbAnzNaechteBis.Text = "1";
            // 
            // tbAnzNaechteVon
            // 
            this.tbAnzNaechteVon.Location = new System.Drawing.Point(93, 197);
            this.tbAnzNaechteVon.MaxLength = 2;
            this.tbAnzNaechteVon.Name = "tbAnzNaechteVon";
            this.tbAnzNaechteVon.Size = new System.Drawing.Size(30, 22);
            this.tbAnzNaechteVon.TabIndex = 20;
            this.tbAnzNaechteVon.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 201);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 19;
            this.label6.Text = "Anz. Nächte:";
            // 
            // cbPreisProPerson
            // 
            this.cbPreisProPerson.AutoSize = true;
            this.cbPreisProPerson.Location = new System.Drawing.Point(209, 169);
            this.cbPreisProPerson.Name = "cbPreisProPerson";
            this.cbPreisProPerson.Size = new System.Drawing.Size(123, 20);
            this.cbPreisProPerson.TabIndex = 18;
            this.cbPreisProPerson.Text = "Preis pro Person";
            this.cbPreisProPerson.UseVisualStyleBackColor = true;
            // 
            // cbArrangement
            // 
            this.cbArrangement.FormattingEnabled = true;
            this.cbArrangement.Location = new System.Drawing.Point(93, 254);
            this.cbArrangement.Name = "cbArrangement";
            this.cbArrangement.Size = new System.Drawing.Size(241, 24);
            this.cbArrangement.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(125, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "bis";
            // 
            // tbAnzPersBis
            // 
            this.tbAnzPersBis.Location = new System.Drawing.Point(156, 166);
            this.tbAnzPersBis.MaxLength = 2;
            this.tbAnzPersBis.Name = "tbAnzPersBis";
            this.tbAnzPersBis.Size = new System.Drawing.Size(30, 22);
            this.tbAnzPersBis.TabIndex = 15;
            this.tbAnzPersBis.Text = "1";
            // 
            // tbAnzPersVon
            // 
            this.tbAnzPersVon.Location = new System.Drawing.Point(93, 166);
            this.tbAnzPersVon.MaxLength = 2;
            this.tbAnzPersVon.Name = "tbAnzPersVon";
            this.tbAnzPersVon.Size = new System.Drawing.Size(30, 22);
            this.tbAnzPersVon.TabIndex = 14;
            this.tbAnzPersVon.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 17);
            this.label4.TabIndex = 13;
            this.label4.Text = "Arrangement:";
            // 
            // labelPersonen
            // 
            this.labelPersonen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPersonen.Location = new System.Drawing.Point(10, 169);
            this.labelPersonen.Name = "labelPersonen";
            this.labelPersonen.Size = new System.Drawing.Size(81, 19);
            this.labelPersonen.TabIndex = 12;
            this.labelPersonen.Text = "Personen:";
            this.labelPersonen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpBis
            // 
            this.dtpBis.Location = new System.Drawing.Point(93, 137);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(242, 22);
            this.dtpBis.TabIndex = 11;
            // 
            // dtpVon
            // 
            this.dtpVon.Location = new System.Drawing.Point(94, 108);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(241, 22);
            this.dtpVon.TabIndex = 10;
            // 
            // labelGesamtpreis
            // 
            this.labelGesamtpreis.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGesamtpreis.Location = new System.Drawing.Point(465, 254);
            this.labelGesamtpreis.Name = "labelGesamtpreis";
            this.labelGesamtpreis.Size = new System.Drawing.Size(186, 37);
            this.labelGesamtpreis.TabIndex = 9;
            this.labelGesamtpreis.Text = "<Preis>";
            this.labelGesamtpreis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(67, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "bis";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Zeitraum:";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.cbKonten);
            this.splitContainer3.Panel2.Controls.Add(this.tbPreis);
            this.splitContainer3.Panel2.Controls.Add(this.btnDeletePreis);
            this.splitContainer3.Panel2.Controls.Add(this.btnSavePreis);
            this.splitContainer3.Panel2.Controls.Add(this.lvPreisdetails);
            this.splitContainer3.Size = new System.Drawing.Size(666, 261);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 38;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeu,
            this.toolStripSeparator3});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(666, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeu
            // 
            this.tsbtnNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeu.Image")));
            this.tsbtnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeu.Text = "Neu";
            this.tsbtnNeu.Click += new System.EventHandler(this.tsbtnNeu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // cbKonten
            // 
            this.cbKonten.FormattingEnabled = true;
            this.cbKonten.Location = new System.Drawing.Point(3, 23);
            this.cbKonten.Name = "cbKonten";
            this.cbKonten.Size = new System.Drawing.Size(200, 24);
            this.cbKonten.TabIndex = 41;
            this.cbKonten.Visible = false;
            this.cbKonten.SelectedValueChanged += new System.EventHandler(this.cbKonten_SelectedValueChanged);
            // 
            // tbPreis
            // 
            this.tbPreis.Location = new System.Drawing.Point(484, 25);
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Size = new System.Drawing.Size(72, 22);
            this.tbPreis.TabIndex = 40;
            this.tbPreis.Visible = false;
            this.tbPreis.TextChanged += new System.EventHandler(this.tbPreis_TextChanged);
            // 
            // btnDeletePreis
            // 
            this.btnDeletePreis.BackColor = System.Drawing.Color.Red;
            this.btnDeletePreis.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePreis.Image")));
            this.btnDeletePreis.Location = new System.Drawing.Point(594, 23);
            this.btnDeletePreis.Name = "btnDeletePreis";
            this.btnDeletePreis.Size = new System.Drawing.Size(27, 23);
            this.btnDeletePreis.TabIndex = 39;
            this.btnDeletePreis.UseVisualStyleBackColor = false;
            this.btnDeletePreis.Visible = false;
            this.btnDeletePreis.Click += new System.EventHandler(this.btnDeletePreis_Click);
            // 
            // btnSavePreis
            // 
            this.btnSavePreis.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePreis.Image")));
            this.btnSavePreis.Location = new System.Drawing.Point(564, 23);
            this.btnSavePreis.Name = "btnSavePreis";
            this.btnSavePreis.Size = new System.Drawing.Size(27, 23);
            this.btnSavePreis.TabIndex = 38;
            this.btnSavePreis.UseVisualStyleBackColor = true;
            this.btnSavePreis.Visible = false;
            this.btnSavePreis.Click += new System.EventHandler(this.btnSavePreis_Click);
            // 
            // lvPreisdetails
            // 
            this.lvPreisdetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKonto,
            this.colKontogruppe,
            this.colSteuersatz,
            this.colPreis,
            this.colSave,
            this.colDelete});
            this.lvPreisdetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPreisdetails.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvPreisdetails.FullRowSelect = true;
            this.lvPreisdetails.GridLines = true;
            this.lvPreisdetails.HideSelection = false;
            this.lvPreisdetails.Location = new System.Drawing.Point(0, 0);
            this.lvPreisdetails.Name = "lvPreisdetails";
            this.lvPreisdetails.Size = new System.Drawing.Size(666, 232);
            this.lvPreisdetails.TabIndex = 28;
            this.lvPreisdetails.TabStop = false;
            this.lvPreisdetails.UseCompatibleStateImageBehavior = false;
            this.lvPreisdetails.View = System.Windows.Forms.View.Details;
            this.lvPreisdetails.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPreisdetails_MouseDoubleClick);
            // 
            // colKonto
            // 
            this.colKonto.Text = "Konto";
            this.colKonto.Width = 200;
            // 
            // colKontogruppe
            // 
            this.colKontogruppe.Text = "Kontogruppe";
            this.colKontogruppe.Width = 200;
            // 
            // colSteuersatz
            // 
            this.colSteuersatz.Text = "Steuersatz";
            this.colSteuersatz.Width = 80;
            // 
            // colPreis
            // 
            this.colPreis.Text = "Preis";
            this.colPreis.Width = 80;
            // 
            // colSave
            // 
            this.colSave.Text = "";
            this.colSave.Width = 30;
            // 
            // colDelete
            // 
            this.colDelete.Text = "";
            this.colDelete.Width = 30;
            // 
            // PreisDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 630);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PreisDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Übernachtungspreis erfassen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreisDetails_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelGesamtpreis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAnzNaechteBis;
        private System.Windows.Forms.TextBox tbAnzNaechteVon;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbPreisProPerson;
        private System.Windows.Forms.ComboBox cbArrangement;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbAnzPersBis;
        private System.Windows.Forms.TextBox tbAnzPersVon;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelPersonen;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.ToolStripComboBox tscbMandanten;
        private System.Windows.Forms.ComboBox cbPreisgruppe;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnSpeichern;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbLeistungen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckedListBox clbZusLeistungen;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnNeu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ComboBox cbKonten;
        private System.Windows.Forms.TextBox tbPreis;
        private System.Windows.Forms.Button btnDeletePreis;
        private System.Windows.Forms.Button btnSavePreis;
        private System.Windows.Forms.ListView lvPreisdetails;
        private System.Windows.Forms.ColumnHeader colKonto;
        private System.Windows.Forms.ColumnHeader colKontogruppe;
        private System.Windows.Forms.ColumnHeader colSteuersatz;
        private System.Windows.Forms.ColumnHeader colPreis;
        private System.Windows.Forms.ColumnHeader colSave;
        private System.Windows.Forms.ColumnHeader colDelete;
        private System.Windows.Forms.CheckBox cbShowAllArrangements;
        private System.Windows.Forms.ListView lvSaisonZeitraeume;
        private System.Windows.Forms.ColumnHeader colVon;
        private System.Windows.Forms.ColumnHeader colBis;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ColumnHeader colTage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbSaisonauswahl;
        private System.Windows.Forms.CheckBox cbPreisProTag;
        private System.Windows.Forms.CheckBox cbAlleZeitraeumeSpeichern;
    }
}
