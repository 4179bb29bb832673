using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class MandantenStamm : Form
    {
		/// <summary>
		/// Ends with EndInit and ResumeLayout, so call it after all other layout setup.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MandantenStamm));
			this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer11.Location = new System.Drawing.Point(0, 0);
			this.splitContainer11.Name = "splitContainer11";
			// 
			// splitContainer11.Panel1
			// 
			this.splitContainer11.Panel1.Controls.Add(this.groupBox7);
			// 
			// splitContainer11.Panel2
			// 
			this.splitContainer11.Panel2.Controls.Add(this.groupBox8);
			this.splitContainer11.Size = new System.Drawing.Size(1530, 359);
			this.splitContainer11.SplitterDistance = 661;
			this.splitContainer11.TabIndex = 0;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnCRZugangSpeichern);
			this.groupBox7.Controls.Add(this.tbCRPwd);
			this.groupBox7.Controls.Add(this.tbCRUser);
			this.groupBox7.Controls.Add(this.tbCRKdNr);
			this.groupBox7.Controls.Add(this.label59);
			this.groupBox7.Controls.Add(this.label58);
			this.groupBox7.Controls.Add(this.label57);
			this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox7.Location = new System.Drawing.Point(0, 0);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(661, 359);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Zugangsdaten";
			// 
			// btnCRZugangSpeichern
			// 
			this.btnCRZugangSpeichern.Location = new System.Drawing.Point(242, 151);
			this.btnCRZugangSpeichern.Name = "btnCRZugangSpeichern";
			this.btnCRZugangSpeichern.Size = new System.Drawing.Size(129, 47);
			this.btnCRZugangSpeichern.TabIndex = 6;
			this.btnCRZugangSpeichern.Text = "Speichern";
			this.btnCRZugangSpeichern.UseVisualStyleBackColor = true;
			this.btnCRZugangSpeichern.Click += new System.EventHandler(this.btnCRZugangSpeichern_Click);
			// 
			// tbCRPwd
			// 
			this.tbCRPwd.Location = new System.Drawing.Point(154, 113);
			this.tbCRPwd.MaxLength = 50;
			this.tbCRPwd.Name = "tbCRPwd";
			this.tbCRPwd.PasswordChar = '*';
			this.tbCRPwd.Size = new System.Drawing.Size(217, 25);
			this.tbCRPwd.TabIndex = 5;
			// 
			// tbCRUser
			// 
			this.tbCRUser.Location = new System.Drawing.Point(154, 80);
			this.tbCRUser.MaxLength = 50;
			this.tbCRUser.Name = "tbCRUser";
			this.tbCRUser.Size = new System.Drawing.Size(217, 25);
			this.tbCRUser.TabIndex = 4;
			// 
			// tbCRKdNr
			// 
			this.tbCRKdNr.Location = new System.Drawing.Point(154, 45);
			this.tbCRKdNr.MaxLength = 10;
			this.tbCRKdNr.Name = "tbCRKdNr";
			this.tbCRKdNr.Size = new System.Drawing.Size(128, 25);
			this.tbCRKdNr.TabIndex = 3;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(82, 116);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(63, 17);
			this.label59.TabIndex = 2;
			this.label59.Text = "Passwort:";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(52, 83);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(93, 17);
			this.label58.TabIndex = 1;
			this.label58.Text = "Benutzername:";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(48, 48);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(103, 17);
			this.label57.TabIndex = 0;
			this.label57.Text = "Kundennummer:";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.btnCRAktionLeeren);
			this.groupBox8.Controls.Add(this.tbCRGruppeBez);
			this.groupBox8.Controls.Add(this.btnCRAktionDelete);
			this.groupBox8.Controls.Add(this.btnCRAktionSave);
			this.groupBox8.Controls.Add(this.lvCleverReachGruppen);
			this.groupBox8.Controls.Add(this.statusStrip1);
			this.groupBox8.Controls.Add(this.toolStrip7);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(0, 0);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(865, 359);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Empfängergruppen";
			// 
			// btnCRAktionLeeren
			// 
			this.btnCRAktionLeeren.BackColor = System.Drawing.Color.Transparent;
			this.btnCRAktionLeeren.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCRAktionLeeren.Image")));
			this.btnCRAktionLeeren.Location = new System.Drawing.Point(476, 94);
			this.btnCRAktionLeeren.Name = "btnCRAktionLeeren";
			this.btnCRAktionLeeren.Size = new System.Drawing.Size(27, 24);
			this.btnCRAktionLeeren.TabIndex = 55;
			this.btnCRAktionLeeren.UseVisualStyleBackColor = false;
			this.btnCRAktionLeeren.Visible = false;
			this.btnCRAktionLeeren.Click += new System.EventHandler(this.btnGruppeAusleeren_Click);
			// 
			// tbCRGruppeBez
			// 
			this.tbCRGruppeBez.Location = new System.Drawing.Point(66, 90);
			this.tbCRGruppeBez.Name = "tbCRGruppeBez";
			this.tbCRGruppeBez.Size = new System.Drawing.Size(246, 25);
			this.tbCRGruppeBez.TabIndex = 54;
			this.tbCRGruppeBez.Visible = false;
			// 
			// btnCRAktionDelete
			// 
			this.btnCRAktionDelete.BackColor = System.Drawing.Color.Red;
			this.btnCRAktionDelete.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCRAktionDelete.Image")));
			this.btnCRAktionDelete.Location = new System.Drawing.Point(446, 94);
			this.btnCRAktionDelete.Name = "btnCRAktionDelete";
			this.btnCRAktionDelete.Size = new System.Drawing.Size(27, 24);
			this.btnCRAktionDelete.TabIndex = 12;
			this.btnCRAktionDelete.UseVisualStyleBackColor = false;
			this.btnCRAktionDelete.Visible = false;
			this.btnCRAktionDelete.Click += new System.EventHandler(this.btnCRAktionDelete_Click);
			// 
			// btnCRAktionSave
			// 
			this.btnCRAktionSave.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCRAktionSave.Image")));
			this.btnCRAktionSave.Location = new System.Drawing.Point(416, 94);
			this.btnCRAktionSave.Name = "btnCRAktionSave";
			this.btnCRAktionSave.Size = new System.Drawing.Size(27, 24);
			this.btnCRAktionSave.TabIndex = 11;
			this.btnCRAktionSave.UseVisualStyleBackColor = true;
			this.btnCRAktionSave.Visible = false;
			this.btnCRAktionSave.Click += new System.EventHandler(this.btnCRAktionSave_Click);
			// 
			// lvCleverReachGruppen
			// 
			this.lvCleverReachGruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCRGruppeId,
            this.colCRGruppeBez,
            this.colCRAnzEmpf,
            this.colCRAktion1,
            this.colCRAktion2,
            this.colCRAktion3});
			this.lvCleverReachGruppen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvCleverReachGruppen.FullRowSelect = true;
			this.lvCleverReachGruppen.GridLines = true;
			this.lvCleverReachGruppen.HideSelection = false;
			this.lvCleverReachGruppen.Location = new System.Drawing.Point(3, 46);
			this.lvCleverReachGruppen.Name = "lvCleverReachGruppen";
			this.lvCleverReachGruppen.Size = new System.Drawing.Size(859, 288);
			this.lvCleverReachGruppen.TabIndex = 10;
			this.lvCleverReachGruppen.UseCompatibleStateImageBehavior = false;
			this.lvCleverReachGruppen.View = System.Windows.Forms.View.Details;
			this.lvCleverReachGruppen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCleverReachGruppen_MouseDoubleClick);
			// 
			// colCRGruppeId
			// 
			this.colCRGruppeId.Text = "Id";
			// 
			// colCRGruppeBez
			// 
			this.colCRGruppeBez.Text = "Bezeichnung";
			this.colCRGruppeBez.Width = 250;
			// 
			// colCRAnzEmpf
			// 
			this.colCRAnzEmpf.Text = "Anzahl Empf.";
			this.colCRAnzEmpf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colCRAnzEmpf.Width = 100;
			// 
			// colCRAktion1
			// 
			this.colCRAktion1.Text = "";
			this.colCRAktion1.Width = 30;
			// 
			// colCRAktion2
			// 
			this.colCRAktion2.Text = "";
			this.colCRAktion2.Width = 30;
			// 
			// colCRAktion3
			// 
			this.colCRAktion3.Text = "";
			this.colCRAktion3.Width = 30;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCRStatus});
			this.statusStrip1.Location = new System.Drawing.Point(3, 334);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(859, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsCRStatus
			// 
			this.tsCRStatus.Name = "tsCRStatus";
			this.tsCRStatus.Size = new System.Drawing.Size(16, 17);
			this.tsCRStatus.Text = "...";
			// 
			// toolStrip7
			// 
			this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnCRNeueGruppe,
            this.toolStripSeparator6});
			this.toolStrip7.Location = new System.Drawing.Point(3, 21);
			this.toolStrip7.Name = "toolStrip7";
			this.toolStrip7.Size = new System.Drawing.Size(859, 25);
			this.toolStrip7.TabIndex = 2;
			this.toolStrip7.Text = "toolStrip7";
			// 
			// tsBtnCRNeueGruppe
			// 
			this.tsBtnCRNeueGruppe.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsBtnCRNeueGruppe.Image")));
			this.tsBtnCRNeueGruppe.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCRNeueGruppe.Name = "tsBtnCRNeueGruppe";
			this.tsBtnCRNeueGruppe.Size = new System.Drawing.Size(97, 22);
			this.tsBtnCRNeueGruppe.Text = "Neue Gruppe";
			this.tsBtnCRNeueGruppe.Click += new System.EventHandler(this.tsBtnCRNeueGruppe_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// uiPanelDatevExport
			// 
			this.uiPanelDatevExport.InnerContainer = this.uiPanel18Container;
			this.uiPanelDatevExport.Location = new System.Drawing.Point(0, 0);
			this.uiPanelDatevExport.Name = "uiPanelDatevExport";
			this.uiPanelDatevExport.Size = new System.Drawing.Size(1532, 945);
			this.uiPanelDatevExport.TabIndex = 4;
			this.uiPanelDatevExport.Text = "Datev-Export Einstellungen";
			// 
			// uiPanel18Container
			// 
			this.uiPanel18Container.Controls.Add(this.cbDEKontoIntern);
			this.uiPanel18Container.Controls.Add(this.tbDEKontoExtern);
			this.uiPanel18Container.Controls.Add(this.tbDESteuersatz);
			this.uiPanel18Container.Controls.Add(this.btnDEDelete);
			this.uiPanel18Container.Controls.Add(this.btnDESave);
			this.uiPanel18Container.Controls.Add(this.tbDEBezeichnung);
			this.uiPanel18Container.Controls.Add(this.lvKonten4export);
			this.uiPanel18Container.Controls.Add(this.toolStrip8);
			this.uiPanel18Container.Location = new System.Drawing.Point(1, 24);
			this.uiPanel18Container.Name = "uiPanel18Container";
			this.uiPanel18Container.Size = new System.Drawing.Size(1530, 920);
			this.uiPanel18Container.TabIndex = 0;
			// 
			// cbDEKontoIntern
			// 
			this.cbDEKontoIntern.FormattingEnabled = true;
			this.cbDEKontoIntern.Location = new System.Drawing.Point(396, 75);
			this.cbDEKontoIntern.Name = "cbDEKontoIntern";
			this.cbDEKontoIntern.Size = new System.Drawing.Size(110, 25);
			this.cbDEKontoIntern.TabIndex = 19;
			this.cbDEKontoIntern.Visible = false;
			// 
			// tbDEKontoExtern
			// 
			this.tbDEKontoExtern.Location = new System.Drawing.Point(517, 75);
			this.tbDEKontoExtern.Name = "tbDEKontoExtern";
			this.tbDEKontoExtern.Size = new System.Drawing.Size(110, 25);
			this.tbDEKontoExtern.TabIndex = 21;
			this.tbDEKontoExtern.Visible = false;
			// 
			// tbDESteuersatz
			// 
			this.tbDESteuersatz.Location = new System.Drawing.Point(324, 75);
			this.tbDESteuersatz.Name = "tbDESteuersatz";
			this.tbDESteuersatz.Size = new System.Drawing.Size(59, 25);
			this.tbDESteuersatz.TabIndex = 18;
			this.tbDESteuersatz.Visible = false;
			// 
			// btnDEDelete
			// 
			this.btnDEDelete.BackColor = System.Drawing.Color.Red;
			this.btnDEDelete.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnDEDelete.Image")));
			this.btnDEDelete.Location = new System.Drawing.Point(664, 74);
			this.btnDEDelete.Name = "btnDEDelete";
			this.btnDEDelete.Size = new System.Drawing.Size(27, 24);
			this.btnDEDelete.TabIndex = 25;
			this.btnDEDelete.UseVisualStyleBackColor = false;
			this.btnDEDelete.Visible = false;
			this.btnDEDelete.Click += new System.EventHandler(this.btnDEDelete_Click);
			// 
			// btnDESave
			// 
			this.btnDESave.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnDESave.Image")));
			this.btnDESave.Location = new System.Drawing.Point(634, 74);
			this.btnDESave.Name = "btnDESave";
			this.btnDESave.Size = new System.Drawing.Size(27, 24);
			this.btnDESave.TabIndex = 24;
			this.btnDESave.UseVisualStyleBackColor = true;
			this.btnDESave.Visible = false;
			this.btnDESave.Click += new System.EventHandler(this.btnDESave_Click);
			// 
			// tbDEBezeichnung
			// 
			this.tbDEBezeichnung.Location = new System.Drawing.Point(64, 75);
			this.tbDEBezeichnung.Name = "tbDEBezeichnung";
			this.tbDEBezeichnung.Size = new System.Drawing.Size(249, 25);
			this.tbDEBezeichnung.TabIndex = 17;
			this.tbDEBezeichnung.Visible = false;
			// 
			// lvKonten4export
			// 
			this.lvKonten4export.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDEId,
            this.colDEBez,
            this.colDESteuersatz,
            this.colDEKontoIntern,
            this.colDEKontoExtern,
            this.colDEAktion1,
            this.colDEAktion2});
			this.lvKonten4export.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvKonten4export.FullRowSelect = true;
			this.lvKonten4export.GridLines = true;
			this.lvKonten4export.HideSelection = false;
			this.lvKonten4export.Location = new System.Drawing.Point(0, 25);
			this.lvKonten4export.Name = "lvKonten4export";
			this.lvKonten4export.Size = new System.Drawing.Size(1530, 895);
			this.lvKonten4export.SmallImageList = this.imageList2;
			this.lvKonten4export.TabIndex = 3;
			this.lvKonten4export.TabStop = false;
			this.lvKonten4export.UseCompatibleStateImageBehavior = false;
			this.lvKonten4export.View = System.Windows.Forms.View.Details;
			this.lvKonten4export.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvKonten4export_MouseDoubleClick);
			// 
			// colDEId
			// 
			this.colDEId.Text = "Id";
			// 
			// colDEBez
			// 
			this.colDEBez.Text = "Bezeichnung";
			this.colDEBez.Width = 250;
			// 
			// colDESteuersatz
			// 
			this.colDESteuersatz.Text = "Steuersatz";
			this.colDESteuersatz.Width = 80;
			// 
			// colDEKontoIntern
			// 
			this.colDEKontoIntern.Text = "Konto (intern)";
			this.colDEKontoIntern.Width = 120;
			// 
			// colDEKontoExtern
			// 
			this.colDEKontoExtern.Text = "Konto (extern)";
			this.colDEKontoExtern.Width = 120;
			// 
			// colDEAktion1
			// 
			this.colDEAktion1.Text = "";
			this.colDEAktion1.Width = 30;
			// 
			// colDEAktion2
			// 
			this.colDEAktion2.Text = "";
			this.colDEAktion2.Width = 30;
			// 
			// toolStrip8
			// 
			this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDatevExportNeu});
			this.toolStrip8.Location = new System.Drawing.Point(0, 0);
			this.toolStrip8.Name = "toolStrip8";
			this.toolStrip8.Size = new System.Drawing.Size(1530, 25);
			this.toolStrip8.TabIndex = 4;
			this.toolStrip8.Text = "toolStrip8";
			// 
			// tsbtnDatevExportNeu
			// 
			this.tsbtnDatevExportNeu.Image = global::myAccomodation.Properties.Resources._244;
			this.tsbtnDatevExportNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnDatevExportNeu.Name = "tsbtnDatevExportNeu";
			this.tsbtnDatevExportNeu.Size = new System.Drawing.Size(49, 22);
			this.tsbtnDatevExportNeu.Text = "Neu";
			this.tsbtnDatevExportNeu.Click += new System.EventHandler(this.tsbtnDatevExportNeu_Click);
			// 
			// uiPanelTSE
			// 
			this.uiPanelTSE.InnerContainer = this.uiPanel19Container;
			this.uiPanelTSE.Location = new System.Drawing.Point(0, 0);
			this.uiPanelTSE.Name = "uiPanelTSE";
			this.uiPanelTSE.Size = new System.Drawing.Size(1532, 945);
			this.uiPanelTSE.TabIndex = 4;
			this.uiPanelTSE.Text = "TSE-Anbindung";
			// 
			// uiPanel19Container
			// 
			this.uiPanel19Container.Controls.Add(this.panelTSE);
			this.uiPanel19Container.Controls.Add(this.cbKeinTSEVerwenden);
			this.uiPanel19Container.Location = new System.Drawing.Point(1, 24);
			this.uiPanel19Container.Name = "uiPanel19Container";
			this.uiPanel19Container.Size = new System.Drawing.Size(1530, 920);
			this.uiPanel19Container.TabIndex = 0;
			// 
			// panelTSE
			// 
			this.panelTSE.Controls.Add(this.btnKonfigAnlegen);
			this.panelTSE.Controls.Add(this.label74);
			this.panelTSE.Controls.Add(this.tbIPPort);
			this.panelTSE.Controls.Add(this.label73);
			this.panelTSE.Controls.Add(this.groupBoxTSEUebernahme);
			this.panelTSE.Controls.Add(this.pnManagement);
			this.panelTSE.Controls.Add(this.pnAfterInit);
			this.panelTSE.Controls.Add(this.btnInit);
			this.panelTSE.Controls.Add(this.labelEingerichtet);
			this.panelTSE.Controls.Add(this.btnSetupStarten);
			this.panelTSE.Controls.Add(this.tbCredential);
			this.panelTSE.Controls.Add(this.labelMeldung);
			this.panelTSE.Controls.Add(this.label70);
			this.panelTSE.Controls.Add(this.tbAdminPUK);
			this.panelTSE.Controls.Add(this.labelUSBSerNr);
			this.panelTSE.Controls.Add(this.label71);
			this.panelTSE.Controls.Add(this.tbAdminPIN);
			this.panelTSE.Controls.Add(this.label72);
			this.panelTSE.Controls.Add(this.tbTimePIN);
			this.panelTSE.Controls.Add(this.label60);
			this.panelTSE.Controls.Add(this.tbClient);
			this.panelTSE.Controls.Add(this.label68);
			this.panelTSE.Controls.Add(this.tbLaufwerkbuchstabe);
			this.panelTSE.Controls.Add(this.label69);
			this.panelTSE.Location = new System.Drawing.Point(51, 63);
			this.panelTSE.Name = "panelTSE";
			this.panelTSE.Size = new System.Drawing.Size(871, 541);
			this.panelTSE.TabIndex = 46;
			// 
			// btnKonfigAnlegen
			// 
			this.btnKonfigAnlegen.Location = new System.Drawing.Point(115, 294);
			this.btnKonfigAnlegen.Name = "btnKonfigAnlegen";
			this.btnKonfigAnlegen.Size = new System.Drawing.Size(196, 35);
			this.btnKonfigAnlegen.TabIndex = 67;
			this.btnKonfigAnlegen.Text = "Neue Konfiguration anlegen";
			this.btnKonfigAnlegen.UseVisualStyleBackColor = true;
			this.btnKonfigAnlegen.Click += new System.EventHandler(this.btnKonfigAnlegen_Click);
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label74.Location = new System.Drawing.Point(112, 75);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(278, 14);
			this.label74.TabIndex = 66;
			this.label74.Text = "(bei mehreren TSE-Sticks pro Stick eine eigene Nummer)";
			// 
			// tbIPPort
			// 
			this.tbIPPort.Location = new System.Drawing.Point(115, 51);
			this.tbIPPort.MaxLength = 5;
			this.tbIPPort.Name = "tbIPPort";
			this.tbIPPort.Size = new System.Drawing.Size(54, 25);
			this.tbIPPort.TabIndex = 49;
			this.tbIPPort.Text = "2011";
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(52, 53);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(49, 17);
			this.label73.TabIndex = 65;
			this.label73.Text = "IP Port:";
			// 
			// groupBoxTSEUebernahme
			// 
			this.groupBoxTSEUebernahme.Controls.Add(this.btnOK);
			this.groupBoxTSEUebernahme.Controls.Add(this.cbTSEKonfigUebernahme);
			this.groupBoxTSEUebernahme.Location = new System.Drawing.Point(20, 375);
			this.groupBoxTSEUebernahme.Name = "groupBoxTSEUebernahme";
			this.groupBoxTSEUebernahme.Size = new System.Drawing.Size(293, 65);
			this.groupBoxTSEUebernahme.TabIndex = 64;
			this.groupBoxTSEUebernahme.TabStop = false;
			this.groupBoxTSEUebernahme.Text = "Bestehende TSE-Konfiguration übernehmen";
			this.groupBoxTSEUebernahme.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(234, 28);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(43, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cbTSEKonfigUebernahme
			// 
			this.cbTSEKonfigUebernahme.FormattingEnabled = true;
			this.cbTSEKonfigUebernahme.Location = new System.Drawing.Point(8, 27);
			this.cbTSEKonfigUebernahme.Name = "cbTSEKonfigUebernahme";
			this.cbTSEKonfigUebernahme.Size = new System.Drawing.Size(219, 25);
			this.cbTSEKonfigUebernahme.TabIndex = 0;
			// 
			// pnManagement
			// 
			this.pnManagement.Controls.Add(this.btnFactoryDefault);
			this.pnManagement.Enabled = false;
			this.pnManagement.Location = new System.Drawing.Point(457, 319);
			this.pnManagement.Name = "pnManagement";
			this.pnManagement.Size = new System.Drawing.Size(261, 81);
			this.pnManagement.TabIndex = 63;
			// 
			// btnFactoryDefault
			// 
			this.btnFactoryDefault.Location = new System.Drawing.Point(38, 13);
			this.btnFactoryDefault.Margin = new System.Windows.Forms.Padding(4);
			this.btnFactoryDefault.Name = "btnFactoryDefault";
			this.btnFactoryDefault.Size = new System.Drawing.Size(198, 45);
			this.btnFactoryDefault.TabIndex = 7;
			this.btnFactoryDefault.Text = "Factory Default";
			this.btnFactoryDefault.UseVisualStyleBackColor = true;
			this.btnFactoryDefault.Click += new System.EventHandler(this.btnFactoryDefault_Click);
			// 
			// pnAfterInit
			// 
			this.pnAfterInit.Controls.Add(this.pnTransactions);
			this.pnAfterInit.Controls.Add(this.btnZeitSetzen);
			this.pnAfterInit.Controls.Add(this.btnSelfTest);
			this.pnAfterInit.Enabled = false;
			this.pnAfterInit.Location = new System.Drawing.Point(457, 74);
			this.pnAfterInit.Name = "pnAfterInit";
			this.pnAfterInit.Size = new System.Drawing.Size(261, 238);
			this.pnAfterInit.TabIndex = 62;
			// 
			// pnTransactions
			// 
			this.pnTransactions.Controls.Add(this.btnTransaktionBeenden);
			this.pnTransactions.Controls.Add(this.btnStartTransaktion);
			this.pnTransactions.Enabled = false;
			this.pnTransactions.Location = new System.Drawing.Point(10, 106);
			this.pnTransactions.Name = "pnTransactions";
			this.pnTransactions.Size = new System.Drawing.Size(240, 112);
			this.pnTransactions.TabIndex = 29;
			// 
			// btnTransaktionBeenden
			// 
			this.btnTransaktionBeenden.Location = new System.Drawing.Point(28, 61);
			this.btnTransaktionBeenden.Margin = new System.Windows.Forms.Padding(4);
			this.btnTransaktionBeenden.Name = "btnTransaktionBeenden";
			this.btnTransaktionBeenden.Size = new System.Drawing.Size(198, 40);
			this.btnTransaktionBeenden.TabIndex = 34;
			this.btnTransaktionBeenden.Text = "Transaktion beenden";
			this.btnTransaktionBeenden.UseVisualStyleBackColor = true;
			this.btnTransaktionBeenden.Click += new System.EventHandler(this.btnTransaktionBeenden_Click);
			// 
			// btnStartTransaktion
			// 
			this.btnStartTransaktion.Location = new System.Drawing.Point(28, 12);
			this.btnStartTransaktion.Margin = new System.Windows.Forms.Padding(4);
			this.btnStartTransaktion.Name = "btnStartTransaktion";
			this.btnStartTransaktion.Size = new System.Drawing.Size(198, 40);
			this.btnStartTransaktion.TabIndex = 33;
			this.btnStartTransaktion.Text = "Transaktion starten";
			this.btnStartTransaktion.UseVisualStyleBackColor = true;
			this.btnStartTransaktion.Click += new System.EventHandler(this.btnStartTransaktion_Click);
			// 
			// btnZeitSetzen
			// 
			this.btnZeitSetzen.Location = new System.Drawing.Point(38, 65);
			this.btnZeitSetzen.Margin = new System.Windows.Forms.Padding(4);
			this.btnZeitSetzen.Name = "btnZeitSetzen";
			this.btnZeitSetzen.Size = new System.Drawing.Size(198, 40);
			this.btnZeitSetzen.TabIndex = 28;
			this.btnZeitSetzen.Text = "Zeit setzen";
			this.btnZeitSetzen.UseVisualStyleBackColor = true;
			this.btnZeitSetzen.Click += new System.EventHandler(this.btnZeitSetzen_Click);
			// 
			// btnSelfTest
			// 
			this.btnSelfTest.Location = new System.Drawing.Point(38, 16);
			this.btnSelfTest.Margin = new System.Windows.Forms.Padding(4);
			this.btnSelfTest.Name = "btnSelfTest";
			this.btnSelfTest.Size = new System.Drawing.Size(198, 40);
			this.btnSelfTest.TabIndex = 27;
			this.btnSelfTest.Text = "Self Test";
			this.btnSelfTest.UseVisualStyleBackColor = true;
			this.btnSelfTest.Click += new System.EventHandler(this.btnSelfTest_Click);
			// 
			// btnInit
			// 
			this.btnInit.Location = new System.Drawing.Point(495, 26);
			this.btnInit.Margin = new System.Windows.Forms.Padding(4);
			this.btnInit.Name = "btnInit";
			this.btnInit.Size = new System.Drawing.Size(198, 40);
			this.btnInit.TabIndex = 61;
			this.btnInit.Text = "Initialisieren";
			this.btnInit.UseVisualStyleBackColor = true;
			this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			// 
			// labelEingerichtet
			// 
			this.labelEingerichtet.AutoSize = true;
			this.labelEingerichtet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEingerichtet.Location = new System.Drawing.Point(25, 271);
			this.labelEingerichtet.Name = "labelEingerichtet";
			this.labelEingerichtet.Size = new System.Drawing.Size(31, 16);
			this.labelEingerichtet.TabIndex = 60;
			this.labelEingerichtet.Text = "<..>";
			// 
			// btnSetupStarten
			// 
			this.btnSetupStarten.Enabled = false;
			this.btnSetupStarten.Location = new System.Drawing.Point(115, 333);
			this.btnSetupStarten.Name = "btnSetupStarten";
			this.btnSetupStarten.Size = new System.Drawing.Size(198, 34);
			this.btnSetupStarten.TabIndex = 55;
			this.btnSetupStarten.Text = "Setup durchführen";
			this.btnSetupStarten.UseVisualStyleBackColor = true;
			this.btnSetupStarten.Click += new System.EventHandler(this.btnSetupStarten_Click);
			// 
			// tbCredential
			// 
			this.tbCredential.Location = new System.Drawing.Point(115, 233);
			this.tbCredential.MaxLength = 10;
			this.tbCredential.Name = "tbCredential";
			this.tbCredential.Size = new System.Drawing.Size(198, 25);
			this.tbCredential.TabIndex = 54;
			this.tbCredential.Text = "myAccomodation";
			// 
			// labelMeldung
			// 
			this.labelMeldung.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelMeldung.Location = new System.Drawing.Point(0, 467);
			this.labelMeldung.Name = "labelMeldung";
			this.labelMeldung.Size = new System.Drawing.Size(871, 74);
			this.labelMeldung.TabIndex = 59;
			this.labelMeldung.Text = "<...>";
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(34, 236);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(70, 17);
			this.label70.TabIndex = 50;
			this.label70.Text = "Credential:";
			// 
			// tbAdminPUK
			// 
			this.tbAdminPUK.Location = new System.Drawing.Point(115, 197);
			this.tbAdminPUK.MaxLength = 10;
			this.tbAdminPUK.Name = "tbAdminPUK";
			this.tbAdminPUK.Size = new System.Drawing.Size(198, 25);
			this.tbAdminPUK.TabIndex = 53;
			this.tbAdminPUK.Text = "ADMIN_PUK";
			// 
			// labelUSBSerNr
			// 
			this.labelUSBSerNr.AutoSize = true;
			this.labelUSBSerNr.Location = new System.Drawing.Point(142, 21);
			this.labelUSBSerNr.Name = "labelUSBSerNr";
			this.labelUSBSerNr.Size = new System.Drawing.Size(164, 17);
			this.labelUSBSerNr.TabIndex = 58;
			this.labelUSBSerNr.Text = "<USB-Stick Serialnummer>";
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(24, 200);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(76, 17);
			this.label71.TabIndex = 47;
			this.label71.Text = "Admin PUK:";
			// 
			// tbAdminPIN
			// 
			this.tbAdminPIN.Location = new System.Drawing.Point(115, 160);
			this.tbAdminPIN.MaxLength = 10;
			this.tbAdminPIN.Name = "tbAdminPIN";
			this.tbAdminPIN.Size = new System.Drawing.Size(198, 25);
			this.tbAdminPIN.TabIndex = 52;
			this.tbAdminPIN.Text = "ADMIN_PIN";
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(30, 164);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(72, 17);
			this.label72.TabIndex = 45;
			this.label72.Text = "Admin PIN:";
			// 
			// tbTimePIN
			// 
			this.tbTimePIN.Location = new System.Drawing.Point(115, 126);
			this.tbTimePIN.MaxLength = 10;
			this.tbTimePIN.Name = "tbTimePIN";
			this.tbTimePIN.Size = new System.Drawing.Size(199, 25);
			this.tbTimePIN.TabIndex = 51;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(39, 130);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(63, 17);
			this.label60.TabIndex = 53;
			this.label60.Text = "Time PIN:";
			// 
			// tbClient
			// 
			this.tbClient.Location = new System.Drawing.Point(115, 95);
			this.tbClient.MaxLength = 25;
			this.tbClient.Name = "tbClient";
			this.tbClient.Size = new System.Drawing.Size(198, 25);
			this.tbClient.TabIndex = 50;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(43, 98);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(59, 17);
			this.label68.TabIndex = 49;
			this.label68.Text = "Client ID:";
			// 
			// tbLaufwerkbuchstabe
			// 
			this.tbLaufwerkbuchstabe.Location = new System.Drawing.Point(115, 18);
			this.tbLaufwerkbuchstabe.MaxLength = 1;
			this.tbLaufwerkbuchstabe.Name = "tbLaufwerkbuchstabe";
			this.tbLaufwerkbuchstabe.Size = new System.Drawing.Size(21, 25);
			this.tbLaufwerkbuchstabe.TabIndex = 48;
			this.tbLaufwerkbuchstabe.Text = "F";
			this.tbLaufwerkbuchstabe.TextChanged += new System.EventHandler(this.tbLaufwerkbuchstabe_TextChanged);
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(41, 23);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(62, 17);
			this.label69.TabIndex = 46;
			this.label69.Text = "Laufwerk:";
			// 
			// cbKeinTSEVerwenden
			// 
			this.cbKeinTSEVerwenden.AutoSize = true;
			this.cbKeinTSEVerwenden.Location = new System.Drawing.Point(51, 29);
			this.cbKeinTSEVerwenden.Name = "cbKeinTSEVerwenden";
			this.cbKeinTSEVerwenden.Size = new System.Drawing.Size(275, 21);
			this.cbKeinTSEVerwenden.TabIndex = 45;
			this.cbKeinTSEVerwenden.Text = "TSE-Funktion für Mandant nicht verwenden";
			this.cbKeinTSEVerwenden.UseVisualStyleBackColor = true;
			this.cbKeinTSEVerwenden.CheckedChanged += new System.EventHandler(this.cbKeinTSEVerwenden_CheckedChanged);
			this.cbKeinTSEVerwenden.Click += new System.EventHandler(this.cbKeinTSEVerwenden_Click);
			// 
			// uiPanelMailingprofil
			// 
			this.uiPanelMailingprofil.InnerContainer = this.uiPanelMailingprofilContainer;
			this.uiPanelMailingprofil.Location = new System.Drawing.Point(0, 0);
			this.uiPanelMailingprofil.Name = "uiPanelMailingprofil";
			this.uiPanelMailingprofil.Size = new System.Drawing.Size(1532, 945);
			this.uiPanelMailingprofil.TabIndex = 4;
			this.uiPanelMailingprofil.Text = "Mailingprofile";
			// 
			// uiPanelMailingprofilContainer
			// 
			this.uiPanelMailingprofilContainer.Controls.Add(this.splitContainer13);
			this.uiPanelMailingprofilContainer.Location = new System.Drawing.Point(1, 24);
			this.uiPanelMailingprofilContainer.Name = "uiPanelMailingprofilContainer";
			this.uiPanelMailingprofilContainer.Size = new System.Drawing.Size(1530, 920);
			this.uiPanelMailingprofilContainer.TabIndex = 0;
			// 
			// splitContainer13
			// 
			this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer13.Location = new System.Drawing.Point(0, 0);
			this.splitContainer13.Name = "splitContainer13";
			// 
			// splitContainer13.Panel1
			// 
			this.splitContainer13.Panel1.Controls.Add(this.btnMailingprofileLoeschen);
			this.splitContainer13.Panel1.Controls.Add(this.lvMailingprofile);
			this.splitContainer13.Panel1.Controls.Add(this.toolStrip10);
			// 
			// splitContainer13.Panel2
			// 
			this.splitContainer13.Panel2.Controls.Add(this.splitContainer14);
			this.splitContainer13.Size = new System.Drawing.Size(1530, 920);
			this.splitContainer13.SplitterDistance = 250;
			this.splitContainer13.TabIndex = 0;
			// 
			// btnMailingprofileLoeschen
			// 
			this.btnMailingprofileLoeschen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.btnMailingprofileLoeschen.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnMailingprofileLoeschen.Image")));
			this.btnMailingprofileLoeschen.Location = new System.Drawing.Point(189, 48);
			this.btnMailingprofileLoeschen.Name = "btnMailingprofileLoeschen";
			this.btnMailingprofileLoeschen.Size = new System.Drawing.Size(31, 30);
			this.btnMailingprofileLoeschen.TabIndex = 3;
			this.btnMailingprofileLoeschen.UseVisualStyleBackColor = false;
			this.btnMailingprofileLoeschen.Visible = false;
			this.btnMailingprofileLoeschen.Click += new System.EventHandler(this.btnMailingprofileLoeschen_Click);
			// 
			// lvMailingprofile
			// 
			this.lvMailingprofile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBez,
            this.columnHeader19});
			this.lvMailingprofile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvMailingprofile.FullRowSelect = true;
			this.lvMailingprofile.GridLines = true;
			this.lvMailingprofile.HideSelection = false;
			this.lvMailingprofile.Location = new System.Drawing.Point(0, 25);
			this.lvMailingprofile.Name = "lvMailingprofile";
			this.lvMailingprofile.Size = new System.Drawing.Size(250, 895);
			this.lvMailingprofile.TabIndex = 2;
			this.lvMailingprofile.UseCompatibleStateImageBehavior = false;
			this.lvMailingprofile.View = System.Windows.Forms.View.Details;
			this.lvMailingprofile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvMailingprofile_MouseClick);
			// 
			// colBez
			// 
			this.colBez.Text = "Mailingprofile";
			this.colBez.Width = 190;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "";
			this.columnHeader19.Width = 30;
			// 
			// toolStrip10
			// 
			this.toolStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuesMailingprofil});
			this.toolStrip10.Location = new System.Drawing.Point(0, 0);
			this.toolStrip10.Name = "toolStrip10";
			this.toolStrip10.Size = new System.Drawing.Size(250, 25);
			this.toolStrip10.TabIndex = 1;
			this.toolStrip10.Text = "toolStrip10";
			// 
			// tsbtnNeuesMailingprofil
			// 
			this.tsbtnNeuesMailingprofil.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsbtnNeuesMailingprofil.Image")));
			this.tsbtnNeuesMailingprofil.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnNeuesMailingprofil.Name = "tsbtnNeuesMailingprofil";
			this.tsbtnNeuesMailingprofil.Size = new System.Drawing.Size(176, 22);
			this.tsbtnNeuesMailingprofil.Text = "Neues Mailingprofil anlegen";
			this.tsbtnNeuesMailingprofil.Click += new System.EventHandler(this.tsbtnNeuesMailingprofil_Click);
			// 
			// splitContainer14
			// 
			this.splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer14.Location = new System.Drawing.Point(0, 0);
			this.splitContainer14.Name = "splitContainer14";
			this.splitContainer14.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer14.Panel1
			// 
			this.splitContainer14.Panel1.Controls.Add(this.groupBox10);
			this.splitContainer14.Panel1.Controls.Add(this.btnMailingProfilBezSpeichern);
			this.splitContainer14.Panel1.Controls.Add(this.tbMailingprofilBezeichnung);
			this.splitContainer14.Panel1.Controls.Add(this.label81);
			// 
			// splitContainer14.Panel2
			// 
			this.splitContainer14.Panel2.Controls.Add(this.flowMailingprofilaktionen);
			this.splitContainer14.Panel2.Controls.Add(this.toolStripMailingAktionen);
			this.splitContainer14.Size = new System.Drawing.Size(1276, 920);
			this.splitContainer14.SplitterDistance = 257;
			this.splitContainer14.TabIndex = 0;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.tbAntwortEMail);
			this.groupBox10.Controls.Add(this.tbAbsenderEMail);
			this.groupBox10.Controls.Add(this.label87);
			this.groupBox10.Controls.Add(this.label86);
			this.groupBox10.Controls.Add(this.tbPort);
			this.groupBox10.Controls.Add(this.label82);
			this.groupBox10.Controls.Add(this.tbMailPassword);
			this.groupBox10.Controls.Add(this.tbMailKennung);
			this.groupBox10.Controls.Add(this.tbSmtpServer);
			this.groupBox10.Controls.Add(this.label83);
			this.groupBox10.Controls.Add(this.label84);
			this.groupBox10.Controls.Add(this.label85);
			this.groupBox10.Location = new System.Drawing.Point(10, 45);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(901, 124);
			this.groupBox10.TabIndex = 13;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = " eMail-Versandeinstellungen ";
			// 
			// tbAntwortEMail
			// 
			this.tbAntwortEMail.Location = new System.Drawing.Point(484, 89);
			this.tbAntwortEMail.MaxLength = 50;
			this.tbAntwortEMail.Name = "tbAntwortEMail";
			this.tbAntwortEMail.Size = new System.Drawing.Size(401, 25);
			this.tbAntwortEMail.TabIndex = 12;
			this.toolTip1.SetToolTip(this.tbAntwortEMail, "Als Antwort-EMailadresse die eMail-Adresse angeben zu der die eMail geleitet werd" +
        "en soll wenn der Empfänger auf eMail antworten klickt.");
			// 
			// tbAbsenderEMail
			// 
			this.tbAbsenderEMail.Location = new System.Drawing.Point(484, 60);
			this.tbAbsenderEMail.MaxLength = 50;
			this.tbAbsenderEMail.Name = "tbAbsenderEMail";
			this.tbAbsenderEMail.Size = new System.Drawing.Size(401, 25);
			this.tbAbsenderEMail.TabIndex = 11;
			this.toolTip1.SetToolTip(this.tbAbsenderEMail, "Die Absender-EMailadresse sollte mit den Daten für den Mailversand übereinstimmen" +
        " um zu vermeiden dass die versendeten eMails im Spamfilter beim Empfänger landen" +
        ".");
			// 
			// label87
			// 
			this.label87.AutoSize = true;
			this.label87.Location = new System.Drawing.Point(392, 95);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(93, 17);
			this.label87.TabIndex = 10;
			this.label87.Text = "Antwort-EMail:";
			this.toolTip1.SetToolTip(this.label87, "Als Antwort-EMailadresse die eMail-Adresse angeben zu der die eMail geleitet werd" +
        "en soll wenn der Empfänger auf eMail antworten klickt.");
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.Location = new System.Drawing.Point(381, 63);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(104, 17);
			this.label86.TabIndex = 9;
			this.label86.Text = "Absender-EMail:";
			this.toolTip1.SetToolTip(this.label86, "Die Absender-EMailadresse sollte mit den Daten für den Mailversand übereinstimmen" +
        " um zu vermeiden dass die versendeten eMails im Spamfilter beim Empfänger landen" +
        ".");
			// 
			// tbPort
			// 
			this.tbPort.Location = new System.Drawing.Point(484, 30);
			this.tbPort.MaxLength = 50;
			this.tbPort.Name = "tbPort";
			this.tbPort.Size = new System.Drawing.Size(38, 25);
			this.tbPort.TabIndex = 8;
			this.tbPort.Text = "25";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(449, 33);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(35, 17);
			this.label82.TabIndex = 7;
			this.label82.Text = "Port:";
			// 
			// tbMailPassword
			// 
			this.tbMailPassword.Location = new System.Drawing.Point(110, 91);
			this.tbMailPassword.MaxLength = 50;
			this.tbMailPassword.Name = "tbMailPassword";
			this.tbMailPassword.PasswordChar = '*';
			this.tbMailPassword.Size = new System.Drawing.Size(265, 25);
			this.tbMailPassword.TabIndex = 5;
			// 
			// tbMailKennung
			// 
			this.tbMailKennung.Location = new System.Drawing.Point(110, 60);
			this.tbMailKennung.MaxLength = 50;
			this.tbMailKennung.Name = "tbMailKennung";
			this.tbMailKennung.Size = new System.Drawing.Size(265, 25);
			this.tbMailKennung.TabIndex = 4;
			// 
			// tbSmtpServer
			// 
			this.tbSmtpServer.Location = new System.Drawing.Point(110, 30);
			this.tbSmtpServer.MaxLength = 50;
			this.tbSmtpServer.Name = "tbSmtpServer";
			this.tbSmtpServer.Size = new System.Drawing.Size(265, 25);
			this.tbSmtpServer.TabIndex = 3;
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.Location = new System.Drawing.Point(41, 95);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(63, 17);
			this.label83.TabIndex = 2;
			this.label83.Text = "Passwort:";
			// 
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.Location = new System.Drawing.Point(41, 63);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(62, 17);
			this.label84.TabIndex = 1;
			this.label84.Text = "Kennung:";
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(16, 33);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(86, 17);
			this.label85.TabIndex = 0;
			this.label85.Text = "SMTP-Server:";
			// 
			// btnMailingProfilBezSpeichern
			// 
			this.btnMailingProfilBezSpeichern.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnMailingProfilBezSpeichern.Image")));
			this.btnMailingProfilBezSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMailingProfilBezSpeichern.Location = new System.Drawing.Point(510, 7);
			this.btnMailingProfilBezSpeichern.Name = "btnMailingProfilBezSpeichern";
			this.btnMailingProfilBezSpeichern.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnMailingProfilBezSpeichern.Size = new System.Drawing.Size(132, 29);
			this.btnMailingProfilBezSpeichern.TabIndex = 12;
			this.btnMailingProfilBezSpeichern.Text = "Profil speichern";
			this.btnMailingProfilBezSpeichern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnMailingProfilBezSpeichern.UseVisualStyleBackColor = true;
			this.btnMailingProfilBezSpeichern.Click += new System.EventHandler(this.btnMailingProfilBezSpeichern_Click);
			// 
			// tbMailingprofilBezeichnung
			// 
			this.tbMailingprofilBezeichnung.Location = new System.Drawing.Point(94, 10);
			this.tbMailingprofilBezeichnung.Name = "tbMailingprofilBezeichnung";
			this.tbMailingprofilBezeichnung.Size = new System.Drawing.Size(400, 25);
			this.tbMailingprofilBezeichnung.TabIndex = 1;
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			this.label81.Location = new System.Drawing.Point(7, 13);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(83, 17);
			this.label81.TabIndex = 0;
			this.label81.Text = "Bezeichnung:";
			// 
			// flowMailingprofilaktionen
			// 
			this.flowMailingprofilaktionen.AutoScroll = true;
			this.flowMailingprofilaktionen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowMailingprofilaktionen.Location = new System.Drawing.Point(0, 25);
			this.flowMailingprofilaktionen.Name = "flowMailingprofilaktionen";
			this.flowMailingprofilaktionen.Size = new System.Drawing.Size(1276, 634);
			this.flowMailingprofilaktionen.TabIndex = 2;
			// 
			// toolStripMailingAktionen
			// 
			this.toolStripMailingAktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueMailingprofilAktionAnlegen});
			this.toolStripMailingAktionen.Location = new System.Drawing.Point(0, 0);
			this.toolStripMailingAktionen.Name = "toolStripMailingAktionen";
			this.toolStripMailingAktionen.Size = new System.Drawing.Size(1276, 25);
			this.toolStripMailingAktionen.TabIndex = 1;
			this.toolStripMailingAktionen.Text = "toolStrip9";
			// 
			// tsbtnNeueMailingprofilAktionAnlegen
			// 
			this.tsbtnNeueMailingprofilAktionAnlegen.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsbtnNeueMailingprofilAktionAnlegen.Image")));
			this.tsbtnNeueMailingprofilAktionAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnNeueMailingprofilAktionAnlegen.Name = "tsbtnNeueMailingprofilAktionAnlegen";
			this.tsbtnNeueMailingprofilAktionAnlegen.Size = new System.Drawing.Size(156, 22);
			this.tsbtnNeueMailingprofilAktionAnlegen.Text = "Neue Aktion hinzufügen";
			this.tsbtnNeueMailingprofilAktionAnlegen.Click += new System.EventHandler(this.tsbtnNeueMailingprofilAktionAnlegen_Click);
			// 
			// uiPanel1
			// 
			this.uiPanel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uiPanel1.InnerContainer = this.uiPanel1Container;
			this.uiPanel1.Location = new System.Drawing.Point(0, 0);
			this.uiPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uiPanel1.Name = "uiPanel1";
			this.uiPanel1.Size = new System.Drawing.Size(201, 675);
			this.uiPanel1.TabIndex = 4;
			this.uiPanel1.Text = "Mandanten";
			// 
			// uiPanel1Container
			// 
			this.uiPanel1Container.Location = new System.Drawing.Point(0, 0);
			this.uiPanel1Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uiPanel1Container.Name = "uiPanel1Container";
			this.uiPanel1Container.Size = new System.Drawing.Size(201, 675);
			this.uiPanel1Container.TabIndex = 0;
			// 
			// uiPanel2
			// 
			this.uiPanel2.InnerContainer = this.uiPanel2Container;
			this.uiPanel2.Location = new System.Drawing.Point(205, 0);
			this.uiPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uiPanel2.Name = "uiPanel2";
			this.uiPanel2.Size = new System.Drawing.Size(594, 675);
			this.uiPanel2.TabIndex = 4;
			// 
			// uiPanel2Container
			// 
			this.uiPanel2Container.Location = new System.Drawing.Point(0, 0);
			this.uiPanel2Container.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uiPanel2Container.Name = "uiPanel2Container";
			this.uiPanel2Container.Size = new System.Drawing.Size(594, 675);
			this.uiPanel2Container.TabIndex = 0;
			// 
			// uiPanel0
			// 
			this.uiPanel0.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanel0.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.TabGroup;
			this.uiPanel0.Location = new System.Drawing.Point(3, 3);
			this.uiPanel0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uiPanel0.Name = "uiPanel0";
			this.uiPanel0.Size = new System.Drawing.Size(999, 675);
			this.uiPanel0.TabIndex = 4;
			this.uiPanel0.Text = "Panel 0";
			// 
			// uiPanel7
			// 
			this.uiPanel7.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanel7.InnerContainer = this.uiPanel7Container;
			this.uiPanel7.Location = new System.Drawing.Point(106, 0);
			this.uiPanel7.Name = "uiPanel7";
			this.uiPanel7.Size = new System.Drawing.Size(893, 577);
			this.uiPanel7.TabIndex = 4;
			this.uiPanel7.Text = "Daten";
			// 
			// uiPanel7Container
			// 
			this.uiPanel7Container.Location = new System.Drawing.Point(0, 0);
			this.uiPanel7Container.Name = "uiPanel7Container";
			this.uiPanel7Container.Size = new System.Drawing.Size(0, 0);
			this.uiPanel7Container.TabIndex = 0;
			// 
			// uiTab1
			// 
			this.uiTab1.Location = new System.Drawing.Point(241, 220);
			this.uiTab1.Name = "uiTab1";
			this.uiTab1.Size = new System.Drawing.Size(482, 175);
			this.uiTab1.TabIndex = 1;
			// 
			// labeleMeldeschein
			// 
			this.labeleMeldeschein.AutoSize = true;
			this.labeleMeldeschein.Location = new System.Drawing.Point(3, 0);
			this.labeleMeldeschein.Name = "labeleMeldeschein";
			this.labeleMeldeschein.Size = new System.Drawing.Size(73, 13);
			this.labeleMeldeschein.TabIndex = 0;
			this.labeleMeldeschein.Text = "eMeldeschein";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "myEvleRex";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Beschreibung";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Anschrift";
			// 
			// uiPanel9
			// 
			this.uiPanel9.Location = new System.Drawing.Point(3, 3);
			this.uiPanel9.Name = "uiPanel9";
			this.uiPanel9.Size = new System.Drawing.Size(200, 256);
			this.uiPanel9.TabIndex = 4;
			this.uiPanel9.Text = "Panel 9";
			// 
			// uiPanel10
			// 
			this.uiPanel10.Location = new System.Drawing.Point(3, 3);
			this.uiPanel10.Name = "uiPanel10";
			this.uiPanel10.Size = new System.Drawing.Size(200, 256);
			this.uiPanel10.TabIndex = 4;
			this.uiPanel10.Text = "Panel 10";
			// 
			// uiPanel11
			// 
			this.uiPanel11.Location = new System.Drawing.Point(3, 3);
			this.uiPanel11.Name = "uiPanel11";
			this.uiPanel11.Size = new System.Drawing.Size(200, 256);
			this.uiPanel11.TabIndex = 4;
			this.uiPanel11.Text = "Panel 11";
			// 
			// mandantenContextMenu
			// 
			this.mandantenContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMandantname,
            this.toolStripSeparator1,
            this.tsbtnMandantLoeschen,
            this.toolStripSeparator2});
			this.mandantenContextMenu.Name = "contextMenuStrip1";
			this.mandantenContextMenu.Size = new System.Drawing.Size(167, 63);
			// 
			// tsMandantname
			// 
			this.tsMandantname.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tsMandantname.MaxLength = 20;
			this.tsMandantname.Name = "tsMandantname";
			this.tsMandantname.Size = new System.Drawing.Size(100, 23);
			this.tsMandantname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsMandantname_KeyDown);
			this.tsMandantname.TextChanged += new System.EventHandler(this.tsMandantname_TextChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
			// 
			// tsbtnMandantLoeschen
			// 
			this.tsbtnMandantLoeschen.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("tsbtnMandantLoeschen.Image")));
			this.tsbtnMandantLoeschen.Name = "tsbtnMandantLoeschen";
			this.tsbtnMandantLoeschen.Size = new System.Drawing.Size(166, 22);
			this.tsbtnMandantLoeschen.Text = "Mandant löschen";
			this.tsbtnMandantLoeschen.Click += new System.EventHandler(this.tsbtnMandantLoeschen_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
			// 
			// uiPanel5
			// 
			this.uiPanel5.Location = new System.Drawing.Point(3, 3);
			this.uiPanel5.Name = "uiPanel5";
			this.uiPanel5.Size = new System.Drawing.Size(200, 256);
			this.uiPanel5.TabIndex = 4;
			this.uiPanel5.Text = "Panel 5";
			// 
			// uiPanel12
			// 
			this.uiPanel12.Location = new System.Drawing.Point(3, 3);
			this.uiPanel12.Name = "uiPanel12";
			this.uiPanel12.Size = new System.Drawing.Size(200, 256);
			this.uiPanel12.TabIndex = 4;
			this.uiPanel12.Text = "Panel 12";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// uiPanel13
			// 
			this.uiPanel13.Location = new System.Drawing.Point(3, 3);
			this.uiPanel13.Name = "uiPanel13";
			this.uiPanel13.Size = new System.Drawing.Size(200, 256);
			this.uiPanel13.TabIndex = 4;
			this.uiPanel13.Text = "Panel 13";
			// 
			// uiPanel14
			// 
			this.uiPanel14.Location = new System.Drawing.Point(3, 3);
			this.uiPanel14.Name = "uiPanel14";
			this.uiPanel14.Size = new System.Drawing.Size(200, 256);
			this.uiPanel14.TabIndex = 4;
			this.uiPanel14.Text = "Panel 14";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// uiPanel15
			// 
			this.uiPanel15.Location = new System.Drawing.Point(3, 3);
			this.uiPanel15.Name = "uiPanel15";
			this.uiPanel15.Size = new System.Drawing.Size(200, 256);
			this.uiPanel15.TabIndex = 4;
			this.uiPanel15.Text = "Panel 15";
			// 
			// uiPanel16
			// 
			this.uiPanel16.Location = new System.Drawing.Point(3, 3);
			this.uiPanel16.Name = "uiPanel16";
			this.uiPanel16.Size = new System.Drawing.Size(200, 256);
			this.uiPanel16.TabIndex = 4;
			this.uiPanel16.Text = "Panel 16";
			// 
			// uiPanel17
			// 
			this.uiPanel17.Location = new System.Drawing.Point(3, 3);
			this.uiPanel17.Name = "uiPanel17";
			this.uiPanel17.Size = new System.Drawing.Size(200, 256);
			this.uiPanel17.TabIndex = 4;
			this.uiPanel17.Text = "Panel 17";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(40, 40);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(56, 13);
			this.label62.TabIndex = 0;
			this.label62.Text = "Melder ID:";
			// 
			// uiPanel18
			// 
			this.uiPanel18.Location = new System.Drawing.Point(3, 3);
			this.uiPanel18.Name = "uiPanel18";
			this.uiPanel18.Size = new System.Drawing.Size(200, 256);
			this.uiPanel18.TabIndex = 4;
			this.uiPanel18.Text = "Panel 18";
			// 
			// uiPanel19
			// 
			this.uiPanel19.Location = new System.Drawing.Point(3, 3);
			this.uiPanel19.Name = "uiPanel19";
			this.uiPanel19.Size = new System.Drawing.Size(200, 256);
			this.uiPanel19.TabIndex = 4;
			this.uiPanel19.Text = "Panel 19";
			// 
			// MandantenStamm
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1730, 1151);
			this.Controls.Add(this.uiPanel3);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "MandantenStamm";
			this.Text = "Mandaten-Stammdaten";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MandantenStamm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
			this.uiPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanel4)).EndInit();
			this.uiPanel4.ResumeLayout(false);
			this.uiPanel4Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bbMandanten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMandanten)).EndInit();
			this.uiPanelMandanten.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
			this.uiPanel6.ResumeLayout(false);
			this.uiPanel6Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bbBereiche)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).EndInit();
			this.uiPanel8.ResumeLayout(false);
		}
	}
}
