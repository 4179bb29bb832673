using System;

namespace myAccomodation
{
    public partial class VorlagenEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TXTextControl.Windows.Forms.Ribbon.Ribbon ribbon1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab ribbonFormattingTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab ribbonInsertTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab ribbonPageLayoutTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonViewTab ribbonViewTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonPermissionsTab ribbonPermissionsTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonReportingTab ribbonReportingTab1;
        private TXTextControl.TextControl textControl1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnBeenden;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnNeu;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab1;
        private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab2;
        private TXTextControl.Windows.Forms.Ribbon.RibbonTab ribbonTab3;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnLaden;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnSpeichern;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator2;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnDrucken;
        private TXTextControl.Windows.Forms.Ribbon.RibbonSeperator ribbonSeperator3;
        private TXTextControl.Windows.Forms.Ribbon.RibbonButton btnSpeichernUnter;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBar1;
        private TXTextControl.RulerBar rulerBar2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel0;
        private Janus.Windows.UI.Dock.UIPanel uiPanelVariablen;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBarVariablen;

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

        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VorlagenEditor));
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup5 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup6 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            this.ribbon1 = new TXTextControl.Windows.Forms.Ribbon.Ribbon();
            this.btnNeu = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator1 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnLaden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.btnSpeichern = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.btnSpeichernUnter = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator2 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnDrucken = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonSeperator3 = new TXTextControl.Windows.Forms.Ribbon.RibbonSeperator();
            this.btnBeenden = new TXTextControl.Windows.Forms.Ribbon.RibbonButton();
            this.ribbonFormattingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonFormattingTab();
            this.ribbonViewTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonViewTab();
            this.ribbonPageLayoutTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPageLayoutTab();
            this.ribbonInsertTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonInsertTab();
            this.ribbonPermissionsTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonPermissionsTab();
            this.ribbonReportingTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonReportingTab();
            this.textControl1 = new TXTextControl.TextControl();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.ribbonTab1 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
            this.ribbonTab2 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
            this.ribbonTab3 = new TXTextControl.Windows.Forms.Ribbon.RibbonTab();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanelVariablen = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.explorerBarVariablen = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.ribbon1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            this.uiPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariablen)).BeginInit();
            this.uiPanelVariablen.SuspendLayout();
            this.uiPanel1Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarVariablen)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.ApplicationMenuItems.AddRange(new System.Windows.Forms.Control[] {
            this.btnNeu,
            this.ribbonSeperator1,
            this.btnLaden,
            this.btnSpeichern,
            this.btnSpeichernUnter,
            this.ribbonSeperator2,
            this.btnDrucken,
            this.ribbonSeperator3,
            this.btnBeenden});
            this.ribbon1.Controls.Add(this.ribbonFormattingTab1);
            this.ribbon1.Controls.Add(this.ribbonViewTab1);
            this.ribbon1.Controls.Add(this.ribbonPageLayoutTab1);
            this.ribbon1.Controls.Add(this.ribbonInsertTab1);
            this.ribbon1.Controls.Add(this.ribbonPermissionsTab1);
            this.ribbon1.Controls.Add(this.ribbonReportingTab1);
            this.ribbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.HotTrack = true;
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.SelectedIndex = 1;
            this.ribbon1.Size = new System.Drawing.Size(1115, 125);
            this.ribbon1.TabIndex = 0;
            // 
            // btnNeu
            // 
            this.btnNeu.BackColor = System.Drawing.Color.Transparent;
            this.btnNeu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnNeu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNeu.KeyTip = "";
            this.btnNeu.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnNeu.LargeIcon")));
            this.btnNeu.Location = new System.Drawing.Point(0, 0);
            this.btnNeu.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(191, 38);
            this.btnNeu.TabIndex = 0;
            this.btnNeu.Text = "Neu";
            // 
            // ribbonSeperator1
            // 
            this.ribbonSeperator1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator1.Location = new System.Drawing.Point(0, 38);
            this.ribbonSeperator1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator1.Name = "ribbonSeperator1";
            this.ribbonSeperator1.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator1.TabIndex = 0;
            this.ribbonSeperator1.TabStop = false;
            this.ribbonSeperator1.Text = "ribbonSeperator1";
            // 
            // btnLaden
            // 
            this.btnLaden.BackColor = System.Drawing.Color.Transparent;
            this.btnLaden.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLaden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnLaden.KeyTip = "";
            this.btnLaden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnLaden.LargeIcon")));
            this.btnLaden.Location = new System.Drawing.Point(0, 43);
            this.btnLaden.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnLaden.Name = "btnLaden";
            this.btnLaden.Size = new System.Drawing.Size(191, 38);
            this.btnLaden.TabIndex = 0;
            this.btnLaden.Text = "Laden";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeichern.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpeichern.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSpeichern.KeyTip = "";
            this.btnSpeichern.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichern.LargeIcon")));
            this.btnSpeichern.Location = new System.Drawing.Point(0, 81);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(191, 38);
            this.btnSpeichern.TabIndex = 0;
            this.btnSpeichern.Text = "Speichern";
            // 
            // btnSpeichernUnter
            // 
            this.btnSpeichernUnter.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeichernUnter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSpeichernUnter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSpeichernUnter.KeyTip = "";
            this.btnSpeichernUnter.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnSpeichernUnter.LargeIcon")));
            this.btnSpeichernUnter.Location = new System.Drawing.Point(0, 119);
            this.btnSpeichernUnter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnSpeichernUnter.Name = "btnSpeichernUnter";
            this.btnSpeichernUnter.Size = new System.Drawing.Size(191, 38);
            this.btnSpeichernUnter.TabIndex = 1;
            this.btnSpeichernUnter.Text = "Speichern unter ...";
            // 
            // ribbonSeperator2
            // 
            this.ribbonSeperator2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator2.Location = new System.Drawing.Point(0, 157);
            this.ribbonSeperator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator2.Name = "ribbonSeperator2";
            this.ribbonSeperator2.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator2.TabIndex = 0;
            this.ribbonSeperator2.TabStop = false;
            this.ribbonSeperator2.Text = "ribbonSeperator2";
            // 
            // btnDrucken
            // 
            this.btnDrucken.BackColor = System.Drawing.Color.Transparent;
            this.btnDrucken.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDrucken.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnDrucken.KeyTip = "";
            this.btnDrucken.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnDrucken.LargeIcon")));
            this.btnDrucken.Location = new System.Drawing.Point(0, 162);
            this.btnDrucken.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnDrucken.Name = "btnDrucken";
            this.btnDrucken.Size = new System.Drawing.Size(191, 38);
            this.btnDrucken.TabIndex = 2;
            this.btnDrucken.Text = "Drucken";
            // 
            // ribbonSeperator3
            // 
            this.ribbonSeperator3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonSeperator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSeperator3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbonSeperator3.Location = new System.Drawing.Point(0, 200);
            this.ribbonSeperator3.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ribbonSeperator3.Name = "ribbonSeperator3";
            this.ribbonSeperator3.Size = new System.Drawing.Size(191, 5);
            this.ribbonSeperator3.TabIndex = 3;
            this.ribbonSeperator3.TabStop = false;
            this.ribbonSeperator3.Text = "ribbonSeperator3";
            // 
            // btnBeenden
            // 
            this.btnBeenden.BackColor = System.Drawing.Color.Transparent;
            this.btnBeenden.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnBeenden.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnBeenden.KeyTip = "";
            this.btnBeenden.LargeIcon = ((System.Drawing.Image)(resources.GetObject("btnBeenden.LargeIcon")));
            this.btnBeenden.Location = new System.Drawing.Point(0, 205);
            this.btnBeenden.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(191, 38);
            this.btnBeenden.TabIndex = 0;
            this.btnBeenden.Text = "Beenden";
            // 
            // ribbonFormattingTab1
            // 
            this.ribbonFormattingTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonFormattingTab1.Name = "ribbonFormattingTab1";
            this.ribbonFormattingTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonFormattingTab1.TabIndex = 1;
            // 
            // ribbonViewTab1
            // 
            this.ribbonViewTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonViewTab1.Name = "ribbonViewTab1";
            this.ribbonViewTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonViewTab1.TabIndex = 4;
            // 
            // ribbonPageLayoutTab1
            // 
            this.ribbonPageLayoutTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonPageLayoutTab1.Name = "ribbonPageLayoutTab1";
            this.ribbonPageLayoutTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonPageLayoutTab1.TabIndex = 3;
            // 
            // ribbonInsertTab1
            // 
            this.ribbonInsertTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonInsertTab1.Name = "ribbonInsertTab1";
            this.ribbonInsertTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonInsertTab1.TabIndex = 2;
            // 
            // ribbonPermissionsTab1
            // 
            this.ribbonPermissionsTab1.AllowAddingUserNames = true;
            this.ribbonPermissionsTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonPermissionsTab1.Name = "ribbonPermissionsTab1";
            this.ribbonPermissionsTab1.RegisteredUserNames = new string[0];
            this.ribbonPermissionsTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonPermissionsTab1.TabIndex = 6;
            // 
            // ribbonReportingTab1
            // 
            this.ribbonReportingTab1.Location = new System.Drawing.Point(4, 24);
            this.ribbonReportingTab1.Name = "ribbonReportingTab1";
            this.ribbonReportingTab1.Size = new System.Drawing.Size(1107, 97);
            this.ribbonReportingTab1.TabIndex = 7;
            // 
            // textControl1
            // 
            this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl1.FormattingPrinter = "Standard";
            this.textControl1.Location = new System.Drawing.Point(28, 153);
            this.textControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textControl1.Name = "textControl1";
            this.textControl1.PageMargins.Bottom = 78.75D;
            this.textControl1.PageMargins.Left = 78.75D;
            this.textControl1.PageMargins.Right = 78.75D;
            this.textControl1.PageMargins.Top = 78.75D;
            this.textControl1.PageSize.Height = 1169.31D;
            this.textControl1.PageSize.Width = 826.81D;
            this.textControl1.Ribbon = this.ribbon1;
            this.textControl1.RulerBar = this.rulerBar1;
            this.textControl1.Size = new System.Drawing.Size(875, 999);
            this.textControl1.TabIndex = 2;
            this.textControl1.UserNames = null;
            this.textControl1.VerticalRulerBar = this.rulerBar2;
            this.textControl1.Changed += new System.EventHandler(this.textControl1_Changed);
            // 
            // rulerBar1
            // 
            this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.rulerBar1.Location = new System.Drawing.Point(0, 125);
            this.rulerBar1.Name = "rulerBar1";
            this.rulerBar1.Size = new System.Drawing.Size(1115, 25);
            this.rulerBar1.TabIndex = 5;
            this.rulerBar1.Text = "rulerBar1";
            // 
            // rulerBar2
            // 
            this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Vertical;
            this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBar2.Location = new System.Drawing.Point(0, 150);
            this.rulerBar2.Name = "rulerBar2";
            this.rulerBar2.Size = new System.Drawing.Size(25, 1005);
            this.rulerBar2.TabIndex = 6;
            this.rulerBar2.Text = "rulerBar2";
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.KeyTip = "";
            this.ribbonTab1.Location = new System.Drawing.Point(0, 0);
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Size = new System.Drawing.Size(200, 40);
            this.ribbonTab1.TabIndex = 0;
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.KeyTip = "";
            this.ribbonTab2.Location = new System.Drawing.Point(0, 0);
            this.ribbonTab2.Name = "ribbonTab2";
            this.ribbonTab2.Size = new System.Drawing.Size(200, 40);
            this.ribbonTab2.TabIndex = 0;
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.KeyTip = "";
            this.ribbonTab3.Location = new System.Drawing.Point(0, 0);
            this.ribbonTab3.Name = "ribbonTab3";
            this.ribbonTab3.Size = new System.Drawing.Size(200, 40);
            this.ribbonTab3.TabIndex = 0;
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusBar1.Location = new System.Drawing.Point(0, 1155);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(1115, 22);
            this.statusBar1.TabIndex = 4;
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Managed;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.OfficeQuiet;
            this.uiPanel0.Id = new System.Guid("e4604498-b779-4c47-9776-2e635a85704b");
            this.uiPanel0.StaticGroup = true;
            this.uiPanelVariablen.Id = new System.Guid("4d3fe557-e918-40e4-982e-0411298a18e3");
            this.uiPanel0.Panels.Add(this.uiPanelVariablen);
            this.uiPanelManager1.Panels.Add(this.uiPanel0);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e4604498-b779-4c47-9776-2e635a85704b"), Janus.Windows.UI.Dock.PanelGroupStyle.TabGroup, Janus.Windows.UI.Dock.PanelDockStyle.Right, true, new System.Drawing.Size(209, 999), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("4d3fe557-e918-40e4-982e-0411298a18e3"), new System.Guid("e4604498-b779-4c47-9776-2e635a85704b"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e4604498-b779-4c47-9776-2e635a85704b"), Janus.Windows.UI.Dock.PanelGroupStyle.TabGroup, true, new System.Drawing.Point(234, 234), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("4d3fe557-e918-40e4-982e-0411298a18e3"), new System.Guid("e4604498-b779-4c47-9776-2e635a85704b"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c48a0936-3021-48de-a368-2602eba70372"), new System.Guid("e4604498-b779-4c47-9776-2e635a85704b"), -1, false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanel0
            // 
            this.uiPanel0.FloatingLocation = new System.Drawing.Point(234, 234);
            this.uiPanel0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanel0.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.TabGroup;
            this.uiPanel0.Location = new System.Drawing.Point(903, 153);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.SelectedPanel = this.uiPanelVariablen;
            this.uiPanel0.Size = new System.Drawing.Size(209, 999);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Variablen";
            // 
            // uiPanelVariablen
            // 
            this.uiPanelVariablen.InnerContainer = this.uiPanel1Container;
            this.uiPanelVariablen.Location = new System.Drawing.Point(4, 0);
            this.uiPanelVariablen.Name = "uiPanelVariablen";
            this.uiPanelVariablen.Size = new System.Drawing.Size(205, 999);
            this.uiPanelVariablen.TabIndex = 4;
            this.uiPanelVariablen.Text = "Variablen";
            // 
            // uiPanel1Container
            // 
            this.uiPanel1Container.Controls.Add(this.explorerBarVariablen);
            this.uiPanel1Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel1Container.Name = "uiPanel1Container";
            this.uiPanel1Container.Size = new System.Drawing.Size(203, 974);
            this.uiPanel1Container.TabIndex = 0;
            // 
            // explorerBarVariablen
            // 
            this.explorerBarVariablen.Dock = System.Windows.Forms.DockStyle.Fill;
            explorerBarGroup1.Key = "Allgemein";
            explorerBarGroup1.Text = "Allgemein";
            explorerBarGroup2.Expanded = false;
            explorerBarGroup2.Key = "Anfrage";
            explorerBarGroup2.Text = "Anfrage";
            explorerBarGroup3.Expanded = false;
            explorerBarGroup3.Key = "Angebot";
            explorerBarGroup3.Text = "Angebot";
            explorerBarGroup4.Expanded = false;
            explorerBarGroup4.Key = "BuchBest";
            explorerBarGroup4.Text = "Buchungsbestätigung";
            explorerBarGroup5.Expanded = false;
            explorerBarGroup5.Key = "Rechnung";
            explorerBarGroup5.Text = "Rechnung";
            explorerBarGroup6.Expanded = false;
            explorerBarGroup6.Key = "Mailing";
            explorerBarGroup6.Text = "Mailing";
            this.explorerBarVariablen.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2,
            explorerBarGroup3,
            explorerBarGroup4,
            explorerBarGroup5,
            explorerBarGroup6});
            this.explorerBarVariablen.Location = new System.Drawing.Point(0, 0);
            this.explorerBarVariablen.Name = "explorerBarVariablen";
            this.explorerBarVariablen.Size = new System.Drawing.Size(203, 974);
            this.explorerBarVariablen.TabIndex = 0;
            this.explorerBarVariablen.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
            this.explorerBarVariablen.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.explorerBarVariablen_ItemClick);
            // 
            // VorlagenEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 1177);
            this.Controls.Add(this.textControl1);
            this.Controls.Add(this.uiPanel0);
            this.Controls.Add(this.rulerBar2);
            this.Controls.Add(this.rulerBar1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ribbon1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VorlagenEditor";
            this.Text = "Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VorlagenEditor_FormClosing);
            this.ribbon1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            this.uiPanel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariablen)).EndInit();
            this.uiPanelVariablen.ResumeLayout(false);
            this.uiPanel1Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarVariablen)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
