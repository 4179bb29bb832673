namespace myAccomodation
{
    partial class ZusatzleistungenStamm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZusatzleistungenStamm));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lvZusatzleistungen = new System.Windows.Forms.ListView();
            this.colBereich = new System.Windows.Forms.ColumnHeader();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colGueltigAb = new System.Windows.Forms.ColumnHeader();
            this.colGueltigBis = new System.Windows.Forms.ColumnHeader();
            this.colBrutto = new System.Windows.Forms.ColumnHeader();
            this.colPreiseinheit = new System.Windows.Forms.ColumnHeader();
            this.colCheckVerbrauch = new System.Windows.Forms.ColumnHeader();
            this.colKonto = new System.Windows.Forms.ColumnHeader();
            this.colSave = new System.Windows.Forms.ColumnHeader();
            this.colDelete = new System.Windows.Forms.ColumnHeader();
            this.cbBereiche = new System.Windows.Forms.ComboBox();
            this.tbBrutto = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.cbEinheiten = new System.Windows.Forms.ComboBox();
            this.tbBezeichnung1 = new System.Windows.Forms.TextBox();
            this.tbBezeichnung2 = new System.Windows.Forms.TextBox();
            this.tbBezeichnung3 = new System.Windows.Forms.TextBox();
            this.cbKonten = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cbCheckVerbrauch = new System.Windows.Forms.CheckBox();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeu,
            this.toolStripSeparator3,
            this.tsbtnRefresh,
            this.toolStripSeparator1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1160, 25);
            this.toolStrip2.TabIndex = 2;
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
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRefresh.Image")));
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(95, 22);
            this.tsbtnRefresh.Text = "Aktualisieren";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lvZusatzleistungen
            // 
            this.lvZusatzleistungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBereich,
            this.colBezeichnung,
            this.colGueltigAb,
            this.colGueltigBis,
            this.colBrutto,
            this.colPreiseinheit,
            this.colCheckVerbrauch,
            this.colKonto,
            this.colSave,
            this.colDelete});
            this.lvZusatzleistungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZusatzleistungen.FullRowSelect = true;
            this.lvZusatzleistungen.GridLines = true;
            this.lvZusatzleistungen.HideSelection = false;
            this.lvZusatzleistungen.Location = new System.Drawing.Point(0, 25);
            this.lvZusatzleistungen.Name = "lvZusatzleistungen";
            this.lvZusatzleistungen.Size = new System.Drawing.Size(1160, 813);
            this.lvZusatzleistungen.TabIndex = 29;
            this.lvZusatzleistungen.TabStop = false;
            this.lvZusatzleistungen.UseCompatibleStateImageBehavior = false;
            this.lvZusatzleistungen.View = System.Windows.Forms.View.Details;
            this.lvZusatzleistungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvZusatzleistungen_MouseDoubleClick);
            // 
            // colBereich
            // 
            this.colBereich.Text = "Bereich";
            this.colBereich.Width = 185;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 290;
            // 
            // colGueltigAb
            // 
            this.colGueltigAb.Text = "gültig ab";
            this.colGueltigAb.Width = 100;
            // 
            // colGueltigBis
            // 
            this.colGueltigBis.Text = "gültig bis";
            this.colGueltigBis.Width = 100;
            // 
            // colBrutto
            // 
            this.colBrutto.Text = "Brutto";
            this.colBrutto.Width = 70;
            // 
            // colPreiseinheit
            // 
            this.colPreiseinheit.Text = "Einheit";
            this.colPreiseinheit.Width = 120;
            // 
            // colCheckVerbrauch
            // 
            this.colCheckVerbrauch.Text = "Verbr.";
            this.colCheckVerbrauch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCheckVerbrauch.Width = 45;
            // 
            // colKonto
            // 
            this.colKonto.Text = "Konto";
            this.colKonto.Width = 150;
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
            // cbBereiche
            // 
            this.cbBereiche.FormattingEnabled = true;
            this.cbBereiche.Location = new System.Drawing.Point(2, 53);
            this.cbBereiche.Name = "cbBereiche";
            this.cbBereiche.Size = new System.Drawing.Size(186, 25);
            this.cbBereiche.TabIndex = 0;
            this.cbBereiche.Visible = false;
            // 
            // tbBrutto
            // 
            this.tbBrutto.Location = new System.Drawing.Point(679, 54);
            this.tbBrutto.Name = "tbBrutto";
            this.tbBrutto.Size = new System.Drawing.Size(67, 25);
            this.tbBrutto.TabIndex = 6;
            this.tbBrutto.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Red;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(1092, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(27, 24);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1064, 53);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(27, 24);
            this.btnSave.TabIndex = 10;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtpVon
            // 
            this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVon.Location = new System.Drawing.Point(480, 54);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(93, 25);
            this.dtpVon.TabIndex = 4;
            this.dtpVon.Visible = false;
            // 
            // dtpBis
            // 
            this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBis.Location = new System.Drawing.Point(579, 54);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(93, 25);
            this.dtpBis.TabIndex = 5;
            this.dtpBis.Visible = false;
            // 
            // cbEinheiten
            // 
            this.cbEinheiten.FormattingEnabled = true;
            this.cbEinheiten.Location = new System.Drawing.Point(748, 54);
            this.cbEinheiten.Name = "cbEinheiten";
            this.cbEinheiten.Size = new System.Drawing.Size(120, 25);
            this.cbEinheiten.TabIndex = 7;
            this.cbEinheiten.Visible = false;
            // 
            // tbBezeichnung1
            // 
            this.tbBezeichnung1.Location = new System.Drawing.Point(189, 54);
            this.tbBezeichnung1.Name = "tbBezeichnung1";
            this.tbBezeichnung1.Size = new System.Drawing.Size(287, 25);
            this.tbBezeichnung1.TabIndex = 1;
            this.tbBezeichnung1.Visible = false;
            // 
            // tbBezeichnung2
            // 
            this.tbBezeichnung2.Location = new System.Drawing.Point(189, 80);
            this.tbBezeichnung2.Name = "tbBezeichnung2";
            this.tbBezeichnung2.Size = new System.Drawing.Size(287, 25);
            this.tbBezeichnung2.TabIndex = 2;
            this.tbBezeichnung2.Visible = false;
            // 
            // tbBezeichnung3
            // 
            this.tbBezeichnung3.Location = new System.Drawing.Point(189, 105);
            this.tbBezeichnung3.Name = "tbBezeichnung3";
            this.tbBezeichnung3.Size = new System.Drawing.Size(287, 25);
            this.tbBezeichnung3.TabIndex = 3;
            this.tbBezeichnung3.Visible = false;
            // 
            // cbKonten
            // 
            this.cbKonten.FormattingEnabled = true;
            this.cbKonten.Location = new System.Drawing.Point(914, 54);
            this.cbKonten.Name = "cbKonten";
            this.cbKonten.Size = new System.Drawing.Size(149, 25);
            this.cbKonten.TabIndex = 9;
            this.cbKonten.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cbCheckVerbrauch
            // 
            this.cbCheckVerbrauch.AutoSize = true;
            this.cbCheckVerbrauch.Location = new System.Drawing.Point(882, 58);
            this.cbCheckVerbrauch.Name = "cbCheckVerbrauch";
            this.cbCheckVerbrauch.Size = new System.Drawing.Size(15, 14);
            this.cbCheckVerbrauch.TabIndex = 9;
            this.cbCheckVerbrauch.UseVisualStyleBackColor = true;
            this.cbCheckVerbrauch.Visible = false;
            // 
            // ZusatzleistungenStamm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 838);
            this.Controls.Add(this.cbCheckVerbrauch);
            this.Controls.Add(this.cbKonten);
            this.Controls.Add(this.tbBezeichnung3);
            this.Controls.Add(this.tbBezeichnung2);
            this.Controls.Add(this.tbBezeichnung1);
            this.Controls.Add(this.cbEinheiten);
            this.Controls.Add(this.dtpBis);
            this.Controls.Add(this.dtpVon);
            this.Controls.Add(this.cbBereiche);
            this.Controls.Add(this.tbBrutto);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvZusatzleistungen);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ZusatzleistungenStamm";
            this.Text = "Stammdaten - Zusatzleistungen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZusatzleistungenStamm_FormClosing);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbtnNeu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ListView lvZusatzleistungen;
        private System.Windows.Forms.ColumnHeader colBereich;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colGueltigAb;
        private System.Windows.Forms.ColumnHeader colGueltigBis;
        private System.Windows.Forms.ColumnHeader colSave;
        private System.Windows.Forms.ColumnHeader colDelete;
        private System.Windows.Forms.ComboBox cbBereiche;
        private System.Windows.Forms.TextBox tbBrutto;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ColumnHeader colBrutto;
        private System.Windows.Forms.ColumnHeader colPreiseinheit;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.ComboBox cbEinheiten;
        private System.Windows.Forms.TextBox tbBezeichnung1;
        private System.Windows.Forms.TextBox tbBezeichnung2;
        private System.Windows.Forms.TextBox tbBezeichnung3;
        private System.Windows.Forms.ColumnHeader colKonto;
        private System.Windows.Forms.ComboBox cbKonten;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ColumnHeader colCheckVerbrauch;
        private System.Windows.Forms.CheckBox cbCheckVerbrauch;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    }
}
