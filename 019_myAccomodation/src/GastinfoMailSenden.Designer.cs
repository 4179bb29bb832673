namespace myAccomodation
{
    partial class GastinfoMailSenden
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GastinfoMailSenden));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAlleMarkieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAlleDemarkieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMailversandStarten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSendevorschlagLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsNichtMoeglicheAnzeigen = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelMeldung = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelMeldung2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelMeldung3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbFortschritt = new System.Windows.Forms.ToolStripProgressBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvDaten = new System.Windows.Forms.ListView();
            this.colArt = new System.Windows.Forms.ColumnHeader();
            this.colRegel = new System.Windows.Forms.ColumnHeader();
            this.colAufenthalt = new System.Windows.Forms.ColumnHeader();
            this.colBuchId = new System.Windows.Forms.ColumnHeader();
            this.colGastname = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colBetreff = new System.Windows.Forms.ColumnHeader();
            this.colVorlage = new System.Windows.Forms.ColumnHeader();
            this.lvFehlerprotokoll = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAlleMarkieren,
            this.toolStripSeparator5,
            this.tsbtnAlleDemarkieren,
            this.toolStripSeparator6,
            this.tsbtnMailversandStarten,
            this.tsbtnAktualisieren,
            this.toolStripSeparator1,
            this.tsbtnSendevorschlagLoeschen,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.tsNichtMoeglicheAnzeigen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1257, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnAlleMarkieren
            // 
            this.tsbtnAlleMarkieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAlleMarkieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAlleMarkieren.Image")));
            this.tsbtnAlleMarkieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlleMarkieren.Name = "tsbtnAlleMarkieren";
            this.tsbtnAlleMarkieren.Size = new System.Drawing.Size(87, 22);
            this.tsbtnAlleMarkieren.Text = "Alle markieren";
            this.tsbtnAlleMarkieren.Click += new System.EventHandler(this.tsbtnAlleMarkieren_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAlleDemarkieren
            // 
            this.tsbtnAlleDemarkieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAlleDemarkieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAlleDemarkieren.Image")));
            this.tsbtnAlleDemarkieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAlleDemarkieren.Name = "tsbtnAlleDemarkieren";
            this.tsbtnAlleDemarkieren.Size = new System.Drawing.Size(101, 22);
            this.tsbtnAlleDemarkieren.Text = "Alle DEmarkieren";
            this.tsbtnAlleDemarkieren.Click += new System.EventHandler(this.tsbtnAlleDemarkieren_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnMailversandStarten
            // 
            this.tsbtnMailversandStarten.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMailversandStarten.Image")));
            this.tsbtnMailversandStarten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMailversandStarten.Name = "tsbtnMailversandStarten";
            this.tsbtnMailversandStarten.Size = new System.Drawing.Size(130, 22);
            this.tsbtnMailversandStarten.Text = "Mailversand starten";
            this.tsbtnMailversandStarten.Click += new System.EventHandler(this.tsbtnMailversandStarten_Click);
            // 
            // tsbtnAktualisieren
            // 
            this.tsbtnAktualisieren.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAktualisieren.Image")));
            this.tsbtnAktualisieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            this.tsbtnAktualisieren.Size = new System.Drawing.Size(95, 22);
            this.tsbtnAktualisieren.Text = "Aktualisieren";
            this.tsbtnAktualisieren.Click += new System.EventHandler(this.tsbtnAktualisieren_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSendevorschlagLoeschen
            // 
            this.tsbtnSendevorschlagLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSendevorschlagLoeschen.Image")));
            this.tsbtnSendevorschlagLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSendevorschlagLoeschen.Name = "tsbtnSendevorschlagLoeschen";
            this.tsbtnSendevorschlagLoeschen.Size = new System.Drawing.Size(228, 22);
            this.tsbtnSendevorschlagLoeschen.Text = "Markierte aus Sendevorschlag löschen";
            this.tsbtnSendevorschlagLoeschen.Click += new System.EventHandler(this.tsbtnSendevorschlagLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(174, 22);
            this.toolStripButton1.Text = "Bereits erledigte auch anzeigen";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsNichtMoeglicheAnzeigen
            // 
            this.tsNichtMoeglicheAnzeigen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsNichtMoeglicheAnzeigen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNichtMoeglicheAnzeigen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsNichtMoeglicheAnzeigen.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsNichtMoeglicheAnzeigen.Name = "tsNichtMoeglicheAnzeigen";
            this.tsNichtMoeglicheAnzeigen.Size = new System.Drawing.Size(172, 22);
            this.tsNichtMoeglicheAnzeigen.Text = "Nicht mögliche auch anzeigen";
            this.tsNichtMoeglicheAnzeigen.Click += new System.EventHandler(this.tsNichtMoeglicheAnzeigen_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMeldung,
            this.toolStripStatusLabel3,
            this.labelMeldung2,
            this.toolStripStatusLabel2,
            this.labelMeldung3,
            this.toolStripStatusLabel1,
            this.tspbFortschritt});
            this.statusStrip1.Location = new System.Drawing.Point(0, 759);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1257, 27);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelMeldung
            // 
            this.labelMeldung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelMeldung.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeldung.Name = "labelMeldung";
            this.labelMeldung.Size = new System.Drawing.Size(16, 22);
            this.labelMeldung.Text = "...";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(10, 22);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // labelMeldung2
            // 
            this.labelMeldung2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelMeldung2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeldung2.Name = "labelMeldung2";
            this.labelMeldung2.Size = new System.Drawing.Size(16, 22);
            this.labelMeldung2.Text = "...";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(10, 22);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // labelMeldung3
            // 
            this.labelMeldung3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelMeldung3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeldung3.Name = "labelMeldung3";
            this.labelMeldung3.Size = new System.Drawing.Size(16, 22);
            this.labelMeldung3.Text = "...";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 22);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // tspbFortschritt
            // 
            this.tspbFortschritt.Name = "tspbFortschritt";
            this.tspbFortschritt.Size = new System.Drawing.Size(250, 21);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gruenerpunkt.png");
            this.imageList1.Images.SetKeyName(1, "roterpunkt.png");
            this.imageList1.Images.SetKeyName(2, "button_ok.gif");
            this.imageList1.Images.SetKeyName(3, "achtung.gif");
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
            this.splitContainer1.Panel1.Controls.Add(this.lvDaten);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvFehlerprotokoll);
            this.splitContainer1.Size = new System.Drawing.Size(1257, 734);
            this.splitContainer1.SplitterDistance = 523;
            this.splitContainer1.TabIndex = 3;
            // 
            // lvDaten
            // 
            this.lvDaten.CheckBoxes = true;
            this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colArt,
            this.colRegel,
            this.colAufenthalt,
            this.colBuchId,
            this.colGastname,
            this.colEmail,
            this.colBetreff,
            this.colVorlage});
            this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDaten.FullRowSelect = true;
            this.lvDaten.GridLines = true;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new System.Drawing.Point(0, 0);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new System.Drawing.Size(1257, 523);
            this.lvDaten.SmallImageList = this.imageList1;
            this.lvDaten.TabIndex = 3;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = System.Windows.Forms.View.Details;
            this.lvDaten.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDaten_ItemChecked);
            // 
            // colArt
            // 
            this.colArt.Text = "Sendungsart";
            this.colArt.Width = 150;
            // 
            // colRegel
            // 
            this.colRegel.Text = "Aktions-Regel";
            this.colRegel.Width = 250;
            // 
            // colAufenthalt
            // 
            this.colAufenthalt.Text = "Aufenthalt";
            this.colAufenthalt.Width = 150;
            // 
            // colBuchId
            // 
            this.colBuchId.Text = "Buch.Nr.";
            this.colBuchId.Width = 65;
            // 
            // colGastname
            // 
            this.colGastname.Text = "Gastname";
            this.colGastname.Width = 180;
            // 
            // colEmail
            // 
            this.colEmail.Text = "eMail";
            this.colEmail.Width = 180;
            // 
            // colBetreff
            // 
            this.colBetreff.Text = "Betreff";
            this.colBetreff.Width = 250;
            // 
            // colVorlage
            // 
            this.colVorlage.Text = "Vorlage";
            this.colVorlage.Width = 150;
            // 
            // lvFehlerprotokoll
            // 
            this.lvFehlerprotokoll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lvFehlerprotokoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFehlerprotokoll.FullRowSelect = true;
            this.lvFehlerprotokoll.GridLines = true;
            this.lvFehlerprotokoll.HideSelection = false;
            this.lvFehlerprotokoll.Location = new System.Drawing.Point(0, 0);
            this.lvFehlerprotokoll.Name = "lvFehlerprotokoll";
            this.lvFehlerprotokoll.Size = new System.Drawing.Size(1257, 207);
            this.lvFehlerprotokoll.SmallImageList = this.imageList1;
            this.lvFehlerprotokoll.TabIndex = 4;
            this.lvFehlerprotokoll.UseCompatibleStateImageBehavior = false;
            this.lvFehlerprotokoll.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Fehlermeldung";
            this.columnHeader7.Width = 1200;
            // 
            // GastinfoMailSenden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1257, 786);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GastinfoMailSenden";
            this.Text = "Gastinfo Mails senden";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GastinfoMailSenden_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnMailversandStarten;
        private System.Windows.Forms.ToolStripButton tsbtnAktualisieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel labelMeldung;
        private System.Windows.Forms.ToolStripProgressBar tspbFortschritt;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvDaten;
        private System.Windows.Forms.ColumnHeader colArt;
        private System.Windows.Forms.ColumnHeader colRegel;
        private System.Windows.Forms.ColumnHeader colAufenthalt;
        private System.Windows.Forms.ColumnHeader colBuchId;
        private System.Windows.Forms.ColumnHeader colGastname;
        private System.Windows.Forms.ColumnHeader colEmail;
        private System.Windows.Forms.ColumnHeader colBetreff;
        private System.Windows.Forms.ColumnHeader colVorlage;
        private System.Windows.Forms.ListView lvFehlerprotokoll;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripStatusLabel labelMeldung2;
        private System.Windows.Forms.ToolStripStatusLabel labelMeldung3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton tsNichtMoeglicheAnzeigen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnSendevorschlagLoeschen;
        private System.Windows.Forms.ToolStripButton tsbtnAlleMarkieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnAlleDemarkieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
