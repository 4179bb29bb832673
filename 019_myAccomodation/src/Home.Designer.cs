namespace myAccomodation
{
	partial class Home
	{
		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
			Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem1 = new Janus.Windows.ButtonBar.ButtonBarItem();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem2 = new Janus.Windows.ButtonBar.ButtonBarItem();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem3 = new Janus.Windows.ButtonBar.ButtonBarItem();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem4 = new Janus.Windows.ButtonBar.ButtonBarItem();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem5 = new Janus.Windows.ButtonBar.ButtonBarItem();
			Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem6 = new Janus.Windows.ButtonBar.ButtonBarItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.bbNavigation = new Janus.Windows.ButtonBar.ButtonBar();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.uiPanelEinstellungenFrontOffice = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanelEinstellungenListen = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanelEinstellungenBackOffice = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel2Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanelEinstellungenManager = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanelEinstellungenExport = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel4Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanelEinstellungenEvents = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelEinstellungenEventsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel3 = new Janus.Windows.UI.Dock.UIPanel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bbNavigation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenFrontOffice)).BeginInit();
			this.uiPanelEinstellungenFrontOffice.SuspendLayout();
			this.uiPanel0Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenListen)).BeginInit();
			this.uiPanelEinstellungenListen.SuspendLayout();
			this.uiPanel1Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenBackOffice)).BeginInit();
			this.uiPanelEinstellungenBackOffice.SuspendLayout();
			this.uiPanel2Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenManager)).BeginInit();
			this.uiPanelEinstellungenManager.SuspendLayout();
			this.uiPanel3Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenExport)).BeginInit();
			this.uiPanelEinstellungenExport.SuspendLayout();
			this.uiPanel4Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenEvents)).BeginInit();
			this.uiPanelEinstellungenEvents.SuspendLayout();
			this.uiPanelEinstellungenEventsContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.bbNavigation);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
			this.splitContainer1.Size = new System.Drawing.Size(1264, 761);
			this.splitContainer1.SplitterDistance = 170;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
			// 
			// bbNavigation
			// 
			buttonBarGroup1.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarItem1,
            buttonBarItem2,
            buttonBarItem3,
            buttonBarItem4,
            buttonBarItem5,
            buttonBarItem6});
			buttonBarGroup1.Key = "Navigation";
			buttonBarGroup1.Text = "Navigation";
			buttonBarItem1.Key = "FO";
			buttonBarItem1.LargeImageIndex = 0;
			buttonBarItem1.Text = "Front-Office";
			buttonBarItem2.Key = "Listen";
			buttonBarItem2.LargeImageIndex = 21;
			buttonBarItem2.Text = "Listen";
			buttonBarItem3.Key = "BO";
			buttonBarItem3.LargeImageIndex = 19;
			buttonBarItem3.Text = "Back-Office";
			buttonBarItem4.Key = "Mgr";
			buttonBarItem4.LargeImageIndex = 3;
			buttonBarItem4.Text = "Manager";
			buttonBarItem5.Key = "Export";
			buttonBarItem5.LargeImageIndex = 38;
			buttonBarItem5.Text = "Export";
			buttonBarItem6.Key = "Event";
			buttonBarItem6.LargeImageIndex = 35;
			buttonBarItem6.Text = "Events";
			this.bbNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bbNavigation.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.bbNavigation.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup1});
			this.bbNavigation.HeaderGroupVisible = false;
			this.bbNavigation.LargeImageList = this.imageList1;
			this.bbNavigation.Location = new System.Drawing.Point(0, 0);
			this.bbNavigation.Name = "bbNavigation";
			this.bbNavigation.SelectedItem = buttonBarItem1;
			this.bbNavigation.ShadowOnHover = true;
			this.bbNavigation.Size = new System.Drawing.Size(170, 761);
			this.bbNavigation.TabIndex = 0;
			this.bbNavigation.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.bbNavigation_ItemClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(1090, 761);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// uiPanelManager1
			// 
			this.uiPanelManager1.ContainerControl = this;
			this.uiPanelEinstellungenFrontOffice.Id = new System.Guid("e539a78b-c8ef-4346-8b12-ae6ead581e57");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenFrontOffice);
			this.uiPanelEinstellungenListen.Id = new System.Guid("331241a9-82f1-4ec0-9ee5-7012853d452f");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenListen);
			this.uiPanelEinstellungenBackOffice.Id = new System.Guid("877994af-ff2f-4504-98e0-0e8c64beb012");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenBackOffice);
			this.uiPanelEinstellungenManager.Id = new System.Guid("9851e4d5-25f4-4a82-95af-4c654a13d22e");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenManager);
			this.uiPanelEinstellungenExport.Id = new System.Guid("69701591-42ac-430c-9b90-1e7842d60baa");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenExport);
			this.uiPanelEinstellungenEvents.Id = new System.Guid("d5a262c8-4495-4e11-b7cf-5a6c53ce530e");
			this.uiPanelManager1.Panels.Add(this.uiPanelEinstellungenEvents);
			this.uiPanel0.Id = new System.Guid("e5aefe75-5353-4361-85f6-ffa81b8e8d8d");
			this.uiPanelManager1.Panels.Add(this.uiPanel0);
			this.uiPanel1.Id = new System.Guid("9e1b43fd-91b9-46a2-85da-31934fa1f5f5");
			this.uiPanelManager1.Panels.Add(this.uiPanel1);
			this.uiPanel2.Id = new System.Guid("eb9f5bf1-121f-44de-a10f-adcb339e15b1");
			this.uiPanelManager1.Panels.Add(this.uiPanel2);
			this.uiPanel3.Id = new System.Guid("74a2a8ab-8add-449b-9d27-ffa333da7327");
			this.uiPanelManager1.Panels.Add(this.uiPanel3);
			// 
			// Design Time Panel Info:
			// 
			this.uiPanelManager1.BeginPanelInfo();
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e539a78b-c8ef-4346-8b12-ae6ead581e57"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("331241a9-82f1-4ec0-9ee5-7012853d452f"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("877994af-ff2f-4504-98e0-0e8c64beb012"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("9851e4d5-25f4-4a82-95af-4c654a13d22e"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("69701591-42ac-430c-9b90-1e7842d60baa"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d5a262c8-4495-4e11-b7cf-5a6c53ce530e"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(260, 761), true);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e5aefe75-5353-4361-85f6-ffa81b8e8d8d"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 761), false);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("9e1b43fd-91b9-46a2-85da-31934fa1f5f5"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 761), false);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("eb9f5bf1-121f-44de-a10f-adcb339e15b1"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 761), false);
			this.uiPanelManager1.AddDockPanelInfo(new System.Guid("74a2a8ab-8add-449b-9d27-ffa333da7327"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(200, 761), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e539a78b-c8ef-4346-8b12-ae6ead581e57"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("331241a9-82f1-4ec0-9ee5-7012853d452f"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("877994af-ff2f-4504-98e0-0e8c64beb012"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("9851e4d5-25f4-4a82-95af-4c654a13d22e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("69701591-42ac-430c-9b90-1e7842d60baa"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d5a262c8-4495-4e11-b7cf-5a6c53ce530e"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e5aefe75-5353-4361-85f6-ffa81b8e8d8d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("9e1b43fd-91b9-46a2-85da-31934fa1f5f5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("eb9f5bf1-121f-44de-a10f-adcb339e15b1"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("74a2a8ab-8add-449b-9d27-ffa333da7327"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager1.EndPanelInfo();
			// 
			// uiPanelEinstellungenFrontOffice
			// 
			this.uiPanelEinstellungenFrontOffice.InnerContainer = this.uiPanel0Container;
			this.uiPanelEinstellungenFrontOffice.Location = new System.Drawing.Point(1004, 0);
			this.uiPanelEinstellungenFrontOffice.Name = "uiPanelEinstellungenFrontOffice";
			this.uiPanelEinstellungenFrontOffice.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenFrontOffice.TabIndex = 1;
			this.uiPanelEinstellungenFrontOffice.Text = "Einstellungen Front-Office";
			// 
			// uiPanel0Container
			// 
			this.uiPanel0Container.Controls.Add(this.tableLayoutPanel1);
			this.uiPanel0Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel0Container.Name = "uiPanel0Container";
			this.uiPanel0Container.Size = new System.Drawing.Size(258, 737);
			this.uiPanel0Container.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// uiPanelEinstellungenListen
			// 
			this.uiPanelEinstellungenListen.InnerContainer = this.uiPanel1Container;
			this.uiPanelEinstellungenListen.Location = new System.Drawing.Point(976, 0);
			this.uiPanelEinstellungenListen.Name = "uiPanelEinstellungenListen";
			this.uiPanelEinstellungenListen.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenListen.TabIndex = 2;
			this.uiPanelEinstellungenListen.Text = "Einstellungen Listen";
			// 
			// uiPanel1Container
			// 
			this.uiPanel1Container.Controls.Add(this.tableLayoutPanel2);
			this.uiPanel1Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel1Container.Name = "uiPanel1Container";
			this.uiPanel1Container.Size = new System.Drawing.Size(258, 737);
			this.uiPanel1Container.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoScroll = true;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// uiPanelEinstellungenBackOffice
			// 
			this.uiPanelEinstellungenBackOffice.InnerContainer = this.uiPanel2Container;
			this.uiPanelEinstellungenBackOffice.Location = new System.Drawing.Point(948, 0);
			this.uiPanelEinstellungenBackOffice.Name = "uiPanelEinstellungenBackOffice";
			this.uiPanelEinstellungenBackOffice.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenBackOffice.TabIndex = 3;
			this.uiPanelEinstellungenBackOffice.Text = "Einstellungen Back-Office";
			// 
			// uiPanel2Container
			// 
			this.uiPanel2Container.Controls.Add(this.tableLayoutPanel3);
			this.uiPanel2Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel2Container.Name = "uiPanel2Container";
			this.uiPanel2Container.Size = new System.Drawing.Size(258, 737);
			this.uiPanel2Container.TabIndex = 0;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoScroll = true;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// uiPanelEinstellungenManager
			// 
			this.uiPanelEinstellungenManager.InnerContainer = this.uiPanel3Container;
			this.uiPanelEinstellungenManager.Location = new System.Drawing.Point(920, 0);
			this.uiPanelEinstellungenManager.Name = "uiPanelEinstellungenManager";
			this.uiPanelEinstellungenManager.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenManager.TabIndex = 4;
			this.uiPanelEinstellungenManager.Text = "Einstellungen Manager";
			// 
			// uiPanel3Container
			// 
			this.uiPanel3Container.Controls.Add(this.tableLayoutPanel4);
			this.uiPanel3Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel3Container.Name = "uiPanel3Container";
			this.uiPanel3Container.Size = new System.Drawing.Size(258, 737);
			this.uiPanel3Container.TabIndex = 0;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoScroll = true;
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// uiPanelEinstellungenExport
			// 
			this.uiPanelEinstellungenExport.InnerContainer = this.uiPanel4Container;
			this.uiPanelEinstellungenExport.Location = new System.Drawing.Point(892, 0);
			this.uiPanelEinstellungenExport.Name = "uiPanelEinstellungenExport";
			this.uiPanelEinstellungenExport.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenExport.TabIndex = 5;
			this.uiPanelEinstellungenExport.Text = "Einstellungen Export";
			// 
			// uiPanel4Container
			// 
			this.uiPanel4Container.Controls.Add(this.tableLayoutPanel5);
			this.uiPanel4Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel4Container.Name = "uiPanel4Container";
			this.uiPanel4Container.Size = new System.Drawing.Size(258, 737);
			this.uiPanel4Container.TabIndex = 0;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.AutoScroll = true;
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// uiPanelEinstellungenEvents
			// 
			this.uiPanelEinstellungenEvents.InnerContainer = this.uiPanelEinstellungenEventsContainer;
			this.uiPanelEinstellungenEvents.Location = new System.Drawing.Point(864, 0);
			this.uiPanelEinstellungenEvents.Name = "uiPanelEinstellungenEvents";
			this.uiPanelEinstellungenEvents.Size = new System.Drawing.Size(260, 761);
			this.uiPanelEinstellungenEvents.TabIndex = 6;
			this.uiPanelEinstellungenEvents.Text = "Einstellungen Events";
			// 
			// uiPanelEinstellungenEventsContainer
			// 
			this.uiPanelEinstellungenEventsContainer.Controls.Add(this.tableLayoutPanel6);
			this.uiPanelEinstellungenEventsContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelEinstellungenEventsContainer.Name = "uiPanelEinstellungenEventsContainer";
			this.uiPanelEinstellungenEventsContainer.Size = new System.Drawing.Size(258, 737);
			this.uiPanelEinstellungenEventsContainer.TabIndex = 0;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.AutoScroll = true;
			this.tableLayoutPanel6.ColumnCount = 1;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.Size = new System.Drawing.Size(258, 737);
			this.tableLayoutPanel6.TabIndex = 0;
			// 
			// uiPanel0
			// 
			this.uiPanel0.Closed = true;
			this.uiPanel0.Location = new System.Drawing.Point(0, 0);
			this.uiPanel0.Name = "uiPanel0";
			this.uiPanel0.Size = new System.Drawing.Size(200, 761);
			this.uiPanel0.TabIndex = 7;
			this.uiPanel0.Text = "Panel 0";
			// 
			// uiPanel1
			// 
			this.uiPanel1.Closed = true;
			this.uiPanel1.Location = new System.Drawing.Point(0, 0);
			this.uiPanel1.Name = "uiPanel1";
			this.uiPanel1.Size = new System.Drawing.Size(200, 761);
			this.uiPanel1.TabIndex = 8;
			this.uiPanel1.Text = "Panel 1";
			// 
			// uiPanel2
			// 
			this.uiPanel2.Closed = true;
			this.uiPanel2.Location = new System.Drawing.Point(0, 0);
			this.uiPanel2.Name = "uiPanel2";
			this.uiPanel2.Size = new System.Drawing.Size(200, 761);
			this.uiPanel2.TabIndex = 9;
			this.uiPanel2.Text = "Panel 2";
			// 
			// uiPanel3
			// 
			this.uiPanel3.Closed = true;
			this.uiPanel3.Location = new System.Drawing.Point(0, 0);
			this.uiPanel3.Name = "uiPanel3";
			this.uiPanel3.Size = new System.Drawing.Size(200, 761);
			this.uiPanel3.TabIndex = 10;
			this.uiPanel3.Text = "Panel 3";
			// 
			// Home
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1264, 761);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.uiPanelEinstellungenFrontOffice);
			this.Controls.Add(this.uiPanelEinstellungenListen);
			this.Controls.Add(this.uiPanelEinstellungenBackOffice);
			this.Controls.Add(this.uiPanelEinstellungenManager);
			this.Controls.Add(this.uiPanelEinstellungenExport);
			this.Controls.Add(this.uiPanelEinstellungenEvents);
			this.Controls.Add(this.uiPanel0);
			this.Controls.Add(this.uiPanel1);
			this.Controls.Add(this.uiPanel2);
			this.Controls.Add(this.uiPanel3);
			this.Name = "Home";
			this.Text = "Home";
			this.Load += new System.EventHandler(this.Home_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bbNavigation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenFrontOffice)).EndInit();
			this.uiPanelEinstellungenFrontOffice.ResumeLayout(false);
			this.uiPanel0Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenListen)).EndInit();
			this.uiPanelEinstellungenListen.ResumeLayout(false);
			this.uiPanel1Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenBackOffice)).EndInit();
			this.uiPanelEinstellungenBackOffice.ResumeLayout(false);
			this.uiPanel2Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenManager)).EndInit();
			this.uiPanelEinstellungenManager.ResumeLayout(false);
			this.uiPanel3Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenExport)).EndInit();
			this.uiPanelEinstellungenExport.ResumeLayout(false);
			this.uiPanel4Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelEinstellungenEvents)).EndInit();
			this.uiPanelEinstellungenEvents.ResumeLayout(false);
			this.uiPanelEinstellungenEventsContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel3)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
