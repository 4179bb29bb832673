namespace myAccomodation
{
    partial class Tagesabschluss
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The column order fixes the SubItems indexes used by the form code: 0 account number, 1
        /// account, 2 opening balance, 3 opening date, 4 target, 5 counted, 6 difference, 7
        /// withdrawal, 8 new balance and 9 action.
        /// </summary>
        private System.Windows.Forms.ListView lvSalden;
        private System.Windows.Forms.ColumnHeader colKonto;
        private System.Windows.Forms.ColumnHeader colSollBestand;
        private System.Windows.Forms.ColumnHeader colIstBestand;
        private System.Windows.Forms.ColumnHeader colDiff;
        private System.Windows.Forms.ColumnHeader colAktion;
        private System.Windows.Forms.ColumnHeader colABestand;
        private System.Windows.Forms.ColumnHeader solABestandDatum;
        private System.Windows.Forms.ColumnHeader colEntnahme;
        private System.Windows.Forms.ColumnHeader colNeuerBestand;
        private System.Windows.Forms.ColumnHeader colKontoNr;
        /// <summary>
        /// btnOK, tbEntnahme and tbIst start hidden and are moved over the cash row on
        /// double-click. panel2 adds them before lvSalden, so they lie in front of it.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbEntnahme;
        private System.Windows.Forms.TextBox tbIst;
        private System.Windows.Forms.Button btnAbschlussStarten;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The three columns match SubItems 0 to 2 of the statistic rows: label, count and value.
        /// </summary>
        private System.Windows.Forms.ListView lvStatWerte;
        private System.Windows.Forms.ColumnHeader colStatBez;
        private System.Windows.Forms.ColumnHeader colStatAnzahl;
        private System.Windows.Forms.ColumnHeader colStatBetrag;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLetzterAbschluss;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tagesabschluss));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.labelLetzterAbschluss = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAbschlussStarten = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbEntnahme = new System.Windows.Forms.TextBox();
            this.tbIst = new System.Windows.Forms.TextBox();
            this.lvSalden = new System.Windows.Forms.ListView();
            this.colKontoNr = new System.Windows.Forms.ColumnHeader();
            this.colKonto = new System.Windows.Forms.ColumnHeader();
            this.colABestand = new System.Windows.Forms.ColumnHeader();
            this.solABestandDatum = new System.Windows.Forms.ColumnHeader();
            this.colSollBestand = new System.Windows.Forms.ColumnHeader();
            this.colIstBestand = new System.Windows.Forms.ColumnHeader();
            this.colDiff = new System.Windows.Forms.ColumnHeader();
            this.colEntnahme = new System.Windows.Forms.ColumnHeader();
            this.colNeuerBestand = new System.Windows.Forms.ColumnHeader();
            this.colAktion = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvStatWerte = new System.Windows.Forms.ListView();
            this.colStatBez = new System.Windows.Forms.ColumnHeader();
            this.colStatAnzahl = new System.Windows.Forms.ColumnHeader();
            this.colStatBetrag = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1151, 1036);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelLetzterAbschluss);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Controls.Add(this.btnAbschlussStarten);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.tbEntnahme);
            this.panel2.Controls.Add(this.tbIst);
            this.panel2.Controls.Add(this.lvSalden);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1137, 333);
            this.panel2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(448, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 21);
            this.label3.TabIndex = 9;
            this.label3.Text = "Letzter Abschluss:";
            // 
            // labelLetzterAbschluss
            // 
            this.labelLetzterAbschluss.AutoSize = true;
            this.labelLetzterAbschluss.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLetzterAbschluss.Location = new System.Drawing.Point(582, 8);
            this.labelLetzterAbschluss.Name = "labelLetzterAbschluss";
            this.labelLetzterAbschluss.Size = new System.Drawing.Size(171, 21);
            this.labelLetzterAbschluss.TabIndex = 8;
            this.labelLetzterAbschluss.Text = "< Letzter Abschluss >";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(270, 4);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(162, 31);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Werte neu ermitteln";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAbschlussStarten
            // 
            this.btnAbschlussStarten.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbschlussStarten.Image = ((System.Drawing.Image)(resources.GetObject("btnAbschlussStarten.Image")));
            this.btnAbschlussStarten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbschlussStarten.Location = new System.Drawing.Point(944, 0);
            this.btnAbschlussStarten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAbschlussStarten.Name = "btnAbschlussStarten";
            this.btnAbschlussStarten.Size = new System.Drawing.Size(192, 37);
            this.btnAbschlussStarten.TabIndex = 6;
            this.btnAbschlussStarten.Text = "Tagesabschluss starten";
            this.btnAbschlussStarten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbschlussStarten.UseVisualStyleBackColor = true;
            this.btnAbschlussStarten.Click += new System.EventHandler(this.btnAbschlussStarten_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(1072, 91);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(31, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbEntnahme
            // 
            this.tbEntnahme.Location = new System.Drawing.Point(874, 91);
            this.tbEntnahme.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbEntnahme.Name = "tbEntnahme";
            this.tbEntnahme.Size = new System.Drawing.Size(100, 29);
            this.tbEntnahme.TabIndex = 3;
            this.tbEntnahme.Visible = false;
            this.tbEntnahme.Leave += new System.EventHandler(this.tbEntnahme_Leave);
            // 
            // tbIst
            // 
            this.tbIst.Location = new System.Drawing.Point(673, 91);
            this.tbIst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbIst.Name = "tbIst";
            this.tbIst.Size = new System.Drawing.Size(100, 29);
            this.tbIst.TabIndex = 2;
            this.tbIst.Visible = false;
            this.tbIst.Leave += new System.EventHandler(this.tbIst_Leave);
            // 
            // lvSalden
            // 
            this.lvSalden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKontoNr,
            this.colKonto,
            this.colABestand,
            this.solABestandDatum,
            this.colSollBestand,
            this.colIstBestand,
            this.colDiff,
            this.colEntnahme,
            this.colNeuerBestand,
            this.colAktion});
            this.lvSalden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSalden.FullRowSelect = true;
            this.lvSalden.GridLines = true;
            this.lvSalden.HideSelection = false;
            this.lvSalden.Location = new System.Drawing.Point(0, 37);
            this.lvSalden.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvSalden.Name = "lvSalden";
            this.lvSalden.Size = new System.Drawing.Size(1135, 294);
            this.lvSalden.TabIndex = 1;
            this.lvSalden.UseCompatibleStateImageBehavior = false;
            this.lvSalden.View = System.Windows.Forms.View.Details;
            this.lvSalden.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSalden_MouseDoubleClick);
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
            this.colABestand.Width = 100;
            // 
            // solABestandDatum
            // 
            this.solABestandDatum.Text = "AB Datum";
            this.solABestandDatum.Width = 200;
            // 
            // colSollBestand
            // 
            this.colSollBestand.Text = "Saldo Soll";
            this.colSollBestand.Width = 100;
            // 
            // colIstBestand
            // 
            this.colIstBestand.Text = "Saldo Ist";
            this.colIstBestand.Width = 100;
            // 
            // colDiff
            // 
            this.colDiff.Text = "Differenz";
            this.colDiff.Width = 100;
            // 
            // colEntnahme
            // 
            this.colEntnahme.Text = "Entnahme";
            this.colEntnahme.Width = 100;
            // 
            // colNeuerBestand
            // 
            this.colNeuerBestand.Text = "Saldo neu";
            this.colNeuerBestand.Width = 100;
            // 
            // colAktion
            // 
            this.colAktion.Text = "";
            this.colAktion.Width = 30;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(4);
            this.label2.Size = new System.Drawing.Size(1135, 37);
            this.label2.TabIndex = 0;
            this.label2.Text = "Übersicht Zahlungskonten";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lvStatWerte);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(8, 349);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 333);
            this.panel1.TabIndex = 2;
            // 
            // lvStatWerte
            // 
            this.lvStatWerte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStatBez,
            this.colStatAnzahl,
            this.colStatBetrag});
            this.lvStatWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStatWerte.FullRowSelect = true;
            this.lvStatWerte.GridLines = true;
            this.lvStatWerte.HideSelection = false;
            this.lvStatWerte.Location = new System.Drawing.Point(0, 37);
            this.lvStatWerte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvStatWerte.Name = "lvStatWerte";
            this.lvStatWerte.Size = new System.Drawing.Size(492, 294);
            this.lvStatWerte.TabIndex = 1;
            this.lvStatWerte.UseCompatibleStateImageBehavior = false;
            this.lvStatWerte.View = System.Windows.Forms.View.Details;
            // 
            // colStatBez
            // 
            this.colStatBez.Text = "Stat. Parameter";
            this.colStatBez.Width = 300;
            // 
            // colStatAnzahl
            // 
            this.colStatAnzahl.Text = "Anzahl";
            this.colStatAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colStatBetrag
            // 
            this.colStatBetrag.Text = "Wert in €";
            this.colStatBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colStatBetrag.Width = 100;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(4);
            this.label1.Size = new System.Drawing.Size(492, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Übersicht Statistikwerte";
            // 
            // Tagesabschluss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 1036);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Tagesabschluss";
            this.Text = "Tagesabschluss durchführen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tagesabschluss_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
