using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation {
public partial class MandantenStamm : Form {
	/// <summary>
	/// Lays out channel mapping, deposit and map panels; inline editors start hidden.
	/// </summary>
	private void InitializeComponentPart5()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MandantenStamm));
		lvDRATATRAMappingLogies.MouseDoubleClick += lvDRATATRAMappingLogies_MouseDoubleClick;
		columnHeader18.Text = "Rate";
		columnHeader18.Width = 140;
		columnHeader16.Text = "Logie";
		columnHeader16.Width = 140;
		columnHeader17.Text = "Preisgruppe";
		columnHeader17.Width = 140;
		columnHeader20.Text = "";
		columnHeader20.Width = 30;
		columnHeader21.Text = "";
		columnHeader21.Width = 30;
		//
		// btnDRATATRAMappingZLDelete
		//
		this.btnDRATATRAMappingZLDelete.BackColor = System.Drawing.Color.Red;
		this.btnDRATATRAMappingZLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDRATATRAMappingZLDelete.Image")));
		this.btnDRATATRAMappingZLDelete.Location = new System.Drawing.Point(586, 379);
		this.btnDRATATRAMappingZLDelete.Name = "btnDRATATRAMappingZLDelete";
		this.btnDRATATRAMappingZLDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDRATATRAMappingZLDelete.TabIndex = 54;
		this.btnDRATATRAMappingZLDelete.UseVisualStyleBackColor = false;
		this.btnDRATATRAMappingZLDelete.Visible = false;
		this.btnDRATATRAMappingZLDelete.Click += new System.EventHandler(this.btnDRATATRAMappingZLDelete_Click);
		//
		// btnDRATATRAMappingZLSave
		//
		this.btnDRATATRAMappingZLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDRATATRAMappingZLSave.Image")));
		this.btnDRATATRAMappingZLSave.Location = new System.Drawing.Point(556, 379);
		this.btnDRATATRAMappingZLSave.Name = "btnDRATATRAMappingZLSave";
		this.btnDRATATRAMappingZLSave.Size = new System.Drawing.Size(27, 24);
		this.btnDRATATRAMappingZLSave.TabIndex = 53;
		this.btnDRATATRAMappingZLSave.UseVisualStyleBackColor = true;
		this.btnDRATATRAMappingZLSave.Visible = false;
		this.btnDRATATRAMappingZLSave.Click += new System.EventHandler(this.btnDRATATRAMappingZLSave_Click);
		//
		// cbDRATATRAOtaZLAuswahl
		//
		this.cbDRATATRAOtaZLAuswahl.FormattingEnabled = true;
		this.cbDRATATRAOtaZLAuswahl.Location = new System.Drawing.Point(375, 379);
		this.cbDRATATRAOtaZLAuswahl.Name = "cbDRATATRAOtaZLAuswahl";
		this.cbDRATATRAOtaZLAuswahl.Size = new System.Drawing.Size(177, 25);
		this.cbDRATATRAOtaZLAuswahl.TabIndex = 52;
		this.cbDRATATRAOtaZLAuswahl.Visible = false;
		//
		// lvDRATATRAMappingServices
		//
		this.lvDRATATRAMappingServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3,
			this.columnHeader12,
			this.columnHeader15,
			this.columnHeader11,
			this.columnHeader13,
			this.columnHeader14});
		this.lvDRATATRAMappingServices.Dock = System.Windows.Forms.DockStyle.Left;
		this.lvDRATATRAMappingServices.FullRowSelect = true;
		this.lvDRATATRAMappingServices.GridLines = true;
		this.lvDRATATRAMappingServices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDRATATRAMappingServices.HideSelection = false;
		this.lvDRATATRAMappingServices.Location = new System.Drawing.Point(3, 333);
		this.lvDRATATRAMappingServices.MultiSelect = false;
		this.lvDRATATRAMappingServices.Name = "lvDRATATRAMappingServices";
		this.lvDRATATRAMappingServices.Size = new System.Drawing.Size(648, 425);
		this.lvDRATATRAMappingServices.TabIndex = 51;
		this.lvDRATATRAMappingServices.UseCompatibleStateImageBehavior = false;
		this.lvDRATATRAMappingServices.View = System.Windows.Forms.View.Details;
		this.lvDRATATRAMappingServices.MouseDoubleClick += lvDRATATRAMappingServices_MouseDoubleClick;
		this.columnHeader3.Text = "Zusatz-Leistung in DRATATRA";
		this.columnHeader3.Width = 180;
		this.columnHeader12.Text = "Preis";
		this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.columnHeader15.Text = "Typ";
		this.columnHeader15.Width = 130;
		this.columnHeader11.Text = "Zusatz-Leistung";
		this.columnHeader11.Width = 180;
		this.columnHeader13.Text = "";
		this.columnHeader13.Width = 30;
		this.columnHeader14.Text = "";
		this.columnHeader14.Width = 30;
		//
		// btnDRATATRAMappingDelete
		//
		this.btnDRATATRAMappingDelete.BackColor = System.Drawing.Color.Red;
		this.btnDRATATRAMappingDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDRATATRAMappingDelete.Image")));
		this.btnDRATATRAMappingDelete.Location = new System.Drawing.Point(767, 45);
		this.btnDRATATRAMappingDelete.Name = "btnDRATATRAMappingDelete";
		this.btnDRATATRAMappingDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDRATATRAMappingDelete.TabIndex = 50;
		this.btnDRATATRAMappingDelete.UseVisualStyleBackColor = false;
		this.btnDRATATRAMappingDelete.Visible = false;
		this.btnDRATATRAMappingDelete.Click += new System.EventHandler(this.btnDRATATRAMappingDelete_Click);
		//
		// btnDRATATRAMappingSave
		//
		this.btnDRATATRAMappingSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDRATATRAMappingSave.Image")));
		this.btnDRATATRAMappingSave.Location = new System.Drawing.Point(737, 45);
		this.btnDRATATRAMappingSave.Name = "btnDRATATRAMappingSave";
		this.btnDRATATRAMappingSave.Size = new System.Drawing.Size(27, 24);
		this.btnDRATATRAMappingSave.TabIndex = 49;
		this.btnDRATATRAMappingSave.UseVisualStyleBackColor = true;
		this.btnDRATATRAMappingSave.Visible = false;
		this.btnDRATATRAMappingSave.Click += new System.EventHandler(this.btnDRATATRAMappingSave_Click);
		//
		// cbDRATATRAOtaZuordnungMaxAnzahl
		//
		this.cbDRATATRAOtaZuordnungMaxAnzahl.FormattingEnabled = true;
		this.cbDRATATRAOtaZuordnungMaxAnzahl.Location = new System.Drawing.Point(651, 45);
		this.cbDRATATRAOtaZuordnungMaxAnzahl.Name = "cbDRATATRAOtaZuordnungMaxAnzahl";
		this.cbDRATATRAOtaZuordnungMaxAnzahl.Size = new System.Drawing.Size(75, 25);
		this.cbDRATATRAOtaZuordnungMaxAnzahl.TabIndex = 2;
		this.cbDRATATRAOtaZuordnungMaxAnzahl.Visible = false;
		//
		// cbDRATATRAOtaKatZuordnung
		//
		this.cbDRATATRAOtaKatZuordnung.FormattingEnabled = true;
		this.cbDRATATRAOtaKatZuordnung.Location = new System.Drawing.Point(345, 45);
		this.cbDRATATRAOtaKatZuordnung.Name = "cbDRATATRAOtaKatZuordnung";
		this.cbDRATATRAOtaKatZuordnung.Size = new System.Drawing.Size(300, 25);
		this.cbDRATATRAOtaKatZuordnung.TabIndex = 1;
		this.cbDRATATRAOtaKatZuordnung.Visible = false;
		this.cbDRATATRAOtaKatZuordnung.SelectedIndexChanged += new System.EventHandler(this.cbDRATATRAOtaKatZuordnung_SelectedIndexChanged);
		//
		// lvDRATATRAMapping
		//
		this.lvDRATATRAMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader8,
			this.columnHeader9,
			this.columnHeader10});
		this.lvDRATATRAMapping.Dock = System.Windows.Forms.DockStyle.Top;
		this.lvDRATATRAMapping.FullRowSelect = true;
		this.lvDRATATRAMapping.GridLines = true;
		this.lvDRATATRAMapping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDRATATRAMapping.HideSelection = false;
		this.lvDRATATRAMapping.Location = new System.Drawing.Point(3, 21);
		this.lvDRATATRAMapping.MultiSelect = false;
		this.lvDRATATRAMapping.Name = "lvDRATATRAMapping";
		this.lvDRATATRAMapping.Size = new System.Drawing.Size(1524, 312);
		this.lvDRATATRAMapping.TabIndex = 0;
		this.lvDRATATRAMapping.UseCompatibleStateImageBehavior = false;
		this.lvDRATATRAMapping.View = System.Windows.Forms.View.Details;
		this.lvDRATATRAMapping.MouseDoubleClick += lvDRATATRAMapping_MouseDoubleClick;
		this.columnHeader4.Text = "Leistung in hotelnetsolutions";
		this.columnHeader4.Width = 340;
		this.columnHeader5.Text = "Leistung myAccomodation";
		this.columnHeader5.Width = 300;
		this.columnHeader8.Text = "max. Anzahl";
		this.columnHeader8.Width = 90;
		this.columnHeader9.Text = "";
		this.columnHeader9.Width = 30;
		this.columnHeader10.Text = "";
		this.columnHeader10.Width = 30;
		//
		// uiPanelDorderel
		//
		this.uiPanelDorderel.InnerContainer = this.uiPanelDorderelContainer;
		this.uiPanelDorderel.Location = new System.Drawing.Point(0, 0);
		this.uiPanelDorderel.Name = "uiPanelDorderel";
		this.uiPanelDorderel.Size = new System.Drawing.Size(1532, 945);
		this.uiPanelDorderel.TabIndex = 4;
		this.uiPanelDorderel.Text = "Dorderel Anbindung";
		//
		// uiPanelDorderelContainer
		//
		this.uiPanelDorderelContainer.Controls.Add(this.splitContainer15);
		this.uiPanelDorderelContainer.Location = new System.Drawing.Point(1, 24);
		this.uiPanelDorderelContainer.Name = "uiPanelDorderelContainer";
		this.uiPanelDorderelContainer.Size = new System.Drawing.Size(1530, 920);
		this.uiPanelDorderelContainer.TabIndex = 0;
		//
		// splitContainer15
		//
		this.splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.splitContainer15.Location = new System.Drawing.Point(0, 0);
		this.splitContainer15.Name = "splitContainer15";
		this.splitContainer15.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		// splitContainer15.Panel1
		//
		this.splitContainer15.Panel1.Controls.Add(this.btnDorderelSave);
		this.splitContainer15.Panel1.Controls.Add(this.tbDorderelPasswort);
		this.splitContainer15.Panel1.Controls.Add(this.tbDorderelLogin);
		this.splitContainer15.Panel1.Controls.Add(this.tbDorderelHotelname);
		this.splitContainer15.Panel1.Controls.Add(this.tbDorderelHotelcode);
		this.splitContainer15.Panel1.Controls.Add(this.label88);
		this.splitContainer15.Panel1.Controls.Add(this.label89);
		this.splitContainer15.Panel1.Controls.Add(this.label90);
		this.splitContainer15.Panel1.Controls.Add(this.label91);
		//
		// splitContainer15.Panel2
		//
		this.splitContainer15.Panel2.Controls.Add(this.splitContainer16);
		this.splitContainer15.Size = new System.Drawing.Size(1530, 920);
		this.splitContainer15.SplitterDistance = 141;
		this.splitContainer15.TabIndex = 26;
		//
		// btnDorderelSave
		//
		this.btnDorderelSave.Location = new System.Drawing.Point(370, 94);
		this.btnDorderelSave.Name = "btnDorderelSave";
		this.btnDorderelSave.Size = new System.Drawing.Size(130, 40);
		this.btnDorderelSave.TabIndex = 34;
		this.btnDorderelSave.Text = "Speichern";
		this.btnDorderelSave.UseVisualStyleBackColor = true;
		this.btnDorderelSave.Click += new System.EventHandler(this.btnDorderelSave_Click);
		//
		// tbDorderelPasswort
		//
		this.tbDorderelPasswort.Location = new System.Drawing.Point(107, 107);
		this.tbDorderelPasswort.MaxLength = 50;
		this.tbDorderelPasswort.Name = "tbDorderelPasswort";
		this.tbDorderelPasswort.PasswordChar = '*';
		this.tbDorderelPasswort.Size = new System.Drawing.Size(180, 25);
		this.tbDorderelPasswort.TabIndex = 33;
		//
		// tbDorderelLogin
		//
		this.tbDorderelLogin.Location = new System.Drawing.Point(107, 76);
		this.tbDorderelLogin.MaxLength = 50;
		this.tbDorderelLogin.Name = "tbDorderelLogin";
		this.tbDorderelLogin.Size = new System.Drawing.Size(180, 25);
		this.tbDorderelLogin.TabIndex = 32;
		//
		// tbDorderelHotelname
		//
		this.tbDorderelHotelname.Location = new System.Drawing.Point(107, 15);
		this.tbDorderelHotelname.MaxLength = 255;
		this.tbDorderelHotelname.Name = "tbDorderelHotelname";
		this.tbDorderelHotelname.Size = new System.Drawing.Size(354, 25);
		this.tbDorderelHotelname.TabIndex = 31;
		//
		// tbDorderelHotelcode
		//
		this.tbDorderelHotelcode.Location = new System.Drawing.Point(107, 46);
		this.tbDorderelHotelcode.MaxLength = 10;
		this.tbDorderelHotelcode.Name = "tbDorderelHotelcode";
		this.tbDorderelHotelcode.Size = new System.Drawing.Size(75, 25);
		this.tbDorderelHotelcode.TabIndex = 30;
		//
		// label88
		//
		this.label88.AutoSize = true;
		this.label88.Location = new System.Drawing.Point(33, 110);
		this.label88.Name = "label88";
		this.label88.Size = new System.Drawing.Size(63, 17);
		this.label88.TabIndex = 29;
		this.label88.Text = "Passwort:";
		//
		// label89
		//
		this.label89.AutoSize = true;
		this.label89.Location = new System.Drawing.Point(27, 18);
		this.label89.Name = "label89";
		this.label89.Size = new System.Drawing.Size(74, 17);
		this.label89.TabIndex = 28;
		this.label89.Text = "Hotelname:";
		//
		// label90
		//
		this.label90.AutoSize = true;
		this.label90.Location = new System.Drawing.Point(58, 80);
		this.label90.Name = "label90";
		this.label90.Size = new System.Drawing.Size(43, 17);
		this.label90.TabIndex = 27;
		this.label90.Text = "Login:";
		//
		// label91
		//
		this.label91.AutoSize = true;
		this.label91.Location = new System.Drawing.Point(29, 49);
		this.label91.Name = "label91";
		this.label91.Size = new System.Drawing.Size(73, 17);
		this.label91.TabIndex = 26;
		this.label91.Text = "HotelCode:";
		//
		// splitContainer16
		//
		this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer16.Location = new System.Drawing.Point(0, 0);
		this.splitContainer16.Name = "splitContainer16";
		this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		// splitContainer16.Panel1
		//
		this.splitContainer16.Panel1.Controls.Add(this.btnDorderelMappingDelete);
		this.splitContainer16.Panel1.Controls.Add(this.btnDorderelMappingSave);
		this.splitContainer16.Panel1.Controls.Add(this.cbDorderelOtaZuordnungMaxAnzahl);
		this.splitContainer16.Panel1.Controls.Add(this.lvDorderelMapping);
		//
		// splitContainer16.Panel2
		//
		this.splitContainer16.Panel2.Controls.Add(this.tbDorderelOtaRatebez);
		this.splitContainer16.Panel2.Controls.Add(this.cbDorderelOtaPAuswahl);
		this.splitContainer16.Panel2.Controls.Add(this.cbDorderelOtaLAuswahl);
		this.splitContainer16.Panel2.Controls.Add(this.btnDorderelMappingLDelete);
		this.splitContainer16.Panel2.Controls.Add(this.btnDorderelMappingLSave);
		this.splitContainer16.Panel2.Controls.Add(this.lvDorderelMappingLogies);
		this.splitContainer16.Panel2.Controls.Add(this.toolStrip11);
		this.splitContainer16.Size = new System.Drawing.Size(1530, 775);
		this.splitContainer16.SplitterDistance = 385;
		this.splitContainer16.TabIndex = 55;
		//
		// btnDorderelMappingDelete
		//
		this.btnDorderelMappingDelete.BackColor = System.Drawing.Color.Red;
		this.btnDorderelMappingDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDorderelMappingDelete.Image")));
		this.btnDorderelMappingDelete.Location = new System.Drawing.Point(593, 48);
		this.btnDorderelMappingDelete.Name = "btnDorderelMappingDelete";
		this.btnDorderelMappingDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDorderelMappingDelete.TabIndex = 58;
		this.btnDorderelMappingDelete.UseVisualStyleBackColor = false;
		this.btnDorderelMappingDelete.Visible = false;
		this.btnDorderelMappingDelete.Click += new System.EventHandler(this.btnDorderelMappingDelete_Click);
		//
		// btnDorderelMappingSave
		//
		this.btnDorderelMappingSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDorderelMappingSave.Image")));
		this.btnDorderelMappingSave.Location = new System.Drawing.Point(563, 48);
		this.btnDorderelMappingSave.Name = "btnDorderelMappingSave";
		this.btnDorderelMappingSave.Size = new System.Drawing.Size(27, 24);
		this.btnDorderelMappingSave.TabIndex = 57;
		this.btnDorderelMappingSave.UseVisualStyleBackColor = true;
		this.btnDorderelMappingSave.Visible = false;
		this.btnDorderelMappingSave.Click += new System.EventHandler(this.btnDorderelMappingSave_Click);
		//
		// cbDorderelOtaZuordnungMaxAnzahl
		//
		this.cbDorderelOtaZuordnungMaxAnzahl.FormattingEnabled = true;
		this.cbDorderelOtaZuordnungMaxAnzahl.Location = new System.Drawing.Point(474, 48);
		this.cbDorderelOtaZuordnungMaxAnzahl.Name = "cbDorderelOtaZuordnungMaxAnzahl";
		this.cbDorderelOtaZuordnungMaxAnzahl.Size = new System.Drawing.Size(82, 25);
		this.cbDorderelOtaZuordnungMaxAnzahl.TabIndex = 56;
		this.cbDorderelOtaZuordnungMaxAnzahl.Visible = false;
		//
		// lvDorderelMapping
		//
		this.lvDorderelMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader22,
			this.columnHeader23,
			this.columnHeader24,
			this.columnHeader25,
			this.columnHeader26});
		this.lvDorderelMapping.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvDorderelMapping.FullRowSelect = true;
		this.lvDorderelMapping.GridLines = true;
		this.lvDorderelMapping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDorderelMapping.HideSelection = false;
		this.lvDorderelMapping.Location = new System.Drawing.Point(0, 0);
		this.lvDorderelMapping.MultiSelect = false;
		this.lvDorderelMapping.Name = "lvDorderelMapping";
		this.lvDorderelMapping.Size = new System.Drawing.Size(1530, 385);
		this.lvDorderelMapping.TabIndex = 55;
		this.lvDorderelMapping.UseCompatibleStateImageBehavior = false;
		this.lvDorderelMapping.View = System.Windows.Forms.View.Details;
		this.lvDorderelMapping.MouseDoubleClick += lvDorderelMapping_MouseDoubleClick;
		this.columnHeader22.Text = "Kürzel für Dorderel";
		this.columnHeader22.Width = 120;
		this.columnHeader23.Text = "Leistung myAccomodation";
		this.columnHeader23.Width = 350;
		this.columnHeader24.Text = "max. Anzahl";
		this.columnHeader24.Width = 90;
		this.columnHeader25.Text = "";
		this.columnHeader25.Width = 30;
		this.columnHeader26.Text = "";
		this.columnHeader26.Width = 30;
		//
		// tbDorderelOtaRatebez
		//
		this.tbDorderelOtaRatebez.Location = new System.Drawing.Point(4, 71);
		this.tbDorderelOtaRatebez.MaxLength = 50;
		this.tbDorderelOtaRatebez.Name = "tbDorderelOtaRatebez";
		this.tbDorderelOtaRatebez.Size = new System.Drawing.Size(136, 25);
		this.tbDorderelOtaRatebez.TabIndex = 71;
		this.tbDorderelOtaRatebez.Visible = false;
		//
		// cbDorderelOtaPAuswahl
		//
		this.cbDorderelOtaPAuswahl.FormattingEnabled = true;
		this.cbDorderelOtaPAuswahl.Location = new System.Drawing.Point(285, 70);
		this.cbDorderelOtaPAuswahl.Name = "cbDorderelOtaPAuswahl";
		this.cbDorderelOtaPAuswahl.Size = new System.Drawing.Size(139, 25);
		this.cbDorderelOtaPAuswahl.TabIndex = 70;
		this.cbDorderelOtaPAuswahl.Visible = false;
		//
		// cbDorderelOtaLAuswahl
		//
		this.cbDorderelOtaLAuswahl.FormattingEnabled = true;
		this.cbDorderelOtaLAuswahl.Location = new System.Drawing.Point(142, 70);
		this.cbDorderelOtaLAuswahl.Name = "cbDorderelOtaLAuswahl";
		this.cbDorderelOtaLAuswahl.Size = new System.Drawing.Size(140, 25);
		this.cbDorderelOtaLAuswahl.TabIndex = 69;
		this.cbDorderelOtaLAuswahl.Visible = false;
		//
		// btnDorderelMappingLDelete
		//
		this.btnDorderelMappingLDelete.BackColor = System.Drawing.Color.Red;
		this.btnDorderelMappingLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDorderelMappingLDelete.Image")));
		this.btnDorderelMappingLDelete.Location = new System.Drawing.Point(455, 70);
		this.btnDorderelMappingLDelete.Name = "btnDorderelMappingLDelete";
		this.btnDorderelMappingLDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDorderelMappingLDelete.TabIndex = 68;
		this.btnDorderelMappingLDelete.UseVisualStyleBackColor = false;
		this.btnDorderelMappingLDelete.Visible = false;
		this.btnDorderelMappingLDelete.Click += new System.EventHandler(this.btnDorderelMappingLDelete_Click);
		//
		// btnDorderelMappingLSave
		//
		this.btnDorderelMappingLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDorderelMappingLSave.Image")));
		this.btnDorderelMappingLSave.Location = new System.Drawing.Point(425, 70);
		this.btnDorderelMappingLSave.Name = "btnDorderelMappingLSave";
		this.btnDorderelMappingLSave.Size = new System.Drawing.Size(27, 24);
		this.btnDorderelMappingLSave.TabIndex = 67;
		this.btnDorderelMappingLSave.UseVisualStyleBackColor = true;
		this.btnDorderelMappingLSave.Visible = false;
		this.btnDorderelMappingLSave.Click += new System.EventHandler(this.btnDorderelMappingLSave_Click);
		//
		// lvDorderelMappingLogies
		//
		this.lvDorderelMappingLogies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader27,
			this.columnHeader28,
			this.columnHeader29,
			this.columnHeader30,
			this.columnHeader31});
		this.lvDorderelMappingLogies.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvDorderelMappingLogies.FullRowSelect = true;
		this.lvDorderelMappingLogies.GridLines = true;
		this.lvDorderelMappingLogies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDorderelMappingLogies.HideSelection = false;
		this.lvDorderelMappingLogies.Location = new System.Drawing.Point(0, 25);
		this.lvDorderelMappingLogies.MultiSelect = false;
		this.lvDorderelMappingLogies.Name = "lvDorderelMappingLogies";
		this.lvDorderelMappingLogies.Size = new System.Drawing.Size(1530, 361);
		this.lvDorderelMappingLogies.TabIndex = 66;
		this.lvDorderelMappingLogies.UseCompatibleStateImageBehavior = false;
		this.lvDorderelMappingLogies.View = System.Windows.Forms.View.Details;
		this.lvDorderelMappingLogies.MouseDoubleClick += lvDorderelMappingLogies_MouseDoubleClick;
		this.columnHeader27.Text = "Rate in Dorderel";
		this.columnHeader27.Width = 140;
		this.columnHeader28.Text = "Logie";
		this.columnHeader28.Width = 140;
		this.columnHeader29.Text = "Preisgruppe";
		this.columnHeader29.Width = 140;
		this.columnHeader30.Text = "";
		this.columnHeader30.Width = 30;
		this.columnHeader31.Text = "";
		this.columnHeader31.Width = 30;
		//
		// toolStrip11
		//
		this.toolStrip11.Items.AddRange(new ToolStripItem[] {
			this.tsbtnOtaDorderelMappingLNeu,
			this.toolStripSeparator10});
		this.toolStrip11.Location = new System.Drawing.Point(0, 0);
		this.toolStrip11.Name = "toolStrip11";
		this.toolStrip11.Size = new System.Drawing.Size(1530, 25);
		this.toolStrip11.TabIndex = 65;
		this.toolStrip11.Text = "toolStrip11";
		//
		// tsbtnOtaDorderelMappingLNeu
		//
		this.tsbtnOtaDorderelMappingLNeu.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOtaDorderelMappingLNeu.Image")));
		this.tsbtnOtaDorderelMappingLNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnOtaDorderelMappingLNeu.Name = "tsbtnOtaDorderelMappingLNeu";
		this.tsbtnOtaDorderelMappingLNeu.Size = new System.Drawing.Size(99, 22);
		this.tsbtnOtaDorderelMappingLNeu.Text = "Neuer Eintrag";
		this.tsbtnOtaDorderelMappingLNeu.Click += new System.EventHandler(this.tsbtnOtaDorderelMappingLNeu_Click);
		//
		// toolStripSeparator10
		//
		this.toolStripSeparator10.Name = "toolStripSeparator10";
		this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
		//
		// uiPanelDirs21
		//
		this.uiPanelDirs21.InnerContainer = this.uiPanelDirs21Container;
		this.uiPanelDirs21.Location = new System.Drawing.Point(0, 0);
		this.uiPanelDirs21.Name = "uiPanelDirs21";
		this.uiPanelDirs21.Size = new System.Drawing.Size(1532, 945);
		this.uiPanelDirs21.TabIndex = 4;
		this.uiPanelDirs21.Text = "Dirs21";
		//
		// uiPanelDirs21Container
		//
		this.uiPanelDirs21Container.Controls.Add(this.splitContainer17);
		this.uiPanelDirs21Container.Location = new System.Drawing.Point(1, 24);
		this.uiPanelDirs21Container.Name = "uiPanelDirs21Container";
		this.uiPanelDirs21Container.Size = new System.Drawing.Size(1530, 920);
		this.uiPanelDirs21Container.TabIndex = 0;
		//
		// splitContainer17
		//
		this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer17.Location = new System.Drawing.Point(0, 0);
		this.splitContainer17.Name = "splitContainer17";
		this.splitContainer17.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		// splitContainer17.Panel1
		//
		this.splitContainer17.Panel1.Controls.Add(this.groupBox12);
		this.splitContainer17.Panel1.Controls.Add(this.btnSaveDirs21Credentials);
		this.splitContainer17.Panel1.Controls.Add(this.tbPropertyPasswort);
		this.splitContainer17.Panel1.Controls.Add(this.tbPropertyId);
		this.splitContainer17.Panel1.Controls.Add(this.label98);
		this.splitContainer17.Panel1.Controls.Add(this.label100);
		//
		// splitContainer17.Panel2
		//
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingArrDelete);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingArrSave);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaArrAuswahl);
		this.splitContainer17.Panel2.Controls.Add(this.lvDirs21MappingAlter);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaPAuswahl);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaLAuswahl);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingLDelete);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingLSave);
		this.splitContainer17.Panel2.Controls.Add(this.lvDirs21MappingLogies);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingZLDelete);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingZLSave);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaZLAuswahl);
		this.splitContainer17.Panel2.Controls.Add(this.lvDirs21MappingServices);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingDelete);
		this.splitContainer17.Panel2.Controls.Add(this.btnDirs21MappingSave);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaZuordnungMaxAnzahl);
		this.splitContainer17.Panel2.Controls.Add(this.cbDirs21OtaKatZuordnung);
		this.splitContainer17.Panel2.Controls.Add(this.lvDirs21Mapping);
		this.splitContainer17.Size = new System.Drawing.Size(1530, 920);
		this.splitContainer17.SplitterDistance = 170;
		this.splitContainer17.TabIndex = 0;
		//
		// groupBox12
		//
		this.groupBox12.Controls.Add(this.tbUhrzeitCTDirs21);
		this.groupBox12.Controls.Add(this.cbWtDirs21);
		this.groupBox12.Controls.Add(this.btnDeleteCTDirs21);
		this.groupBox12.Controls.Add(this.btnSaveCTDirs21);
		this.groupBox12.Controls.Add(this.lvCTDirs21);
		this.groupBox12.Controls.Add(this.toolStrip12);
		this.groupBox12.Location = new System.Drawing.Point(493, 8);
		this.groupBox12.Name = "groupBox12";
		this.groupBox12.Size = new System.Drawing.Size(327, 144);
		this.groupBox12.TabIndex = 44;
		this.groupBox12.TabStop = false;
		this.groupBox12.Text = "Einstellungen Komplett-Transfer Belegungen";
		//
		// tbUhrzeitCTDirs21
		//
		this.tbUhrzeitCTDirs21.Location = new System.Drawing.Point(177, 69);
		this.tbUhrzeitCTDirs21.Mask = "90:00";
		this.tbUhrzeitCTDirs21.Name = "tbUhrzeitCTDirs21";
		this.tbUhrzeitCTDirs21.Size = new System.Drawing.Size(51, 25);
		this.tbUhrzeitCTDirs21.TabIndex = 54;
		this.toolTip1.SetToolTip(this.tbUhrzeitCTDirs21, "Uhrzeit im Format hh:mm");
		this.tbUhrzeitCTDirs21.ValidatingType = typeof(DateTime);
		this.tbUhrzeitCTDirs21.Visible = false;
		//
		// cbWtDirs21
		//
		this.cbWtDirs21.FormattingEnabled = true;
		this.cbWtDirs21.Location = new System.Drawing.Point(47, 69);
		this.cbWtDirs21.Name = "cbWtDirs21";
		this.cbWtDirs21.Size = new System.Drawing.Size(123, 25);
		this.cbWtDirs21.TabIndex = 53;
		this.cbWtDirs21.Visible = false;
		//
		// btnDeleteCTDirs21
		//
		this.btnDeleteCTDirs21.BackColor = System.Drawing.Color.Red;
		this.btnDeleteCTDirs21.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCTDirs21.Image")));
		this.btnDeleteCTDirs21.Location = new System.Drawing.Point(261, 69);
		this.btnDeleteCTDirs21.Name = "btnDeleteCTDirs21";
		this.btnDeleteCTDirs21.Size = new System.Drawing.Size(27, 24);
		this.btnDeleteCTDirs21.TabIndex = 52;
		this.btnDeleteCTDirs21.UseVisualStyleBackColor = false;
		this.btnDeleteCTDirs21.Visible = false;
		this.btnDeleteCTDirs21.Click += new System.EventHandler(this.btnDeleteCTDirs21_Click);
		//
		// btnSaveCTDirs21
		//
		this.btnSaveCTDirs21.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveCTDirs21.Image")));
		this.btnSaveCTDirs21.Location = new System.Drawing.Point(231, 69);
		this.btnSaveCTDirs21.Name = "btnSaveCTDirs21";
		this.btnSaveCTDirs21.Size = new System.Drawing.Size(27, 24);
		this.btnSaveCTDirs21.TabIndex = 51;
		this.btnSaveCTDirs21.UseVisualStyleBackColor = true;
		this.btnSaveCTDirs21.Visible = false;
		this.btnSaveCTDirs21.Click += new System.EventHandler(this.btnSaveCTDirs21_Click);
		//
		// lvCTDirs21
		//
		this.lvCTDirs21.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader50,
			this.columnHeader53,
			this.columnHeader54,
			this.columnHeader55,
			this.columnHeader56});
		this.lvCTDirs21.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvCTDirs21.FullRowSelect = true;
		this.lvCTDirs21.GridLines = true;
		this.lvCTDirs21.HideSelection = false;
		this.lvCTDirs21.Location = new System.Drawing.Point(3, 46);
		this.lvCTDirs21.Name = "lvCTDirs21";
		this.lvCTDirs21.Size = new System.Drawing.Size(321, 95);
		this.lvCTDirs21.TabIndex = 1;
		this.lvCTDirs21.UseCompatibleStateImageBehavior = false;
		this.lvCTDirs21.View = System.Windows.Forms.View.Details;
		this.lvCTDirs21.MouseDoubleClick += lvCTDirs21_MouseDoubleClick;
		this.columnHeader50.Text = "Id";
		this.columnHeader50.Width = 40;
		this.columnHeader53.Text = "Wochentag";
		this.columnHeader53.Width = 130;
		this.columnHeader54.Text = "Uhrzeit";
		this.columnHeader54.Width = 55;
		this.columnHeader55.Text = "";
		this.columnHeader55.Width = 30;
		this.columnHeader56.Text = "";
		this.columnHeader56.Width = 30;
		//
		// toolStrip12
		//
		this.toolStrip12.Items.AddRange(new ToolStripItem[] {
			this.tsbtnNeuerCTDirs21,
			this.toolStripSeparator11,
			this.tsbtnRefreshCTDirs21,
			this.toolStripSeparator12});
		this.toolStrip12.Location = new System.Drawing.Point(3, 21);
		this.toolStrip12.Name = "toolStrip12";
		this.toolStrip12.Size = new System.Drawing.Size(321, 25);
		this.toolStrip12.TabIndex = 0;
		this.toolStrip12.Text = "toolStrip12";
		//
		// tsbtnNeuerCTDirs21
		//
		this.tsbtnNeuerCTDirs21.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNeuerCTDirs21.Image")));
		this.tsbtnNeuerCTDirs21.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnNeuerCTDirs21.Name = "tsbtnNeuerCTDirs21";
		this.tsbtnNeuerCTDirs21.Size = new System.Drawing.Size(99, 22);
		this.tsbtnNeuerCTDirs21.Text = "Neuer Eintrag";
		this.tsbtnNeuerCTDirs21.Click += new System.EventHandler(this.tsbtnNeuerCTDirs21_Click);
		//
		// toolStripSeparator11
		//
		this.toolStripSeparator11.Name = "toolStripSeparator11";
		this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
		//
		// tsbtnRefreshCTDirs21
		//
		this.tsbtnRefreshCTDirs21.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRefreshCTDirs21.Image")));
		this.tsbtnRefreshCTDirs21.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnRefreshCTDirs21.Name = "tsbtnRefreshCTDirs21";
		this.tsbtnRefreshCTDirs21.Size = new System.Drawing.Size(95, 22);
		this.tsbtnRefreshCTDirs21.Text = "Aktualisieren";
		this.tsbtnRefreshCTDirs21.Click += new System.EventHandler(this.tsbtnRefreshCTDirs21_Click);
		//
		// toolStripSeparator12
		//
		this.toolStripSeparator12.Name = "toolStripSeparator12";
		this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
		//
		// btnSaveDirs21Credentials
		//
		this.btnSaveDirs21Credentials.Location = new System.Drawing.Point(338, 29);
		this.btnSaveDirs21Credentials.Name = "btnSaveDirs21Credentials";
		this.btnSaveDirs21Credentials.Size = new System.Drawing.Size(130, 40);
		this.btnSaveDirs21Credentials.TabIndex = 43;
		this.btnSaveDirs21Credentials.Text = "Speichern";
		this.btnSaveDirs21Credentials.UseVisualStyleBackColor = true;
		this.btnSaveDirs21Credentials.Click += new System.EventHandler(this.btnSaveDirs21Credentials_Click);
		//
		// tbPropertyPasswort
		//
		this.tbPropertyPasswort.Location = new System.Drawing.Point(140, 45);
		this.tbPropertyPasswort.MaxLength = 50;
		this.tbPropertyPasswort.Name = "tbPropertyPasswort";
		this.tbPropertyPasswort.PasswordChar = '*';
		this.tbPropertyPasswort.Size = new System.Drawing.Size(180, 25);
		this.tbPropertyPasswort.TabIndex = 42;
		//
		// tbPropertyId
		//
		this.tbPropertyId.Location = new System.Drawing.Point(140, 14);
		this.tbPropertyId.MaxLength = 50;
		this.tbPropertyId.Name = "tbPropertyId";
		this.tbPropertyId.Size = new System.Drawing.Size(180, 25);
		this.tbPropertyId.TabIndex = 41;
		//
		// label98
		//
		this.label98.AutoSize = true;
		this.label98.Location = new System.Drawing.Point(59, 17);
		this.label98.Name = "label98";
		this.label98.Size = new System.Drawing.Size(77, 17);
		this.label98.TabIndex = 37;
		this.label98.Text = "Property ID:";
		//
		// label100
		//
		this.label100.AutoSize = true;
		this.label100.Location = new System.Drawing.Point(17, 46);
		this.label100.Name = "label100";
		this.label100.Size = new System.Drawing.Size(117, 17);
		this.label100.TabIndex = 35;
		this.label100.Text = "Property Passwort:";
		//
		// btnDirs21MappingArrDelete
		//
		this.btnDirs21MappingArrDelete.BackColor = System.Drawing.Color.Red;
		this.btnDirs21MappingArrDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingArrDelete.Image")));
		this.btnDirs21MappingArrDelete.Location = new System.Drawing.Point(1467, 360);
		this.btnDirs21MappingArrDelete.Name = "btnDirs21MappingArrDelete";
		this.btnDirs21MappingArrDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingArrDelete.TabIndex = 72;
		this.btnDirs21MappingArrDelete.UseVisualStyleBackColor = false;
		this.btnDirs21MappingArrDelete.Visible = false;
		this.btnDirs21MappingArrDelete.Click += new System.EventHandler(this.btnDirs21MappingArrDelete_Click);
		//
		// btnDirs21MappingArrSave
		//
		this.btnDirs21MappingArrSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingArrSave.Image")));
		this.btnDirs21MappingArrSave.Location = new System.Drawing.Point(1437, 360);
		this.btnDirs21MappingArrSave.Name = "btnDirs21MappingArrSave";
		this.btnDirs21MappingArrSave.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingArrSave.TabIndex = 71;
		this.btnDirs21MappingArrSave.UseVisualStyleBackColor = true;
		this.btnDirs21MappingArrSave.Visible = false;
		this.btnDirs21MappingArrSave.Click += new System.EventHandler(this.btnDirs21MappingArrSave_Click);
		//
		// cbDirs21OtaArrAuswahl
		//
		this.cbDirs21OtaArrAuswahl.FormattingEnabled = true;
		this.cbDirs21OtaArrAuswahl.Location = new System.Drawing.Point(1337, 360);
		this.cbDirs21OtaArrAuswahl.Name = "cbDirs21OtaArrAuswahl";
		this.cbDirs21OtaArrAuswahl.Size = new System.Drawing.Size(99, 25);
		this.cbDirs21OtaArrAuswahl.TabIndex = 70;
		this.cbDirs21OtaArrAuswahl.Visible = false;
		//
		// lvDirs21MappingAlter
		//
		this.lvDirs21MappingAlter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader48,
			this.columnHeader49,
			this.columnHeader51,
			this.columnHeader52});
		this.lvDirs21MappingAlter.Dock = System.Windows.Forms.DockStyle.Left;
		this.lvDirs21MappingAlter.FullRowSelect = true;
		this.lvDirs21MappingAlter.GridLines = true;
		this.lvDirs21MappingAlter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDirs21MappingAlter.HideSelection = false;
		this.lvDirs21MappingAlter.Location = new System.Drawing.Point(1183, 312);
		this.lvDirs21MappingAlter.MultiSelect = false;
		this.lvDirs21MappingAlter.Name = "lvDirs21MappingAlter";
		this.lvDirs21MappingAlter.Size = new System.Drawing.Size(348, 434);
		this.lvDirs21MappingAlter.TabIndex = 69;
		this.lvDirs21MappingAlter.UseCompatibleStateImageBehavior = false;
		this.lvDirs21MappingAlter.View = System.Windows.Forms.View.Details;
		this.lvDirs21MappingAlter.MouseDoubleClick += lvDirs21MappingAlter_MouseDoubleClick;
		this.columnHeader48.Text = "Alter von-bis";
		this.columnHeader48.Width = 150;
		this.columnHeader49.Text = "Arrangement-Id";
		this.columnHeader49.Width = 100;
		this.columnHeader51.Text = "";
		this.columnHeader51.Width = 30;
		this.columnHeader52.Text = "";
		this.columnHeader52.Width = 30;
		//
		// cbDirs21OtaPAuswahl
		//
		this.cbDirs21OtaPAuswahl.FormattingEnabled = true;
		this.cbDirs21OtaPAuswahl.Location = new System.Drawing.Point(958, 360);
		this.cbDirs21OtaPAuswahl.Name = "cbDirs21OtaPAuswahl";
		this.cbDirs21OtaPAuswahl.Size = new System.Drawing.Size(139, 25);
		this.cbDirs21OtaPAuswahl.TabIndex = 68;
		this.cbDirs21OtaPAuswahl.Visible = false;
		//
		// cbDirs21OtaLAuswahl
		//
		this.cbDirs21OtaLAuswahl.FormattingEnabled = true;
		this.cbDirs21OtaLAuswahl.Location = new System.Drawing.Point(815, 360);
		this.cbDirs21OtaLAuswahl.Name = "cbDirs21OtaLAuswahl";
		this.cbDirs21OtaLAuswahl.Size = new System.Drawing.Size(140, 25);
		this.cbDirs21OtaLAuswahl.TabIndex = 67;
		this.cbDirs21OtaLAuswahl.Visible = false;
		//
		// btnDirs21MappingLDelete
		//
		this.btnDirs21MappingLDelete.BackColor = System.Drawing.Color.Red;
		this.btnDirs21MappingLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingLDelete.Image")));
		this.btnDirs21MappingLDelete.Location = new System.Drawing.Point(1128, 360);
		this.btnDirs21MappingLDelete.Name = "btnDirs21MappingLDelete";
		this.btnDirs21MappingLDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingLDelete.TabIndex = 66;
		this.btnDirs21MappingLDelete.UseVisualStyleBackColor = false;
		this.btnDirs21MappingLDelete.Visible = false;
		this.btnDirs21MappingLDelete.Click += new System.EventHandler(this.btnDirs21MappingLDelete_Click);
		//
		// btnDirs21MappingLSave
		//
		this.btnDirs21MappingLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingLSave.Image")));
		this.btnDirs21MappingLSave.Location = new System.Drawing.Point(1098, 360);
		this.btnDirs21MappingLSave.Name = "btnDirs21MappingLSave";
		this.btnDirs21MappingLSave.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingLSave.TabIndex = 65;
		this.btnDirs21MappingLSave.UseVisualStyleBackColor = true;
		this.btnDirs21MappingLSave.Visible = false;
		this.btnDirs21MappingLSave.Click += new System.EventHandler(this.btnDirs21MappingLSave_Click);
		//
		// lvDirs21MappingLogies
		//
		this.lvDirs21MappingLogies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader37,
			this.columnHeader38,
			this.columnHeader39,
			this.columnHeader40,
			this.columnHeader41});
		this.lvDirs21MappingLogies.Dock = System.Windows.Forms.DockStyle.Left;
		this.lvDirs21MappingLogies.FullRowSelect = true;
		this.lvDirs21MappingLogies.GridLines = true;
		this.lvDirs21MappingLogies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDirs21MappingLogies.HideSelection = false;
		this.lvDirs21MappingLogies.Location = new System.Drawing.Point(611, 312);
		this.lvDirs21MappingLogies.MultiSelect = false;
		this.lvDirs21MappingLogies.Name = "lvDirs21MappingLogies";
		this.lvDirs21MappingLogies.Size = new System.Drawing.Size(572, 434);
		this.lvDirs21MappingLogies.TabIndex = 64;
		this.lvDirs21MappingLogies.UseCompatibleStateImageBehavior = false;
		this.lvDirs21MappingLogies.View = System.Windows.Forms.View.Details;
		this.lvDirs21MappingLogies.MouseDoubleClick += lvDirs21MappingLogies_MouseDoubleClick;
		this.columnHeader37.Text = "Rate";
		this.columnHeader37.Width = 200;
		this.columnHeader38.Text = "Logie";
		this.columnHeader38.Width = 140;
		this.columnHeader39.Text = "Preisgruppe";
		this.columnHeader39.Width = 140;
		this.columnHeader40.Text = "";
		this.columnHeader40.Width = 30;
		this.columnHeader41.Text = "";
		this.columnHeader41.Width = 30;
		//
		// btnDirs21MappingZLDelete
		//
		this.btnDirs21MappingZLDelete.BackColor = System.Drawing.Color.Red;
		this.btnDirs21MappingZLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingZLDelete.Image")));
		this.btnDirs21MappingZLDelete.Location = new System.Drawing.Point(554, 359);
		this.btnDirs21MappingZLDelete.Name = "btnDirs21MappingZLDelete";
		this.btnDirs21MappingZLDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingZLDelete.TabIndex = 63;
		this.btnDirs21MappingZLDelete.UseVisualStyleBackColor = false;
		this.btnDirs21MappingZLDelete.Visible = false;
		this.btnDirs21MappingZLDelete.Click += new System.EventHandler(this.btnDirs21MappingZLDelete_Click);
		//
		// btnDirs21MappingZLSave
		//
		this.btnDirs21MappingZLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingZLSave.Image")));
		this.btnDirs21MappingZLSave.Location = new System.Drawing.Point(524, 359);
		this.btnDirs21MappingZLSave.Name = "btnDirs21MappingZLSave";
		this.btnDirs21MappingZLSave.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingZLSave.TabIndex = 62;
		this.btnDirs21MappingZLSave.UseVisualStyleBackColor = true;
		this.btnDirs21MappingZLSave.Visible = false;
		this.btnDirs21MappingZLSave.Click += new System.EventHandler(this.btnDirs21MappingZLSave_Click);
		//
		// cbDirs21OtaZLAuswahl
		//
		this.cbDirs21OtaZLAuswahl.FormattingEnabled = true;
		this.cbDirs21OtaZLAuswahl.Location = new System.Drawing.Point(343, 359);
		this.cbDirs21OtaZLAuswahl.Name = "cbDirs21OtaZLAuswahl";
		this.cbDirs21OtaZLAuswahl.Size = new System.Drawing.Size(177, 25);
		this.cbDirs21OtaZLAuswahl.TabIndex = 61;
		this.cbDirs21OtaZLAuswahl.Visible = false;
		//
		// lvDirs21MappingServices
		//
		this.lvDirs21MappingServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader42,
			this.columnHeader43,
			this.columnHeader44,
			this.columnHeader45,
			this.columnHeader46,
			this.columnHeader47});
		this.lvDirs21MappingServices.Dock = System.Windows.Forms.DockStyle.Left;
		this.lvDirs21MappingServices.FullRowSelect = true;
		this.lvDirs21MappingServices.GridLines = true;
		this.lvDirs21MappingServices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDirs21MappingServices.HideSelection = false;
		this.lvDirs21MappingServices.Location = new System.Drawing.Point(0, 312);
		this.lvDirs21MappingServices.MultiSelect = false;
		this.lvDirs21MappingServices.Name = "lvDirs21MappingServices";
		this.lvDirs21MappingServices.Size = new System.Drawing.Size(611, 434);
		this.lvDirs21MappingServices.TabIndex = 60;
		this.lvDirs21MappingServices.UseCompatibleStateImageBehavior = false;
		this.lvDirs21MappingServices.View = System.Windows.Forms.View.Details;
		this.lvDirs21MappingServices.MouseDoubleClick += lvDirs21MappingServices_MouseDoubleClick;
		this.columnHeader42.Text = "Zusatz-Leistung in Dirs21";
		this.columnHeader42.Width = 160;
		this.columnHeader43.Text = "Preis";
		this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.columnHeader44.Text = "Typ";
		this.columnHeader44.Width = 120;
		this.columnHeader45.Text = "Zusatz-Leistung";
		this.columnHeader45.Width = 180;
		this.columnHeader46.Text = "";
		this.columnHeader46.Width = 30;
		this.columnHeader47.Text = "";
		this.columnHeader47.Width = 30;
		//
		// btnDirs21MappingDelete
		//
		this.btnDirs21MappingDelete.BackColor = System.Drawing.Color.Red;
		this.btnDirs21MappingDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingDelete.Image")));
		this.btnDirs21MappingDelete.Location = new System.Drawing.Point(766, 47);
		this.btnDirs21MappingDelete.Name = "btnDirs21MappingDelete";
		this.btnDirs21MappingDelete.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingDelete.TabIndex = 55;
		this.btnDirs21MappingDelete.UseVisualStyleBackColor = false;
		this.btnDirs21MappingDelete.Visible = false;
		this.btnDirs21MappingDelete.Click += new System.EventHandler(this.btnDirs21MappingDelete_Click);
		//
		// btnDirs21MappingSave
		//
		this.btnDirs21MappingSave.Image = ((System.Drawing.Image)(resources.GetObject("btnDirs21MappingSave.Image")));
		this.btnDirs21MappingSave.Location = new System.Drawing.Point(736, 47);
		this.btnDirs21MappingSave.Name = "btnDirs21MappingSave";
		this.btnDirs21MappingSave.Size = new System.Drawing.Size(27, 24);
		this.btnDirs21MappingSave.TabIndex = 54;
		this.btnDirs21MappingSave.UseVisualStyleBackColor = true;
		this.btnDirs21MappingSave.Visible = false;
		this.btnDirs21MappingSave.Click += new System.EventHandler(this.btnDirs21MappingSave_Click);
		//
		// cbDirs21OtaZuordnungMaxAnzahl
		//
		this.cbDirs21OtaZuordnungMaxAnzahl.FormattingEnabled = true;
		this.cbDirs21OtaZuordnungMaxAnzahl.Location = new System.Drawing.Point(650, 47);
		this.cbDirs21OtaZuordnungMaxAnzahl.Name = "cbDirs21OtaZuordnungMaxAnzahl";
		this.cbDirs21OtaZuordnungMaxAnzahl.Size = new System.Drawing.Size(75, 25);
		this.cbDirs21OtaZuordnungMaxAnzahl.TabIndex = 53;
		this.cbDirs21OtaZuordnungMaxAnzahl.Visible = false;
		//
		// cbDirs21OtaKatZuordnung
		//
		this.cbDirs21OtaKatZuordnung.FormattingEnabled = true;
		this.cbDirs21OtaKatZuordnung.Location = new System.Drawing.Point(344, 47);
		this.cbDirs21OtaKatZuordnung.Name = "cbDirs21OtaKatZuordnung";
		this.cbDirs21OtaKatZuordnung.Size = new System.Drawing.Size(300, 25);
		this.cbDirs21OtaKatZuordnung.TabIndex = 52;
		this.cbDirs21OtaKatZuordnung.Visible = false;
		this.cbDirs21OtaKatZuordnung.SelectedIndexChanged += new System.EventHandler(this.cbDirs21OtaKatZuordnung_SelectedIndexChanged);
		//
		// lvDirs21Mapping
		//
		this.lvDirs21Mapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader32,
			this.columnHeader33,
			this.columnHeader34,
			this.columnHeader35,
			this.columnHeader36});
		this.lvDirs21Mapping.Dock = System.Windows.Forms.DockStyle.Top;
		this.lvDirs21Mapping.FullRowSelect = true;
		this.lvDirs21Mapping.GridLines = true;
		this.lvDirs21Mapping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lvDirs21Mapping.HideSelection = false;
		this.lvDirs21Mapping.Location = new System.Drawing.Point(0, 0);
		this.lvDirs21Mapping.MultiSelect = false;
		this.lvDirs21Mapping.Name = "lvDirs21Mapping";
		this.lvDirs21Mapping.Size = new System.Drawing.Size(1530, 312);
		this.lvDirs21Mapping.TabIndex = 51;
		this.lvDirs21Mapping.UseCompatibleStateImageBehavior = false;
		this.lvDirs21Mapping.View = System.Windows.Forms.View.Details;
		this.lvDirs21Mapping.MouseDoubleClick += lvDirs21Mapping_MouseDoubleClick;
		this.columnHeader32.Text = "Leistung in Dirs21";
		this.columnHeader32.Width = 340;
		this.columnHeader33.Text = "Leistung myAccomodation";
		this.columnHeader33.Width = 300;
		this.columnHeader34.Text = "max. Anzahl";
		this.columnHeader34.Width = 90;
		this.columnHeader35.Text = "";
		this.columnHeader35.Width = 30;
		this.columnHeader36.Text = "";
		this.columnHeader36.Width = 30;
		//
		// uiPanelBelegungUebersicht
		//
		this.uiPanelBelegungUebersicht.InnerContainer = this.uiPanel15Container;
		this.uiPanelBelegungUebersicht.Location = new System.Drawing.Point(0, 0);
		this.uiPanelBelegungUebersicht.Name = "uiPanelBelegungUebersicht";
		this.uiPanelBelegungUebersicht.Size = new System.Drawing.Size(1532, 945);
		this.uiPanelBelegungUebersicht.TabIndex = 4;
		this.uiPanelBelegungUebersicht.Text = "Einstellungen - Belegung Übersicht";
		//
		// uiPanel15Container
		//
		this.uiPanel15Container.Controls.Add(this.btnKoordSpeichern);
		this.uiPanel15Container.Controls.Add(this.label56);
		this.uiPanel15Container.Controls.Add(this.label55);
		this.uiPanel15Container.Controls.Add(this.tbYKoord);
		this.uiPanel15Container.Controls.Add(this.tbXKoord);
		this.uiPanel15Container.Controls.Add(this.btnUebersichtKarteSpeichern);
		this.uiPanel15Container.Controls.Add(this.pictureBox1);
		this.uiPanel15Container.Controls.Add(this.btnBrowseGrafikdatei);
		this.uiPanel15Container.Controls.Add(this.tbGrafikdatei);
		this.uiPanel15Container.Controls.Add(this.label50);
		this.uiPanel15Container.Controls.Add(this.cbUseBelegungUebersicht);
		this.uiPanel15Container.Location = new System.Drawing.Point(1, 24);
		this.uiPanel15Container.Name = "uiPanel15Container";
		this.uiPanel15Container.Size = new System.Drawing.Size(1530, 920);
		this.uiPanel15Container.TabIndex = 0;
		//
		// btnKoordSpeichern
		//
		this.btnKoordSpeichern.Location = new System.Drawing.Point(319, 92);
		this.btnKoordSpeichern.Name = "btnKoordSpeichern";
		this.btnKoordSpeichern.Size = new System.Drawing.Size(123, 28);
		this.btnKoordSpeichern.TabIndex = 10;
		this.btnKoordSpeichern.Text = "Koord. speichern";
		this.btnKoordSpeichern.UseVisualStyleBackColor = true;
		this.btnKoordSpeichern.Click += new System.EventHandler(this.btnKoordSpeichern_Click);
		//
		// label56
		//
		this.label56.AutoSize = true;
		this.label56.Location = new System.Drawing.Point(25, 97);
		this.label56.Name = "label56";
		this.label56.Size = new System.Drawing.Size(158, 17);
		this.label56.TabIndex = 9;
		this.label56.Text = "Akt. Anzeige Koordinaten:";
		//
		// label55
		//
		this.label55.AutoSize = true;
		this.label55.Location = new System.Drawing.Point(243, 98);
		this.label55.Name = "label55";
		this.label55.Size = new System.Drawing.Size(13, 17);
		this.label55.TabIndex = 8;
		this.label55.Text = "/";
		//
		// tbYKoord
		//
		this.tbYKoord.Location = new System.Drawing.Point(256, 95);
		this.tbYKoord.Name = "tbYKoord";
		this.tbYKoord.Size = new System.Drawing.Size(57, 25);
		this.tbYKoord.TabIndex = 7;
		//
		// tbXKoord
		//
		this.tbXKoord.Location = new System.Drawing.Point(184, 95);
		this.tbXKoord.Name = "tbXKoord";
		this.tbXKoord.Size = new System.Drawing.Size(57, 25);
		this.tbXKoord.TabIndex = 6;
		//
		// btnUebersichtKarteSpeichern
		//
		this.btnUebersichtKarteSpeichern.Location = new System.Drawing.Point(749, 17);
		this.btnUebersichtKarteSpeichern.Name = "btnUebersichtKarteSpeichern";
		this.btnUebersichtKarteSpeichern.Size = new System.Drawing.Size(109, 41);
		this.btnUebersichtKarteSpeichern.TabIndex = 5;
		this.btnUebersichtKarteSpeichern.Text = "Speichern";
		this.btnUebersichtKarteSpeichern.UseVisualStyleBackColor = true;
		this.btnUebersichtKarteSpeichern.Click += new System.EventHandler(this.btnUebersichtKarteSpeichern_Click);
		//
		// pictureBox1
		//
		this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.pictureBox1.Location = new System.Drawing.Point(28, 137);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(782, 468);
		this.pictureBox1.TabIndex = 4;
		this.pictureBox1.TabStop = false;
		//
		// btnBrowseGrafikdatei
		//
		this.btnBrowseGrafikdatei.Location = new System.Drawing.Point(817, 62);
		this.btnBrowseGrafikdatei.Name = "btnBrowseGrafikdatei";
		this.btnBrowseGrafikdatei.Size = new System.Drawing.Size(41, 28);
		this.btnBrowseGrafikdatei.TabIndex = 3;
		this.btnBrowseGrafikdatei.Text = "...";
		this.btnBrowseGrafikdatei.UseVisualStyleBackColor = true;
		this.btnBrowseGrafikdatei.Click += new System.EventHandler(this.btnBrowseGrafikdatei_Click);
		//
		// tbGrafikdatei
		//
		this.tbGrafikdatei.Location = new System.Drawing.Point(100, 64);
		this.tbGrafikdatei.Name = "tbGrafikdatei";
		this.tbGrafikdatei.Size = new System.Drawing.Size(711, 25);
		this.tbGrafikdatei.TabIndex = 2;
		this.tbGrafikdatei.Leave += new System.EventHandler(this.tbGrafikdatei_Leave);
		//
		// label50
		//
		this.label50.AutoSize = true;
		this.label50.Location = new System.Drawing.Point(25, 67);
		this.label50.Name = "label50";
		this.label50.Size = new System.Drawing.Size(74, 17);
		this.label50.TabIndex = 1;
		this.label50.Text = "Grafikdatei:";
		//
		// cbUseBelegungUebersicht
		//
		this.cbUseBelegungUebersicht.AutoSize = true;
		this.cbUseBelegungUebersicht.Location = new System.Drawing.Point(28, 29);
		this.cbUseBelegungUebersicht.Name = "cbUseBelegungUebersicht";
		this.cbUseBelegungUebersicht.Size = new System.Drawing.Size(207, 21);
		this.cbUseBelegungUebersicht.TabIndex = 0;
		this.cbUseBelegungUebersicht.Text = "Belegung Übersicht verwenden";
		this.cbUseBelegungUebersicht.UseVisualStyleBackColor = true;
		//
		// uiPanelAnzahlungen
		//
		this.uiPanelAnzahlungen.InnerContainer = this.uiPanel16Container;
		this.uiPanelAnzahlungen.Location = new System.Drawing.Point(0, 0);
		this.uiPanelAnzahlungen.Name = "uiPanelAnzahlungen";
		this.uiPanelAnzahlungen.Size = new System.Drawing.Size(1532, 945);
		this.uiPanelAnzahlungen.TabIndex = 4;
		this.uiPanelAnzahlungen.Text = "Anzahlungsvereinbarungen";
		//
		// uiPanel16Container
		//
		this.uiPanel16Container.Controls.Add(this.cbAnzahlungFristbezug);
		this.uiPanel16Container.Controls.Add(this.tbAnzahlungFrist);
		this.uiPanel16Container.Controls.Add(this.tbAnzahlungProzent);
		this.uiPanel16Container.Controls.Add(this.btnAnzahlungDelete);
		this.uiPanel16Container.Controls.Add(this.btnAnzahlungSave);
		this.uiPanel16Container.Controls.Add(this.tbAnzahlungBezeichnung);
		this.uiPanel16Container.Controls.Add(this.lvAnzahlungen);
		this.uiPanel16Container.Controls.Add(this.toolStripAnzahlungen);
		this.uiPanel16Container.Location = new System.Drawing.Point(1, 24);
		this.uiPanel16Container.Name = "uiPanel16Container";
		this.uiPanel16Container.Size = new System.Drawing.Size(1530, 920);
		this.uiPanel16Container.TabIndex = 0;
		//
		// cbAnzahlungFristbezug
		//
		this.cbAnzahlungFristbezug.FormattingEnabled = true;
		this.cbAnzahlungFristbezug.Location = new System.Drawing.Point(637, 53);
		this.cbAnzahlungFristbezug.Name = "cbAnzahlungFristbezug";
		this.cbAnzahlungFristbezug.Size = new System.Drawing.Size(192, 25);
		this.cbAnzahlungFristbezug.TabIndex = 22;
		this.cbAnzahlungFristbezug.Visible = false;
		//
		// tbAnzahlungFrist
		//
		this.tbAnzahlungFrist.Location = new System.Drawing.Point(535, 52);
		this.tbAnzahlungFrist.MaxLength = 3;
		this.tbAnzahlungFrist.Name = "tbAnzahlungFrist";
		this.tbAnzahlungFrist.Size = new System.Drawing.Size(93, 25);
		this.tbAnzahlungFrist.TabIndex = 21;
		this.tbAnzahlungFrist.Visible = false;
		//
		// tbAnzahlungProzent
		//
		this.tbAnzahlungProzent.Location = new System.Drawing.Point(467, 53);
		this.tbAnzahlungProzent.MaxLength = 5;
		this.tbAnzahlungProzent.Name = "tbAnzahlungProzent";
		this.tbAnzahlungProzent.Size = new System.Drawing.Size(58, 25);
		this.tbAnzahlungProzent.TabIndex = 18;
		this.tbAnzahlungProzent.Visible = false;
		//
		// btnAnzahlungDelete
		//
		this.btnAnzahlungDelete.BackColor = System.Drawing.Color.Red;
		this.btnAnzahlungDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnAnzahlungDelete.Image")));
		this.btnAnzahlungDelete.Location = new System.Drawing.Point(864, 52);
		this.btnAnzahlungDelete.Name = "btnAnzahlungDelete";
		this.btnAnzahlungDelete.Size = new System.Drawing.Size(27, 24);
		this.btnAnzahlungDelete.TabIndex = 20;
		this.btnAnzahlungDelete.UseVisualStyleBackColor = false;
		this.btnAnzahlungDelete.Visible = false;
		this.btnAnzahlungDelete.Click += new System.EventHandler(this.btnAnzahlungDelete_Click);
		//
		// btnAnzahlungSave
		//
		this.btnAnzahlungSave.Image = ((System.Drawing.Image)(resources.GetObject("btnAnzahlungSave.Image")));
		this.btnAnzahlungSave.Location = new System.Drawing.Point(835, 52);
		this.btnAnzahlungSave.Name = "btnAnzahlungSave";
		this.btnAnzahlungSave.Size = new System.Drawing.Size(27, 24);
		this.btnAnzahlungSave.TabIndex = 19;
		this.btnAnzahlungSave.UseVisualStyleBackColor = true;
		this.btnAnzahlungSave.Visible = false;
		this.btnAnzahlungSave.Click += new System.EventHandler(this.btnAnzahlungSave_Click);
		//
		// tbAnzahlungBezeichnung
		//
		this.tbAnzahlungBezeichnung.Location = new System.Drawing.Point(64, 53);
		this.tbAnzahlungBezeichnung.MaxLength = 100;
		this.tbAnzahlungBezeichnung.Name = "tbAnzahlungBezeichnung";
		this.tbAnzahlungBezeichnung.Size = new System.Drawing.Size(396, 25);
		this.tbAnzahlungBezeichnung.TabIndex = 17;
		this.tbAnzahlungBezeichnung.Visible = false;
		//
		// lvAnzahlungen
		//
		this.lvAnzahlungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colAnzahlungId,
			this.colAnzahlungBez,
			this.colAnzahlungProzent,
			this.colAnzahlungTage,
			this.colAnzahlungFristbezug,
			this.colAnzahlungAktion1,
			this.colAnzahlungAktion2});
		this.lvAnzahlungen.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvAnzahlungen.FullRowSelect = true;
		this.lvAnzahlungen.GridLines = true;
		this.lvAnzahlungen.HideSelection = false;
		this.lvAnzahlungen.Location = new System.Drawing.Point(0, 25);
		this.lvAnzahlungen.Name = "lvAnzahlungen";
		this.lvAnzahlungen.Size = new System.Drawing.Size(1530, 895);
		this.lvAnzahlungen.SmallImageList = this.imageList2;
		this.lvAnzahlungen.TabIndex = 3;
		this.lvAnzahlungen.TabStop = false;
		this.lvAnzahlungen.UseCompatibleStateImageBehavior = false;
		this.lvAnzahlungen.View = System.Windows.Forms.View.Details;
		this.lvAnzahlungen.MouseDoubleClick += lvAnzahlungen_MouseDoubleClick;
		this.colAnzahlungId.Text = "Id";
		this.colAnzahlungBez.Text = "Bezeichnung";
		this.colAnzahlungBez.Width = 400;
		this.colAnzahlungProzent.Text = "Prozent";
		this.colAnzahlungProzent.Width = 70;
		this.colAnzahlungTage.Text = "Frist in Tagen";
		this.colAnzahlungTage.Width = 100;
		this.colAnzahlungFristbezug.Text = "Fristbezug";
		this.colAnzahlungFristbezug.Width = 200;
		this.colAnzahlungAktion1.Text = "";
		this.colAnzahlungAktion1.Width = 30;
		this.colAnzahlungAktion2.Text = "";
		this.colAnzahlungAktion2.Width = 30;
		//
		// toolStripAnzahlungen
		//
		this.toolStripAnzahlungen.Items.AddRange(new ToolStripItem[] {
			this.tsbtnNeueAnzahlung});
		this.toolStripAnzahlungen.Location = new System.Drawing.Point(0, 0);
		this.toolStripAnzahlungen.Name = "toolStripAnzahlungen";
		this.toolStripAnzahlungen.Size = new System.Drawing.Size(1530, 25);
		this.toolStripAnzahlungen.TabIndex = 4;
		this.toolStripAnzahlungen.Text = "toolStrip6";
		//
		// tsbtnNeueAnzahlung
		//
		this.tsbtnNeueAnzahlung.Image = global::myAccomodation.Properties.Resources._244;
		this.tsbtnNeueAnzahlung.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tsbtnNeueAnzahlung.Name = "tsbtnNeueAnzahlung";
		this.tsbtnNeueAnzahlung.Size = new System.Drawing.Size(49, 22);
		this.tsbtnNeueAnzahlung.Text = "Neu";
		this.tsbtnNeueAnzahlung.Click += new System.EventHandler(this.tsbtnNeueAnzahlung_Click);
		//
		// uiPanelCleverReach
		//
		this.uiPanelCleverReach.InnerContainer = this.uiPanel17Container;
		this.uiPanelCleverReach.Location = new System.Drawing.Point(0, 0);
		this.uiPanelCleverReach.Name = "uiPanelCleverReach";
		this.uiPanelCleverReach.Size = new System.Drawing.Size(1532, 945);
		this.uiPanelCleverReach.TabIndex = 4;
		this.uiPanelCleverReach.Text = "CleverReach Anbindung";
		//
		// uiPanel17Container
		//
		this.uiPanel17Container.Controls.Add(this.splitContainer10);
		this.uiPanel17Container.Location = new System.Drawing.Point(1, 24);
		this.uiPanel17Container.Name = "uiPanel17Container";
		this.uiPanel17Container.Size = new System.Drawing.Size(1530, 920);
		this.uiPanel17Container.TabIndex = 0;
		//
		// splitContainer10
		//
		this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainer10.Location = new System.Drawing.Point(0, 0);
		this.splitContainer10.Name = "splitContainer10";
		this.splitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		// splitContainer10.Panel1
		//
		this.splitContainer10.Panel1.Controls.Add(this.splitContainer11);
		this.splitContainer10.Size = new System.Drawing.Size(1530, 920);
		this.splitContainer10.SplitterDistance = 359;
		this.splitContainer10.TabIndex = 0;
	}
}
}
