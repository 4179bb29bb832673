namespace myAccomodation {
    partial class MandantenStamm {
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MandantenStamm));
            this.groupBank3.Text = "Bankverbindung 3";
            // 
            // BankBIC3
            // 
            this.BankBIC3.Location = new System.Drawing.Point(71, 99);
            this.BankBIC3.MaxLength = 11;
            this.BankBIC3.Name = "BankBIC3";
            this.BankBIC3.Size = new System.Drawing.Size(361, 25);
            this.BankBIC3.TabIndex = 9;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(34, 102);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(36, 17);
            this.label28.TabIndex = 83;
            this.label28.Text = "BIC:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(25, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 17);
            this.label29.TabIndex = 76;
            this.label29.Text = "Bank:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(26, 71);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(44, 17);
            this.label30.TabIndex = 77;
            this.label30.Text = "IBAN:";
            // 
            // BankIBAN3
            // 
            this.BankIBAN3.Location = new System.Drawing.Point(71, 68);
            this.BankIBAN3.MaxLength = 22;
            this.BankIBAN3.Name = "BankIBAN3";
            this.BankIBAN3.Size = new System.Drawing.Size(361, 25);
            this.BankIBAN3.TabIndex = 8;
            // 
            // Bankname3
            // 
            this.Bankname3.Location = new System.Drawing.Point(71, 37);
            this.Bankname3.MaxLength = 100;
            this.Bankname3.Name = "Bankname3";
            this.Bankname3.Size = new System.Drawing.Size(361, 25);
            this.Bankname3.TabIndex = 7;
            // 
            // groupBank2
            // 
            this.groupBank2.Controls.Add(this.BankBIC2);
            this.groupBank2.Controls.Add(this.label25);
            this.groupBank2.Controls.Add(this.label26);
            this.groupBank2.Controls.Add(this.label27);
            this.groupBank2.Controls.Add(this.BankIBAN2);
            this.groupBank2.Controls.Add(this.Bankname2);
            this.groupBank2.Location = new System.Drawing.Point(50, 196);
            this.groupBank2.Name = "groupBank2";
            this.groupBank2.Size = new System.Drawing.Size(471, 156);
            this.groupBank2.TabIndex = 85;
            this.groupBank2.TabStop = false;
            this.groupBank2.Text = "Bankverbindung 2";
            // 
            // BankBIC2
            // 
            this.BankBIC2.Location = new System.Drawing.Point(71, 99);
            this.BankBIC2.MaxLength = 11;
            this.BankBIC2.Name = "BankBIC2";
            this.BankBIC2.Size = new System.Drawing.Size(361, 25);
            this.BankBIC2.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(34, 102);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(36, 17);
            this.label25.TabIndex = 83;
            this.label25.Text = "BIC:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(25, 40);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(45, 17);
            this.label26.TabIndex = 76;
            this.label26.Text = "Bank:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 71);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 17);
            this.label27.TabIndex = 77;
            this.label27.Text = "IBAN:";
            // 
            // BankIBAN2
            // 
            this.BankIBAN2.Location = new System.Drawing.Point(71, 68);
            this.BankIBAN2.MaxLength = 22;
            this.BankIBAN2.Name = "BankIBAN2";
            this.BankIBAN2.Size = new System.Drawing.Size(361, 25);
            this.BankIBAN2.TabIndex = 5;
            // 
            // Bankname2
            // 
            this.Bankname2.Location = new System.Drawing.Point(71, 37);
            this.Bankname2.MaxLength = 100;
            this.Bankname2.Name = "Bankname2";
            this.Bankname2.Size = new System.Drawing.Size(361, 25);
            this.Bankname2.TabIndex = 4;
            // 
            // groupBank1
            // 
            this.groupBank1.Controls.Add(this.BankBIC1);
            this.groupBank1.Controls.Add(this.label32);
            this.groupBank1.Controls.Add(this.label35);
            this.groupBank1.Controls.Add(this.label34);
            this.groupBank1.Controls.Add(this.BankIBAN1);
            this.groupBank1.Controls.Add(this.Bankname1);
            this.groupBank1.Location = new System.Drawing.Point(50, 24);
            this.groupBank1.Name = "groupBank1";
            this.groupBank1.Size = new System.Drawing.Size(471, 156);
            this.groupBank1.TabIndex = 84;
            this.groupBank1.TabStop = false;
            this.groupBank1.Text = "Bankverbindung 1";
            // 
            // BankBIC1
            // 
            this.BankBIC1.Location = new System.Drawing.Point(71, 99);
            this.BankBIC1.MaxLength = 11;
            this.BankBIC1.Name = "BankBIC1";
            this.BankBIC1.Size = new System.Drawing.Size(361, 25);
            this.BankBIC1.TabIndex = 3;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(34, 102);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 17);
            this.label32.TabIndex = 83;
            this.label32.Text = "BIC:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(25, 40);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 17);
            this.label35.TabIndex = 76;
            this.label35.Text = "Bank:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(26, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(44, 17);
            this.label34.TabIndex = 77;
            this.label34.Text = "IBAN:";
            // 
            // BankIBAN1
            // 
            this.BankIBAN1.Location = new System.Drawing.Point(71, 68);
            this.BankIBAN1.MaxLength = 22;
            this.BankIBAN1.Name = "BankIBAN1";
            this.BankIBAN1.Size = new System.Drawing.Size(361, 25);
            this.BankIBAN1.TabIndex = 2;
            // 
            // Bankname1
            // 
            this.Bankname1.Location = new System.Drawing.Point(71, 37);
            this.Bankname1.MaxLength = 100;
            this.Bankname1.Name = "Bankname1";
            this.Bankname1.Size = new System.Drawing.Size(361, 25);
            this.Bankname1.TabIndex = 1;
            // 
            // btnBankSpeichern
            // 
            this.btnBankSpeichern.Location = new System.Drawing.Point(7, 29);
            this.btnBankSpeichern.Name = "btnBankSpeichern";
            this.btnBankSpeichern.Size = new System.Drawing.Size(135, 63);
            this.btnBankSpeichern.TabIndex = 1;
            this.btnBankSpeichern.Text = "Speichern";
            this.btnBankSpeichern.UseVisualStyleBackColor = true;
            this.btnBankSpeichern.Click += new System.EventHandler(this.btnBankSpeichern_Click);
            // 
            // uiPanelArrangements
            // 
            this.uiPanelArrangements.InnerContainer = this.uiPanelArrangementsContainer;
            this.uiPanelArrangements.Location = new System.Drawing.Point(0, 0);
            this.uiPanelArrangements.Name = "uiPanelArrangements";
            this.uiPanelArrangements.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelArrangements.TabIndex = 4;
            this.uiPanelArrangements.Text = "Arrangements";
            // 
            // uiPanelArrangementsContainer
            // 
            this.uiPanelArrangementsContainer.Controls.Add(this.splitContainer4);
            this.uiPanelArrangementsContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelArrangementsContainer.Name = "uiPanelArrangementsContainer";
            this.uiPanelArrangementsContainer.Size = new System.Drawing.Size(1530, 920);
            this.uiPanelArrangementsContainer.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabeBis3);
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabeBis2);
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabeBis);
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabe3);
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabe2);
            this.splitContainer4.Panel2.Controls.Add(this.cbArrangementOTA);
            this.splitContainer4.Panel2.Controls.Add(this.labelArrangementStrich);
            this.splitContainer4.Panel2.Controls.Add(this.tbKindalterBis);
            this.splitContainer4.Panel2.Controls.Add(this.tbKindalterVon);
            this.splitContainer4.Panel2.Controls.Add(this.cbArrangementKontoauswahl);
            this.splitContainer4.Panel2.Controls.Add(this.cbArrangementStandard);
            this.splitContainer4.Panel2.Controls.Add(this.btnDeleteSource);
            this.splitContainer4.Panel2.Controls.Add(this.btnSaveSource);
            this.splitContainer4.Panel2.Controls.Add(this.cbPreisverknuepfung);
            this.splitContainer4.Panel2.Controls.Add(this.cbAltersbewertung);
            this.splitContainer4.Panel2.Controls.Add(this.tbAbgabe);
            this.splitContainer4.Panel2.Controls.Add(this.tbLangform);
            this.splitContainer4.Panel2.Controls.Add(this.tbKurzform);
            this.splitContainer4.Panel2.Controls.Add(this.lvArrangements);
            this.splitContainer4.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer4.SplitterDistance = 37;
            this.splitContainer4.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeu,
            this.toolStripSeparator7,
            this.tsLabelTOMASHinweis});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1530, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeu
            // 
            this.tsbtnNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeu.Text = "Neu";
            this.tsbtnNeu.Click += new System.EventHandler(this.tsbtnNeu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLabelTOMASHinweis
            // 
            this.tsLabelTOMASHinweis.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsLabelTOMASHinweis.ForeColor = System.Drawing.Color.Red;
            this.tsLabelTOMASHinweis.Name = "tsLabelTOMASHinweis";
            this.tsLabelTOMASHinweis.Size = new System.Drawing.Size(712, 22);
            this.tsLabelTOMASHinweis.Text = "Bitte beachten Sie bei Änderung des Kindesalters auch ggf. die Einstellungen zur " +
    "TOMAS (TCONNECT) Schnittstelle anzupassen!";
            this.tsLabelTOMASHinweis.Visible = false;
            // 
            // tbAbgabeBis3
            // 
            this.tbAbgabeBis3.Location = new System.Drawing.Point(711, 27);
            this.tbAbgabeBis3.MaxLength = 10;
            this.tbAbgabeBis3.Name = "tbAbgabeBis3";
            this.tbAbgabeBis3.Size = new System.Drawing.Size(80, 25);
            this.tbAbgabeBis3.TabIndex = 8;
            this.tbAbgabeBis3.Visible = false;
            // 
            // tbAbgabeBis2
            // 
            this.tbAbgabeBis2.Location = new System.Drawing.Point(558, 27);
            this.tbAbgabeBis2.MaxLength = 10;
            this.tbAbgabeBis2.Name = "tbAbgabeBis2";
            this.tbAbgabeBis2.Size = new System.Drawing.Size(80, 25);
            this.tbAbgabeBis2.TabIndex = 6;
            this.tbAbgabeBis2.Visible = false;
            // 
            // tbAbgabeBis
            // 
            this.tbAbgabeBis.Location = new System.Drawing.Point(403, 27);
            this.tbAbgabeBis.MaxLength = 10;
            this.tbAbgabeBis.Name = "tbAbgabeBis";
            this.tbAbgabeBis.Size = new System.Drawing.Size(80, 25);
            this.tbAbgabeBis.TabIndex = 4;
            this.tbAbgabeBis.Visible = false;
            // 
            // tbAbgabe3
            // 
            this.tbAbgabe3.Location = new System.Drawing.Point(642, 27);
            this.tbAbgabe3.Name = "tbAbgabe3";
            this.tbAbgabe3.Size = new System.Drawing.Size(66, 25);
            this.tbAbgabe3.TabIndex = 7;
            this.tbAbgabe3.Visible = false;
            // 
            // tbAbgabe2
            // 
            this.tbAbgabe2.Location = new System.Drawing.Point(486, 27);
            this.tbAbgabe2.Name = "tbAbgabe2";
            this.tbAbgabe2.Size = new System.Drawing.Size(66, 25);
            this.tbAbgabe2.TabIndex = 5;
            this.tbAbgabe2.Visible = false;
            // 
            // cbArrangementOTA
            // 
            this.cbArrangementOTA.AutoSize = true;
            this.cbArrangementOTA.Location = new System.Drawing.Point(1254, 31);
            this.cbArrangementOTA.Name = "cbArrangementOTA";
            this.cbArrangementOTA.Size = new System.Drawing.Size(15, 14);
            this.cbArrangementOTA.TabIndex = 15;
            this.cbArrangementOTA.UseVisualStyleBackColor = true;
            this.cbArrangementOTA.Visible = false;
            // 
            // labelArrangementStrich
            // 
            this.labelArrangementStrich.AutoSize = true;
            this.labelArrangementStrich.Location = new System.Drawing.Point(916, 30);
            this.labelArrangementStrich.Name = "labelArrangementStrich";
            this.labelArrangementStrich.Size = new System.Drawing.Size(13, 17);
            this.labelArrangementStrich.TabIndex = 12;
            this.labelArrangementStrich.Text = "-";
            this.labelArrangementStrich.Visible = false;
            // 
            // tbKindalterBis
            // 
            this.tbKindalterBis.Location = new System.Drawing.Point(928, 27);
            this.tbKindalterBis.Name = "tbKindalterBis";
            this.tbKindalterBis.Size = new System.Drawing.Size(22, 25);
            this.tbKindalterBis.TabIndex = 11;
            this.tbKindalterBis.Visible = false;
            // 
            // tbKindalterVon
            // 
            this.tbKindalterVon.Location = new System.Drawing.Point(894, 27);
            this.tbKindalterVon.Name = "tbKindalterVon";
            this.tbKindalterVon.Size = new System.Drawing.Size(22, 25);
            this.tbKindalterVon.TabIndex = 10;
            this.tbKindalterVon.Visible = false;
            // 
            // cbArrangementKontoauswahl
            // 
            this.cbArrangementKontoauswahl.FormattingEnabled = true;
            this.cbArrangementKontoauswahl.Location = new System.Drawing.Point(793, 26);
            this.cbArrangementKontoauswahl.Name = "cbArrangementKontoauswahl";
            this.cbArrangementKontoauswahl.Size = new System.Drawing.Size(95, 25);
            this.cbArrangementKontoauswahl.TabIndex = 9;
            this.cbArrangementKontoauswahl.Visible = false;
            // 
            // cbArrangementStandard
            // 
            this.cbArrangementStandard.AutoSize = true;
            this.cbArrangementStandard.Location = new System.Drawing.Point(1215, 31);
            this.cbArrangementStandard.Name = "cbArrangementStandard";
            this.cbArrangementStandard.Size = new System.Drawing.Size(15, 14);
            this.cbArrangementStandard.TabIndex = 14;
            this.cbArrangementStandard.UseVisualStyleBackColor = true;
            this.cbArrangementStandard.Visible = false;
            // 
            // btnDeleteSource
            // 
            this.btnDeleteSource.BackColor = System.Drawing.Color.Red;
            this.btnDeleteSource.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSource.Image")));
            this.btnDeleteSource.Location = new System.Drawing.Point(1313, 27);
            this.btnDeleteSource.Name = "btnDeleteSource";
            this.btnDeleteSource.Size = new System.Drawing.Size(27, 24);
            this.btnDeleteSource.TabIndex = 17;
            this.btnDeleteSource.UseVisualStyleBackColor = false;
            this.btnDeleteSource.Visible = false;
            this.btnDeleteSource.Click += new System.EventHandler(this.btnDeleteSource_Click);
            // 
            // btnSaveSource
            // 
            this.btnSaveSource.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSource.Image")));
            this.btnSaveSource.Location = new System.Drawing.Point(1284, 27);
            this.btnSaveSource.Name = "btnSaveSource";
            this.btnSaveSource.Size = new System.Drawing.Size(27, 24);
            this.btnSaveSource.TabIndex = 16;
            this.btnSaveSource.UseVisualStyleBackColor = true;
            this.btnSaveSource.Visible = false;
            this.btnSaveSource.Click += new System.EventHandler(this.btnSaveSource_Click);
            // 
            // cbPreisverknuepfung
            // 
            this.cbPreisverknuepfung.FormattingEnabled = true;
            this.cbPreisverknuepfung.Location = new System.Drawing.Point(1077, 26);
            this.cbPreisverknuepfung.Name = "cbPreisverknuepfung";
            this.cbPreisverknuepfung.Size = new System.Drawing.Size(125, 25);
            this.cbPreisverknuepfung.TabIndex = 13;
            this.cbPreisverknuepfung.Visible = false;
            // 
            // cbAltersbewertung
            // 
            this.cbAltersbewertung.FormattingEnabled = true;
            this.cbAltersbewertung.Location = new System.Drawing.Point(954, 26);
            this.cbAltersbewertung.Name = "cbAltersbewertung";
            this.cbAltersbewertung.Size = new System.Drawing.Size(120, 25);
            this.cbAltersbewertung.TabIndex = 12;
            this.cbAltersbewertung.Visible = false;
            // 
            // tbAbgabe
            // 
            this.tbAbgabe.Location = new System.Drawing.Point(334, 27);
            this.tbAbgabe.Name = "tbAbgabe";
            this.tbAbgabe.Size = new System.Drawing.Size(66, 25);
            this.tbAbgabe.TabIndex = 3;
            this.tbAbgabe.Visible = false;
            // 
            // tbLangform
            // 
            this.tbLangform.Location = new System.Drawing.Point(115, 27);
            this.tbLangform.Name = "tbLangform";
            this.tbLangform.Size = new System.Drawing.Size(214, 25);
            this.tbLangform.TabIndex = 2;
            this.tbLangform.Visible = false;
            // 
            // tbKurzform
            // 
            this.tbKurzform.Location = new System.Drawing.Point(2, 27);
            this.tbKurzform.Name = "tbKurzform";
            this.tbKurzform.Size = new System.Drawing.Size(110, 25);
            this.tbKurzform.TabIndex = 1;
            this.tbKurzform.Visible = false;
            // 
            // lvArrangements
            // 
            this.lvArrangements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colArrangementKurz,
            this.colArrangementLang,
            this.colArrangementKurtaxe,
            this.colArrangementKurtaxeBis,
            this.colArrangementKurtaxe2,
            this.colArrangementKurtaxeBis2,
            this.colArrangementKurtaxe3,
            this.colArrangementKurtaxeBis3,
            this.colArrangementKontoId,
            this.colArrangementAlterVonBis,
            this.colArrangementAltersbewertung,
            this.colArrangementPreisverknuepfung,
            this.colStd,
            this.colOTA,
            this.colArrangementSave,
            this.colArrangementDelete});
            this.lvArrangements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvArrangements.FullRowSelect = true;
            this.lvArrangements.GridLines = true;
            this.lvArrangements.HideSelection = false;
            this.lvArrangements.Location = new System.Drawing.Point(0, 0);
            this.lvArrangements.Name = "lvArrangements";
            this.lvArrangements.Size = new System.Drawing.Size(1530, 879);
            this.lvArrangements.TabIndex = 0;
            this.lvArrangements.TabStop = false;
            this.lvArrangements.UseCompatibleStateImageBehavior = false;
            this.lvArrangements.View = System.Windows.Forms.View.Details;
            this.lvArrangements.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvArrangements_MouseDoubleClick);
            // 
            // colArrangementKurz
            // 
            this.colArrangementKurz.Text = "Kurzform";
            this.colArrangementKurz.Width = 110;
            // 
            // colArrangementLang
            // 
            this.colArrangementLang.Text = "Langform";
            this.colArrangementLang.Width = 220;
            // 
            // colArrangementKurtaxe
            // 
            this.colArrangementKurtaxe.Text = "Abgabe1";
            this.colArrangementKurtaxe.Width = 70;
            // 
            // colArrangementKurtaxeBis
            // 
            this.colArrangementKurtaxeBis.Text = "Abg.1 bis";
            this.colArrangementKurtaxeBis.Width = 80;
            // 
            // colArrangementKurtaxe2
            // 
            this.colArrangementKurtaxe2.Text = "Abgabe2";
            this.colArrangementKurtaxe2.Width = 75;
            // 
            // colArrangementKurtaxeBis2
            // 
            this.colArrangementKurtaxeBis2.Text = "Abg.2 bis";
            this.colArrangementKurtaxeBis2.Width = 80;
            // 
            // colArrangementKurtaxe3
            // 
            this.colArrangementKurtaxe3.Text = "Abgabe3";
            this.colArrangementKurtaxe3.Width = 75;
            // 
            // colArrangementKurtaxeBis3
            // 
            this.colArrangementKurtaxeBis3.Text = "Abg.3 bis";
            this.colArrangementKurtaxeBis3.Width = 80;
            // 
            // colArrangementKontoId
            // 
            this.colArrangementKontoId.Text = "Konto";
            this.colArrangementKontoId.Width = 100;
            // 
            // colArrangementAlterVonBis
            // 
            this.colArrangementAlterVonBis.Text = "Alter";
            // 
            // colArrangementAltersbewertung
            // 
            this.colArrangementAltersbewertung.Text = "Altersbewertung";
            this.colArrangementAltersbewertung.Width = 120;
            // 
            // colArrangementPreisverknuepfung
            // 
            this.colArrangementPreisverknuepfung.Text = "gleicher Preis wie bei";
            this.colArrangementPreisverknuepfung.Width = 130;
            // 
            // colStd
            // 
            this.colStd.Text = "Std.";
            this.colStd.Width = 40;
            // 
            // colOTA
            // 
            this.colOTA.Text = "OTA";
            this.colOTA.Width = 40;
            // 
            // colArrangementSave
            // 
            this.colArrangementSave.Text = "";
            this.colArrangementSave.Width = 30;
            // 
            // colArrangementDelete
            // 
            this.colArrangementDelete.Text = "";
            this.colArrangementDelete.Width = 30;
            // 
            // uiPanelPreisgruppen
            // 
            this.uiPanelPreisgruppen.InnerContainer = this.uiPanel5Container;
            this.uiPanelPreisgruppen.Location = new System.Drawing.Point(0, 0);
            this.uiPanelPreisgruppen.Name = "uiPanelPreisgruppen";
            this.uiPanelPreisgruppen.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelPreisgruppen.TabIndex = 4;
            this.uiPanelPreisgruppen.Text = "Preisgruppen";
            // 
            // uiPanel5Container
            // 
            this.uiPanel5Container.Controls.Add(this.splitContainer5);
            this.uiPanel5Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel5Container.Name = "uiPanel5Container";
            this.uiPanel5Container.Size = new System.Drawing.Size(1530, 920);
            this.uiPanel5Container.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.cbPreisgruppeAusblenden);
            this.splitContainer5.Panel2.Controls.Add(this.cbPreisgruppeStd);
            this.splitContainer5.Panel2.Controls.Add(this.btnDeletePreisgruppe);
            this.splitContainer5.Panel2.Controls.Add(this.btnSavePreisgruppe);
            this.splitContainer5.Panel2.Controls.Add(this.tbPreisgruppeBezeichnung);
            this.splitContainer5.Panel2.Controls.Add(this.lvPreisgruppen);
            this.splitContainer5.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer5.SplitterDistance = 37;
            this.splitContainer5.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuPreisgruppe});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1530, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeuPreisgruppe
            // 
            this.tsbtnNeuPreisgruppe.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnNeuPreisgruppe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuPreisgruppe.Name = "tsbtnNeuPreisgruppe";
            this.tsbtnNeuPreisgruppe.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeuPreisgruppe.Text = "Neu";
            this.tsbtnNeuPreisgruppe.Click += new System.EventHandler(this.tsbtnNeuPreisgruppe_Click);
            // 
            // cbPreisgruppeAusblenden
            // 
            this.cbPreisgruppeAusblenden.AutoSize = true;
            this.cbPreisgruppeAusblenden.Location = new System.Drawing.Point(352, 31);
            this.cbPreisgruppeAusblenden.Name = "cbPreisgruppeAusblenden";
            this.cbPreisgruppeAusblenden.Size = new System.Drawing.Size(15, 14);
            this.cbPreisgruppeAusblenden.TabIndex = 33;
            this.cbPreisgruppeAusblenden.UseVisualStyleBackColor = true;
            this.cbPreisgruppeAusblenden.Visible = false;
            // 
            // cbPreisgruppeStd
            // 
            this.cbPreisgruppeStd.AutoSize = true;
            this.cbPreisgruppeStd.Location = new System.Drawing.Point(312, 31);
            this.cbPreisgruppeStd.Name = "cbPreisgruppeStd";
            this.cbPreisgruppeStd.Size = new System.Drawing.Size(15, 14);
            this.cbPreisgruppeStd.TabIndex = 32;
            this.cbPreisgruppeStd.UseVisualStyleBackColor = true;
            this.cbPreisgruppeStd.Visible = false;
            // 
            // btnDeletePreisgruppe
            // 
            this.btnDeletePreisgruppe.BackColor = System.Drawing.Color.Red;
            this.btnDeletePreisgruppe.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePreisgruppe.Image")));
            this.btnDeletePreisgruppe.Location = new System.Drawing.Point(425, 26);
            this.btnDeletePreisgruppe.Name = "btnDeletePreisgruppe";
            this.btnDeletePreisgruppe.Size = new System.Drawing.Size(27, 24);
            this.btnDeletePreisgruppe.TabIndex = 25;
            this.btnDeletePreisgruppe.UseVisualStyleBackColor = false;
            this.btnDeletePreisgruppe.Visible = false;
            this.btnDeletePreisgruppe.Click += new System.EventHandler(this.btnDeletePreisgruppe_Click);
            // 
            // btnSavePreisgruppe
            // 
            this.btnSavePreisgruppe.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePreisgruppe.Image")));
            this.btnSavePreisgruppe.Location = new System.Drawing.Point(396, 26);
            this.btnSavePreisgruppe.Name = "btnSavePreisgruppe";
            this.btnSavePreisgruppe.Size = new System.Drawing.Size(27, 24);
            this.btnSavePreisgruppe.TabIndex = 24;
            this.btnSavePreisgruppe.UseVisualStyleBackColor = true;
            this.btnSavePreisgruppe.Visible = false;
            this.btnSavePreisgruppe.Click += new System.EventHandler(this.btnSavePreisgruppe_Click);
            // 
            // tbPreisgruppeBezeichnung
            // 
            this.tbPreisgruppeBezeichnung.Location = new System.Drawing.Point(4, 27);
            this.tbPreisgruppeBezeichnung.Name = "tbPreisgruppeBezeichnung";
            this.tbPreisgruppeBezeichnung.Size = new System.Drawing.Size(295, 25);
            this.tbPreisgruppeBezeichnung.TabIndex = 1;
            this.tbPreisgruppeBezeichnung.Visible = false;
            // 
            // lvPreisgruppen
            // 
            this.lvPreisgruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader57,
            this.columnHeader6,
            this.columnHeader7});
            this.lvPreisgruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPreisgruppen.FullRowSelect = true;
            this.lvPreisgruppen.GridLines = true;
            this.lvPreisgruppen.HideSelection = false;
            this.lvPreisgruppen.Location = new System.Drawing.Point(0, 0);
            this.lvPreisgruppen.Name = "lvPreisgruppen";
            this.lvPreisgruppen.Size = new System.Drawing.Size(1530, 879);
            this.lvPreisgruppen.TabIndex = 0;
            this.lvPreisgruppen.TabStop = false;
            this.lvPreisgruppen.UseCompatibleStateImageBehavior = false;
            this.lvPreisgruppen.View = System.Windows.Forms.View.Details;
            this.lvPreisgruppen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPreisgruppen_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Bezeichnung";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Std.";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "ausbl.";
            this.columnHeader57.Width = 50;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 30;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 30;
            // 
            // uiPanelLogies
            // 
            this.uiPanelLogies.InnerContainer = this.uiPanel12Container;
            this.uiPanelLogies.Location = new System.Drawing.Point(0, 0);
            this.uiPanelLogies.Name = "uiPanelLogies";
            this.uiPanelLogies.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelLogies.TabIndex = 4;
            this.uiPanelLogies.Text = "Verpflegungen";
            // 
            // uiPanel12Container
            // 
            this.uiPanel12Container.Controls.Add(this.splitContainer6);
            this.uiPanel12Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel12Container.Name = "uiPanel12Container";
            this.uiPanel12Container.Size = new System.Drawing.Size(1530, 920);
            this.uiPanel12Container.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip3);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.tbLogieBezeichnung2);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis32);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis12);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis22);
            this.splitContainer6.Panel2.Controls.Add(this.cbLogieKonto2);
            this.splitContainer6.Panel2.Controls.Add(this.cbOtaKonfig);
            this.splitContainer6.Panel2.Controls.Add(this.tbAbDatum3);
            this.splitContainer6.Panel2.Controls.Add(this.tbAbDatum2);
            this.splitContainer6.Panel2.Controls.Add(this.tbAbDatum1);
            this.splitContainer6.Panel2.Controls.Add(this.panelVerpflegungszeitpunkte);
            this.splitContainer6.Panel2.Controls.Add(this.cbLogieKonto);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis3);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis2);
            this.splitContainer6.Panel2.Controls.Add(this.tbPreis1);
            this.splitContainer6.Panel2.Controls.Add(this.cbAlsStd);
            this.splitContainer6.Panel2.Controls.Add(this.tbLogieKuerzel);
            this.splitContainer6.Panel2.Controls.Add(this.btnLogieDelete);
            this.splitContainer6.Panel2.Controls.Add(this.btnLogieSave);
            this.splitContainer6.Panel2.Controls.Add(this.tbLogieBezeichnung);
            this.splitContainer6.Panel2.Controls.Add(this.lvLogies);
            this.splitContainer6.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer6.SplitterDistance = 37;
            this.splitContainer6.TabIndex = 0;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnLogieNeu,
            this.toolStripSeparator3,
            this.toolStripLabel1});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1530, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsbtnLogieNeu
            // 
            this.tsbtnLogieNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnLogieNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLogieNeu.Name = "tsbtnLogieNeu";
            this.tsbtnLogieNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnLogieNeu.Text = "Neu";
            this.tsbtnLogieNeu.Click += new System.EventHandler(this.tsbtnLogieNeu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(388, 22);
            this.toolStripLabel1.Text = "\"ab Datum\" aufsteigend erfassen, d.h. mit niedrigstem Datum beginnen!";
            // 
            // tbLogieBezeichnung2
            // 
            this.tbLogieBezeichnung2.Location = new System.Drawing.Point(254, 27);
            this.tbLogieBezeichnung2.MaxLength = 255;
            this.tbLogieBezeichnung2.Name = "tbLogieBezeichnung2";
            this.tbLogieBezeichnung2.Size = new System.Drawing.Size(198, 25);
            this.tbLogieBezeichnung2.TabIndex = 44;
            this.tbLogieBezeichnung2.Visible = false;
            // 
            // tbPreis32
            // 
            this.tbPreis32.Location = new System.Drawing.Point(1242, 26);
            this.tbPreis32.MaxLength = 6;
            this.tbPreis32.Name = "tbPreis32";
            this.tbPreis32.Size = new System.Drawing.Size(50, 25);
            this.tbPreis32.TabIndex = 40;
            this.tbPreis32.Visible = false;
            // 
            // tbPreis12
            // 
            this.tbPreis12.Location = new System.Drawing.Point(851, 27);
            this.tbPreis12.MaxLength = 6;
            this.tbPreis12.Name = "tbPreis12";
            this.tbPreis12.Size = new System.Drawing.Size(50, 25);
            this.tbPreis12.TabIndex = 34;
            this.tbPreis12.Visible = false;
            // 
            // tbPreis22
            // 
            this.tbPreis22.Location = new System.Drawing.Point(1045, 27);
            this.tbPreis22.MaxLength = 6;
            this.tbPreis22.Name = "tbPreis22";
            this.tbPreis22.Size = new System.Drawing.Size(50, 25);
            this.tbPreis22.TabIndex = 37;
            this.tbPreis22.Visible = false;
            // 
            // cbLogieKonto2
            // 
            this.cbLogieKonto2.FormattingEnabled = true;
            this.cbLogieKonto2.Location = new System.Drawing.Point(564, 26);
            this.cbLogieKonto2.Name = "cbLogieKonto2";
            this.cbLogieKonto2.Size = new System.Drawing.Size(108, 25);
            this.cbLogieKonto2.TabIndex = 30;
            this.cbLogieKonto2.Visible = false;
            // 
            // cbOtaKonfig
            // 
            this.cbOtaKonfig.FormattingEnabled = true;
            this.cbOtaKonfig.Location = new System.Drawing.Point(1345, 26);
            this.cbOtaKonfig.Name = "cbOtaKonfig";
            this.cbOtaKonfig.Size = new System.Drawing.Size(118, 25);
            this.cbOtaKonfig.TabIndex = 41;
            this.cbOtaKonfig.Visible = false;
            // 
            // tbAbDatum3
            // 
            this.tbAbDatum3.Location = new System.Drawing.Point(1101, 27);
            this.tbAbDatum3.MaxLength = 10;
            this.tbAbDatum3.Name = "tbAbDatum3";
            this.tbAbDatum3.Size = new System.Drawing.Size(80, 25);
            this.tbAbDatum3.TabIndex = 38;
            this.tbAbDatum3.Visible = false;
            // 
            // tbAbDatum2
            // 
            this.tbAbDatum2.Location = new System.Drawing.Point(906, 27);
            this.tbAbDatum2.MaxLength = 10;
            this.tbAbDatum2.Name = "tbAbDatum2";
            this.tbAbDatum2.Size = new System.Drawing.Size(80, 25);
            this.tbAbDatum2.TabIndex = 35;
            this.tbAbDatum2.Visible = false;
            // 
            // tbAbDatum1
            // 
            this.tbAbDatum1.Location = new System.Drawing.Point(711, 27);
            this.tbAbDatum1.MaxLength = 10;
            this.tbAbDatum1.Name = "tbAbDatum1";
            this.tbAbDatum1.Size = new System.Drawing.Size(80, 25);
            this.tbAbDatum1.TabIndex = 32;
            this.tbAbDatum1.Visible = false;
            // 
            // panelVerpflegungszeitpunkte
            // 
            this.panelVerpflegungszeitpunkte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVerpflegungszeitpunkte.Controls.Add(this.cbA);
            this.panelVerpflegungszeitpunkte.Controls.Add(this.cbS);
            this.panelVerpflegungszeitpunkte.Controls.Add(this.cbM);
            this.panelVerpflegungszeitpunkte.Controls.Add(this.cbF);
            this.panelVerpflegungszeitpunkte.Location = new System.Drawing.Point(4, 53);
            this.panelVerpflegungszeitpunkte.Name = "panelVerpflegungszeitpunkte";
            this.panelVerpflegungszeitpunkte.Size = new System.Drawing.Size(842, 32);
            this.panelVerpflegungszeitpunkte.TabIndex = 41;
            this.panelVerpflegungszeitpunkte.Visible = false;
            // 
            // cbA
            // 
            this.cbA.AutoSize = true;
            this.cbA.Location = new System.Drawing.Point(527, 5);
            this.cbA.Name = "cbA";
            this.cbA.Size = new System.Drawing.Size(135, 21);
            this.cbA.TabIndex = 41;
            this.cbA.Text = "Abendverpflegung";
            this.cbA.UseVisualStyleBackColor = true;
            // 
            // cbS
            // 
            this.cbS.AutoSize = true;
            this.cbS.Location = new System.Drawing.Point(369, 5);
            this.cbS.Name = "cbS";
            this.cbS.Size = new System.Drawing.Size(132, 21);
            this.cbS.TabIndex = 40;
            this.cbS.Text = "Nachmittagssnack";
            this.cbS.UseVisualStyleBackColor = true;
            // 
            // cbM
            // 
            this.cbM.AutoSize = true;
            this.cbM.Location = new System.Drawing.Point(220, 5);
            this.cbM.Name = "cbM";
            this.cbM.Size = new System.Drawing.Size(141, 21);
            this.cbM.TabIndex = 39;
            this.cbM.Text = "Mittagsverpflegung";
            this.cbM.UseVisualStyleBackColor = true;
            // 
            // cbF
            // 
            this.cbF.AutoSize = true;
            this.cbF.Location = new System.Drawing.Point(51, 5);
            this.cbF.Name = "cbF";
            this.cbF.Size = new System.Drawing.Size(157, 21);
            this.cbF.TabIndex = 38;
            this.cbF.Text = "Frühstücksverpflegung";
            this.cbF.UseVisualStyleBackColor = true;
            // 
            // cbLogieKonto
            // 
            this.cbLogieKonto.FormattingEnabled = true;
            this.cbLogieKonto.Location = new System.Drawing.Point(453, 26);
            this.cbLogieKonto.Name = "cbLogieKonto";
            this.cbLogieKonto.Size = new System.Drawing.Size(110, 25);
            this.cbLogieKonto.TabIndex = 29;
            this.cbLogieKonto.Visible = false;
            // 
            // tbPreis3
            // 
            this.tbPreis3.Location = new System.Drawing.Point(1188, 27);
            this.tbPreis3.MaxLength = 6;
            this.tbPreis3.Name = "tbPreis3";
            this.tbPreis3.Size = new System.Drawing.Size(50, 25);
            this.tbPreis3.TabIndex = 39;
            this.tbPreis3.Visible = false;
            // 
            // tbPreis2
            // 
            this.tbPreis2.Location = new System.Drawing.Point(992, 27);
            this.tbPreis2.MaxLength = 6;
            this.tbPreis2.Name = "tbPreis2";
            this.tbPreis2.Size = new System.Drawing.Size(50, 25);
            this.tbPreis2.TabIndex = 36;
            this.tbPreis2.Visible = false;
            // 
            // tbPreis1
            // 
            this.tbPreis1.Location = new System.Drawing.Point(797, 27);
            this.tbPreis1.MaxLength = 6;
            this.tbPreis1.Name = "tbPreis1";
            this.tbPreis1.Size = new System.Drawing.Size(50, 25);
            this.tbPreis1.TabIndex = 33;
            this.tbPreis1.Visible = false;
            // 
            // cbAlsStd
            // 
            this.cbAlsStd.AutoSize = true;
            this.cbAlsStd.Location = new System.Drawing.Point(683, 31);
            this.cbAlsStd.Name = "cbAlsStd";
            this.cbAlsStd.Size = new System.Drawing.Size(15, 14);
            this.cbAlsStd.TabIndex = 31;
            this.cbAlsStd.UseVisualStyleBackColor = true;
            this.cbAlsStd.Visible = false;
            // 
            // tbLogieKuerzel
            // 
            this.tbLogieKuerzel.Location = new System.Drawing.Point(4, 27);
            this.tbLogieKuerzel.MaxLength = 15;
            this.tbLogieKuerzel.Name = "tbLogieKuerzel";
            this.tbLogieKuerzel.Size = new System.Drawing.Size(45, 25);
            this.tbLogieKuerzel.TabIndex = 27;
            this.tbLogieKuerzel.Visible = false;
            // 
            // btnLogieDelete
            // 
            this.btnLogieDelete.BackColor = System.Drawing.Color.Red;
            this.btnLogieDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnLogieDelete.Image")));
            this.btnLogieDelete.Location = new System.Drawing.Point(1494, 27);
            this.btnLogieDelete.Name = "btnLogieDelete";
            this.btnLogieDelete.Size = new System.Drawing.Size(27, 24);
            this.btnLogieDelete.TabIndex = 43;
            this.btnLogieDelete.UseVisualStyleBackColor = false;
            this.btnLogieDelete.Visible = false;
            this.btnLogieDelete.Click += new System.EventHandler(this.btnLogieDelete_Click);
            // 
            // btnLogieSave
            // 
            this.btnLogieSave.Image = ((System.Drawing.Image)(resources.GetObject("btnLogieSave.Image")));
            this.btnLogieSave.Location = new System.Drawing.Point(1465, 27);
            this.btnLogieSave.Name = "btnLogieSave";
            this.btnLogieSave.Size = new System.Drawing.Size(27, 24);
            this.btnLogieSave.TabIndex = 42;
            this.btnLogieSave.UseVisualStyleBackColor = true;
            this.btnLogieSave.Visible = false;
            this.btnLogieSave.Click += new System.EventHandler(this.btnLogieSave_Click);
            // 
            // tbLogieBezeichnung
            // 
            this.tbLogieBezeichnung.Location = new System.Drawing.Point(54, 27);
            this.tbLogieBezeichnung.MaxLength = 255;
            this.tbLogieBezeichnung.Name = "tbLogieBezeichnung";
            this.tbLogieBezeichnung.Size = new System.Drawing.Size(196, 25);
            this.tbLogieBezeichnung.TabIndex = 28;
            this.tbLogieBezeichnung.Visible = false;
            // 
            // lvLogies
            // 
            this.lvLogies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLogieKuerzel,
            this.colLogieBez,
            this.colLogieBez2,
            this.colKonto,
            this.colKonto2,
            this.colAlsStd,
            this.colAb1,
            this.colPreis1,
            this.colPreis12,
            this.colAb2,
            this.colPreis2,
            this.colPreis22,
            this.colAb3,
            this.colPreis3,
            this.colPreis32,
            this.colFMSA,
            this.colOTAKonfig,
            this.colLogieSave,
            this.colLogieDelete});
            this.lvLogies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogies.FullRowSelect = true;
            this.lvLogies.GridLines = true;
            this.lvLogies.HideSelection = false;
            this.lvLogies.Location = new System.Drawing.Point(0, 0);
            this.lvLogies.Name = "lvLogies";
            this.lvLogies.Size = new System.Drawing.Size(1530, 879);
            this.lvLogies.TabIndex = 26;
            this.lvLogies.TabStop = false;
            this.lvLogies.UseCompatibleStateImageBehavior = false;
            this.lvLogies.View = System.Windows.Forms.View.Details;
            this.lvLogies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvLogies_MouseDoubleClick);
            // 
            // colLogieKuerzel
            // 
            this.colLogieKuerzel.Text = "Kürzel";
            this.colLogieKuerzel.Width = 50;
            // 
            // colLogieBez
            // 
            this.colLogieBez.Text = "Bezeichnung";
            this.colLogieBez.Width = 200;
            // 
            // colLogieBez2
            // 
            this.colLogieBez2.Text = "Bezeichnung2";
            this.colLogieBez2.Width = 200;
            // 
            // colKonto
            // 
            this.colKonto.Text = "Konto";
            this.colKonto.Width = 110;
            // 
            // colKonto2
            // 
            this.colKonto2.Text = "Konto2";
            this.colKonto2.Width = 110;
            // 
            // colAlsStd
            // 
            this.colAlsStd.Text = "Std.";
            this.colAlsStd.Width = 36;
            // 
            // colAb1
            // 
            this.colAb1.Text = "ab Datum";
            this.colAb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAb1.Width = 85;
            // 
            // colPreis1
            // 
            this.colPreis1.Text = "Preis1";
            this.colPreis1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPreis1.Width = 55;
            // 
            // colPreis12
            // 
            this.colPreis12.Text = "Preis2";
            this.colPreis12.Width = 55;
            // 
            // colAb2
            // 
            this.colAb2.Text = "ab Datum";
            this.colAb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAb2.Width = 85;
            // 
            // colPreis2
            // 
            this.colPreis2.Text = "Preis1";
            this.colPreis2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPreis2.Width = 55;
            // 
            // colPreis22
            // 
            this.colPreis22.Text = "Preis2";
            this.colPreis22.Width = 55;
            // 
            // colAb3
            // 
            this.colAb3.Text = "ab Datum";
            this.colAb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAb3.Width = 85;
            // 
            // colPreis3
            // 
            this.colPreis3.Text = "Preis1";
            this.colPreis3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPreis3.Width = 55;
            // 
            // colPreis32
            // 
            this.colPreis32.Text = "Preis2";
            this.colPreis32.Width = 55;
            // 
            // colFMSA
            // 
            this.colFMSA.Text = "FMSA";
            this.colFMSA.Width = 49;
            // 
            // colOTAKonfig
            // 
            this.colOTAKonfig.Text = "OTA Konfig";
            this.colOTAKonfig.Width = 120;
            // 
            // colLogieSave
            // 
            this.colLogieSave.Text = "";
            this.colLogieSave.Width = 30;
            // 
            // colLogieDelete
            // 
            this.colLogieDelete.Text = "";
            this.colLogieDelete.Width = 30;
            // 
            // uiPanelServiceleistungen
            // 
            this.uiPanelServiceleistungen.InnerContainer = this.uiPanelServiceleistungenContainer;
            this.uiPanelServiceleistungen.Location = new System.Drawing.Point(0, 0);
            this.uiPanelServiceleistungen.Name = "uiPanelServiceleistungen";
            this.uiPanelServiceleistungen.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelServiceleistungen.TabIndex = 4;
            this.uiPanelServiceleistungen.Text = "Serviceleistungen";
            // 
            // uiPanelServiceleistungenContainer
            // 
            this.uiPanelServiceleistungenContainer.Controls.Add(this.cbSLBerechnung);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.tbSLBisDatum);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.tbSLAbDatum);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.tbSLPreis);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.cbSLKonto);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.cbSLStd);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.tbSLKuerzel);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.btnSLDelete);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.btnSLSave);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.tbSLBezeichnung);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.lvServiceleistungen);
            this.uiPanelServiceleistungenContainer.Controls.Add(this.toolStrip4);
            this.uiPanelServiceleistungenContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelServiceleistungenContainer.Name = "uiPanelServiceleistungenContainer";
            this.uiPanelServiceleistungenContainer.Size = new System.Drawing.Size(1530, 920);
            this.uiPanelServiceleistungenContainer.TabIndex = 0;
            // 
            // cbSLBerechnung
            // 
            this.cbSLBerechnung.FormattingEnabled = true;
            this.cbSLBerechnung.Location = new System.Drawing.Point(611, 52);
            this.cbSLBerechnung.Name = "cbSLBerechnung";
            this.cbSLBerechnung.Size = new System.Drawing.Size(114, 25);
            this.cbSLBerechnung.TabIndex = 42;
            this.cbSLBerechnung.Visible = false;
            // 
            // tbSLBisDatum
            // 
            this.tbSLBisDatum.Location = new System.Drawing.Point(817, 53);
            this.tbSLBisDatum.Name = "tbSLBisDatum";
            this.tbSLBisDatum.Size = new System.Drawing.Size(80, 25);
            this.tbSLBisDatum.TabIndex = 44;
            this.tbSLBisDatum.Visible = false;
            // 
            // tbSLAbDatum
            // 
            this.tbSLAbDatum.Location = new System.Drawing.Point(731, 53);
            this.tbSLAbDatum.Name = "tbSLAbDatum";
            this.tbSLAbDatum.Size = new System.Drawing.Size(80, 25);
            this.tbSLAbDatum.TabIndex = 43;
            this.tbSLAbDatum.Visible = false;
            // 
            // tbSLPreis
            // 
            this.tbSLPreis.Location = new System.Drawing.Point(550, 53);
            this.tbSLPreis.Name = "tbSLPreis";
            this.tbSLPreis.Size = new System.Drawing.Size(57, 25);
            this.tbSLPreis.TabIndex = 41;
            this.tbSLPreis.Visible = false;
            // 
            // cbSLKonto
            // 
            this.cbSLKonto.FormattingEnabled = true;
            this.cbSLKonto.Location = new System.Drawing.Point(361, 53);
            this.cbSLKonto.Name = "cbSLKonto";
            this.cbSLKonto.Size = new System.Drawing.Size(150, 25);
            this.cbSLKonto.TabIndex = 39;
            this.cbSLKonto.Visible = false;
            // 
            // cbSLStd
            // 
            this.cbSLStd.AutoSize = true;
            this.cbSLStd.Location = new System.Drawing.Point(523, 57);
            this.cbSLStd.Name = "cbSLStd";
            this.cbSLStd.Size = new System.Drawing.Size(15, 14);
            this.cbSLStd.TabIndex = 40;
            this.cbSLStd.UseVisualStyleBackColor = true;
            this.cbSLStd.Visible = false;
            // 
            // tbSLKuerzel
            // 
            this.tbSLKuerzel.Location = new System.Drawing.Point(5, 53);
            this.tbSLKuerzel.MaxLength = 30;
            this.tbSLKuerzel.Name = "tbSLKuerzel";
            this.tbSLKuerzel.Size = new System.Drawing.Size(126, 25);
            this.tbSLKuerzel.TabIndex = 37;
            this.tbSLKuerzel.Visible = false;
            // 
            // btnSLDelete
            // 
            this.btnSLDelete.BackColor = System.Drawing.Color.Red;
            this.btnSLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnSLDelete.Image")));
            this.btnSLDelete.Location = new System.Drawing.Point(929, 53);
            this.btnSLDelete.Name = "btnSLDelete";
            this.btnSLDelete.Size = new System.Drawing.Size(27, 24);
            this.btnSLDelete.TabIndex = 46;
            this.btnSLDelete.UseVisualStyleBackColor = false;
            this.btnSLDelete.Visible = false;
            this.btnSLDelete.Click += new System.EventHandler(this.btnSLDelete_Click);
            // 
            // btnSLSave
            // 
            this.btnSLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSLSave.Image")));
            this.btnSLSave.Location = new System.Drawing.Point(900, 53);
            this.btnSLSave.Name = "btnSLSave";
            this.btnSLSave.Size = new System.Drawing.Size(27, 24);
            this.btnSLSave.TabIndex = 45;
            this.btnSLSave.UseVisualStyleBackColor = true;
            this.btnSLSave.Visible = false;
            this.btnSLSave.Click += new System.EventHandler(this.btnSLSave_Click);
            // 
            // tbSLBezeichnung
            // 
            this.tbSLBezeichnung.Location = new System.Drawing.Point(133, 53);
            this.tbSLBezeichnung.MaxLength = 255;
            this.tbSLBezeichnung.Name = "tbSLBezeichnung";
            this.tbSLBezeichnung.Size = new System.Drawing.Size(225, 25);
            this.tbSLBezeichnung.TabIndex = 38;
            this.tbSLBezeichnung.Visible = false;
            // 
            // lvServiceleistungen
            // 
            this.lvServiceleistungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSLKuerzel,
            this.colSLBezeichnung,
            this.colSLKonto,
            this.colSLStd,
            this.colSLPreis,
            this.colSLBerechnung,
            this.colSLAbDatum,
            this.colSLBisDatum,
            this.colSLSave,
            this.colSLDelete});
            this.lvServiceleistungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvServiceleistungen.FullRowSelect = true;
            this.lvServiceleistungen.GridLines = true;
            this.lvServiceleistungen.HideSelection = false;
            this.lvServiceleistungen.Location = new System.Drawing.Point(0, 25);
            this.lvServiceleistungen.Name = "lvServiceleistungen";
            this.lvServiceleistungen.Size = new System.Drawing.Size(1530, 895);
            this.lvServiceleistungen.TabIndex = 27;
            this.lvServiceleistungen.TabStop = false;
            this.lvServiceleistungen.UseCompatibleStateImageBehavior = false;
            this.lvServiceleistungen.View = System.Windows.Forms.View.Details;
            this.lvServiceleistungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvServiceleistungen_MouseDoubleClick);
            // 
            // colSLKuerzel
            // 
            this.colSLKuerzel.Text = "Kürzel";
            this.colSLKuerzel.Width = 130;
            // 
            // colSLBezeichnung
            // 
            this.colSLBezeichnung.Text = "Bezeichnung";
            this.colSLBezeichnung.Width = 230;
            // 
            // colSLKonto
            // 
            this.colSLKonto.Text = "Konto";
            this.colSLKonto.Width = 150;
            // 
            // colSLStd
            // 
            this.colSLStd.Text = "Std.";
            this.colSLStd.Width = 36;
            // 
            // colSLPreis
            // 
            this.colSLPreis.Text = "Wert";
            this.colSLPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colSLBerechnung
            // 
            this.colSLBerechnung.Text = "Berechnung";
            this.colSLBerechnung.Width = 120;
            // 
            // colSLAbDatum
            // 
            this.colSLAbDatum.Text = "ab Datum";
            this.colSLAbDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSLAbDatum.Width = 85;
            // 
            // colSLBisDatum
            // 
            this.colSLBisDatum.Text = "bis Datum";
            this.colSLBisDatum.Width = 85;
            // 
            // colSLSave
            // 
            this.colSLSave.Text = "";
            this.colSLSave.Width = 30;
            // 
            // colSLDelete
            // 
            this.colSLDelete.Text = "";
            this.colSLDelete.Width = 30;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSLNeu,
            this.toolStripSeparator4});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(1530, 25);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbtnSLNeu
            // 
            this.tsbtnSLNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnSLNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSLNeu.Name = "tsbtnSLNeu";
            this.tsbtnSLNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnSLNeu.Text = "Neu";
            this.tsbtnSLNeu.Click += new System.EventHandler(this.tsbtnSLNeu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // uiPanelMerkmalstamm
            // 
            this.uiPanelMerkmalstamm.InnerContainer = this.uiPanel14Container;
            this.uiPanelMerkmalstamm.Location = new System.Drawing.Point(0, 0);
            this.uiPanelMerkmalstamm.Name = "uiPanelMerkmalstamm";
            this.uiPanelMerkmalstamm.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelMerkmalstamm.TabIndex = 4;
            this.uiPanelMerkmalstamm.Text = "Merkmalstamm";
            // 
            // uiPanel14Container
            // 
            this.uiPanel14Container.Controls.Add(this.tbMerkmalstammGruppe);
            this.uiPanel14Container.Controls.Add(this.btnMerkmalstammDelete);
            this.uiPanel14Container.Controls.Add(this.btnMerkmalstammSave);
            this.uiPanel14Container.Controls.Add(this.tbMerkmalstammBezeichnung);
            this.uiPanel14Container.Controls.Add(this.lvMerkmalstamm);
            this.uiPanel14Container.Controls.Add(this.toolStrip5);
            this.uiPanel14Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel14Container.Name = "uiPanel14Container";
            this.uiPanel14Container.Size = new System.Drawing.Size(1530, 920);
            this.uiPanel14Container.TabIndex = 0;
            // 
            // tbMerkmalstammGruppe
            // 
            this.tbMerkmalstammGruppe.Location = new System.Drawing.Point(463, 52);
            this.tbMerkmalstammGruppe.Name = "tbMerkmalstammGruppe";
            this.tbMerkmalstammGruppe.Size = new System.Drawing.Size(295, 25);
            this.tbMerkmalstammGruppe.TabIndex = 14;
            this.tbMerkmalstammGruppe.Visible = false;
            // 
            // btnMerkmalstammDelete
            // 
            this.btnMerkmalstammDelete.BackColor = System.Drawing.Color.Red;
            this.btnMerkmalstammDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnMerkmalstammDelete.Image")));
            this.btnMerkmalstammDelete.Location = new System.Drawing.Point(793, 51);
            this.btnMerkmalstammDelete.Name = "btnMerkmalstammDelete";
            this.btnMerkmalstammDelete.Size = new System.Drawing.Size(27, 24);
            this.btnMerkmalstammDelete.TabIndex = 16;
            this.btnMerkmalstammDelete.UseVisualStyleBackColor = false;
            this.btnMerkmalstammDelete.Visible = false;
            this.btnMerkmalstammDelete.Click += new System.EventHandler(this.btnMerkmalstammDelete_Click);
            // 
            // btnMerkmalstammSave
            // 
            this.btnMerkmalstammSave.Image = ((System.Drawing.Image)(resources.GetObject("btnMerkmalstammSave.Image")));
            this.btnMerkmalstammSave.Location = new System.Drawing.Point(764, 51);
            this.btnMerkmalstammSave.Name = "btnMerkmalstammSave";
            this.btnMerkmalstammSave.Size = new System.Drawing.Size(27, 24);
            this.btnMerkmalstammSave.TabIndex = 15;
            this.btnMerkmalstammSave.UseVisualStyleBackColor = true;
            this.btnMerkmalstammSave.Visible = false;
            this.btnMerkmalstammSave.Click += new System.EventHandler(this.btnMerkmalstammSave_Click);
            // 
            // tbMerkmalstammBezeichnung
            // 
            this.tbMerkmalstammBezeichnung.Location = new System.Drawing.Point(64, 52);
            this.tbMerkmalstammBezeichnung.Name = "tbMerkmalstammBezeichnung";
            this.tbMerkmalstammBezeichnung.Size = new System.Drawing.Size(396, 25);
            this.tbMerkmalstammBezeichnung.TabIndex = 13;
            this.tbMerkmalstammBezeichnung.Visible = false;
            // 
            // lvMerkmalstamm
            // 
            this.lvMerkmalstamm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMerkmalId,
            this.colMerkmalstammBezeichnung,
            this.colMerkmalstammGruppe,
            this.colMerkmalstammAktion1,
            this.colMerkmalstammAktion2});
            this.lvMerkmalstamm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMerkmalstamm.FullRowSelect = true;
            this.lvMerkmalstamm.GridLines = true;
            this.lvMerkmalstamm.HideSelection = false;
            this.lvMerkmalstamm.Location = new System.Drawing.Point(0, 25);
            this.lvMerkmalstamm.Name = "lvMerkmalstamm";
            this.lvMerkmalstamm.Size = new System.Drawing.Size(1530, 895);
            this.lvMerkmalstamm.SmallImageList = this.imageList2;
            this.lvMerkmalstamm.TabIndex = 1;
            this.lvMerkmalstamm.TabStop = false;
            this.lvMerkmalstamm.UseCompatibleStateImageBehavior = false;
            this.lvMerkmalstamm.View = System.Windows.Forms.View.Details;
            this.lvMerkmalstamm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMerkmalstamm_MouseDoubleClick);
            // 
            // colMerkmalId
            // 
            this.colMerkmalId.Text = "Id";
            // 
            // colMerkmalstammBezeichnung
            // 
            this.colMerkmalstammBezeichnung.Text = "Bezeichnung";
            this.colMerkmalstammBezeichnung.Width = 400;
            // 
            // colMerkmalstammGruppe
            // 
            this.colMerkmalstammGruppe.Text = "Gruppe";
            this.colMerkmalstammGruppe.Width = 300;
            // 
            // colMerkmalstammAktion1
            // 
            this.colMerkmalstammAktion1.Text = "";
            this.colMerkmalstammAktion1.Width = 30;
            // 
            // colMerkmalstammAktion2
            // 
            this.colMerkmalstammAktion2.Text = "";
            this.colMerkmalstammAktion2.Width = 30;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "dsaktuell.png");
            this.imageList2.Images.SetKeyName(1, "dsrcv.png");
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnMerkmalstammNeu});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(1530, 25);
            this.toolStrip5.TabIndex = 2;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // tsbtnMerkmalstammNeu
            // 
            this.tsbtnMerkmalstammNeu.Image = global::myAccomodation.Properties.Resources._244;
            this.tsbtnMerkmalstammNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMerkmalstammNeu.Name = "tsbtnMerkmalstammNeu";
            this.tsbtnMerkmalstammNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnMerkmalstammNeu.Text = "Neu";
            this.tsbtnMerkmalstammNeu.Click += new System.EventHandler(this.tsbtnMerkmalstammNeu_Click);
            // 
            // uiPaneleMeldeschein
            // 
            this.uiPaneleMeldeschein.InnerContainer = this.uiPanelMeldescheinContainer;
            this.uiPaneleMeldeschein.Location = new System.Drawing.Point(0, 0);
            this.uiPaneleMeldeschein.Name = "uiPaneleMeldeschein";
            this.uiPaneleMeldeschein.Size = new System.Drawing.Size(1532, 945);
            this.uiPaneleMeldeschein.TabIndex = 4;
            this.uiPaneleMeldeschein.Text = "eMeldeschein-Anbindung";
            // 
            // uiPanelMeldescheinContainer
            // 
            this.uiPanelMeldescheinContainer.Controls.Add(this.splitContainer7);
            this.uiPanelMeldescheinContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelMeldescheinContainer.Name = "uiPanelMeldescheinContainer";
            this.uiPanelMeldescheinContainer.Size = new System.Drawing.Size(1530, 920);
            this.uiPanelMeldescheinContainer.TabIndex = 0;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.label94);
            this.splitContainer7.Panel1.Controls.Add(this.tbPDFTimeout);
            this.splitContainer7.Panel1.Controls.Add(this.label93);
            this.splitContainer7.Panel1.Controls.Add(this.tbPreCheckInToken);
            this.splitContainer7.Panel1.Controls.Add(this.label92);
            this.splitContainer7.Panel1.Controls.Add(this.btnDruckerSpeichern);
            this.splitContainer7.Panel1.Controls.Add(this.cbDruckerAuswahl);
            this.splitContainer7.Panel1.Controls.Add(this.label45);
            this.splitContainer7.Panel1.Controls.Add(this.cbOmsTestzugang);
            this.splitContainer7.Panel1.Controls.Add(this.btnSpeichern);
            this.splitContainer7.Panel1.Controls.Add(this.tbOmsHausId);
            this.splitContainer7.Panel1.Controls.Add(this.tbOmsOrtId);
            this.splitContainer7.Panel1.Controls.Add(this.label49);
            this.splitContainer7.Panel1.Controls.Add(this.label48);
            this.splitContainer7.Panel1.Controls.Add(this.tbOmsYOffset);
            this.splitContainer7.Panel1.Controls.Add(this.tbOmsXOffset);
            this.splitContainer7.Panel1.Controls.Add(this.label47);
            this.splitContainer7.Panel1.Controls.Add(this.label46);
            this.splitContainer7.Panel1.Controls.Add(this.label44);
            this.splitContainer7.Panel1.Controls.Add(this.label43);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer7.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer7.SplitterDistance = 194;
            this.splitContainer7.TabIndex = 15;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(520, 60);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(31, 17);
            this.label94.TabIndex = 40;
            this.label94.Text = "Sek.";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPDFTimeout
            // 
            this.tbPDFTimeout.Location = new System.Drawing.Point(486, 57);
            this.tbPDFTimeout.Name = "tbPDFTimeout";
            this.tbPDFTimeout.Size = new System.Drawing.Size(31, 25);
            this.tbPDFTimeout.TabIndex = 39;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(400, 60);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(84, 17);
        }
    }
}
