namespace myAccomodation
{
    partial class BelegungUebersicht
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbKarte = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbKarte)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pbKarte);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 600);
            this.panel1.TabIndex = 0;
            // 
            // pbKarte
            // 
            this.pbKarte.Location = new System.Drawing.Point(0, 0);
            this.pbKarte.MinimumSize = new System.Drawing.Size(800, 600);
            this.pbKarte.Name = "pbKarte";
            this.pbKarte.Size = new System.Drawing.Size(800, 600);
            this.pbKarte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbKarte.TabIndex = 0;
            this.pbKarte.TabStop = false;
            this.pbKarte.Paint += new System.Windows.Forms.PaintEventHandler(this.pbKarte_Paint);
            this.pbKarte.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbKarte_MouseClick);
            // 
            // BelegungUebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel1);
            this.Name = "BelegungUebersicht";
            this.ShowInTaskbar = false;
            this.Text = "Belegungsübersicht";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbKarte)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbKarte;
    }
}
