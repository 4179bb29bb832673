namespace myAccomodation
{
    partial class ucEventItem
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGruppe = new System.Windows.Forms.Label();
            this.labelBezeichnung = new System.Windows.Forms.Label();
            this.labelZeit = new System.Windows.Forms.Label();
            this.labelOrt = new System.Windows.Forms.Label();
            this.btnBearbeiten = new System.Windows.Forms.Button();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGruppe
            // 
            this.labelGruppe.AutoSize = true;
            this.labelGruppe.Location = new System.Drawing.Point(3, 3);
            this.labelGruppe.Name = "labelGruppe";
            this.labelGruppe.Size = new System.Drawing.Size(0, 13);
            this.labelGruppe.TabIndex = 0;
            this.labelGruppe.Click += new System.EventHandler(this.ucEventItem_Click);
            // 
            // labelBezeichnung
            // 
            this.labelBezeichnung.AutoSize = true;
            this.labelBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelBezeichnung.Location = new System.Drawing.Point(3, 18);
            this.labelBezeichnung.Name = "labelBezeichnung";
            this.labelBezeichnung.Size = new System.Drawing.Size(0, 16);
            this.labelBezeichnung.TabIndex = 1;
            this.labelBezeichnung.Click += new System.EventHandler(this.ucEventItem_Click);
            // 
            // labelZeit
            // 
            this.labelZeit.AutoSize = true;
            this.labelZeit.Location = new System.Drawing.Point(3, 37);
            this.labelZeit.Name = "labelZeit";
            this.labelZeit.Size = new System.Drawing.Size(0, 13);
            this.labelZeit.TabIndex = 2;
            this.labelZeit.Click += new System.EventHandler(this.ucEventItem_Click);
            // 
            // labelOrt
            // 
            this.labelOrt.AutoSize = true;
            this.labelOrt.Location = new System.Drawing.Point(3, 53);
            this.labelOrt.Name = "labelOrt";
            this.labelOrt.Size = new System.Drawing.Size(0, 13);
            this.labelOrt.TabIndex = 3;
            this.labelOrt.Click += new System.EventHandler(this.ucEventItem_Click);
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBearbeiten.Location = new System.Drawing.Point(192, 3);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(75, 23);
            this.btnBearbeiten.TabIndex = 4;
            this.btnBearbeiten.Text = "Bearbeiten";
            this.btnBearbeiten.Click += new System.EventHandler(this.btnBearbeiten_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoeschen.Location = new System.Drawing.Point(192, 32);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(75, 23);
            this.btnLoeschen.TabIndex = 5;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // ucEventItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelGruppe);
            this.Controls.Add(this.labelBezeichnung);
            this.Controls.Add(this.labelZeit);
            this.Controls.Add(this.labelOrt);
            this.Controls.Add(this.btnBearbeiten);
            this.Controls.Add(this.btnLoeschen);
            this.Name = "ucEventItem";
            this.Size = new System.Drawing.Size(270, 72);
            this.Click += new System.EventHandler(this.ucEventItem_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGruppe;
        private System.Windows.Forms.Label labelBezeichnung;
        private System.Windows.Forms.Label labelZeit;
        private System.Windows.Forms.Label labelOrt;
        private System.Windows.Forms.Button btnBearbeiten;
        private System.Windows.Forms.Button btnLoeschen;
    }
}
