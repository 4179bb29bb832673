namespace myAccomodation
{
    partial class MailingprofilAktionItem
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbTage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbTageBis = new System.Windows.Forms.TextBox();
            this.cbArt = new System.Windows.Forms.ComboBox();
            this.cbSendeart = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBetreff = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbVorlage = new System.Windows.Forms.ComboBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.labelRegel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Regel:";
            // 
            // tbTage
            // 
            this.tbTage.Location = new System.Drawing.Point(46, 3);
            this.tbTage.MaxLength = 4;
            this.tbTage.Name = "tbTage";
            this.tbTage.Size = new System.Drawing.Size(40, 20);
            this.tbTage.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(88, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // tbTageBis
            // 
            this.tbTageBis.Location = new System.Drawing.Point(104, 3);
            this.tbTageBis.MaxLength = 4;
            this.tbTageBis.Name = "tbTageBis";
            this.tbTageBis.Size = new System.Drawing.Size(40, 20);
            this.tbTageBis.TabIndex = 3;
            // 
            // cbArt
            // 
            this.cbArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArt.FormattingEnabled = true;
            this.cbArt.Location = new System.Drawing.Point(150, 3);
            this.cbArt.Name = "cbArt";
            this.cbArt.Size = new System.Drawing.Size(190, 21);
            this.cbArt.TabIndex = 4;
            // 
            // cbSendeart
            // 
            this.cbSendeart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendeart.FormattingEnabled = true;
            this.cbSendeart.Location = new System.Drawing.Point(346, 3);
            this.cbSendeart.Name = "cbSendeart";
            this.cbSendeart.Size = new System.Drawing.Size(170, 21);
            this.cbSendeart.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(522, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Betreff:";
            // 
            // tbBetreff
            // 
            this.tbBetreff.Location = new System.Drawing.Point(572, 3);
            this.tbBetreff.MaxLength = 200;
            this.tbBetreff.Name = "tbBetreff";
            this.tbBetreff.Size = new System.Drawing.Size(250, 20);
            this.tbBetreff.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(828, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Vorlage:";
            // 
            // cbVorlage
            // 
            this.cbVorlage.FormattingEnabled = true;
            this.cbVorlage.Location = new System.Drawing.Point(880, 3);
            this.cbVorlage.Name = "cbVorlage";
            this.cbVorlage.Size = new System.Drawing.Size(200, 21);
            this.cbVorlage.TabIndex = 9;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(1086, 2);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 10;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Location = new System.Drawing.Point(1167, 2);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(75, 23);
            this.btnLoeschen.TabIndex = 11;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // labelRegel
            // 
            this.labelRegel.AutoSize = true;
            this.labelRegel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelRegel.Location = new System.Drawing.Point(46, 30);
            this.labelRegel.Name = "labelRegel";
            this.labelRegel.Size = new System.Drawing.Size(400, 13);
            this.labelRegel.TabIndex = 12;
            this.labelRegel.Text = "";
            // 
            // MailingprofilAktionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelRegel);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.cbVorlage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbBetreff);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbSendeart);
            this.Controls.Add(this.cbArt);
            this.Controls.Add(this.tbTageBis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbTage);
            this.Controls.Add(this.label1);
            this.Name = "MailingprofilAktionItem";
            this.Size = new System.Drawing.Size(1248, 48);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbTageBis;
        private System.Windows.Forms.ComboBox cbArt;
        private System.Windows.Forms.ComboBox cbSendeart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbBetreff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbVorlage;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Label labelRegel;
    }
}
