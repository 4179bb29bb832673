namespace myAccomodation
{
    partial class BuchungenWaehlen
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
            this.lvBelegungen = new System.Windows.Forms.ListView();
            this.colAnreise = new System.Windows.Forms.ColumnHeader();
            this.colAbreise = new System.Windows.Forms.ColumnHeader();
            this.colEinheit = new System.Windows.Forms.ColumnHeader();
            this.colBuchung = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvBelegungen
            // 
            this.lvBelegungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAnreise,
            this.colAbreise,
            this.colEinheit,
            this.colBuchung});
            this.lvBelegungen.FullRowSelect = true;
            this.lvBelegungen.HideSelection = false;
            this.lvBelegungen.Location = new System.Drawing.Point(12, 12);
            this.lvBelegungen.MultiSelect = false;
            this.lvBelegungen.Name = "lvBelegungen";
            this.lvBelegungen.Size = new System.Drawing.Size(400, 220);
            this.lvBelegungen.TabIndex = 0;
            this.lvBelegungen.UseCompatibleStateImageBehavior = false;
            this.lvBelegungen.View = System.Windows.Forms.View.Details;
            this.lvBelegungen.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // colAnreise
            // 
            this.colAnreise.Text = "Anreise";
            this.colAnreise.Width = 90;
            // 
            // colAbreise
            // 
            this.colAbreise.Text = "Abreise";
            this.colAbreise.Width = 90;
            // 
            // colEinheit
            // 
            this.colEinheit.Text = "Einheit";
            this.colEinheit.Width = 110;
            // 
            // colBuchung
            // 
            this.colBuchung.Text = "Buchung";
            this.colBuchung.Width = 80;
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
            // BuchungenWaehlen
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(424, 275);
            this.Controls.Add(this.lvBelegungen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuchungenWaehlen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aufenthalt wählen";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvBelegungen;
        private System.Windows.Forms.ColumnHeader colAnreise;
        private System.Windows.Forms.ColumnHeader colAbreise;
        private System.Windows.Forms.ColumnHeader colEinheit;
        private System.Windows.Forms.ColumnHeader colBuchung;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
