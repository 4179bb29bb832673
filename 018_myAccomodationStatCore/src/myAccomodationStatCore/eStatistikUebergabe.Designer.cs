namespace myAccomodationStatCore
{
    partial class eStatistikUebergabe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eStatistikUebergabe));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbNotiz = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelMonatsname = new System.Windows.Forms.Label();
            this.cbSchliessungTag = new System.Windows.Forms.ComboBox();
            this.cbSchliessungRelevant = new System.Windows.Forms.CheckBox();
            this.dtpWiedereroeffnung = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTestuebergabe = new System.Windows.Forms.CheckBox();
            this.cbJahr = new System.Windows.Forms.ComboBox();
            this.btnErmitteln = new System.Windows.Forms.Button();
            this.cbMonat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lvDaten = new System.Windows.Forms.ListView();
            this.colRubrik = new System.Windows.Forms.ColumnHeader();
            this.colWert = new System.Windows.Forms.ColumnHeader();
            this.colAnkuenfte = new System.Windows.Forms.ColumnHeader();
            this.colUeb = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnDatenUebertragen = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelHinweis = new System.Windows.Forms.Label();
            this.labelPruefstufe = new System.Windows.Forms.Label();
            this.labelDokument = new System.Windows.Forms.Label();
            this.labelSyntax = new System.Windows.Forms.Label();
            this.labelSemantik = new System.Windows.Forms.Label();
            this.labelAutorisierung = new System.Windows.Forms.Label();
            this.labelDaten = new System.Windows.Forms.Label();
            this.btnPanelSchließen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.cbTestuebergabe);
            this.splitContainer1.Panel1.Controls.Add(this.cbJahr);
            this.splitContainer1.Panel1.Controls.Add(this.btnErmitteln);
            this.splitContainer1.Panel1.Controls.Add(this.cbMonat);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.lvDaten);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(951, 766);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbNotiz);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 80);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bemerkung / Notiz zur Übergabe";
            // 
            // tbNotiz
            // 
            this.tbNotiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNotiz.Location = new System.Drawing.Point(3, 18);
            this.tbNotiz.MaxLength = 256;
            this.tbNotiz.Multiline = true;
            this.tbNotiz.Name = "tbNotiz";
            this.tbNotiz.Size = new System.Drawing.Size(419, 59);
            this.tbNotiz.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelMonatsname);
            this.groupBox1.Controls.Add(this.cbSchliessungTag);
            this.groupBox1.Controls.Add(this.cbSchliessungRelevant);
            this.groupBox1.Controls.Add(this.dtpWiedereroeffnung);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(460, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 112);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Schließung / Wiedereröffnung im Berichtsmonat";
            // 
            // labelMonatsname
            // 
            this.labelMonatsname.AutoSize = true;
            this.labelMonatsname.Location = new System.Drawing.Point(223, 48);
            this.labelMonatsname.Name = "labelMonatsname";
            this.labelMonatsname.Size = new System.Drawing.Size(20, 16);
            this.labelMonatsname.TabIndex = 6;
            this.labelMonatsname.Text = "...";
            // 
            // cbSchliessungTag
            // 
            this.cbSchliessungTag.FormattingEnabled = true;
            this.cbSchliessungTag.Location = new System.Drawing.Point(171, 45);
            this.cbSchliessungTag.Name = "cbSchliessungTag";
            this.cbSchliessungTag.Size = new System.Drawing.Size(46, 24);
            this.cbSchliessungTag.TabIndex = 5;
            // 
            // cbSchliessungRelevant
            // 
            this.cbSchliessungRelevant.AutoSize = true;
            this.cbSchliessungRelevant.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSchliessungRelevant.Location = new System.Drawing.Point(19, 25);
            this.cbSchliessungRelevant.Name = "cbSchliessungRelevant";
            this.cbSchliessungRelevant.Size = new System.Drawing.Size(289, 20);
            this.cbSchliessungRelevant.TabIndex = 4;
            this.cbSchliessungRelevant.Text = "Betrieb wurde im Berichtsmonat geschlossen";
            this.cbSchliessungRelevant.UseVisualStyleBackColor = true;
            this.cbSchliessungRelevant.CheckedChanged += new System.EventHandler(this.cbSchliessungRelevant_CheckedChanged);
            // 
            // dtpWiedereroeffnung
            // 
            this.dtpWiedereroeffnung.Enabled = false;
            this.dtpWiedereroeffnung.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpWiedereroeffnung.Location = new System.Drawing.Point(171, 74);
            this.dtpWiedereroeffnung.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpWiedereroeffnung.Name = "dtpWiedereroeffnung";
            this.dtpWiedereroeffnung.Size = new System.Drawing.Size(122, 22);
            this.dtpWiedereroeffnung.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Wiedereröffnung ab:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Tag der Schließung:";
            // 
            // cbTestuebergabe
            // 
            this.cbTestuebergabe.AutoSize = true;
            this.cbTestuebergabe.Location = new System.Drawing.Point(296, 19);
            this.cbTestuebergabe.Name = "cbTestuebergabe";
            this.cbTestuebergabe.Size = new System.Drawing.Size(122, 22);
            this.cbTestuebergabe.TabIndex = 6;
            this.cbTestuebergabe.Text = "Testübergabe";
            this.cbTestuebergabe.UseVisualStyleBackColor = true;
            // 
            // cbJahr
            // 
            this.cbJahr.FormattingEnabled = true;
            this.cbJahr.Location = new System.Drawing.Point(87, 17);
            this.cbJahr.Name = "cbJahr";
            this.cbJahr.Size = new System.Drawing.Size(93, 26);
            this.cbJahr.TabIndex = 5;
            // 
            // btnErmitteln
            // 
            this.btnErmitteln.Location = new System.Drawing.Point(296, 45);
            this.btnErmitteln.Name = "btnErmitteln";
            this.btnErmitteln.Size = new System.Drawing.Size(141, 31);
            this.btnErmitteln.TabIndex = 4;
            this.btnErmitteln.Text = "Daten ermitteln";
            this.btnErmitteln.UseVisualStyleBackColor = true;
            this.btnErmitteln.Click += new System.EventHandler(this.btnErmitteln_Click);
            // 
            // cbMonat
            // 
            this.cbMonat.FormattingEnabled = true;
            this.cbMonat.Location = new System.Drawing.Point(85, 48);
            this.cbMonat.Name = "cbMonat";
            this.cbMonat.Size = new System.Drawing.Size(193, 26);
            this.cbMonat.TabIndex = 3;
            this.cbMonat.SelectedIndexChanged += new System.EventHandler(this.cbMonat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Monat:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Jahr:";
            // 
            // lvDaten
            // 
            this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRubrik,
            this.colWert,
            this.colAnkuenfte,
            this.colUeb});
            this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDaten.GridLines = true;
            this.lvDaten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new System.Drawing.Point(0, 27);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new System.Drawing.Size(951, 570);
            this.lvDaten.TabIndex = 1;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = System.Windows.Forms.View.Details;
            // 
            // colRubrik
            // 
            this.colRubrik.Text = "Rubrik";
            this.colRubrik.Width = 300;
            // 
            // colWert
            // 
            this.colWert.Text = "Wert";
            this.colWert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colAnkuenfte
            // 
            this.colAnkuenfte.Text = "Ankünfte";
            this.colAnkuenfte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAnkuenfte.Width = 100;
            // 
            // colUeb
            // 
            this.colUeb.Text = "Übernachtungen";
            this.colUeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colUeb.Width = 150;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDatenUebertragen,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(951, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnDatenUebertragen
            // 
            this.tsbtnDatenUebertragen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnDatenUebertragen.Enabled = false;
            this.tsbtnDatenUebertragen.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnDatenUebertragen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDatenUebertragen.Image")));
            this.tsbtnDatenUebertragen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDatenUebertragen.Name = "tsbtnDatenUebertragen";
            this.tsbtnDatenUebertragen.Size = new System.Drawing.Size(146, 24);
            this.tsbtnDatenUebertragen.Text = "Daten übertragen";
            this.tsbtnDatenUebertragen.Click += new System.EventHandler(this.tsbtnDatenUebertragen_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(22, 24);
            this.toolStripLabel1.Text = "...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPanelSchließen);
            this.panel1.Controls.Add(this.labelDaten);
            this.panel1.Controls.Add(this.labelAutorisierung);
            this.panel1.Controls.Add(this.labelSemantik);
            this.panel1.Controls.Add(this.labelSyntax);
            this.panel1.Controls.Add(this.labelDokument);
            this.panel1.Controls.Add(this.labelPruefstufe);
            this.panel1.Controls.Add(this.labelHinweis);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(148, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 490);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(620, 37);
            this.label5.TabIndex = 0;
            this.label5.Text = "Ergebnis der Datenübertragung";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(102, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Prüfstufe:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(117, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "Syntax:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(97, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 18);
            this.label8.TabIndex = 3;
            this.label8.Text = "Semantik:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(71, 161);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 18);
            this.label9.TabIndex = 4;
            this.label9.Text = "Autorisierung:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(121, 196);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 18);
            this.label10.TabIndex = 5;
            this.label10.Text = "Daten:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(51, 231);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 18);
            this.label11.TabIndex = 6;
            this.label11.Text = "Dokumentstatus:";
            // 
            // labelHinweis
            // 
            this.labelHinweis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHinweis.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelHinweis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHinweis.Location = new System.Drawing.Point(0, 275);
            this.labelHinweis.Name = "labelHinweis";
            this.labelHinweis.Size = new System.Drawing.Size(620, 215);
            this.labelHinweis.TabIndex = 9;
            this.labelHinweis.Text = "...";
            // 
            // labelPruefstufe
            // 
            this.labelPruefstufe.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPruefstufe.Location = new System.Drawing.Point(193, 56);
            this.labelPruefstufe.Name = "labelPruefstufe";
            this.labelPruefstufe.Size = new System.Drawing.Size(126, 18);
            this.labelPruefstufe.TabIndex = 10;
            this.labelPruefstufe.Text = "...";
            // 
            // labelDokument
            // 
            this.labelDokument.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDokument.Location = new System.Drawing.Point(193, 231);
            this.labelDokument.Name = "labelDokument";
            this.labelDokument.Size = new System.Drawing.Size(126, 18);
            this.labelDokument.TabIndex = 11;
            this.labelDokument.Text = "...";
            // 
            // labelSyntax
            // 
            this.labelSyntax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSyntax.Location = new System.Drawing.Point(193, 91);
            this.labelSyntax.Name = "labelSyntax";
            this.labelSyntax.Size = new System.Drawing.Size(126, 18);
            this.labelSyntax.TabIndex = 12;
            this.labelSyntax.Text = "...";
            // 
            // labelSemantik
            // 
            this.labelSemantik.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSemantik.Location = new System.Drawing.Point(193, 126);
            this.labelSemantik.Name = "labelSemantik";
            this.labelSemantik.Size = new System.Drawing.Size(126, 18);
            this.labelSemantik.TabIndex = 13;
            this.labelSemantik.Text = "...";
            // 
            // labelAutorisierung
            // 
            this.labelAutorisierung.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAutorisierung.Location = new System.Drawing.Point(193, 161);
            this.labelAutorisierung.Name = "labelAutorisierung";
            this.labelAutorisierung.Size = new System.Drawing.Size(126, 18);
            this.labelAutorisierung.TabIndex = 14;
            this.labelAutorisierung.Text = "...";
            // 
            // labelDaten
            // 
            this.labelDaten.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDaten.Location = new System.Drawing.Point(193, 196);
            this.labelDaten.Name = "labelDaten";
            this.labelDaten.Size = new System.Drawing.Size(126, 18);
            this.labelDaten.TabIndex = 15;
            this.labelDaten.Text = "...";
            // 
            // btnPanelSchließen
            // 
            this.btnPanelSchließen.Location = new System.Drawing.Point(580, 7);
            this.btnPanelSchließen.Name = "btnPanelSchließen";
            this.btnPanelSchließen.Size = new System.Drawing.Size(37, 24);
            this.btnPanelSchließen.TabIndex = 17;
            this.btnPanelSchließen.Text = "X";
            this.btnPanelSchließen.UseVisualStyleBackColor = true;
            this.btnPanelSchließen.Click += new System.EventHandler(this.btnPanelSchließen_Click);
            // 
            // eStatistikUebergabe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 766);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "eStatistikUebergabe";
            this.Text = "eStatistik - Datenübergabe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.eStatistikUebergabe_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnErmitteln;
        private System.Windows.Forms.ComboBox cbMonat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvDaten;
        private System.Windows.Forms.ColumnHeader colRubrik;
        private System.Windows.Forms.ColumnHeader colAnkuenfte;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ColumnHeader colUeb;
        private System.Windows.Forms.ComboBox cbJahr;
        private System.Windows.Forms.ToolStripButton tsbtnDatenUebertragen;
        private System.Windows.Forms.CheckBox cbTestuebergabe;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbSchliessungRelevant;
        private System.Windows.Forms.DateTimePicker dtpWiedereroeffnung;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelMonatsname;
        private System.Windows.Forms.ComboBox cbSchliessungTag;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbNotiz;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ColumnHeader colWert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelDaten;
        private System.Windows.Forms.Label labelAutorisierung;
        private System.Windows.Forms.Label labelSemantik;
        private System.Windows.Forms.Label labelSyntax;
        private System.Windows.Forms.Label labelDokument;
        private System.Windows.Forms.Label labelPruefstufe;
        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPanelSchließen;
    }
}
