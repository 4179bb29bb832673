namespace myAccomodation
{
    partial class KnxBaosMessen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KnxBaosMessen));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.colAktuellerZaehlerstand = new System.Windows.Forms.ColumnHeader();
            this.colLeistungseinheit = new System.Windows.Forms.ColumnHeader();
            this.colSchalterId = new System.Windows.Forms.ColumnHeader();
            this.lvEinheiten = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeuEinlesen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbLeistungen = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbCheckInOut = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbEinAus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // colAktuellerZaehlerstand
            // 
            this.colAktuellerZaehlerstand.Text = "Zählerstand";
            this.colAktuellerZaehlerstand.Width = 80;
            // 
            // colLeistungseinheit
            // 
            this.colLeistungseinheit.Text = "Nummer";
            this.colLeistungseinheit.Width = 150;
            // 
            // colSchalterId
            // 
            this.colSchalterId.Text = "Id";
            // 
            // lvEinheiten
            // 
            this.lvEinheiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSchalterId,
            this.colLeistungseinheit,
            this.colAktuellerZaehlerstand});
            this.lvEinheiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEinheiten.FullRowSelect = true;
            this.lvEinheiten.GridLines = true;
            this.lvEinheiten.HideSelection = false;
            this.lvEinheiten.Location = new System.Drawing.Point(0, 28);
            this.lvEinheiten.Margin = new System.Windows.Forms.Padding(4);
            this.lvEinheiten.Name = "lvEinheiten";
            this.lvEinheiten.Size = new System.Drawing.Size(972, 723);
            this.lvEinheiten.SmallImageList = this.imageList1;
            this.lvEinheiten.TabIndex = 7;
            this.lvEinheiten.UseCompatibleStateImageBehavior = false;
            this.lvEinheiten.View = System.Windows.Forms.View.Details;
            this.lvEinheiten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvEinheiten_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "blauerpunkt.png");
            this.imageList1.Images.SetKeyName(1, "dsaktuell.png");
            this.imageList1.Images.SetKeyName(2, "dsrcv.png");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            // 
            // tsbtnNeuEinlesen
            // 
            this.tsbtnNeuEinlesen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuEinlesen.Image")));
            this.tsbtnNeuEinlesen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuEinlesen.Name = "tsbtnNeuEinlesen";
            this.tsbtnNeuEinlesen.Size = new System.Drawing.Size(201, 25);
            this.tsbtnNeuEinlesen.Text = "Zählerstände neu einlesen";
            this.tsbtnNeuEinlesen.ToolTipText = "Zählerstände neu einlesen";
            this.tsbtnNeuEinlesen.Click += new System.EventHandler(this.tsbtnNeuEinlesen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // tscbLeistungen
            // 
            this.tscbLeistungen.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbLeistungen.Name = "tscbLeistungen";
            this.tscbLeistungen.Size = new System.Drawing.Size(200, 28);
            this.tscbLeistungen.SelectedIndexChanged += new System.EventHandler(this.tscbLeistungen_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(67, 25);
            this.toolStripLabel3.Text = "Leistung:";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // tscbCheckInOut
            // 
            this.tscbCheckInOut.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbCheckInOut.Name = "tscbCheckInOut";
            this.tscbCheckInOut.Size = new System.Drawing.Size(121, 28);
            this.tscbCheckInOut.SelectedIndexChanged += new System.EventHandler(this.tscbCheckInOut_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(142, 25);
            this.toolStripLabel2.Text = "Filter Check IN/OUT:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // tscbEinAus
            // 
            this.tscbEinAus.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tscbEinAus.Name = "tscbEinAus";
            this.tscbEinAus.Size = new System.Drawing.Size(80, 28);
            this.tscbEinAus.SelectedIndexChanged += new System.EventHandler(this.tscbEinAus_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(102, 25);
            this.toolStripLabel1.Text = "Filter Zustand:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbEinAus,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tscbCheckInOut,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.tscbLeistungen,
            this.toolStripSeparator3,
            this.tsbtnNeuEinlesen,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(972, 28);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // KnxBaosMessen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 751);
            this.Controls.Add(this.lvEinheiten);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "KnxBaosMessen";
            this.Text = "Stromsäulen Zählerstände";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KnxBaosMessen_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColumnHeader colAktuellerZaehlerstand;
        private System.Windows.Forms.ColumnHeader colLeistungseinheit;
        private System.Windows.Forms.ColumnHeader colSchalterId;
        private System.Windows.Forms.ListView lvEinheiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtnNeuEinlesen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox tscbLeistungen;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tscbCheckInOut;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tscbEinAus;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
