namespace myAccomodation
{
    partial class MsExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsExport));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tstbAbDatum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnErmitteln = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbExportformat = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnExportieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.lvDaten = new System.Windows.Forms.ListView();
            this.colAnreise = new System.Windows.Forms.ColumnHeader();
            this.colAbreise = new System.Windows.Forms.ColumnHeader();
            this.colZiNr = new System.Windows.Forms.ColumnHeader();
            this.colGastname = new System.Windows.Forms.ColumnHeader();
            this.colAnzPers = new System.Windows.Forms.ColumnHeader();
            this.colLastchange = new System.Windows.Forms.ColumnHeader();
            this.cbMarkAll = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tstbAbDatum,
            this.toolStripSeparator2,
            this.tsbtnErmitteln,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.toolStripSeparator4,
            this.toolStripLabel2,
            this.tscbExportformat,
            this.toolStripSeparator3,
            this.tsbtnExportieren,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(976, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel1.Text = "Export ab:";
            // 
            // tstbAbDatum
            // 
            this.tstbAbDatum.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tstbAbDatum.Name = "tstbAbDatum";
            this.tstbAbDatum.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnErmitteln
            // 
            this.tsbtnErmitteln.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnErmitteln.Image")));
            this.tsbtnErmitteln.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnErmitteln.Name = "tsbtnErmitteln";
            this.tsbtnErmitteln.Size = new System.Drawing.Size(109, 22);
            this.tsbtnErmitteln.Text = "Daten ermitteln";
            this.tsbtnErmitteln.Click += new System.EventHandler(this.tsbtnErmitteln_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(100, 22);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel2.Text = "Exportformat:";
            // 
            // tscbExportformat
            // 
            this.tscbExportformat.Name = "tscbExportformat";
            this.tscbExportformat.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnExportieren
            // 
            this.tsbtnExportieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExportieren.Image")));
            this.tsbtnExportieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExportieren.Name = "tsbtnExportieren";
            this.tsbtnExportieren.Size = new System.Drawing.Size(100, 22);
            this.tsbtnExportieren.Text = "Export starten";
            this.tsbtnExportieren.Click += new System.EventHandler(this.tsbtnExportieren_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // lvDaten
            // 
            this.lvDaten.CheckBoxes = true;
            this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAnreise,
            this.colAbreise,
            this.colZiNr,
            this.colGastname,
            this.colAnzPers,
            this.colLastchange});
            this.lvDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDaten.FullRowSelect = true;
            this.lvDaten.GridLines = true;
            this.lvDaten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new System.Drawing.Point(0, 25);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new System.Drawing.Size(976, 665);
            this.lvDaten.TabIndex = 1;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = System.Windows.Forms.View.Details;
            // 
            // colAnreise
            // 
            this.colAnreise.Text = "     Anreise";
            this.colAnreise.Width = 120;
            // 
            // colAbreise
            // 
            this.colAbreise.Text = "Abreise";
            this.colAbreise.Width = 120;
            // 
            // colZiNr
            // 
            this.colZiNr.Text = "Leist.Einh.";
            this.colZiNr.Width = 100;
            // 
            // colGastname
            // 
            this.colGastname.Text = "Gastname";
            this.colGastname.Width = 300;
            // 
            // colAnzPers
            // 
            this.colAnzPers.Text = "Pers.";
            this.colAnzPers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colLastchange
            // 
            this.colLastchange.Text = "erfasst / ltzt.Änd.";
            this.colLastchange.Width = 200;
            // 
            // cbMarkAll
            // 
            this.cbMarkAll.AutoSize = true;
            this.cbMarkAll.Location = new System.Drawing.Point(6, 32);
            this.cbMarkAll.Name = "cbMarkAll";
            this.cbMarkAll.Size = new System.Drawing.Size(15, 14);
            this.cbMarkAll.TabIndex = 2;
            this.cbMarkAll.UseVisualStyleBackColor = true;
            this.cbMarkAll.CheckedChanged += new System.EventHandler(this.cbMarkAll_CheckedChanged);
            // 
            // MsExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 690);
            this.Controls.Add(this.cbMarkAll);
            this.Controls.Add(this.lvDaten);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial", 12F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MsExport";
            this.Text = "Meldescheindaten exportieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MsExport_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tstbAbDatum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnErmitteln;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscbExportformat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtnExportieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ListView lvDaten;
        private System.Windows.Forms.ColumnHeader colAnreise;
        private System.Windows.Forms.ColumnHeader colAbreise;
        private System.Windows.Forms.ColumnHeader colZiNr;
        private System.Windows.Forms.ColumnHeader colGastname;
        private System.Windows.Forms.ColumnHeader colAnzPers;
        private System.Windows.Forms.ColumnHeader colLastchange;
        private System.Windows.Forms.CheckBox cbMarkAll;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
