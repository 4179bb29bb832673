namespace myAccomodation
{
    partial class KontenSalden
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontenSalden));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvSalden = new System.Windows.Forms.ListView();
            this.colKontoNr = new System.Windows.Forms.ColumnHeader();
            this.colKonto = new System.Windows.Forms.ColumnHeader();
            this.colABestand = new System.Windows.Forms.ColumnHeader();
            this.solABestandDatum = new System.Windows.Forms.ColumnHeader();
            this.colSollBestand = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.lvSaldenBuchungen = new System.Windows.Forms.ListView();
            this.colBewDatum = new System.Windows.Forms.ColumnHeader();
            this.colBewKtoNr = new System.Windows.Forms.ColumnHeader();
            this.colBewKonto = new System.Windows.Forms.ColumnHeader();
            this.colBewBetrag = new System.Windows.Forms.ColumnHeader();
            this.colBewBemerkung = new System.Windows.Forms.ColumnHeader();
            this.colBewZahlungsmittel = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAktualisieren = new System.Windows.Forms.Button();
            this.tbBemerkung = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSaldenBuchen = new System.Windows.Forms.Button();
            this.tbBetrag = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbKontenAuswahl = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvSaldenBuchungen);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1094, 926);
            this.splitContainer1.SplitterDistance = 303;
            this.splitContainer1.SplitterWidth = 7;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lvSalden);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1094, 303);
            this.panel2.TabIndex = 2;
            // 
            // lvSalden
            // 
            this.lvSalden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKontoNr,
            this.colKonto,
            this.colABestand,
            this.solABestandDatum,
            this.colSollBestand});
            this.lvSalden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSalden.FullRowSelect = true;
            this.lvSalden.GridLines = true;
            this.lvSalden.HideSelection = false;
            this.lvSalden.Location = new System.Drawing.Point(0, 33);
            this.lvSalden.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvSalden.Name = "lvSalden";
            this.lvSalden.Size = new System.Drawing.Size(1092, 268);
            this.lvSalden.TabIndex = 1;
            this.lvSalden.UseCompatibleStateImageBehavior = false;
            this.lvSalden.View = System.Windows.Forms.View.Details;
            // 
            // colKontoNr
            // 
            this.colKontoNr.Text = "Kto. Nr.";
            this.colKontoNr.Width = 70;
            // 
            // colKonto
            // 
            this.colKonto.Text = "Konto";
            this.colKonto.Width = 200;
            // 
            // colABestand
            // 
            this.colABestand.Text = "Anf. Saldo";
            this.colABestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colABestand.Width = 150;
            // 
            // solABestandDatum
            // 
            this.solABestandDatum.Text = "AB Datum";
            this.solABestandDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.solABestandDatum.Width = 110;
            // 
            // colSollBestand
            // 
            this.colSollBestand.Text = "Aktueller Saldo";
            this.colSollBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSollBestand.Width = 150;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.label2.Size = new System.Drawing.Size(1092, 33);
            this.label2.TabIndex = 0;
            this.label2.Text = "Übersicht Zahlungskonten";
            // 
            // lvSaldenBuchungen
            // 
            this.lvSaldenBuchungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBewDatum,
            this.colBewKtoNr,
            this.colBewKonto,
            this.colBewBetrag,
            this.colBewBemerkung,
            this.colBewZahlungsmittel});
            this.lvSaldenBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSaldenBuchungen.FullRowSelect = true;
            this.lvSaldenBuchungen.GridLines = true;
            this.lvSaldenBuchungen.HideSelection = false;
            this.lvSaldenBuchungen.Location = new System.Drawing.Point(0, 82);
            this.lvSaldenBuchungen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvSaldenBuchungen.Name = "lvSaldenBuchungen";
            this.lvSaldenBuchungen.Size = new System.Drawing.Size(1094, 534);
            this.lvSaldenBuchungen.TabIndex = 2;
            this.lvSaldenBuchungen.UseCompatibleStateImageBehavior = false;
            this.lvSaldenBuchungen.View = System.Windows.Forms.View.Details;
            // 
            // colBewDatum
            // 
            this.colBewDatum.Text = "Datum";
            this.colBewDatum.Width = 110;
            // 
            // colBewKtoNr
            // 
            this.colBewKtoNr.Text = "Kto. Nr.";
            this.colBewKtoNr.Width = 70;
            // 
            // colBewKonto
            // 
            this.colBewKonto.Text = "Konto";
            this.colBewKonto.Width = 200;
            // 
            // colBewBetrag
            // 
            this.colBewBetrag.Text = "Betrag";
            this.colBewBetrag.Width = 150;
            // 
            // colBewBemerkung
            // 
            this.colBewBemerkung.Text = "Bemerkung";
            this.colBewBemerkung.Width = 360;
            // 
            // colBewZahlungsmittel
            // 
            this.colBewZahlungsmittel.Text = "Zahlungsmittel";
            this.colBewZahlungsmittel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colBewZahlungsmittel.Width = 120;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAktualisieren);
            this.panel1.Controls.Add(this.tbBemerkung);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnSaldenBuchen);
            this.panel1.Controls.Add(this.tbBetrag);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbKontenAuswahl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1094, 82);
            this.panel1.TabIndex = 1;
            // 
            // btnAktualisieren
            // 
            this.btnAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("btnAktualisieren.Image")));
            this.btnAktualisieren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAktualisieren.Location = new System.Drawing.Point(818, 6);
            this.btnAktualisieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAktualisieren.Name = "btnAktualisieren";
            this.btnAktualisieren.Size = new System.Drawing.Size(123, 30);
            this.btnAktualisieren.TabIndex = 6;
            this.btnAktualisieren.Text = "Aktualisieren";
            this.btnAktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAktualisieren.UseVisualStyleBackColor = true;
            this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
            // 
            // tbBemerkung
            // 
            this.tbBemerkung.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBemerkung.Location = new System.Drawing.Point(110, 43);
            this.tbBemerkung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbBemerkung.MaxLength = 255;
            this.tbBemerkung.Name = "tbBemerkung";
            this.tbBemerkung.Size = new System.Drawing.Size(831, 22);
            this.tbBemerkung.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 21);
            this.label4.TabIndex = 5;
            this.label4.Text = "Bemerkung:";
            // 
            // btnSaldenBuchen
            // 
            this.btnSaldenBuchen.Location = new System.Drawing.Point(685, 7);
            this.btnSaldenBuchen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaldenBuchen.Name = "btnSaldenBuchen";
            this.btnSaldenBuchen.Size = new System.Drawing.Size(95, 30);
            this.btnSaldenBuchen.TabIndex = 3;
            this.btnSaldenBuchen.Text = "Buchen";
            this.btnSaldenBuchen.UseVisualStyleBackColor = true;
            this.btnSaldenBuchen.Click += new System.EventHandler(this.btnSaldenBuchen_Click);
            // 
            // tbBetrag
            // 
            this.tbBetrag.Location = new System.Drawing.Point(587, 7);
            this.tbBetrag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbBetrag.Name = "tbBetrag";
            this.tbBetrag.Size = new System.Drawing.Size(92, 29);
            this.tbBetrag.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(522, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Betrag:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Konto:";
            // 
            // cbKontenAuswahl
            // 
            this.cbKontenAuswahl.FormattingEnabled = true;
            this.cbKontenAuswahl.Location = new System.Drawing.Point(110, 7);
            this.cbKontenAuswahl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbKontenAuswahl.Name = "cbKontenAuswahl";
            this.cbKontenAuswahl.Size = new System.Drawing.Size(344, 29);
            this.cbKontenAuswahl.TabIndex = 0;
            // 
            // KontenSalden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 926);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "KontenSalden";
            this.Text = "Konten-Salden verwalten";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KontenSalden_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvSalden;
        private System.Windows.Forms.ColumnHeader colKontoNr;
        private System.Windows.Forms.ColumnHeader colKonto;
        private System.Windows.Forms.ColumnHeader colABestand;
        private System.Windows.Forms.ColumnHeader solABestandDatum;
        private System.Windows.Forms.ColumnHeader colSollBestand;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lvSaldenBuchungen;
        private System.Windows.Forms.ColumnHeader colBewDatum;
        private System.Windows.Forms.ColumnHeader colBewKtoNr;
        private System.Windows.Forms.ColumnHeader colBewKonto;
        private System.Windows.Forms.ColumnHeader colBewBetrag;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSaldenBuchen;
        private System.Windows.Forms.TextBox tbBetrag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbKontenAuswahl;
        private System.Windows.Forms.TextBox tbBemerkung;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader colBewBemerkung;
        private System.Windows.Forms.Button btnAktualisieren;
        private System.Windows.Forms.ColumnHeader colBewZahlungsmittel;
    }
}
