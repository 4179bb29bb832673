namespace myAccomodation
{
    partial class VorlagenVerwalten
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.lvVorlagen = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBearbeiten,
            this.toolStripSeparator1,
            this.tsbtnAktualisieren});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnBearbeiten
            // 
            this.tsbtnBearbeiten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBearbeiten.Name = "tsbtnBearbeiten";
            this.tsbtnBearbeiten.Size = new System.Drawing.Size(70, 22);
            this.tsbtnBearbeiten.Text = "Bearbeiten";
            this.tsbtnBearbeiten.Click += new System.EventHandler(this.tsbtnBearbeiten_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnAktualisieren
            // 
            this.tsbtnAktualisieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            this.tsbtnAktualisieren.Size = new System.Drawing.Size(80, 22);
            this.tsbtnAktualisieren.Text = "Aktualisieren";
            this.tsbtnAktualisieren.Click += new System.EventHandler(this.tsbtnAktualisieren_Click);
            // 
            // lvVorlagen
            // 
            this.lvVorlagen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVorlagen.FullRowSelect = true;
            this.lvVorlagen.GridLines = true;
            this.lvVorlagen.HideSelection = false;
            this.lvVorlagen.Location = new System.Drawing.Point(0, 25);
            this.lvVorlagen.MultiSelect = false;
            this.lvVorlagen.Name = "lvVorlagen";
            this.lvVorlagen.Size = new System.Drawing.Size(800, 425);
            this.lvVorlagen.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvVorlagen.TabIndex = 1;
            this.lvVorlagen.UseCompatibleStateImageBehavior = false;
            this.lvVorlagen.View = System.Windows.Forms.View.Details;
            this.lvVorlagen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvVorlagen_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Vorlage";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Geändert am";
            this.columnHeader2.Width = 150;
            // 
            // VorlagenVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lvVorlagen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "VorlagenVerwalten";
            this.Text = "Vorlagen verwalten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VorlagenVerwalten_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnAktualisieren;
        private System.Windows.Forms.ListView lvVorlagen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
