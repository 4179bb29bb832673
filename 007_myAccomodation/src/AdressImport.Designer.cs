namespace myAccomodation
{
    partial class AdressImport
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdressImport));
            this.gpDatenimportAnlegenAendern = new System.Windows.Forms.GroupBox();
            this.cbErsteZeileUeberschrift = new System.Windows.Forms.CheckBox();
            this.tbJobName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnJobSpeichern = new System.Windows.Forms.Button();
            this.cbUseAdressCheck = new System.Windows.Forms.CheckBox();
            this.cbDateiauswahl = new System.Windows.Forms.CheckBox();
            this.btnSearchDir = new System.Windows.Forms.Button();
            this.tbImportSource = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMandantauswahl = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbImportProfil = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lvProtokkoll = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tsbtnJobNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbJobAuswahl = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnJobStarten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnJobEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu = new System.Windows.Forms.ToolStrip();
            this.tsbtnJobDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gpDatenimportAnlegenAendern.SuspendLayout();
            this.tsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpDatenimportAnlegenAendern
            // 
            this.gpDatenimportAnlegenAendern.Controls.Add(this.cbErsteZeileUeberschrift);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.tbJobName);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.label4);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.btnJobSpeichern);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.cbUseAdressCheck);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.cbDateiauswahl);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.btnSearchDir);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.tbImportSource);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.label3);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.cbMandantauswahl);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.label2);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.cbImportProfil);
            this.gpDatenimportAnlegenAendern.Controls.Add(this.label1);
            this.gpDatenimportAnlegenAendern.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpDatenimportAnlegenAendern.Enabled = false;
            this.gpDatenimportAnlegenAendern.Location = new System.Drawing.Point(0, 25);
            this.gpDatenimportAnlegenAendern.Name = "gpDatenimportAnlegenAendern";
            this.gpDatenimportAnlegenAendern.Size = new System.Drawing.Size(879, 172);
            this.gpDatenimportAnlegenAendern.TabIndex = 1;
            this.gpDatenimportAnlegenAendern.TabStop = false;
            this.gpDatenimportAnlegenAendern.Text = "Datenimport anlegen / ändern";
            // 
            // cbErsteZeileUeberschrift
            // 
            this.cbErsteZeileUeberschrift.AutoSize = true;
            this.cbErsteZeileUeberschrift.Location = new System.Drawing.Point(355, 139);
            this.cbErsteZeileUeberschrift.Name = "cbErsteZeileUeberschrift";
            this.cbErsteZeileUeberschrift.Size = new System.Drawing.Size(198, 20);
            this.cbErsteZeileUeberschrift.TabIndex = 12;
            this.cbErsteZeileUeberschrift.Text = "Erste Zeile enthält Überschrift";
            this.cbErsteZeileUeberschrift.UseVisualStyleBackColor = true;
            // 
            // tbJobName
            // 
            this.tbJobName.Location = new System.Drawing.Point(167, 24);
            this.tbJobName.Name = "tbJobName";
            this.tbJobName.Size = new System.Drawing.Size(424, 22);
            this.tbJobName.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(97, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Jobname:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnJobSpeichern
            // 
            this.btnJobSpeichern.Location = new System.Drawing.Point(730, 121);
            this.btnJobSpeichern.Name = "btnJobSpeichern";
            this.btnJobSpeichern.Size = new System.Drawing.Size(121, 37);
            this.btnJobSpeichern.TabIndex = 9;
            this.btnJobSpeichern.Text = "Speichern";
            this.btnJobSpeichern.UseVisualStyleBackColor = true;
            this.btnJobSpeichern.Click += new System.EventHandler(this.btnJobSpeichern_Click);
            // 
            // cbUseAdressCheck
            // 
            this.cbUseAdressCheck.AutoSize = true;
            this.cbUseAdressCheck.Location = new System.Drawing.Point(608, 83);
            this.cbUseAdressCheck.Name = "cbUseAdressCheck";
            this.cbUseAdressCheck.Size = new System.Drawing.Size(173, 20);
            this.cbUseAdressCheck.TabIndex = 8;
            this.cbUseAdressCheck.Text = "Adress-Check verwenden";
            this.cbUseAdressCheck.UseVisualStyleBackColor = true;
            // 
            // cbDateiauswahl
            // 
            this.cbDateiauswahl.AutoSize = true;
            this.cbDateiauswahl.Location = new System.Drawing.Point(167, 139);
            this.cbDateiauswahl.Name = "cbDateiauswahl";
            this.cbDateiauswahl.Size = new System.Drawing.Size(182, 20);
            this.cbDateiauswahl.TabIndex = 7;
            this.cbDateiauswahl.Text = "Datei vor Import auswählen";
            this.cbDateiauswahl.UseVisualStyleBackColor = true;
            // 
            // btnSearchDir
            // 
            this.btnSearchDir.Location = new System.Drawing.Point(643, 111);
            this.btnSearchDir.Name = "btnSearchDir";
            this.btnSearchDir.Size = new System.Drawing.Size(29, 21);
            this.btnSearchDir.TabIndex = 6;
            this.btnSearchDir.Text = "...";
            this.btnSearchDir.UseVisualStyleBackColor = true;
            this.btnSearchDir.Click += new System.EventHandler(this.btnSearchDir_Click);
            // 
            // tbImportSource
            // 
            this.tbImportSource.Location = new System.Drawing.Point(167, 111);
            this.tbImportSource.Name = "tbImportSource";
            this.tbImportSource.Size = new System.Drawing.Size(474, 22);
            this.tbImportSource.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Importdatei / Verzeichnis:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMandantauswahl
            // 
            this.cbMandantauswahl.FormattingEnabled = true;
            this.cbMandantauswahl.Location = new System.Drawing.Point(167, 51);
            this.cbMandantauswahl.Name = "cbMandantauswahl";
            this.cbMandantauswahl.Size = new System.Drawing.Size(233, 24);
            this.cbMandantauswahl.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(99, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mandant:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbImportProfil
            // 
            this.cbImportProfil.FormattingEnabled = true;
            this.cbImportProfil.Location = new System.Drawing.Point(167, 81);
            this.cbImportProfil.Name = "cbImportProfil";
            this.cbImportProfil.Size = new System.Drawing.Size(424, 24);
            this.cbImportProfil.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Importprofil:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvProtokkoll
            // 
            this.lvProtokkoll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1,
            this.columnHeader3});
            this.lvProtokkoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProtokkoll.FullRowSelect = true;
            this.lvProtokkoll.GridLines = true;
            this.lvProtokkoll.HideSelection = false;
            this.lvProtokkoll.Location = new System.Drawing.Point(0, 197);
            this.lvProtokkoll.Name = "lvProtokkoll";
            this.lvProtokkoll.Size = new System.Drawing.Size(879, 439);
            this.lvProtokkoll.TabIndex = 2;
            this.lvProtokkoll.UseCompatibleStateImageBehavior = false;
            this.lvProtokkoll.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Importstatus";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Adresse";
            this.columnHeader1.Width = 500;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Fehlermeldung";
            this.columnHeader3.Width = 200;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tsbtnJobNew
            // 
            this.tsbtnJobNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnJobNew.Image")));
            this.tsbtnJobNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnJobNew.Name = "tsbtnJobNew";
            this.tsbtnJobNew.Size = new System.Drawing.Size(128, 22);
            this.tsbtnJobNew.Text = "Neuen Job anlegen";
            this.tsbtnJobNew.Click += new System.EventHandler(this.tsbtnJobNew_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel1.Text = "Import-Job";
            // 
            // tscbJobAuswahl
            // 
            this.tscbJobAuswahl.Name = "tscbJobAuswahl";
            this.tscbJobAuswahl.Size = new System.Drawing.Size(250, 25);
            this.tscbJobAuswahl.SelectedIndexChanged += new System.EventHandler(this.tscbJobAuswahl_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnJobStarten
            // 
            this.tsbtnJobStarten.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnJobStarten.Image")));
            this.tsbtnJobStarten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnJobStarten.Name = "tsbtnJobStarten";
            this.tsbtnJobStarten.Size = new System.Drawing.Size(101, 22);
            this.tsbtnJobStarten.Text = "Job ausführen";
            this.tsbtnJobStarten.Click += new System.EventHandler(this.tsbtnJobStarten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnJobEdit
            // 
            this.tsbtnJobEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnJobEdit.Image")));
            this.tsbtnJobEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnJobEdit.Name = "tsbtnJobEdit";
            this.tsbtnJobEdit.Size = new System.Drawing.Size(85, 22);
            this.tsbtnJobEdit.Text = "Job ändern";
            this.tsbtnJobEdit.Click += new System.EventHandler(this.tsbtnJobEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsMenu
            // 
            this.tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnJobNew,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.tscbJobAuswahl,
            this.toolStripSeparator1,
            this.tsbtnJobStarten,
            this.toolStripSeparator2,
            this.tsbtnJobEdit,
            this.toolStripSeparator3,
            this.tsbtnJobDelete,
            this.toolStripSeparator5});
            this.tsMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMenu.Name = "tsMenu";
            this.tsMenu.Size = new System.Drawing.Size(879, 25);
            this.tsMenu.TabIndex = 0;
            this.tsMenu.Text = "toolStrip1";
            // 
            // tsbtnJobDelete
            // 
            this.tsbtnJobDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnJobDelete.Image")));
            this.tsbtnJobDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnJobDelete.Name = "tsbtnJobDelete";
            this.tsbtnJobDelete.Size = new System.Drawing.Size(89, 22);
            this.tsbtnJobDelete.Text = "Job löschen";
            this.tsbtnJobDelete.Click += new System.EventHandler(this.tsbtnJobDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // AdressImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(879, 636);
            this.Controls.Add(this.lvProtokkoll);
            this.Controls.Add(this.gpDatenimportAnlegenAendern);
            this.Controls.Add(this.tsMenu);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AdressImport";
            this.Text = "Adressen importieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdressImport_FormClosing);
            this.gpDatenimportAnlegenAendern.ResumeLayout(false);
            this.gpDatenimportAnlegenAendern.PerformLayout();
            this.tsMenu.ResumeLayout(false);
            this.tsMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpDatenimportAnlegenAendern;
        private System.Windows.Forms.ListView lvProtokkoll;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox cbUseAdressCheck;
        private System.Windows.Forms.CheckBox cbDateiauswahl;
        private System.Windows.Forms.Button btnSearchDir;
        private System.Windows.Forms.TextBox tbImportSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMandantauswahl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbImportProfil;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnJobSpeichern;
        private System.Windows.Forms.TextBox tbJobName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsbtnJobNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbJobAuswahl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnJobStarten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnJobEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip tsMenu;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripButton tsbtnJobDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.CheckBox cbErsteZeileUeberschrift;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
