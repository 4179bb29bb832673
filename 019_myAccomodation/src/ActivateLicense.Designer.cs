namespace myAccomodation
{
    partial class ActivateLicense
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbLizenz = new System.Windows.Forms.TextBox();
            this.btnLaden = new System.Windows.Forms.Button();
            this.btnAktivieren = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(460, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fügen Sie den Lizenzschlüssel ein, den Sie erhalten haben, oder laden Sie ihn aus der Lizenzdatei.";
            // 
            // tbLizenz
            // 
            this.tbLizenz.Location = new System.Drawing.Point(12, 42);
            this.tbLizenz.Multiline = true;
            this.tbLizenz.Name = "tbLizenz";
            this.tbLizenz.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLizenz.Size = new System.Drawing.Size(460, 160);
            this.tbLizenz.TabIndex = 1;
            // 
            // btnLaden
            // 
            this.btnLaden.Location = new System.Drawing.Point(12, 214);
            this.btnLaden.Name = "btnLaden";
            this.btnLaden.Size = new System.Drawing.Size(110, 25);
            this.btnLaden.TabIndex = 2;
            this.btnLaden.Text = "Datei laden...";
            this.btnLaden.UseVisualStyleBackColor = true;
            this.btnLaden.Click += new System.EventHandler(this.btnLaden_Click);
            // 
            // btnAktivieren
            // 
            this.btnAktivieren.Location = new System.Drawing.Point(266, 214);
            this.btnAktivieren.Name = "btnAktivieren";
            this.btnAktivieren.Size = new System.Drawing.Size(100, 25);
            this.btnAktivieren.TabIndex = 3;
            this.btnAktivieren.Text = "Aktivieren";
            this.btnAktivieren.UseVisualStyleBackColor = true;
            this.btnAktivieren.Click += new System.EventHandler(this.btnAktivieren_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(372, 214);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(100, 25);
            this.btnAbbrechen.TabIndex = 4;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Lizenzdatei (*.lic)|*.lic|Alle Dateien (*.*)|*.*";
            this.openFileDialog1.Title = "Lizenzdatei laden";
            // 
            // ActivateLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(484, 251);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktivieren);
            this.Controls.Add(this.btnLaden);
            this.Controls.Add(this.tbLizenz);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "myAccomodation - Lizenz aktivieren";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLizenz;
        private System.Windows.Forms.Button btnLaden;
        private System.Windows.Forms.Button btnAktivieren;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
