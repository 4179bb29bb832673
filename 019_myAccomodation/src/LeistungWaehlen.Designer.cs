namespace myAccomodation
{
    partial class LeistungWaehlen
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
            this.lvEinheiten = new System.Windows.Forms.ListView();
            this.colEinheit = new System.Windows.Forms.ColumnHeader();
            this.colLeistung = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvEinheiten
            // 
            this.lvEinheiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEinheit,
            this.colLeistung});
            this.lvEinheiten.FullRowSelect = true;
            this.lvEinheiten.HideSelection = false;
            this.lvEinheiten.Location = new System.Drawing.Point(12, 12);
            this.lvEinheiten.MultiSelect = false;
            this.lvEinheiten.Name = "lvEinheiten";
            this.lvEinheiten.Size = new System.Drawing.Size(400, 220);
            this.lvEinheiten.TabIndex = 0;
            this.lvEinheiten.UseCompatibleStateImageBehavior = false;
            this.lvEinheiten.View = System.Windows.Forms.View.Details;
            this.lvEinheiten.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // colEinheit
            // 
            this.colEinheit.Text = "Einheit";
            this.colEinheit.Width = 110;
            // 
            // colLeistung
            // 
            this.colLeistung.Text = "Leistung";
            this.colLeistung.Width = 260;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(337, 240);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "Abbrechen";
            // 
            // LeistungWaehlen
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(424, 275);
            this.Controls.Add(this.lvEinheiten);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeistungWaehlen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leistungseinheit wählen";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvEinheiten;
        private System.Windows.Forms.ColumnHeader colEinheit;
        private System.Windows.Forms.ColumnHeader colLeistung;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
