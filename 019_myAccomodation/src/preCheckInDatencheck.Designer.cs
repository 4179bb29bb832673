namespace myAccomodation
{
    partial class preCheckInDatencheck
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
            this.labelHinweis = new System.Windows.Forms.Label();
            this.lvDaten = new System.Windows.Forms.ListView();
            this.colFeld = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colGespeichert = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPreCheckIn = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnNichtUebernehmen = new System.Windows.Forms.Button();
            this.btnPreCheckInLoeschen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHinweis
            // 
            this.labelHinweis.Location = new System.Drawing.Point(12, 9);
            this.labelHinweis.Name = "labelHinweis";
            this.labelHinweis.Size = new System.Drawing.Size(610, 34);
            this.labelHinweis.TabIndex = 0;
            this.labelHinweis.Text = "Bitte prüfen Sie die vom Gast erfassten Daten. Gelb markierte Angaben weichen von den gespeicherten Gastdaten ab.";
            // 
            // lvDaten
            // 
            this.lvDaten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDaten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFeld,
            this.colGespeichert,
            this.colPreCheckIn});
            this.lvDaten.FullRowSelect = true;
            this.lvDaten.GridLines = true;
            this.lvDaten.HideSelection = false;
            this.lvDaten.Location = new System.Drawing.Point(12, 46);
            this.lvDaten.Name = "lvDaten";
            this.lvDaten.Size = new System.Drawing.Size(610, 318);
            this.lvDaten.TabIndex = 1;
            this.lvDaten.UseCompatibleStateImageBehavior = false;
            this.lvDaten.View = System.Windows.Forms.View.Details;
            // 
            // colFeld
            // 
            this.colFeld.Text = "Angabe";
            this.colFeld.Width = 150;
            // 
            // colGespeichert
            // 
            this.colGespeichert.Text = "Gastdaten";
            this.colGespeichert.Width = 220;
            // 
            // colPreCheckIn
            // 
            this.colPreCheckIn.Text = "PreCheckIn";
            this.colPreCheckIn.Width = 220;
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUebernehmen.Location = new System.Drawing.Point(472, 374);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(150, 30);
            this.btnUebernehmen.TabIndex = 2;
            this.btnUebernehmen.Text = "Daten übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            // 
            // btnNichtUebernehmen
            // 
            this.btnNichtUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNichtUebernehmen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNichtUebernehmen.Location = new System.Drawing.Point(316, 374);
            this.btnNichtUebernehmen.Name = "btnNichtUebernehmen";
            this.btnNichtUebernehmen.Size = new System.Drawing.Size(150, 30);
            this.btnNichtUebernehmen.TabIndex = 3;
            this.btnNichtUebernehmen.Text = "Nicht übernehmen";
            this.btnNichtUebernehmen.UseVisualStyleBackColor = true;
            // 
            // btnPreCheckInLoeschen
            // 
            this.btnPreCheckInLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreCheckInLoeschen.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnPreCheckInLoeschen.Location = new System.Drawing.Point(12, 374);
            this.btnPreCheckInLoeschen.Name = "btnPreCheckInLoeschen";
            this.btnPreCheckInLoeschen.Size = new System.Drawing.Size(150, 30);
            this.btnPreCheckInLoeschen.TabIndex = 4;
            this.btnPreCheckInLoeschen.Text = "PreCheckIn löschen";
            this.btnPreCheckInLoeschen.UseVisualStyleBackColor = true;
            // 
            // preCheckInDatencheck
            // 
            this.AcceptButton = this.btnUebernehmen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNichtUebernehmen;
            this.ClientSize = new System.Drawing.Size(634, 416);
            this.Controls.Add(this.btnPreCheckInLoeschen);
            this.Controls.Add(this.btnNichtUebernehmen);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.lvDaten);
            this.Controls.Add(this.labelHinweis);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "preCheckInDatencheck";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PreCheckIn-Daten prüfen";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.ListView lvDaten;
        private System.Windows.Forms.ColumnHeader colFeld;
        private System.Windows.Forms.ColumnHeader colGespeichert;
        private System.Windows.Forms.ColumnHeader colPreCheckIn;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnNichtUebernehmen;
        private System.Windows.Forms.Button btnPreCheckInLoeschen;
    }
}
