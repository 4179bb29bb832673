namespace myAccomodation
{
    partial class Nachrichten
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nachrichten));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbFilterBuchid = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeueNachricht = new System.Windows.Forms.ToolStripButton();
            this.tsbtnGeloeschteAnzeigen = new System.Windows.Forms.ToolStripButton();
            this.flpNachrichten = new System.Windows.Forms.FlowLayoutPanel();
            this.panelKeineNachrichten = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.flpNachrichten.SuspendLayout();
            this.panelKeineNachrichten.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flpNachrichten);
            this.splitContainer1.Size = new System.Drawing.Size(935, 712);
            this.splitContainer1.SplitterDistance = 26;
            this.splitContainer1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tbFilterBuchid,
            this.toolStripSeparator1,
            this.tsbtnRefresh,
            this.toolStripSeparator2,
            this.tsbtnNeueNachricht,
            this.tsbtnGeloeschteAnzeigen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(935, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(73, 22);
            this.toolStripLabel1.Text = "Buchung-Id:";
            // 
            // tbFilterBuchid
            // 
            this.tbFilterBuchid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbFilterBuchid.MaxLength = 8;
            this.tbFilterBuchid.Name = "tbFilterBuchid";
            this.tbFilterBuchid.Size = new System.Drawing.Size(60, 25);
            this.tbFilterBuchid.Leave += new System.EventHandler(this.tbFilterBuchid_Leave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRefresh.Image")));
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(95, 22);
            this.tsbtnRefresh.Text = "Aktualisieren";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnNeueNachricht
            // 
            this.tsbtnNeueNachricht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnNeueNachricht.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeueNachricht.Image")));
            this.tsbtnNeueNachricht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeueNachricht.Name = "tsbtnNeueNachricht";
            this.tsbtnNeueNachricht.Size = new System.Drawing.Size(151, 22);
            this.tsbtnNeueNachricht.Text = "Neue Nachricht senden";
            this.tsbtnNeueNachricht.Click += new System.EventHandler(this.tsbtnNeueNachricht_Click);
            // 
            // tsbtnGeloeschteAnzeigen
            // 
            this.tsbtnGeloeschteAnzeigen.CheckOnClick = true;
            this.tsbtnGeloeschteAnzeigen.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnGeloeschteAnzeigen.Image")));
            this.tsbtnGeloeschteAnzeigen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnGeloeschteAnzeigen.Name = "tsbtnGeloeschteAnzeigen";
            this.tsbtnGeloeschteAnzeigen.Size = new System.Drawing.Size(129, 22);
            this.tsbtnGeloeschteAnzeigen.Text = "Gelöschte anzeigen";
            this.tsbtnGeloeschteAnzeigen.ToolTipText = "Es werden auch als gelöscht markierte Nachrichten angezeigt.";
            this.tsbtnGeloeschteAnzeigen.Click += new System.EventHandler(this.tsbtnGeloeschteAnzeigen_Click);
            // 
            // flpNachrichten
            // 
            this.flpNachrichten.AutoScroll = true;
            this.flpNachrichten.Controls.Add(this.panelKeineNachrichten);
            this.flpNachrichten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNachrichten.Location = new System.Drawing.Point(0, 0);
            this.flpNachrichten.Name = "flpNachrichten";
            this.flpNachrichten.Size = new System.Drawing.Size(935, 682);
            this.flpNachrichten.TabIndex = 1;
            // 
            // panelKeineNachrichten
            // 
            this.panelKeineNachrichten.Controls.Add(this.label1);
            this.panelKeineNachrichten.Location = new System.Drawing.Point(3, 3);
            this.panelKeineNachrichten.Name = "panelKeineNachrichten";
            this.panelKeineNachrichten.Size = new System.Drawing.Size(625, 71);
            this.panelKeineNachrichten.TabIndex = 0;
            this.panelKeineNachrichten.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(536, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Es sind keine Nachrichten zu diesem Gast vorhanden.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Nachrichten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 712);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Nachrichten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nachrichten-Center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Nachrichten_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Nachrichten_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.flpNachrichten.ResumeLayout(false);
            this.panelKeineNachrichten.ResumeLayout(false);
            this.panelKeineNachrichten.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flpNachrichten;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tbFilterBuchid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panelKeineNachrichten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnNeueNachricht;
        private System.Windows.Forms.ToolStripButton tsbtnGeloeschteAnzeigen;
    }
}
