namespace myAccomodation
{
    partial class AdressCheck
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblAdresse = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lvGefunden = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnNeu = new System.Windows.Forms.Button();
            this.btnErsetzen = new System.Windows.Forms.Button();
            this.btnIgnorieren = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Zu importierende Adresse:";
            // 
            // lblAdresse
            // 
            this.lblAdresse.AutoSize = true;
            this.lblAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAdresse.Location = new System.Drawing.Point(12, 32);
            this.lblAdresse.Name = "lblAdresse";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 52);
            this.lblEmail.Name = "lblEmail";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Gefundene ähnliche Adressen:";
            // 
            // lvGefunden
            // 
            this.lvGefunden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGefunden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvGefunden.FullRowSelect = true;
            this.lvGefunden.HideSelection = false;
            this.lvGefunden.Location = new System.Drawing.Point(12, 100);
            this.lvGefunden.MultiSelect = false;
            this.lvGefunden.Name = "lvGefunden";
            this.lvGefunden.Size = new System.Drawing.Size(600, 200);
            this.lvGefunden.View = System.Windows.Forms.View.Details;
            this.lvGefunden.SelectedIndexChanged += new System.EventHandler(this.lvGefunden_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Anschrift";
            this.columnHeader3.Width = 230;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "E-Mail";
            this.columnHeader4.Width = 150;
            // 
            // btnNeu
            // 
            this.btnNeu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNeu.Location = new System.Drawing.Point(132, 312);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(110, 25);
            this.btnNeu.Text = "Neu anlegen";
            // 
            // btnErsetzen
            // 
            this.btnErsetzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErsetzen.Enabled = false;
            this.btnErsetzen.Location = new System.Drawing.Point(252, 312);
            this.btnErsetzen.Name = "btnErsetzen";
            this.btnErsetzen.Size = new System.Drawing.Size(110, 25);
            this.btnErsetzen.Text = "Ersetzen";
            this.btnErsetzen.Click += new System.EventHandler(this.btnErsetzen_Click);
            // 
            // btnIgnorieren
            // 
            this.btnIgnorieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIgnorieren.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnIgnorieren.Location = new System.Drawing.Point(372, 312);
            this.btnIgnorieren.Name = "btnIgnorieren";
            this.btnIgnorieren.Size = new System.Drawing.Size(110, 25);
            this.btnIgnorieren.Text = "Ignorieren";
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(492, 312);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(120, 25);
            this.btnAbbrechen.Text = "Import abbrechen";
            // 
            // AdressCheck
            // 
            this.AcceptButton = this.btnNeu;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(624, 349);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lvGefunden);
            this.Controls.Add(this.btnNeu);
            this.Controls.Add(this.btnErsetzen);
            this.Controls.Add(this.btnIgnorieren);
            this.Controls.Add(this.btnAbbrechen);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "AdressCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adress-Check";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAdresse;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lvGefunden;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnNeu;
        private System.Windows.Forms.Button btnErsetzen;
        private System.Windows.Forms.Button btnIgnorieren;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
