namespace myAccomodation
{
    partial class EventBuchen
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
            this.cbEvent = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKategorie = new System.Windows.Forms.ComboBox();
            this.labelFrei = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPreis = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAnzahl = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.linkGast = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.btnStornieren = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Event:";
            // 
            // cbEvent
            // 
            this.cbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEvent.Location = new System.Drawing.Point(100, 12);
            this.cbEvent.Name = "cbEvent";
            this.cbEvent.Size = new System.Drawing.Size(300, 21);
            this.cbEvent.TabIndex = 1;
            this.cbEvent.SelectedIndexChanged += new System.EventHandler(this.cbEvent_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kategorie:";
            // 
            // cbKategorie
            // 
            this.cbKategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKategorie.Location = new System.Drawing.Point(100, 39);
            this.cbKategorie.Name = "cbKategorie";
            this.cbKategorie.Size = new System.Drawing.Size(200, 21);
            this.cbKategorie.TabIndex = 3;
            this.cbKategorie.SelectedIndexChanged += new System.EventHandler(this.cbKategorie_SelectedIndexChanged);
            // 
            // labelFrei
            // 
            this.labelFrei.AutoSize = true;
            this.labelFrei.Location = new System.Drawing.Point(310, 42);
            this.labelFrei.Name = "labelFrei";
            this.labelFrei.Size = new System.Drawing.Size(90, 13);
            this.labelFrei.TabIndex = 4;
            this.labelFrei.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Preis:";
            // 
            // cbPreis
            // 
            this.cbPreis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreis.Location = new System.Drawing.Point(100, 66);
            this.cbPreis.Name = "cbPreis";
            this.cbPreis.Size = new System.Drawing.Size(300, 21);
            this.cbPreis.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Personen:";
            // 
            // tbAnzahl
            // 
            this.tbAnzahl.Location = new System.Drawing.Point(100, 93);
            this.tbAnzahl.Name = "tbAnzahl";
            this.tbAnzahl.Size = new System.Drawing.Size(50, 20);
            this.tbAnzahl.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Gast:";
            // 
            // linkGast
            // 
            this.linkGast.AutoSize = true;
            this.linkGast.Location = new System.Drawing.Point(100, 122);
            this.linkGast.Name = "linkGast";
            this.linkGast.Size = new System.Drawing.Size(300, 13);
            this.linkGast.TabIndex = 10;
            this.linkGast.TabStop = true;
            this.linkGast.Text = "<Gast auswählen>";
            this.linkGast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGast_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Info:";
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(100, 145);
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.Size = new System.Drawing.Size(300, 20);
            this.tbInfo.TabIndex = 12;
            // 
            // btnStornieren
            // 
            this.btnStornieren.Location = new System.Drawing.Point(12, 180);
            this.btnStornieren.Name = "btnStornieren";
            this.btnStornieren.Size = new System.Drawing.Size(90, 23);
            this.btnStornieren.TabIndex = 13;
            this.btnStornieren.Text = "Stornieren";
            this.btnStornieren.Click += new System.EventHandler(this.btnStornieren_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(244, 180);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 14;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(325, 180);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 15;
            this.btnAbbrechen.Text = "Abbrechen";
            // 
            // EventBuchen
            // 
            this.AcceptButton = this.btnSpeichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(414, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbEvent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbKategorie);
            this.Controls.Add(this.labelFrei);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPreis);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAnzahl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkGast);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.btnStornieren);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbbrechen);
            this.Name = "EventBuchen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event buchen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbEvent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbKategorie;
        private System.Windows.Forms.Label labelFrei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbPreis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbAnzahl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkGast;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbInfo;
        private System.Windows.Forms.Button btnStornieren;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
