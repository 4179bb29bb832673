namespace myAccomodation
{
    public partial class MandantenStamm
    {
        private void InitializeComponentPart2()
        {
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem1 = new Janus.Windows.ButtonBar.ButtonBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MandantenStamm));
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup2 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem2 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem3 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem4 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem5 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem6 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem7 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem8 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem9 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem10 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup3 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem11 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem12 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem13 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem14 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem15 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem16 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem17 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem18 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem19 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup4 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem20 = new Janus.Windows.ButtonBar.ButtonBarItem();
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem21 = new Janus.Windows.ButtonBar.ButtonBarItem();
            ((System.ComponentModel.ISupportInitialize)uiPanel15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uiPanel16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uiPanel17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uiPanel18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uiPanel19).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.AllowPanelDrag = false;
            this.uiPanelManager1.AllowPanelDrop = false;
            this.uiPanelManager1.AllowPanelResize = false;
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Blue;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VisualStudio2005;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Id = new System.Guid("6b8b4fb4-6966-449d-95f3-6c7f9c6f77a0");
            this.uiPanel3.StaticGroup = true;
            // 
            // uiPanel4
            // 
            this.uiPanel4.Id = new System.Guid("f502769b-6f3c-46ec-97e0-7ddc1d5c7178");
            this.uiPanel3.Panels.Add(this.uiPanel4);
            // 
            // uiPanelMandanten
            // 
            this.uiPanelMandanten.Id = new System.Guid("605402a9-5f8c-4df6-b77f-216b637ebc07");
            this.uiPanelMandanten.StaticGroup = true;
            // 
            // uiPanel6
            // 
            this.uiPanel6.Id = new System.Guid("aa7a9d25-e804-4a2e-b569-87eaab68dac1");
            this.uiPanelMandanten.Panels.Add(this.uiPanel6);
            // 
            // uiPanel8
            // 
            this.uiPanel8.Id = new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e");
            this.uiPanel8.StaticGroup = true;
            // 
            // uiPanelBasis
            // 
            this.uiPanelBasis.Id = new System.Guid("ea6523d5-d9af-4a77-9997-7ec95355bbfd");
            this.uiPanel8.Panels.Add(this.uiPanelBasis);
            // 
            // uiPanelInhaber
            // 
            this.uiPanelInhaber.Id = new System.Guid("dcfdde62-cb08-43db-b705-566f6643d19c");
            this.uiPanel8.Panels.Add(this.uiPanelInhaber);
            // 
            // uiPanelBank
            // 
            this.uiPanelBank.Id = new System.Guid("f02f570a-ef94-45a2-b7b3-a89d46c2feec");
            this.uiPanel8.Panels.Add(this.uiPanelBank);
            // 
            // uiPanelArrangements
            // 
            this.uiPanelArrangements.Id = new System.Guid("e58f83e0-07c7-4ae4-9580-74260d7d8033");
            this.uiPanel8.Panels.Add(this.uiPanelArrangements);
            // 
            // uiPanelPreisgruppen
            // 
            this.uiPanelPreisgruppen.Id = new System.Guid("5eb3943b-84e8-435f-b532-fd3c7613ec28");
            this.uiPanel8.Panels.Add(this.uiPanelPreisgruppen);
            // 
            // uiPanelLogies
            // 
            this.uiPanelLogies.Id = new System.Guid("2419d82f-753d-40db-83d9-a7f2abfbf415");
            this.uiPanel8.Panels.Add(this.uiPanelLogies);
            // 
            // uiPanelServiceleistungen
            // 
            this.uiPanelServiceleistungen.Id = new System.Guid("4976d128-340a-49ae-b64a-dd029edfa11b");
            this.uiPanel8.Panels.Add(this.uiPanelServiceleistungen);
            // 
            // uiPanelMerkmalstamm
            // 
            this.uiPanelMerkmalstamm.Id = new System.Guid("daa39c77-854d-4006-914c-2b67a32e2e53");
            this.uiPanel8.Panels.Add(this.uiPanelMerkmalstamm);
            // 
            // uiPaneleMeldeschein
            // 
            this.uiPaneleMeldeschein.Id = new System.Guid("597f8a16-006b-4578-a250-ad197321c07b");
            this.uiPanel8.Panels.Add(this.uiPaneleMeldeschein);
            // 
            // uiPanelmyEvleRex
            // 
            this.uiPanelmyEvleRex.Id = new System.Guid("bc7f42cf-99f3-4abe-bd40-e7247ee767c5");
            this.uiPanel8.Panels.Add(this.uiPanelmyEvleRex);
            // 
            // uiPanelTOMAS
            // 
            this.uiPanelTOMAS.Id = new System.Guid("96a677ac-94de-411c-b005-968266a9c8ac");
            this.uiPanel8.Panels.Add(this.uiPanelTOMAS);
            // 
            // uiPanelDRATATRA
            // 
            this.uiPanelDRATATRA.Id = new System.Guid("b2ebb9f3-4756-478d-8d00-dadc7af57d4c");
            this.uiPanel8.Panels.Add(this.uiPanelDRATATRA);
            // 
            // uiPanelDorderel
            // 
            this.uiPanelDorderel.Id = new System.Guid("ec6064ba-b38b-4aec-bd68-1add6407c78a");
            this.uiPanel8.Panels.Add(this.uiPanelDorderel);
            // 
            // uiPanelDirs21
            // 
            this.uiPanelDirs21.Id = new System.Guid("c9ba4ad4-172c-45ab-9af4-2e1a49b530df");
            this.uiPanel8.Panels.Add(this.uiPanelDirs21);
            // 
            // uiPanelBelegungUebersicht
            // 
            this.uiPanelBelegungUebersicht.Id = new System.Guid("03c8eb58-de2b-4a39-829c-f4f019b3f652");
            this.uiPanel8.Panels.Add(this.uiPanelBelegungUebersicht);
            // 
            // uiPanelAnzahlungen
            // 
            this.uiPanelAnzahlungen.Id = new System.Guid("d5b260a6-53dc-4058-a86f-882f47aa2727");
            this.uiPanel8.Panels.Add(this.uiPanelAnzahlungen);
            // 
            // uiPanelCleverReach
            // 
            this.uiPanelCleverReach.Id = new System.Guid("5d87bdb1-7aa9-4dc6-b9da-c084246a3dc9");
            this.uiPanel8.Panels.Add(this.uiPanelCleverReach);
            // 
            // uiPanelDatevExport
            // 
            this.uiPanelDatevExport.Id = new System.Guid("c377d636-966a-4dd4-9681-a42d2718ea42");
            this.uiPanel8.Panels.Add(this.uiPanelDatevExport);
            // 
            // uiPanelTSE
            // 
            this.uiPanelTSE.Id = new System.Guid("2b4c8f12-09ed-4698-9645-9fcb4faef908");
            this.uiPanel8.Panels.Add(this.uiPanelTSE);
            // 
            // uiPanelMailingprofil
            // 
            this.uiPanelMailingprofil.Id = new System.Guid("dea83d6a-1789-418a-b32e-04ea694de2e9");
            this.uiPanel8.Panels.Add(this.uiPanelMailingprofil);
            // 
            // uiPanelMandanten
            // 
            this.uiPanelMandanten.Panels.Add(this.uiPanel8);
            this.uiPanel3.Panels.Add(this.uiPanelMandanten);
            this.uiPanelManager1.Panels.Add(this.uiPanel3);
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("6b8b4fb4-6966-449d-95f3-6c7f9c6f77a0"), Janus.Windows.UI.Dock.PanelGroupStyle.Default, Janus.Windows.UI.Dock.PanelDockStyle.Fill, true, new System.Drawing.Size(1724, 1145), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f502769b-6f3c-46ec-97e0-7ddc1d5c7178"), new System.Guid("6b8b4fb4-6966-449d-95f3-6c7f9c6f77a0"), 173, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("605402a9-5f8c-4df6-b77f-216b637ebc07"), new System.Guid("6b8b4fb4-6966-449d-95f3-6c7f9c6f77a0"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, 968, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("aa7a9d25-e804-4a2e-b569-87eaab68dac1"), new System.Guid("605402a9-5f8c-4df6-b77f-216b637ebc07"), 188, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), new System.Guid("605402a9-5f8c-4df6-b77f-216b637ebc07"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, 1532, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("ea6523d5-d9af-4a77-9997-7ec95355bbfd"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), 221, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("dcfdde62-cb08-43db-b705-566f6643d19c"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("f02f570a-ef94-45a2-b7b3-a89d46c2feec"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("e58f83e0-07c7-4ae4-9580-74260d7d8033"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5eb3943b-84e8-435f-b532-fd3c7613ec28"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("2419d82f-753d-40db-83d9-a7f2abfbf415"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("4976d128-340a-49ae-b64a-dd029edfa11b"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("daa39c77-854d-4006-914c-2b67a32e2e53"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("597f8a16-006b-4578-a250-ad197321c07b"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), 221, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("bc7f42cf-99f3-4abe-bd40-e7247ee767c5"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), 221, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("96a677ac-94de-411c-b005-968266a9c8ac"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("b2ebb9f3-4756-478d-8d00-dadc7af57d4c"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("ec6064ba-b38b-4aec-bd68-1add6407c78a"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c9ba4ad4-172c-45ab-9af4-2e1a49b530df"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("03c8eb58-de2b-4a39-829c-f4f019b3f652"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d5b260a6-53dc-4058-a86f-882f47aa2727"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("5d87bdb1-7aa9-4dc6-b9da-c084246a3dc9"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("c377d636-966a-4dd4-9681-a42d2718ea42"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("2b4c8f12-09ed-4698-9645-9fcb4faef908"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("dea83d6a-1789-418a-b32e-04ea694de2e9"), new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("6b8b4fb4-6966-449d-95f3-6c7f9c6f77a0"), Janus.Windows.UI.Dock.PanelGroupStyle.Default, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f502769b-6f3c-46ec-97e0-7ddc1d5c7178"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("605402a9-5f8c-4df6-b77f-216b637ebc07"), Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("aa7a9d25-e804-4a2e-b569-87eaab68dac1"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b4c90297-a110-4693-a003-bb98c247d34e"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ea6523d5-d9af-4a77-9997-7ec95355bbfd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("159d06d2-d4de-49a1-8166-181956a743a5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("bc7f42cf-99f3-4abe-bd40-e7247ee767c5"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("597f8a16-006b-4578-a250-ad197321c07b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("dcfdde62-cb08-43db-b705-566f6643d19c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f02f570a-ef94-45a2-b7b3-a89d46c2feec"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("e58f83e0-07c7-4ae4-9580-74260d7d8033"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5eb3943b-84e8-435f-b532-fd3c7613ec28"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2419d82f-753d-40db-83d9-a7f2abfbf415"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("96a677ac-94de-411c-b005-968266a9c8ac"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("4976d128-340a-49ae-b64a-dd029edfa11b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("daa39c77-854d-4006-914c-2b67a32e2e53"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("03c8eb58-de2b-4a39-829c-f4f019b3f652"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d5b260a6-53dc-4058-a86f-882f47aa2727"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5d87bdb1-7aa9-4dc6-b9da-c084246a3dc9"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c377d636-966a-4dd4-9681-a42d2718ea42"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2b4c8f12-09ed-4698-9645-9fcb4faef908"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("b2ebb9f3-4756-478d-8d00-dadc7af57d4c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("dea83d6a-1789-418a-b32e-04ea694de2e9"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("ec6064ba-b38b-4aec-bd68-1add6407c78a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c9ba4ad4-172c-45ab-9af4-2e1a49b530df"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanel3
            // 
            this.uiPanel3.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1724, 1145);
            this.uiPanel3.TabIndex = 4;
            this.uiPanel3.Text = "Panel 3";
            // 
            // uiPanel4
            // 
            this.uiPanel4.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel4.InnerContainer = this.uiPanel4Container;
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1724, 173);
            this.uiPanel4.TabIndex = 4;
            this.uiPanel4.Text = "Panel 4";
            this.uiPanel4.Resize += new System.EventHandler(this.uiPanel4_Resize);
            // 
            // uiPanel4Container
            // 
            this.uiPanel4Container.Controls.Add(this.bbMandanten);
            this.uiPanel4Container.Location = new System.Drawing.Point(1, 1);
            this.uiPanel4Container.Name = "uiPanel4Container";
            this.uiPanel4Container.Size = new System.Drawing.Size(1722, 171);
            this.uiPanel4Container.TabIndex = 0;
            // 
            // bbMandanten
            // 
            this.bbMandanten.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarItem1.Image = ((System.Drawing.Image)(resources.GetObject("bbMandanten_Item_0_0.Image")));
            buttonBarItem1.Key = "Neu";
            buttonBarItem1.Text = "Neu";
            buttonBarGroup1.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarItem1});
            buttonBarGroup1.Key = "Group1";
            this.bbMandanten.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup1});
            this.bbMandanten.GroupsBackgroundFormatStyle.Blend = 0.2F;
            this.bbMandanten.ItemAppearance = Janus.Windows.ButtonBar.ItemAppearance.Simple;
            this.bbMandanten.LargeImageList = this.imageList1;
            this.bbMandanten.Location = new System.Drawing.Point(0, 0);
            this.bbMandanten.Name = "bbMandanten";
            this.bbMandanten.Orientation = Janus.Windows.ButtonBar.ButtonBarOrientation.Horizontal;
            this.bbMandanten.ShadowOnHover = true;
            this.bbMandanten.Size = new System.Drawing.Size(1722, 171);
            this.bbMandanten.TabIndex = 0;
            this.bbMandanten.Text = "buttonBar1";
            this.bbMandanten.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.bbMandanten_ItemClick);
            this.bbMandanten.Click += new System.EventHandler(this.bbMandanten_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "haus_48px.png");
            this.imageList1.Images.SetKeyName(1, "new_48px.png");
            // 
            // uiPanelMandanten
            // 
            this.uiPanelMandanten.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.uiPanelMandanten.Enabled = false;
            this.uiPanelMandanten.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.HorizontalTiles;
            this.uiPanelMandanten.Location = new System.Drawing.Point(0, 177);
            this.uiPanelMandanten.Name = "uiPanelMandanten";
            this.uiPanelMandanten.Size = new System.Drawing.Size(1724, 968);
            this.uiPanelMandanten.TabIndex = 4;
            this.uiPanelMandanten.Text = "<noch kein Mandant geladen>";
            // 
            // uiPanel6
            // 
            this.uiPanel6.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel6.InnerContainer = this.uiPanel6Container;
            this.uiPanel6.Location = new System.Drawing.Point(0, 23);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(188, 945);
            this.uiPanel6.TabIndex = 4;
            this.uiPanel6.Text = "Bereiche";
            this.uiPanel6.Resize += new System.EventHandler(this.uiPanel6_Resize);
            // 
            // uiPanel6Container
            // 
            this.uiPanel6Container.Controls.Add(this.bbBereiche);
            this.uiPanel6Container.Location = new System.Drawing.Point(1, 1);
            this.uiPanel6Container.Name = "uiPanel6Container";
            this.uiPanel6Container.Size = new System.Drawing.Size(186, 943);
            this.uiPanel6Container.TabIndex = 0;
            // 
            // bbBereiche
            // 
            this.bbBereiche.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarItem2.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_0.Image")));
            buttonBarItem2.Key = "Basis";
            buttonBarItem2.Text = "Objektdaten";
            buttonBarItem3.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_1.Image")));
            buttonBarItem3.Key = "Inhaber";
            buttonBarItem3.Text = "Inhaberdaten";
            buttonBarItem4.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_2.Image")));
            buttonBarItem4.Key = "Bank";
            buttonBarItem4.Text = "Bankverbindung";
            buttonBarItem5.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_3.Image")));
            buttonBarItem5.Key = "Arrangement";
            buttonBarItem5.Text = "Arrangements";
            buttonBarItem5.ToolTipText = "Arrangements festlegen";
            buttonBarItem6.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_4.Image")));
            buttonBarItem6.Key = "Preisgruppen";
            buttonBarItem6.Text = "Preisgruppen";
            buttonBarItem7.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_5.Image")));
            buttonBarItem7.Key = "Logies";
            buttonBarItem7.Text = "Verpflegungen";
            buttonBarItem7.ToolTipText = "Verpflegungsarten";
            buttonBarItem8.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_6.Image")));
            buttonBarItem8.Key = "Serviceleistungen";
            buttonBarItem8.Text = "Serviceleistungen";
            buttonBarItem9.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_7.Image")));
            buttonBarItem9.Key = "Merkmalstamm";
            buttonBarItem9.Text = "Merkmalstamm";
            buttonBarItem9.ToolTipText = "Merkmale für Gastdaten verwalten";
            buttonBarItem10.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_0_8.Image")));
            buttonBarItem10.Key = "Anzahlungen";
            buttonBarItem10.Text = "Anzahlungen";
            buttonBarGroup2.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarItem2,
            buttonBarItem3,
            buttonBarItem4,
            buttonBarItem5,
            buttonBarItem6,
            buttonBarItem7,
            buttonBarItem8,
            buttonBarItem9,
            buttonBarItem10});
            buttonBarGroup2.Key = "Group1";
            buttonBarGroup2.Text = "Stammdaten";
            buttonBarItem11.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_0.Image")));
            buttonBarItem11.Key = "myEvleRex";
            buttonBarItem11.Text = "myEvleRex";
            buttonBarItem12.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_1.Image")));
            buttonBarItem12.Key = "eMeldeschein";
            buttonBarItem12.Text = "eMeldeschein";
            buttonBarItem13.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_2.Image")));
            buttonBarItem13.Key = "TOMAS";
            buttonBarItem14.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_3.Image")));
            buttonBarItem14.Key = "hotelnetsolutions";
            buttonBarItem15.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_4.Image")));
            buttonBarItem15.Key = "Dorderel";
            buttonBarItem16.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_5.Image")));
            buttonBarItem16.Key = "CleverReach";
            buttonBarItem17.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_6.Image")));
            buttonBarItem17.Key = "DATEV";
            buttonBarItem18.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_7.Image")));
            buttonBarItem18.Key = "TSE";
            buttonBarItem19.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_1_8.Image")));
            buttonBarItem19.Key = "Dirs21";
            buttonBarGroup3.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarItem11,
            buttonBarItem12,
            buttonBarItem13,
            buttonBarItem14,
            buttonBarItem15,
            buttonBarItem16,
            buttonBarItem17,
            buttonBarItem18,
            buttonBarItem19});
            buttonBarGroup3.Key = "Group2";
            buttonBarGroup3.Text = "Anbindung";
            buttonBarItem20.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_2_0.Image")));
            buttonBarItem20.Key = "Uebersicht";
            buttonBarItem20.Text = "Belegung Übersicht";
            buttonBarItem21.Image = ((System.Drawing.Image)(resources.GetObject("bbBereiche_Item_2_1.Image")));
            buttonBarItem21.Key = "Mailingprofile";
            buttonBarItem21.Text = "Mailingprofile";
            buttonBarItem21.ToolTipText = "Mailingprofile für Auto-Mailings verwalten";
            buttonBarGroup4.Items.AddRange(new Janus.Windows.ButtonBar.ButtonBarItem[] {
            buttonBarItem20,
            buttonBarItem21});
            buttonBarGroup4.Key = "Group3";
            buttonBarGroup4.Text = "Einstellungen";
            this.bbBereiche.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup2,
            buttonBarGroup3,
            buttonBarGroup4});
            this.bbBereiche.GroupsBackgroundFormatStyle.Blend = 0.2F;
            this.bbBereiche.ItemAppearance = Janus.Windows.ButtonBar.ItemAppearance.Simple;
            this.bbBereiche.KeepSelection = false;
            this.bbBereiche.Location = new System.Drawing.Point(0, 0);
            this.bbBereiche.Name = "bbBereiche";
            this.bbBereiche.ShadowOnHover = true;
            this.bbBereiche.Size = new System.Drawing.Size(186, 943);
            this.bbBereiche.TabIndex = 0;
            this.bbBereiche.Text = "buttonBar1";
            this.bbBereiche.ItemClick += new Janus.Windows.ButtonBar.ItemEventHandler(this.bbBereiche_ItemClick);
            // 
            // uiPanel8
            // 
            this.uiPanel8.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanel8.Location = new System.Drawing.Point(192, 23);
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.SelectedPanel = this.uiPanelLogies;
            this.uiPanel8.ShowOutlookNavigatorConfigureMenu = false;
            this.uiPanel8.Size = new System.Drawing.Size(1532, 945);
            this.uiPanel8.TabIndex = 4;
            this.uiPanel8.Text = "Panel 8";
            this.uiPanel8.Resize += new System.EventHandler(this.uiPanel8_Resize);
            // 
            // uiPanelBasis
            // 
            this.uiPanelBasis.InnerContainer = this.uiPanel9Container;
            this.uiPanelBasis.Location = new System.Drawing.Point(0, 0);
            this.uiPanelBasis.Name = "uiPanelBasis";
            this.uiPanelBasis.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelBasis.TabIndex = 4;
            this.uiPanelBasis.Text = "Basis - Stammdaten";
            // 
            // uiPanel9Container
            // 
            this.uiPanel9Container.Controls.Add(this.splitContainer1);
            this.uiPanel9Container.Location = new System.Drawing.Point(1, 24);
            this.uiPanel9Container.Name = "uiPanel9Container";
            this.uiPanel9Container.Size = new System.Drawing.Size(1530, 920);
            this.uiPanel9Container.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cbObjektLand);
            this.splitContainer1.Panel1.Controls.Add(this.label95);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxEStatistik);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label24);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektHomepage);
            this.splitContainer1.Panel1.Controls.Add(this.label18);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektEmail);
            this.splitContainer1.Panel1.Controls.Add(this.label17);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektMobil);
            this.splitContainer1.Panel1.Controls.Add(this.label16);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektTelefax);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektTelefon);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektOrt);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektPlz);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektStrasse);
            this.splitContainer1.Panel1.Controls.Add(this.ObjektName);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnObjektSpeichern);
            this.splitContainer1.Panel2MinSize = 135;
            this.splitContainer1.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer1.SplitterDistance = 1256;
            this.splitContainer1.TabIndex = 69;
            // 
            // cbObjektLand
            // 
            this.cbObjektLand.FormattingEnabled = true;
            this.cbObjektLand.Location = new System.Drawing.Point(207, 126);
            this.cbObjektLand.Name = "cbObjektLand";
            this.cbObjektLand.Size = new System.Drawing.Size(361, 25);
            this.cbObjektLand.TabIndex = 5;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(151, 130);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(44, 17);
            this.label95.TabIndex = 107;
            this.label95.Text = "Land:";
            // 
            // groupBoxEStatistik
            // 
            this.groupBoxEStatistik.Controls.Add(this.tbObjektStatPassword);
            this.groupBoxEStatistik.Controls.Add(this.label67);
            this.groupBoxEStatistik.Controls.Add(this.tbObjektStatBetrNr);
            this.groupBoxEStatistik.Controls.Add(this.cbObjektStatBetriebArt);
            this.groupBoxEStatistik.Controls.Add(this.label66);
            this.groupBoxEStatistik.Controls.Add(this.label65);
            this.groupBoxEStatistik.Controls.Add(this.cbObjektStatBundesland);
            this.groupBoxEStatistik.Controls.Add(this.tbObjektStatMelderId);
            this.groupBoxEStatistik.Controls.Add(this.label64);
            this.groupBoxEStatistik.Controls.Add(this.label63);
            this.groupBoxEStatistik.Enabled = false;
            this.groupBoxEStatistik.Location = new System.Drawing.Point(34, 538);
            this.groupBoxEStatistik.Name = "groupBoxEStatistik";
            this.groupBoxEStatistik.Size = new System.Drawing.Size(583, 143);
            this.groupBoxEStatistik.TabIndex = 106;
            this.groupBoxEStatistik.TabStop = false;
            this.groupBoxEStatistik.Text = "Statistisches Bundesamt - eSTATISTIK.core";
            // 
            // tbObjektStatPassword
            // 
            this.tbObjektStatPassword.Location = new System.Drawing.Point(120, 66);
            this.tbObjektStatPassword.MaxLength = 20;
            this.tbObjektStatPassword.Name = "tbObjektStatPassword";
            this.tbObjektStatPassword.Size = new System.Drawing.Size(145, 25);
            this.tbObjektStatPassword.TabIndex = 17;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(38, 69);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(74, 17);
            this.label67.TabIndex = 15;
            this.label67.Text = "Passwort:";
            // 
            // tbObjektStatBetrNr
            // 
            this.tbObjektStatBetrNr.Location = new System.Drawing.Point(433, 69);
            this.tbObjektStatBetrNr.MaxLength = 20;
            this.tbObjektStatBetrNr.Name = "tbObjektStatBetrNr";
            this.tbObjektStatBetrNr.Size = new System.Drawing.Size(133, 25);
            this.tbObjektStatBetrNr.TabIndex = 18;
            // 
            // cbObjektStatBetriebArt
            // 
            this.cbObjektStatBetriebArt.FormattingEnabled = true;
            this.cbObjektStatBetriebArt.Location = new System.Drawing.Point(433, 38);
            this.cbObjektStatBetriebArt.Name = "cbObjektStatBetriebArt";
            this.cbObjektStatBetriebArt.Size = new System.Drawing.Size(133, 25);
            this.cbObjektStatBetriebArt.TabIndex = 16;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(301, 41);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(124, 17);
            this.label66.TabIndex = 12;
            this.label66.Text = "Art des Betriebes:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(330, 72);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(95, 17);
            this.label65.TabIndex = 11;
            this.label65.Text = "Stat. Betr. Nr:";
            // 
            // cbObjektStatBundesland
            // 
            this.cbObjektStatBundesland.FormattingEnabled = true;
            this.cbObjektStatBundesland.Location = new System.Drawing.Point(120, 94);
            this.cbObjektStatBundesland.Name = "cbObjektStatBundesland";
            this.cbObjektStatBundesland.Size = new System.Drawing.Size(205, 25);
            this.cbObjektStatBundesland.TabIndex = 19;
            // 
            // tbObjektStatMelderId
            // 
            this.tbObjektStatMelderId.Location = new System.Drawing.Point(120, 38);
            this.tbObjektStatMelderId.MaxLength = 10;
            this.tbObjektStatMelderId.Name = "tbObjektStatMelderId";
            this.tbObjektStatMelderId.Size = new System.Drawing.Size(145, 25);
            this.tbObjektStatMelderId.TabIndex = 15;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(23, 97);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(89, 17);
            this.label64.TabIndex = 1;
            this.label64.Text = "Bundesland:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(39, 41);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(73, 17);
            this.label63.TabIndex = 0;
            this.label63.Text = "Melder ID:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ObjektAnsprechpartnerEmail);
            this.groupBox1.Controls.Add(this.ObjektAnsprechpartnerAnrede);
            this.groupBox1.Controls.Add(this.ObjektAnsprechpartner);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.ObjektAnsprechpartnerTitel);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Location = new System.Drawing.Point(34, 347);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 168);
            this.groupBox1.TabIndex = 105;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ansprechpartner";
            // 
            // ObjektAnsprechpartnerEmail
            // 
            this.ObjektAnsprechpartnerEmail.Location = new System.Drawing.Point(173, 110);
            this.ObjektAnsprechpartnerEmail.MaxLength = 100;
            this.ObjektAnsprechpartnerEmail.Name = "ObjektAnsprechpartnerEmail";
            this.ObjektAnsprechpartnerEmail.Size = new System.Drawing.Size(361, 25);
            this.ObjektAnsprechpartnerEmail.TabIndex = 14;
            // 
            // ObjektAnsprechpartnerAnrede
            // 
            this.ObjektAnsprechpartnerAnrede.Location = new System.Drawing.Point(173, 21);
            this.ObjektAnsprechpartnerAnrede.MaxLength = 20;
            this.ObjektAnsprechpartnerAnrede.Name = "ObjektAnsprechpartnerAnrede";
            this.ObjektAnsprechpartnerAnrede.Size = new System.Drawing.Size(142, 25);
            this.ObjektAnsprechpartnerAnrede.TabIndex = 11;
            // 
            // ObjektAnsprechpartner
            // 
            this.ObjektAnsprechpartner.Location = new System.Drawing.Point(173, 81);
            this.ObjektAnsprechpartner.MaxLength = 100;
            this.ObjektAnsprechpartner.Name = "ObjektAnsprechpartner";
            this.ObjektAnsprechpartner.Size = new System.Drawing.Size(361, 25);
            this.ObjektAnsprechpartner.TabIndex = 13;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(125, 55);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(38, 17);
            this.label33.TabIndex = 103;
            this.label33.Text = "Titel:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(43, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 17);
            this.label14.TabIndex = 77;
            this.label14.Text = "Ansprechpartner:";
            // 
            // ObjektAnsprechpartnerTitel
            // 
            this.ObjektAnsprechpartnerTitel.Location = new System.Drawing.Point(173, 51);
            this.ObjektAnsprechpartnerTitel.MaxLength = 20;
            this.ObjektAnsprechpartnerTitel.Name = "ObjektAnsprechpartnerTitel";
            this.ObjektAnsprechpartnerTitel.Size = new System.Drawing.Size(142, 25);
            this.ObjektAnsprechpartnerTitel.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 114);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(157, 17);
            this.label19.TabIndex = 90;
            this.label19.Text = "Ansprechpartner eMail:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(103, 24);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(58, 17);
            this.label36.TabIndex = 101;
            this.label36.Text = "Anrede:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(112, 276);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(83, 17);
            this.label24.TabIndex = 92;
            this.label24.Text = "Homepage:";
            // 
            // ObjektHomepage
            // 
            this.ObjektHomepage.Location = new System.Drawing.Point(207, 273);
            this.ObjektHomepage.MaxLength = 100;
            this.ObjektHomepage.Name = "ObjektHomepage";
            this.ObjektHomepage.Size = new System.Drawing.Size(361, 25);
            this.ObjektHomepage.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(123, 306);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 17);
            this.label18.TabIndex = 88;
            this.label18.Text = "Info eMail:";
            // 
            // ObjektEmail
            // 
            this.ObjektEmail.Location = new System.Drawing.Point(207, 303);
            this.ObjektEmail.MaxLength = 100;
            this.ObjektEmail.Name = "ObjektEmail";
            this.ObjektEmail.Size = new System.Drawing.Size(361, 25);
            this.ObjektEmail.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(150, 222);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 17);
            this.label17.TabIndex = 85;
            this.label17.Text = "Mobil:";
            // 
            // ObjektMobil
            // 
            this.ObjektMobil.Location = new System.Drawing.Point(207, 219);
            this.ObjektMobil.MaxLength = 50;
            this.ObjektMobil.Name = "ObjektMobil";
            this.ObjektMobil.Size = new System.Drawing.Size(361, 25);
            this.ObjektMobil.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(138, 191);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 17);
            this.label16.TabIndex = 82;
            this.label16.Text = "Telefax:";
            // 
            // ObjektTelefax
            // 
            this.ObjektTelefax.Location = new System.Drawing.Point(207, 188);
            this.ObjektTelefax.MaxLength = 50;
            this.ObjektTelefax.Name = "ObjektTelefax";
            this.ObjektTelefax.Size = new System.Drawing.Size(361, 25);
            this.ObjektTelefax.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(137, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 17);
            this.label15.TabIndex = 79;
            this.label15.Text = "Telefon:";
            // 
            // ObjektTelefon
            // 
            this.ObjektTelefon.Location = new System.Drawing.Point(207, 157);
            this.ObjektTelefon.MaxLength = 50;
            this.ObjektTelefon.Name = "ObjektTelefon";
            this.ObjektTelefon.Size = new System.Drawing.Size(361, 25);
            this.ObjektTelefon.TabIndex = 6;
            // 
            // ObjektOrt
            // 
            this.ObjektOrt.Location = new System.Drawing.Point(288, 96);
            this.ObjektOrt.MaxLength = 100;
            this.ObjektOrt.Name = "ObjektOrt";
            this.ObjektOrt.Size = new System.Drawing.Size(280, 25);
            this.ObjektOrt.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(124, 99);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 17);
            this.label12.TabIndex = 74;
            this.label12.Text = "PLZ / Ort:";
            // 
            // ObjektPlz
            // 
            this.ObjektPlz.Location = new System.Drawing.Point(207, 96);
            this.ObjektPlz.MaxLength = 10;
            this.ObjektPlz.Name = "ObjektPlz";
            this.ObjektPlz.Size = new System.Drawing.Size(75, 25);
            this.ObjektPlz.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(139, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 72;
            this.label13.Text = "Straße:";
            // 
            // ObjektStrasse
            // 
            this.ObjektStrasse.Location = new System.Drawing.Point(207, 65);
            this.ObjektStrasse.MaxLength = 100;
            this.ObjektStrasse.Name = "ObjektStrasse";
            this.ObjektStrasse.Size = new System.Drawing.Size(361, 25);
            this.ObjektStrasse.TabIndex = 2;
            // 
            // ObjektName
            // 
            this.ObjektName.Location = new System.Drawing.Point(207, 34);
            this.ObjektName.MaxLength = 100;
            this.ObjektName.Name = "ObjektName";
            this.ObjektName.Size = new System.Drawing.Size(361, 25);
            this.ObjektName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(92, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 17);
            this.label4.TabIndex = 69;
            this.label4.Text = "Betriebsname:";
            // 
            // btnObjektSpeichern
            // 
            this.btnObjektSpeichern.Location = new System.Drawing.Point(7, 34);
            this.btnObjektSpeichern.Name = "btnObjektSpeichern";
            this.btnObjektSpeichern.Size = new System.Drawing.Size(135, 63);
            this.btnObjektSpeichern.TabIndex = 0;
            this.btnObjektSpeichern.Text = "Speichern";
            this.btnObjektSpeichern.UseVisualStyleBackColor = true;
            this.btnObjektSpeichern.Click += new System.EventHandler(this.btnObjektSpeichern_Click);
            // 
            // uiPanelInhaber
            // 
            this.uiPanelInhaber.InnerContainer = this.uiPanelInhaberContainer;
            this.uiPanelInhaber.Location = new System.Drawing.Point(0, 0);
            this.uiPanelInhaber.Name = "uiPanelInhaber";
            this.uiPanelInhaber.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelInhaber.TabIndex = 4;
            this.uiPanelInhaber.Text = "Inhaber - Stammdaten";
            // 
            // uiPanelInhaberContainer
            // 
            this.uiPanelInhaberContainer.Controls.Add(this.splitContainer2);
            this.uiPanelInhaberContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelInhaberContainer.Name = "uiPanelInhaberContainer";
            this.uiPanelInhaberContainer.Size = new System.Drawing.Size(1530, 920);
            this.uiPanelInhaberContainer.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cbInhaberLand);
            this.splitContainer2.Panel1.Controls.Add(this.label96);
            this.splitContainer2.Panel1.Controls.Add(this.label38);
            this.splitContainer2.Panel1.Controls.Add(this.inhaberSteuerNr);
            this.splitContainer2.Panel1.Controls.Add(this.label37);
            this.splitContainer2.Panel1.Controls.Add(this.inhaberUstId);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberAnrede);
            this.splitContainer2.Panel1.Controls.Add(this.label31);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberTitel);
            this.splitContainer2.Panel1.Controls.Add(this.label20);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberEmail);
            this.splitContainer2.Panel1.Controls.Add(this.label21);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberOrt);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberMobil);
            this.splitContainer2.Panel1.Controls.Add(this.label22);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberTelefax);
            this.splitContainer2.Panel1.Controls.Add(this.label23);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberTelefon);
            this.splitContainer2.Panel1.Controls.Add(this.label11);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberPlz);
            this.splitContainer2.Panel1.Controls.Add(this.label10);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberStrasse);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberNachname);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberVorname);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberFirma2);
            this.splitContainer2.Panel1.Controls.Add(this.InhaberFirma1);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnInhaberSpeichern);
            this.splitContainer2.Panel2MinSize = 135;
            this.splitContainer2.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer2.SplitterDistance = 1256;
            this.splitContainer2.TabIndex = 76;
            // 
            // cbInhaberLand
            // 
            this.cbInhaberLand.FormattingEnabled = true;
            this.cbInhaberLand.Location = new System.Drawing.Point(145, 277);
            this.cbInhaberLand.Name = "cbInhaberLand";
            this.cbInhaberLand.Size = new System.Drawing.Size(361, 25);
            this.cbInhaberLand.TabIndex = 88;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(89, 280);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(44, 17);
            this.label96.TabIndex = 109;
            this.label96.Text = "Land:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(56, 507);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(75, 17);
            this.label38.TabIndex = 103;
            this.label38.Text = "Steuer-Nr:";
            // 
            // inhaberSteuerNr
            // 
            this.inhaberSteuerNr.Location = new System.Drawing.Point(145, 504);
            this.inhaberSteuerNr.MaxLength = 100;
            this.inhaberSteuerNr.Name = "inhaberSteuerNr";
            this.inhaberSteuerNr.Size = new System.Drawing.Size(361, 25);
            this.inhaberSteuerNr.TabIndex = 94;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(75, 475);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(56, 17);
            this.label37.TabIndex = 101;
            this.label37.Text = "UST-Id:";
            // 
            // inhaberUstId
            // 
            this.inhaberUstId.Location = new System.Drawing.Point(145, 470);
            this.inhaberUstId.MaxLength = 100;
            this.inhaberUstId.Name = "inhaberUstId";
            this.inhaberUstId.Size = new System.Drawing.Size(361, 25);
            this.inhaberUstId.TabIndex = 93;
            // 
            // InhaberAnrede
            // 
            this.InhaberAnrede.Location = new System.Drawing.Point(145, 92);
            this.InhaberAnrede.MaxLength = 20;
            this.InhaberAnrede.Name = "InhaberAnrede";
            this.InhaberAnrede.Size = new System.Drawing.Size(142, 25);
            this.InhaberAnrede.TabIndex = 81;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(93, 126);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(38, 17);
            this.label31.TabIndex = 99;
            this.label31.Text = "Titel:";
            // 
            // InhaberTitel
            // 
            this.InhaberTitel.Location = new System.Drawing.Point(145, 123);
            this.InhaberTitel.MaxLength = 20;
            this.InhaberTitel.Name = "InhaberTitel";
            this.InhaberTitel.Size = new System.Drawing.Size(142, 25);
            this.InhaberTitel.TabIndex = 82;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(86, 432);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 17);
            this.label20.TabIndex = 97;
            this.label20.Text = "eMail:";
            // 
            // InhaberEmail
            // 
            this.InhaberEmail.Location = new System.Drawing.Point(145, 429);
            this.InhaberEmail.MaxLength = 100;
            this.InhaberEmail.Name = "InhaberEmail";
            this.InhaberEmail.Size = new System.Drawing.Size(361, 25);
            this.InhaberEmail.TabIndex = 92;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(86, 391);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(45, 17);
            this.label21.TabIndex = 95;
            this.label21.Text = "Mobil:";
            // 
            // InhaberOrt
            // 
            this.InhaberOrt.Location = new System.Drawing.Point(226, 244);
            this.InhaberOrt.MaxLength = 100;
            this.InhaberOrt.Name = "InhaberOrt";
            this.InhaberOrt.Size = new System.Drawing.Size(280, 25);
            this.InhaberOrt.TabIndex = 87;
            // 
            // InhaberMobil
            // 
            this.InhaberMobil.Location = new System.Drawing.Point(145, 388);
            this.InhaberMobil.MaxLength = 50;
            this.InhaberMobil.Name = "InhaberMobil";
            this.InhaberMobil.Size = new System.Drawing.Size(361, 25);
            this.InhaberMobil.TabIndex = 91;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(74, 361);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 17);
            this.label22.TabIndex = 93;
            this.label22.Text = "Telefax:";
            // 
            // InhaberTelefax
            // 
            this.InhaberTelefax.Location = new System.Drawing.Point(145, 358);
            this.InhaberTelefax.MaxLength = 50;
            this.InhaberTelefax.Name = "InhaberTelefax";
            this.InhaberTelefax.Size = new System.Drawing.Size(361, 25);
            this.InhaberTelefax.TabIndex = 90;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(73, 330);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 17);
            this.label23.TabIndex = 91;
            this.label23.Text = "Telefon:";
            // 
            // InhaberTelefon
            // 
            this.InhaberTelefon.Location = new System.Drawing.Point(145, 327);
            this.InhaberTelefon.MaxLength = 50;
            this.InhaberTelefon.Name = "InhaberTelefon";
            this.InhaberTelefon.Size = new System.Drawing.Size(361, 25);
            this.InhaberTelefon.TabIndex = 89;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 17);
            this.label11.TabIndex = 89;
            this.label11.Text = "PLZ / Ort:";
            // 
            // InhaberPlz
            // 
            this.InhaberPlz.Location = new System.Drawing.Point(145, 244);
            this.InhaberPlz.MaxLength = 10;
            this.InhaberPlz.Name = "InhaberPlz";
            this.InhaberPlz.Size = new System.Drawing.Size(75, 25);
            this.InhaberPlz.TabIndex = 86;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(75, 218);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 87;
            this.label10.Text = "Straße:";
            // 
            // InhaberStrasse
            // 
            this.InhaberStrasse.Location = new System.Drawing.Point(145, 215);
            this.InhaberStrasse.MaxLength = 100;
            this.InhaberStrasse.Name = "InhaberStrasse";
            this.InhaberStrasse.Size = new System.Drawing.Size(361, 25);
            this.InhaberStrasse.TabIndex = 85;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 17);
            this.label9.TabIndex = 85;
            this.label9.Text = "Nachname:";
            // 
            // InhaberNachname
            // 
            this.InhaberNachname.Location = new System.Drawing.Point(145, 185);
            this.InhaberNachname.MaxLength = 100;
            this.InhaberNachname.Name = "InhaberNachname";
            this.InhaberNachname.Size = new System.Drawing.Size(361, 25);
            this.InhaberNachname.TabIndex = 84;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(61, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 17);
            this.label8.TabIndex = 83;
            this.label8.Text = "Vorname:";
            // 
            // InhaberVorname
            // 
            this.InhaberVorname.Location = new System.Drawing.Point(145, 155);
            this.InhaberVorname.MaxLength = 100;
            this.InhaberVorname.Name = "InhaberVorname";
            this.InhaberVorname.Size = new System.Drawing.Size(361, 25);
            this.InhaberVorname.TabIndex = 83;
            // 
            // InhaberFirma2
            // 
            this.InhaberFirma2.Location = new System.Drawing.Point(145, 63);
            this.InhaberFirma2.MaxLength = 100;
            this.InhaberFirma2.Name = "InhaberFirma2";
            this.InhaberFirma2.Size = new System.Drawing.Size(361, 25);
            this.InhaberFirma2.TabIndex = 80;
            // 
            // InhaberFirma1
            // 
            this.InhaberFirma1.Location = new System.Drawing.Point(145, 33);
            this.InhaberFirma1.MaxLength = 100;
            this.InhaberFirma1.Name = "InhaberFirma1";
            this.InhaberFirma1.Size = new System.Drawing.Size(361, 25);
            this.InhaberFirma1.TabIndex = 79;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(73, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 17);
            this.label7.TabIndex = 78;
            this.label7.Text = "Anrede:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(69, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 17);
            this.label6.TabIndex = 77;
            this.label6.Text = "Firma 2:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(69, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 17);
            this.label5.TabIndex = 76;
            this.label5.Text = "Firma 1:";
            // 
            // btnInhaberSpeichern
            // 
            this.btnInhaberSpeichern.Location = new System.Drawing.Point(7, 29);
            this.btnInhaberSpeichern.Name = "btnInhaberSpeichern";
            this.btnInhaberSpeichern.Size = new System.Drawing.Size(135, 63);
            this.btnInhaberSpeichern.TabIndex = 1;
            this.btnInhaberSpeichern.Text = "Speichern";
            this.btnInhaberSpeichern.UseVisualStyleBackColor = true;
            this.btnInhaberSpeichern.Click += new System.EventHandler(this.btnInhaberSpeichern_Click);
            // 
            // uiPanelBank
            // 
            this.uiPanelBank.InnerContainer = this.uiPanelBankContainer;
            this.uiPanelBank.Location = new System.Drawing.Point(0, 0);
            this.uiPanelBank.Name = "uiPanelBank";
            this.uiPanelBank.Size = new System.Drawing.Size(1532, 945);
            this.uiPanelBank.TabIndex = 4;
            this.uiPanelBank.Text = "Bankverbindung";
            // 
            // uiPanelBankContainer
            // 
            this.uiPanelBankContainer.Controls.Add(this.splitContainer3);
            this.uiPanelBankContainer.Location = new System.Drawing.Point(1, 24);
            this.uiPanelBankContainer.Name = "uiPanelBankContainer";
            this.uiPanelBankContainer.Size = new System.Drawing.Size(1530, 920);
            this.uiPanelBankContainer.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBank3);
            this.splitContainer3.Panel1.Controls.Add(this.groupBank2);
            this.splitContainer3.Panel1.Controls.Add(this.groupBank1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.btnBankSpeichern);
            this.splitContainer3.Panel2MinSize = 135;
            this.splitContainer3.Size = new System.Drawing.Size(1530, 920);
            this.splitContainer3.SplitterDistance = 1256;
            this.splitContainer3.TabIndex = 77;
            // 
            // groupBank3
            // 
            this.groupBank3.Controls.Add(this.BankBIC3);
            this.groupBank3.Controls.Add(this.label28);
            this.groupBank3.Controls.Add(this.label29);
            this.groupBank3.Controls.Add(this.label30);
            this.groupBank3.Controls.Add(this.BankIBAN3);
            this.groupBank3.Controls.Add(this.Bankname3);
            this.groupBank3.Location = new System.Drawing.Point(50, 367);
            this.groupBank3.Name = "groupBank3";
            this.groupBank3.Size = new System.Drawing.Size(471, 156);
            this.groupBank3.TabIndex = 85;
            this.groupBank3.TabStop = false;
        }
    }
}
