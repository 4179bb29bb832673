namespace myAccomodation
{
    partial class LeistungBuchen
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
            this.labelGast = new System.Windows.Forms.Label();
            this.linkGast = new System.Windows.Forms.LinkLabel();
            this.labelAngebot = new System.Windows.Forms.Label();
            this.cbAngebot = new System.Windows.Forms.ComboBox();
            this.btnAngebotUebernehmen = new System.Windows.Forms.Button();
            this.lvBuchungen = new System.Windows.Forms.ListView();
            this.colEinheit = new System.Windows.Forms.ColumnHeader();
            this.colAnreise = new System.Windows.Forms.ColumnHeader();
            this.colAbreise = new System.Windows.Forms.ColumnHeader();
            this.colPersonen = new System.Windows.Forms.ColumnHeader();
            this.colArrangement = new System.Windows.Forms.ColumnHeader();
            this.colLogie = new System.Windows.Forms.ColumnHeader();
            this.colPreisgruppe = new System.Windows.Forms.ColumnHeader();
            this.colPreis = new System.Windows.Forms.ColumnHeader();
            this.gbPosition = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpAnreise = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpAbreise = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAnzahl = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbArrangement = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbLogie = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbServiceanteil = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbPreisgruppe = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPreis = new System.Windows.Forms.TextBox();
            this.cbAutomatischerPreis = new System.Windows.Forms.CheckBox();
            this.cbNichtUmbuchen = new System.Windows.Forms.CheckBox();
            this.cbMarker = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBesonderheit = new System.Windows.Forms.TextBox();
            this.labelGesamtpreis = new System.Windows.Forms.Label();
            this.btnMehrereZimmer = new System.Windows.Forms.Button();
            this.btnMeldeschein = new System.Windows.Forms.Button();
            this.btnGruppenMeldeschein = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGast
            // 
            this.labelGast.AutoSize = true;
            this.labelGast.Location = new System.Drawing.Point(12, 15);
            this.labelGast.Name = "labelGast";
            this.labelGast.Size = new System.Drawing.Size(33, 13);
            this.labelGast.TabIndex = 0;
            this.labelGast.Text = "Gast:";
            // 
            // linkGast
            // 
            this.linkGast.AutoSize = true;
            this.linkGast.Location = new System.Drawing.Point(90, 15);
            this.linkGast.Name = "linkGast";
            this.linkGast.Size = new System.Drawing.Size(100, 13);
            this.linkGast.TabIndex = 1;
            this.linkGast.TabStop = true;
            this.linkGast.Text = "<Gast auswählen>";
            this.linkGast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGast_LinkClicked);
            // 
            // labelAngebot
            // 
            this.labelAngebot.AutoSize = true;
            this.labelAngebot.Location = new System.Drawing.Point(420, 15);
            this.labelAngebot.Name = "labelAngebot";
            this.labelAngebot.Size = new System.Drawing.Size(50, 13);
            this.labelAngebot.TabIndex = 2;
            this.labelAngebot.Text = "Angebot:";
            // 
            // cbAngebot
            // 
            this.cbAngebot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAngebot.Location = new System.Drawing.Point(476, 12);
            this.cbAngebot.Name = "cbAngebot";
            this.cbAngebot.Size = new System.Drawing.Size(160, 21);
            this.cbAngebot.TabIndex = 3;
            // 
            // btnAngebotUebernehmen
            // 
            this.btnAngebotUebernehmen.Enabled = false;
            this.btnAngebotUebernehmen.Location = new System.Drawing.Point(642, 10);
            this.btnAngebotUebernehmen.Name = "btnAngebotUebernehmen";
            this.btnAngebotUebernehmen.Size = new System.Drawing.Size(90, 23);
            this.btnAngebotUebernehmen.TabIndex = 4;
            this.btnAngebotUebernehmen.Text = "Übernehmen";
            this.btnAngebotUebernehmen.Click += new System.EventHandler(this.btnAngebotUebernehmen_Click);
            // 
            // lvBuchungen
            // 
            this.lvBuchungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEinheit,
            this.colAnreise,
            this.colAbreise,
            this.colPersonen,
            this.colArrangement,
            this.colLogie,
            this.colPreisgruppe,
            this.colPreis});
            this.lvBuchungen.FullRowSelect = true;
            this.lvBuchungen.HideSelection = false;
            this.lvBuchungen.Location = new System.Drawing.Point(12, 42);
            this.lvBuchungen.MultiSelect = false;
            this.lvBuchungen.Name = "lvBuchungen";
            this.lvBuchungen.Size = new System.Drawing.Size(720, 150);
            this.lvBuchungen.TabIndex = 5;
            this.lvBuchungen.UseCompatibleStateImageBehavior = false;
            this.lvBuchungen.View = System.Windows.Forms.View.Details;
            this.lvBuchungen.SelectedIndexChanged += new System.EventHandler(this.lvBuchungen_SelectedIndexChanged);
            // 
            // colEinheit
            // 
            this.colEinheit.Text = "Einheit";
            this.colEinheit.Width = 80;
            // 
            // colAnreise
            // 
            this.colAnreise.Text = "Anreise";
            this.colAnreise.Width = 80;
            // 
            // colAbreise
            // 
            this.colAbreise.Text = "Abreise";
            this.colAbreise.Width = 80;
            // 
            // colPersonen
            // 
            this.colPersonen.Text = "Pers.";
            this.colPersonen.Width = 45;
            // 
            // colArrangement
            // 
            this.colArrangement.Text = "Arrangement";
            this.colArrangement.Width = 130;
            // 
            // colLogie
            // 
            this.colLogie.Text = "Verpflegung";
            this.colLogie.Width = 80;
            // 
            // colPreisgruppe
            // 
            this.colPreisgruppe.Text = "Preisgruppe";
            this.colPreisgruppe.Width = 110;
            // 
            // colPreis
            // 
            this.colPreis.Text = "Preis";
            this.colPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPreis.Width = 90;
            // 
            // gbPosition
            // 
            this.gbPosition.Controls.Add(this.label1);
            this.gbPosition.Controls.Add(this.dtpAnreise);
            this.gbPosition.Controls.Add(this.label2);
            this.gbPosition.Controls.Add(this.dtpAbreise);
            this.gbPosition.Controls.Add(this.label3);
            this.gbPosition.Controls.Add(this.tbAnzahl);
            this.gbPosition.Controls.Add(this.label4);
            this.gbPosition.Controls.Add(this.cbArrangement);
            this.gbPosition.Controls.Add(this.label5);
            this.gbPosition.Controls.Add(this.cbLogie);
            this.gbPosition.Controls.Add(this.label6);
            this.gbPosition.Controls.Add(this.cbServiceanteil);
            this.gbPosition.Controls.Add(this.label7);
            this.gbPosition.Controls.Add(this.cbPreisgruppe);
            this.gbPosition.Controls.Add(this.label8);
            this.gbPosition.Controls.Add(this.tbPreis);
            this.gbPosition.Controls.Add(this.cbAutomatischerPreis);
            this.gbPosition.Controls.Add(this.cbNichtUmbuchen);
            this.gbPosition.Controls.Add(this.cbMarker);
            this.gbPosition.Location = new System.Drawing.Point(12, 198);
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.Size = new System.Drawing.Size(720, 130);
            this.gbPosition.TabIndex = 6;
            this.gbPosition.TabStop = false;
            this.gbPosition.Text = "Position";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.Text = "Anreise:";
            // 
            // dtpAnreise
            // 
            this.dtpAnreise.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAnreise.Location = new System.Drawing.Point(90, 20);
            this.dtpAnreise.Name = "dtpAnreise";
            this.dtpAnreise.Size = new System.Drawing.Size(100, 20);
            this.dtpAnreise.TabIndex = 0;
            this.dtpAnreise.ValueChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.Text = "Abreise:";
            // 
            // dtpAbreise
            // 
            this.dtpAbreise.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAbreise.Location = new System.Drawing.Point(90, 46);
            this.dtpAbreise.Name = "dtpAbreise";
            this.dtpAbreise.Size = new System.Drawing.Size(100, 20);
            this.dtpAbreise.TabIndex = 1;
            this.dtpAbreise.ValueChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.Text = "Personen:";
            // 
            // tbAnzahl
            // 
            this.tbAnzahl.Location = new System.Drawing.Point(90, 72);
            this.tbAnzahl.Name = "tbAnzahl";
            this.tbAnzahl.Size = new System.Drawing.Size(50, 20);
            this.tbAnzahl.TabIndex = 2;
            this.tbAnzahl.Leave += new System.EventHandler(this.uebernehmePosition);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.Text = "Arrangement:";
            // 
            // cbArrangement
            // 
            this.cbArrangement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArrangement.Location = new System.Drawing.Point(290, 20);
            this.cbArrangement.Name = "cbArrangement";
            this.cbArrangement.Size = new System.Drawing.Size(160, 21);
            this.cbArrangement.TabIndex = 3;
            this.cbArrangement.SelectedIndexChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.Text = "Verpflegung:";
            // 
            // cbLogie
            // 
            this.cbLogie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogie.Location = new System.Drawing.Point(290, 46);
            this.cbLogie.Name = "cbLogie";
            this.cbLogie.Size = new System.Drawing.Size(160, 21);
            this.cbLogie.TabIndex = 4;
            this.cbLogie.SelectedIndexChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.Text = "Serviceanteil:";
            // 
            // cbServiceanteil
            // 
            this.cbServiceanteil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceanteil.Location = new System.Drawing.Point(290, 72);
            this.cbServiceanteil.Name = "cbServiceanteil";
            this.cbServiceanteil.Size = new System.Drawing.Size(160, 21);
            this.cbServiceanteil.TabIndex = 5;
            this.cbServiceanteil.SelectedIndexChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(470, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.Text = "Preisgruppe:";
            // 
            // cbPreisgruppe
            // 
            this.cbPreisgruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisgruppe.Location = new System.Drawing.Point(550, 20);
            this.cbPreisgruppe.Name = "cbPreisgruppe";
            this.cbPreisgruppe.Size = new System.Drawing.Size(160, 21);
            this.cbPreisgruppe.TabIndex = 6;
            this.cbPreisgruppe.SelectedIndexChanged += new System.EventHandler(this.uebernehmePosition);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(470, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.Text = "Preis:";
            // 
            // tbPreis
            // 
            this.tbPreis.Location = new System.Drawing.Point(550, 46);
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Size = new System.Drawing.Size(90, 20);
            this.tbPreis.TabIndex = 7;
            this.tbPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPreis.Leave += new System.EventHandler(this.uebernehmePosition);
            // 
            // cbAutomatischerPreis
            // 
            this.cbAutomatischerPreis.AutoSize = true;
            this.cbAutomatischerPreis.Location = new System.Drawing.Point(550, 74);
            this.cbAutomatischerPreis.Name = "cbAutomatischerPreis";
            this.cbAutomatischerPreis.Size = new System.Drawing.Size(120, 17);
            this.cbAutomatischerPreis.TabIndex = 8;
            this.cbAutomatischerPreis.Text = "automatischer Preis";
            this.cbAutomatischerPreis.Click += new System.EventHandler(this.uebernehmePosition);
            // 
            // cbNichtUmbuchen
            // 
            this.cbNichtUmbuchen.AutoSize = true;
            this.cbNichtUmbuchen.Location = new System.Drawing.Point(90, 102);
            this.cbNichtUmbuchen.Name = "cbNichtUmbuchen";
            this.cbNichtUmbuchen.Size = new System.Drawing.Size(104, 17);
            this.cbNichtUmbuchen.TabIndex = 9;
            this.cbNichtUmbuchen.Text = "nicht umbuchen";
            this.cbNichtUmbuchen.Click += new System.EventHandler(this.uebernehmePosition);
            // 
            // cbMarker
            // 
            this.cbMarker.AutoSize = true;
            this.cbMarker.Location = new System.Drawing.Point(290, 102);
            this.cbMarker.Name = "cbMarker";
            this.cbMarker.Size = new System.Drawing.Size(60, 17);
            this.cbMarker.TabIndex = 10;
            this.cbMarker.Text = "Marker";
            this.cbMarker.Click += new System.EventHandler(this.uebernehmePosition);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 336);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.Text = "Besonderheiten:";
            // 
            // tbBesonderheit
            // 
            this.tbBesonderheit.Location = new System.Drawing.Point(12, 352);
            this.tbBesonderheit.Multiline = true;
            this.tbBesonderheit.Name = "tbBesonderheit";
            this.tbBesonderheit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBesonderheit.Size = new System.Drawing.Size(720, 60);
            this.tbBesonderheit.TabIndex = 7;
            // 
            // labelGesamtpreis
            // 
            this.labelGesamtpreis.AutoSize = true;
            this.labelGesamtpreis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelGesamtpreis.Location = new System.Drawing.Point(12, 425);
            this.labelGesamtpreis.Name = "labelGesamtpreis";
            this.labelGesamtpreis.Size = new System.Drawing.Size(80, 13);
            this.labelGesamtpreis.Text = "Gesamtpreis:";
            // 
            // btnMehrereZimmer
            // 
            this.btnMehrereZimmer.Location = new System.Drawing.Point(12, 448);
            this.btnMehrereZimmer.Name = "btnMehrereZimmer";
            this.btnMehrereZimmer.Size = new System.Drawing.Size(120, 23);
            this.btnMehrereZimmer.TabIndex = 8;
            this.btnMehrereZimmer.Text = "Mehrere Zimmer...";
            this.btnMehrereZimmer.Click += new System.EventHandler(this.btnMehrereZimmer_Click);
            // 
            // btnMeldeschein
            // 
            this.btnMeldeschein.Location = new System.Drawing.Point(138, 448);
            this.btnMeldeschein.Name = "btnMeldeschein";
            this.btnMeldeschein.Size = new System.Drawing.Size(110, 23);
            this.btnMeldeschein.TabIndex = 9;
            this.btnMeldeschein.Text = "Meldeschein";
            this.btnMeldeschein.Click += new System.EventHandler(this.btnMeldeschein_Click);
            // 
            // btnGruppenMeldeschein
            // 
            this.btnGruppenMeldeschein.Location = new System.Drawing.Point(254, 448);
            this.btnGruppenMeldeschein.Name = "btnGruppenMeldeschein";
            this.btnGruppenMeldeschein.Size = new System.Drawing.Size(130, 23);
            this.btnGruppenMeldeschein.TabIndex = 10;
            this.btnGruppenMeldeschein.Text = "Gruppen-Meldeschein";
            this.btnGruppenMeldeschein.Click += new System.EventHandler(this.btnGruppenMeldeschein_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(576, 448);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(657, 448);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 12;
            this.btnAbbrechen.Text = "Abbrechen";
            // 
            // LeistungBuchen
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(744, 483);
            this.Controls.Add(this.labelGast);
            this.Controls.Add(this.linkGast);
            this.Controls.Add(this.labelAngebot);
            this.Controls.Add(this.cbAngebot);
            this.Controls.Add(this.btnAngebotUebernehmen);
            this.Controls.Add(this.lvBuchungen);
            this.Controls.Add(this.gbPosition);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbBesonderheit);
            this.Controls.Add(this.labelGesamtpreis);
            this.Controls.Add(this.btnMehrereZimmer);
            this.Controls.Add(this.btnMeldeschein);
            this.Controls.Add(this.btnGruppenMeldeschein);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeistungBuchen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leistung buchen";
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGast;
        private System.Windows.Forms.LinkLabel linkGast;
        private System.Windows.Forms.Label labelAngebot;
        private System.Windows.Forms.ComboBox cbAngebot;
        private System.Windows.Forms.Button btnAngebotUebernehmen;
        private System.Windows.Forms.ListView lvBuchungen;
        private System.Windows.Forms.ColumnHeader colEinheit;
        private System.Windows.Forms.ColumnHeader colAnreise;
        private System.Windows.Forms.ColumnHeader colAbreise;
        private System.Windows.Forms.ColumnHeader colPersonen;
        private System.Windows.Forms.ColumnHeader colArrangement;
        private System.Windows.Forms.ColumnHeader colLogie;
        private System.Windows.Forms.ColumnHeader colPreisgruppe;
        private System.Windows.Forms.ColumnHeader colPreis;
        private System.Windows.Forms.GroupBox gbPosition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpAnreise;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpAbreise;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAnzahl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbArrangement;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbLogie;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbServiceanteil;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbPreisgruppe;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbPreis;
        private System.Windows.Forms.CheckBox cbAutomatischerPreis;
        private System.Windows.Forms.CheckBox cbNichtUmbuchen;
        private System.Windows.Forms.CheckBox cbMarker;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbBesonderheit;
        private System.Windows.Forms.Label labelGesamtpreis;
        private System.Windows.Forms.Button btnMehrereZimmer;
        private System.Windows.Forms.Button btnMeldeschein;
        private System.Windows.Forms.Button btnGruppenMeldeschein;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
