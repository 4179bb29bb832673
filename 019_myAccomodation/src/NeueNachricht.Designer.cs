namespace myAccomodation
{
    partial class NeueNachricht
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
            this.tbBuchid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbBetreff = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNachricht = new System.Windows.Forms.TextBox();
            this.btnSenden = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Buchungsnummer:";
            // 
            // tbBuchid
            // 
            this.tbBuchid.Location = new System.Drawing.Point(111, 12);
            this.tbBuchid.MaxLength = 8;
            this.tbBuchid.Name = "tbBuchid";
            this.tbBuchid.Size = new System.Drawing.Size(100, 20);
            this.tbBuchid.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Betreff:";
            // 
            // tbBetreff
            // 
            this.tbBetreff.Location = new System.Drawing.Point(111, 38);
            this.tbBetreff.MaxLength = 200;
            this.tbBetreff.Name = "tbBetreff";
            this.tbBetreff.Size = new System.Drawing.Size(361, 20);
            this.tbBetreff.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nachricht:";
            // 
            // tbNachricht
            // 
            this.tbNachricht.Location = new System.Drawing.Point(111, 64);
            this.tbNachricht.Multiline = true;
            this.tbNachricht.Name = "tbNachricht";
            this.tbNachricht.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbNachricht.Size = new System.Drawing.Size(361, 150);
            this.tbNachricht.TabIndex = 5;
            // 
            // btnSenden
            // 
            this.btnSenden.Location = new System.Drawing.Point(316, 226);
            this.btnSenden.Name = "btnSenden";
            this.btnSenden.Size = new System.Drawing.Size(75, 23);
            this.btnSenden.TabIndex = 6;
            this.btnSenden.Text = "Senden";
            this.btnSenden.UseVisualStyleBackColor = true;
            this.btnSenden.Click += new System.EventHandler(this.btnSenden_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(397, 226);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 7;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // NeueNachricht
            // 
            this.AcceptButton = this.btnSenden;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSenden);
            this.Controls.Add(this.tbNachricht);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBetreff);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbBuchid);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NeueNachricht";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neue Nachricht an den Gast";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbBuchid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbBetreff;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNachricht;
        private System.Windows.Forms.Button btnSenden;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
