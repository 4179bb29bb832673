/*
 * Builds the form's toolbar, hidden guest-search panel, status bar, booking context menu and
 * timeline, bound to DataTable1's "von"/"bis" columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using Janus.Windows.TimeLine;

namespace myAccomodation
{
    public partial class Belegungsplan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout and initialization are suspended first so every property applies before one final
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Belegungsplan));
            TimeLineLayout timeLineLayout1 = new TimeLineLayout();
            splitContainer1 = new SplitContainer();
            toolStrip1 = new ToolStrip();
            tsbtnLeistungFilter = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            toolStripLabel5 = new ToolStripLabel();
            tstbKalenderStart = new ToolStripTextBox();
            toolStripSeparator4 = new ToolStripSeparator();
            tsbtnAktualisieren = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            toolStripLabel1 = new ToolStripLabel();
            tstbGasteingabe = new ToolStripTextBox();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripLabel4 = new ToolStripLabel();
            tstbGeheZuDatum = new ToolStripTextBox();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripLabel3 = new ToolStripLabel();
            tscbFilter = new ToolStripComboBox();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripLabel2 = new ToolStripLabel();
            tbBuchungId = new ToolStripTextBox();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbtnTerminplanDrucken = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            fontKlein = new ToolStripLabel();
            fontMittel = new ToolStripLabel();
            fontGross = new ToolStripLabel();
            toolStripSeparator9 = new ToolStripSeparator();
            tsbtnUebersichtStarten = new ToolStripButton();
            panelFeiertage = new FlowLayoutPanel();
            clbLeistungen = new CheckedListBox();
            panelGastauswahl = new Panel();
            linkGastStamm = new LinkLabel();
            linkBuchung = new LinkLabel();
            linkTerminplan = new LinkLabel();
            btnCloseGastauswahl = new Button();
            lvGastauswahl = new ListView();
            colGastname = new ColumnHeader();
            colVorname = new ColumnHeader();
            colStrasse = new ColumnHeader();
            colOrt = new ColumnHeader();
            colAktion1 = new ColumnHeader();
            colAktion2 = new ColumnHeader();
            colAktion3 = new ColumnHeader();
            imageList1 = new ImageList(components);
            statusStrip1 = new StatusStrip();
            tslZiNr = new ToolStripStatusLabel();
            tslZimTyp = new ToolStripStatusLabel();
            tslZimKat = new ToolStripStatusLabel();
            tslLBez = new ToolStripStatusLabel();
            tslLEBez = new ToolStripStatusLabel();
            tslPersBel = new ToolStripStatusLabel();
            tslAnzBetten = new ToolStripStatusLabel();
            tslAnzWE = new ToolStripStatusLabel();
            tslWSR = new ToolStripStatusLabel();
            tslEtage = new ToolStripStatusLabel();
            tslGroesse = new ToolStripStatusLabel();
            tslBeschreibung = new ToolStripStatusLabel();
            ctxMenuBuchungdetails = new RibbonContextMenu(components);
            ddBtnBuchungAbrechnen = new DropDownCommand();
            ddBtnGastAbrechnen = new DropDownCommand();
            separatorCommand1 = new SeparatorCommand();
            btnZahlungErfassen = new ButtonCommand();
            separatorCommand6 = new SeparatorCommand();
            btnBuchungStornieren = new DropDownCommand();
            separatorCommand5 = new SeparatorCommand();
            dropDownCommandAlleStornieren = new DropDownCommand();
            separatorCommand7 = new SeparatorCommand();
            btnUmparken = new DropDownCommand();
            btnSchriftverkehrBestaetigung = new DropDownCommand();
            btnSchriftverkehrRechnung = new DropDownCommand();
            dirtyValTimer = new System.Windows.Forms.Timer(components);
            timerGasteingabe = new System.Windows.Forms.Timer(components);
            ctxMenuBlocker = new ContextMenuStrip(components);
            tsmiLoeschen = new ToolStripMenuItem();
            imageList2 = new ImageList(components);
            terminplan = new TimeLine();
            this.belegungsplanDataSet = new belegungsplanDataSet();
            btnFesteBuchung = new ButtonCommand();
            btnReservierung = new ButtonCommand();
            tbReservierungBis = new TextBoxCommand();
            separatorCommand3 = new SeparatorCommand();
            btnEingecheckt = new DropDownCommand();
            btnEincheckenAlle = new DropDownCommand();
            btnAusgecheckt = new DropDownCommand();
            btnAuscheckenAlle = new DropDownCommand();
            separatorCommand4 = new SeparatorCommand();
            btnAbgerechnet = new DropDownCommand();
            btnBezahlt = new ButtonCommand();
            separatorCommand2 = new SeparatorCommand();
            ddBtnAktionen = new DropDownCommand();
            dropDownCommand2 = new DropDownCommand();
            btnNachrichten = new DropDownCommand();
            btnAenderungsverlauf = new DropDownCommand();
            btnEventBuchen = new DropDownCommand();
            btnPreCheckIn = new ButtonCommand();
            btnMSFormularDrucken = new ButtonCommand();
            dataTable1BindingSource = new BindingSource(components);
            dataTable1TableAdapter = new myAccomodation.belegungsplanDataSetTableAdapters.DataTable1TableAdapter();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            panelGastauswahl.SuspendLayout();
            statusStrip1.SuspendLayout();
            ctxMenuBlocker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)terminplan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.belegungsplanDataSet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataTable1BindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(toolStrip1);
            splitContainer1.Panel2.Controls.Add(panelFeiertage);
            splitContainer1.Panel2.Controls.Add(clbLeistungen);
            splitContainer1.Panel2.Controls.Add(panelGastauswahl);
            splitContainer1.Panel2.Controls.Add(terminplan);
            splitContainer1.Panel2.Controls.Add(statusStrip1);
            splitContainer1.Size = new Size(1554, 859);
            splitContainer1.SplitterDistance = 28;
            splitContainer1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                tsbtnLeistungFilter,
                toolStripSeparator6,
                toolStripLabel5,
                tstbKalenderStart,
                toolStripSeparator4,
                tsbtnAktualisieren,
                toolStripSeparator7,
                toolStripLabel1,
                tstbGasteingabe,
                toolStripSeparator3,
                toolStripLabel4,
                tstbGeheZuDatum,
                toolStripSeparator5,
                toolStripLabel3,
                tscbFilter,
                toolStripSeparator1,
                toolStripLabel2,
                tbBuchungId,
                toolStripSeparator2,
                tsbtnTerminplanDrucken,
                toolStripSeparator8,
                fontKlein,
                fontMittel,
                fontGross,
                toolStripSeparator9,
                tsbtnUebersichtStarten});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1554, 28);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnLeistungFilter
            // 
            tsbtnLeistungFilter.Image = (Image)resources.GetObject("tsbtnLeistungFilter.Image");
            tsbtnLeistungFilter.ImageTransparentColor = Color.Magenta;
            tsbtnLeistungFilter.Name = "tsbtnLeistungFilter";
            tsbtnLeistungFilter.Size = new Size(119, 25);
            tsbtnLeistungFilter.Text = "Leistungen filtern";
            tsbtnLeistungFilter.Click += new EventHandler(tsbtnLeistungFilter_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 28);
            // 
            // toolStripLabel5
            // 
            toolStripLabel5.Name = "toolStripLabel5";
            toolStripLabel5.Size = new Size(85, 25);
            toolStripLabel5.Text = "Kalender-Start:";
            // 
            // tstbKalenderStart
            // 
            tstbKalenderStart.Font = new Font("Segoe UI", 9F);
            tstbKalenderStart.Name = "tstbKalenderStart";
            tstbKalenderStart.Size = new Size(65, 28);
            tstbKalenderStart.KeyDown += new KeyEventHandler(tstbKalenderStart_KeyDown);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 28);
            // 
            // tsbtnAktualisieren
            // 
            tsbtnAktualisieren.Image = (Image)resources.GetObject("tsbtnAktualisieren.Image");
            tsbtnAktualisieren.ImageTransparentColor = Color.Magenta;
            tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            tsbtnAktualisieren.Size = new Size(95, 25);
            tsbtnAktualisieren.Text = "Aktualisieren";
            tsbtnAktualisieren.Click += new EventHandler(tsbtnAktualisieren_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(6, 28);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(74, 25);
            toolStripLabel1.Text = "Gast suchen:";
            // 
            // tstbGasteingabe
            // 
            tstbGasteingabe.Font = new Font("Segoe UI", 9F);
            tstbGasteingabe.MaxLength = 200;
            tstbGasteingabe.Name = "tstbGasteingabe";
            tstbGasteingabe.Size = new Size(130, 28);
            tstbGasteingabe.TextChanged += new EventHandler(tstbGasteingabe_TextChanged);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 28);
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new Size(91, 25);
            toolStripLabel4.Text = "Gehe zu Datum:";
            // 
            // tstbGeheZuDatum
            // 
            tstbGeheZuDatum.Font = new Font("Segoe UI", 9F);
            tstbGeheZuDatum.MaxLength = 10;
            tstbGeheZuDatum.Name = "tstbGeheZuDatum";
            tstbGeheZuDatum.Size = new Size(65, 28);
            tstbGeheZuDatum.KeyDown += new KeyEventHandler(tstbGeheZuDatum_KeyDown);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 28);
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new Size(87, 25);
            toolStripLabel3.Text = "Buchungsfilter:";
            // 
            // tscbFilter
            // 
            tscbFilter.Name = "tscbFilter";
            tscbFilter.Size = new Size(180, 28);
            tscbFilter.SelectedIndexChanged += new EventHandler(tscbFilter_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 28);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new Size(71, 25);
            toolStripLabel2.Text = "Buchung Id:";
            // 
            // tbBuchungId
            // 
            tbBuchungId.Font = new Font("Segoe UI", 9F);
            tbBuchungId.Name = "tbBuchungId";
            tbBuchungId.Size = new Size(60, 28);
            tbBuchungId.Leave += new EventHandler(tbBuchungId_Leave);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 28);
            // 
            // tsbtnTerminplanDrucken
            // 
            tsbtnTerminplanDrucken.Image = (Image)resources.GetObject("tsbtnTerminplanDrucken.Image");
            tsbtnTerminplanDrucken.ImageTransparentColor = Color.Magenta;
            tsbtnTerminplanDrucken.Name = "tsbtnTerminplanDrucken";
            tsbtnTerminplanDrucken.Size = new Size(71, 25);
            tsbtnTerminplanDrucken.Text = "Drucken";
            tsbtnTerminplanDrucken.Click += new EventHandler(tsbtnTerminplanDrucken_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(6, 28);
            // 
            // fontKlein
            // 
            fontKlein.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fontKlein.Name = "fontKlein";
            fontKlein.Size = new Size(16, 25);
            fontKlein.Text = "A";
            fontKlein.Click += new EventHandler(fontKlein_Click);
            // 
            // fontMittel
            // 
            fontMittel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fontMittel.Name = "fontMittel";
            fontMittel.Size = new Size(20, 25);
            fontMittel.Text = "A";
            fontMittel.Click += new EventHandler(fontMittel_Click);
            // 
            // fontGross
            // 
            fontGross.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fontGross.Name = "fontGross";
            fontGross.Size = new Size(24, 25);
            fontGross.Text = "A";
            fontGross.Click += new EventHandler(fontGross_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(6, 28);
            // 
            // tsbtnUebersichtStarten
            // 
            tsbtnUebersichtStarten.Image = (Image)resources.GetObject("tsbtnUebersichtStarten.Image");
            tsbtnUebersichtStarten.ImageTransparentColor = Color.Magenta;
            tsbtnUebersichtStarten.Name = "tsbtnUebersichtStarten";
            tsbtnUebersichtStarten.Size = new Size(127, 25);
            tsbtnUebersichtStarten.Text = "Übersicht anzeigen";
            tsbtnUebersichtStarten.Click += new EventHandler(tsbtnUebersichtStarten_Click);
            // 
            // panelFeiertage
            // 
            panelFeiertage.Font = new Font("Arial", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            panelFeiertage.Location = new Point(1248, 66);
            panelFeiertage.Name = "panelFeiertage";
            panelFeiertage.Size = new Size(87, 19);
            panelFeiertage.TabIndex = 16;
            panelFeiertage.WrapContents = false;
            // 
            // clbLeistungen
            // 
            clbLeistungen.CheckOnClick = true;
            clbLeistungen.FormattingEnabled = true;
            clbLeistungen.Location = new Point(3, 0);
            clbLeistungen.Name = "clbLeistungen";
            clbLeistungen.Size = new Size(204, 184);
            clbLeistungen.TabIndex = 15;
            clbLeistungen.Visible = false;
            clbLeistungen.ItemCheck += new ItemCheckEventHandler(clbLeistungen_ItemCheck);
            // 
            // panelGastauswahl
            // 
            panelGastauswahl.Controls.Add(linkGastStamm);
            panelGastauswahl.Controls.Add(linkBuchung);
            panelGastauswahl.Controls.Add(linkTerminplan);
            panelGastauswahl.Controls.Add(btnCloseGastauswahl);
            panelGastauswahl.Controls.Add(lvGastauswahl);
            panelGastauswahl.Location = new Point(259, 0);
            panelGastauswahl.Name = "panelGastauswahl";
            panelGastauswahl.Size = new Size(877, 331);
            panelGastauswahl.TabIndex = 14;
            panelGastauswahl.Visible = false;
            // 
            // linkGastStamm
            // 
            linkGastStamm.Location = new Point(632, 26);
            linkGastStamm.Name = "linkGastStamm";
            linkGastStamm.Size = new Size(75, 18);
            linkGastStamm.TabIndex = 4;
            linkGastStamm.TabStop = true;
            linkGastStamm.Text = "Stamm";
            linkGastStamm.TextAlign = ContentAlignment.MiddleCenter;
            linkGastStamm.Visible = false;
            linkGastStamm.LinkClicked += new LinkLabelLinkClickedEventHandler(linkGastStamm_LinkClicked);
            // 
            // linkBuchung
            // 
            linkBuchung.Location = new Point(708, 26);
            linkBuchung.Name = "linkBuchung";
            linkBuchung.Size = new Size(75, 18);
            linkBuchung.TabIndex = 3;
            linkBuchung.TabStop = true;
            linkBuchung.Text = "Buchung";
            linkBuchung.TextAlign = ContentAlignment.MiddleCenter;
            linkBuchung.Visible = false;
            linkBuchung.LinkClicked += new LinkLabelLinkClickedEventHandler(linkBuchung_LinkClicked);
            // 
            // linkTerminplan
            // 
            linkTerminplan.Location = new Point(783, 26);
            linkTerminplan.Name = "linkTerminplan";
            linkTerminplan.Size = new Size(75, 18);
            linkTerminplan.TabIndex = 2;
            linkTerminplan.TabStop = true;
            linkTerminplan.Text = "Terminplan";
            linkTerminplan.TextAlign = ContentAlignment.MiddleCenter;
            linkTerminplan.Visible = false;
            linkTerminplan.LinkClicked += new LinkLabelLinkClickedEventHandler(linkTerminplan_LinkClicked);
            // 
            // btnCloseGastauswahl
            // 
            btnCloseGastauswahl.Location = new Point(0, 0);
            btnCloseGastauswahl.Name = "btnCloseGastauswahl";
            btnCloseGastauswahl.Size = new Size(29, 21);
            btnCloseGastauswahl.TabIndex = 1;
            btnCloseGastauswahl.Text = "X";
            btnCloseGastauswahl.UseVisualStyleBackColor = true;
            btnCloseGastauswahl.Click += new EventHandler(btnCloseGastauswahl_Click);
            // 
            // lvGastauswahl
            // 
            lvGastauswahl.Columns.AddRange(new ColumnHeader[] {
                colGastname,
                colVorname,
                colStrasse,
                colOrt,
                colAktion1,
                colAktion2,
                colAktion3});
            lvGastauswahl.Dock = DockStyle.Fill;
            lvGastauswahl.FullRowSelect = true;
            lvGastauswahl.GridLines = true;
            lvGastauswahl.HideSelection = false;
            lvGastauswahl.Location = new Point(0, 0);
            lvGastauswahl.Name = "lvGastauswahl";
            lvGastauswahl.Size = new Size(877, 331);
            lvGastauswahl.TabIndex = 0;
            lvGastauswahl.UseCompatibleStateImageBehavior = false;
            lvGastauswahl.View = View.Details;
            lvGastauswahl.MouseClick += new MouseEventHandler(lvGastauswahl_MouseClick);
            // 
            // colGastname
            // 
            colGastname.Text = "      Nachname / Firma";
            colGastname.Width = 270;
            // 
            // colVorname
            // 
            colVorname.Text = "Vorname";
            colVorname.Width = 100;
            // 
            // colStrasse
            // 
            colStrasse.Text = "Straße";
            colStrasse.Width = 140;
            // 
            // colOrt
            // 
            colOrt.Text = "Ort";
            colOrt.Width = 120;
            // 
            // colAktion1
            // 
            colAktion1.Text = "";
            colAktion1.Width = 75;
            // 
            // colAktion2
            // 
            colAktion2.Text = "";
            colAktion2.Width = 75;
            // 
            // colAktion3
            // 
            colAktion3.Text = "";
            colAktion3.Width = 75;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "browser_earth_globe_icon_25.png");
            imageList1.Images.SetKeyName(1, "browser_earth_globe_icon_25_lock.png");
            imageList1.Images.SetKeyName(2, "lock_25.png");
            imageList1.Images.SetKeyName(3, "new_25px.png");
            imageList1.Images.SetKeyName(4, "browser_earth_globe_icon_25_marker.png");
            imageList1.Images.SetKeyName(5, "lock_25_marker.png");
            imageList1.Images.SetKeyName(6, "browser_earth_globe_icon_25_lock_marker.png");
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                tslZiNr,
                tslZimTyp,
                tslZimKat,
                tslLBez,
                tslLEBez,
                tslPersBel,
                tslAnzBetten,
                tslAnzWE,
                tslWSR,
                tslEtage,
                tslGroesse,
                tslBeschreibung});
            statusStrip1.Location = new Point(0, 805);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1554, 22);
            statusStrip1.TabIndex = 12;
            statusStrip1.Text = "statusStrip1";
            // 
            // tslZiNr
            // 
            tslZiNr.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tslZiNr.Name = "tslZiNr";
            tslZiNr.Size = new Size(53, 17);
            tslZiNr.Text = "<ZiNr>";
            // 
            // tslZimTyp
            // 
            tslZimTyp.Name = "tslZimTyp";
            tslZimTyp.Size = new Size(63, 17);
            tslZimTyp.Text = "<ZimTyp>";
            // 
            // tslZimKat
            // 
            tslZimKat.Name = "tslZimKat";
            tslZimKat.Size = new Size(61, 17);
            tslZimKat.Text = "<ZimKat>";
            // 
            // tslLBez
            // 
            tslLBez.Name = "tslLBez";
            tslLBez.Size = new Size(47, 17);
            tslLBez.Text = "<LBez>";
            // 
            // tslLEBez
            // 
            tslLEBez.Name = "tslLEBez";
            tslLEBez.Size = new Size(103, 17);
            tslLEBez.Text = "<LEBezeichnung>";
            // 
            // tslPersBel
            // 
            tslPersBel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tslPersBel.Name = "tslPersBel";
            tslPersBel.Size = new Size(65, 17);
            tslPersBel.Text = "<PersBel>";
            // 
            // tslAnzBetten
            // 
            tslAnzBetten.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tslAnzBetten.Name = "tslAnzBetten";
            tslAnzBetten.Size = new Size(83, 17);
            tslAnzBetten.Text = "<AnzBetten>";
            // 
            // tslAnzWE
            // 
            tslAnzWE.Name = "tslAnzWE";
            tslAnzWE.Size = new Size(60, 17);
            tslAnzWE.Text = "<AnzWE>";
            // 
            // tslWSR
            // 
            tslWSR.Name = "tslWSR";
            tslWSR.Size = new Size(67, 17);
            tslWSR.Text = "<AnzWSR>";
            // 
            // tslEtage
            // 
            tslEtage.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tslEtage.Name = "tslEtage";
            tslEtage.Size = new Size(54, 17);
            tslEtage.Text = "<Etage>";
            // 
            // tslGroesse
            // 
            tslGroesse.Name = "tslGroesse";
            tslGroesse.Size = new Size(55, 17);
            tslGroesse.Text = "<Größe>";
            // 
            // tslBeschreibung
            // 
            tslBeschreibung.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tslBeschreibung.Name = "tslBeschreibung";
            tslBeschreibung.Size = new Size(94, 17);
            tslBeschreibung.Text = "<Beschreibung>";
            // 
            // ctxMenuBuchungdetails
            // 
            ctxMenuBuchungdetails.Commands.AddRange(new CommandBase[] {
                btnFesteBuchung,
                btnReservierung,
                tbReservierungBis,
                separatorCommand3,
                btnEingecheckt,
                btnEincheckenAlle,
                btnAusgecheckt,
                btnAuscheckenAlle,
                separatorCommand4,
                btnAbgerechnet,
                btnBezahlt,
                separatorCommand2,
                ddBtnAktionen,
                dropDownCommand2,
                btnNachrichten,
                btnAenderungsverlauf,
                btnEventBuchen,
                btnPreCheckIn,
                btnMSFormularDrucken});
            ctxMenuBuchungdetails.Name = "ctxMenuBuchungdetails";
            // 
            // ddBtnBuchungAbrechnen
            // 
            ddBtnBuchungAbrechnen.Image = (Image)resources.GetObject("ddBtnBuchungAbrechnen.Image");
            ddBtnBuchungAbrechnen.Key = "dropDownCommand2";
            ddBtnBuchungAbrechnen.Name = "ddBtnBuchungAbrechnen";
            ddBtnBuchungAbrechnen.Text = "Buchung abrechnen";
            ddBtnBuchungAbrechnen.Click += new CommandEventHandler(btnAbrechnen_Click);
            // 
            // ddBtnGastAbrechnen
            // 
            ddBtnGastAbrechnen.Icon = (Icon)resources.GetObject("ddBtnGastAbrechnen.Icon");
            ddBtnGastAbrechnen.Key = "dropDownCommand3";
            ddBtnGastAbrechnen.Name = "ddBtnGastAbrechnen";
            ddBtnGastAbrechnen.Text = "Gast abrechnen";
            ddBtnGastAbrechnen.Click += new CommandEventHandler(ddBtnGastAbrechnen_Click);
            // 
            // separatorCommand1
            // 
            separatorCommand1.Key = "separatorCommand1";
            separatorCommand1.Name = "separatorCommand1";
            // 
            // btnZahlungErfassen
            // 
            btnZahlungErfassen.Image = (Image)resources.GetObject("btnZahlungErfassen.Image");
            btnZahlungErfassen.Key = "btnZahlungErfassen";
            btnZahlungErfassen.Name = "btnZahlungErfassen";
            btnZahlungErfassen.Text = "Zahlung erfassen";
            btnZahlungErfassen.Click += new CommandEventHandler(btnZahlungErfassen_Click);
            // 
            // separatorCommand6
            // 
            separatorCommand6.Key = "separatorCommand6";
            separatorCommand6.Name = "separatorCommand6";
            // 
            // btnBuchungStornieren
            // 
            btnBuchungStornieren.Image = (Image)resources.GetObject("btnBuchungStornieren.Image");
            btnBuchungStornieren.Key = "dropDownCommand6";
            btnBuchungStornieren.Name = "btnBuchungStornieren";
            btnBuchungStornieren.Text = "Stornieren";
            btnBuchungStornieren.Click += new CommandEventHandler(btnBuchungStornieren_Click);
            // 
            // separatorCommand5
            // 
            separatorCommand5.Key = "separatorCommand5";
            separatorCommand5.Name = "separatorCommand5";
            // 
            // dropDownCommandAlleStornieren
            // 
            dropDownCommandAlleStornieren.Image = (Image)resources.GetObject("dropDownCommandAlleStornieren.Image");
            dropDownCommandAlleStornieren.Key = "dropDownCommand1";
            dropDownCommandAlleStornieren.Name = "dropDownCommandAlleStornieren";
            dropDownCommandAlleStornieren.Text = "Alle stornieren";
            dropDownCommandAlleStornieren.Click += new CommandEventHandler(dropDownCommandAlleStornieren_Click);
            // 
            // separatorCommand7
            // 
            separatorCommand7.Key = "separatorCommand7";
            separatorCommand7.Name = "separatorCommand7";
            // 
            // btnUmparken
            // 
            btnUmparken.Enabled = false;
            btnUmparken.Image = (Image)resources.GetObject("btnUmparken.Image");
            btnUmparken.Key = "dropDownCommand1";
            btnUmparken.Name = "btnUmparken";
            btnUmparken.SupertipSettingsData = resources.GetString("btnUmparken.SupertipSettingsData");
            btnUmparken.Text = "Buchung umparken";
            btnUmparken.Click += new CommandEventHandler(btnUmparken_Click);
            // 
            // btnSchriftverkehrBestaetigung
            // 
            btnSchriftverkehrBestaetigung.Key = "dropDownCommand4";
            btnSchriftverkehrBestaetigung.Name = "btnSchriftverkehrBestaetigung";
            btnSchriftverkehrBestaetigung.Text = "Bestätigung";
            btnSchriftverkehrBestaetigung.Click += new CommandEventHandler(btnSchriftverkehrBestaetigung_Click);
            // 
            // btnSchriftverkehrRechnung
            // 
            btnSchriftverkehrRechnung.Key = "dropDownCommand3";
            btnSchriftverkehrRechnung.Name = "btnSchriftverkehrRechnung";
            btnSchriftverkehrRechnung.Text = "Rechnung";
            btnSchriftverkehrRechnung.Click += new CommandEventHandler(btnSchriftverkehrRechnung_Click);
            // 
            // dirtyValTimer
            // 
            dirtyValTimer.Enabled = true;
            dirtyValTimer.Interval = 1000;
            dirtyValTimer.Tick += new EventHandler(dirtyValTimer_Tick);
            // 
            // timerGasteingabe
            // 
            timerGasteingabe.Interval = 300;
            timerGasteingabe.Tick += new EventHandler(timerGasteingabe_Tick);
            // 
            // ctxMenuBlocker
            // 
            ctxMenuBlocker.Items.AddRange(new ToolStripItem[] {
                tsmiLoeschen});
            ctxMenuBlocker.Name = "ctxMenuBlocker";
            ctxMenuBlocker.Size = new Size(68, 26);
            // 
            // tsmiLoeschen
            // 
            tsmiLoeschen.Name = "tsmiLoeschen";
            tsmiLoeschen.Size = new Size(67, 22);
            // 
            // imageList2
            // 
            imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "gruenerpunkt.png");
            imageList2.Images.SetKeyName(1, "roterpunkt.png");
            // 
            // terminplan
            // 
            terminplan.AllowExpandRowHeader = false;
            terminplan.BlendColor = SystemColors.Window;
            terminplan.BottomTier.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            terminplan.DataMember = "DataTable1";
            terminplan.DataSource = this.belegungsplanDataSet;
            timeLineLayout1.DataMember = "DataTable1";
            timeLineLayout1.DataSource = this.belegungsplanDataSet;
            timeLineLayout1.LayoutString = resources.GetString("terminplan_DesignTimeLayout.LayoutString");
            terminplan.DesignTimeLayout = timeLineLayout1;
            terminplan.Dock = DockStyle.Fill;
            terminplan.DropDownCalendar.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.DropDownCalendar.HeaderFont = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.DropDownCalendar.Name = "";
            terminplan.DropDownCalendar.TodayRectColor = Color.Red;
            terminplan.DropDownCalendar.TodayText = "Heute";
            terminplan.DropDownCalendar.WeekNumbers = true;
            terminplan.EndTimeMember = "bis";
            terminplan.FirstDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            terminplan.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.GridLines = GridLines.None;
            terminplan.GridLineStyle = GridLineStyle.Solid;
            terminplan.HighlightCurrentTime = true;
            terminplan.ImageList = imageList1;
            terminplan.ImeMode = ImeMode.NoControl;
            terminplan.IntervalSize = 90;
            terminplan.ItemsBarFormatStyle.BackColor = Color.Silver;
            terminplan.ItemsDurationBarHeight = 10;
            terminplan.ItemSizeMode = ItemSizeMode.FixedSize;
            terminplan.Location = new Point(0, 0);
            terminplan.MaxDate = new DateTime(2060, 1, 1, 0, 0, 0, 0);
            terminplan.MiddleTier.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.MiddleTier.Interval = TimeLineInterval.Days;
            terminplan.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            terminplan.Name = "terminplan";
            terminplan.OfficeColorScheme = OfficeColorScheme.Silver;
            terminplan.OfficeCustomColor = Color.Gray;
            terminplan.RowHeight = 30;
            terminplan.ScrollBarStyle.ScrollBarColor = SystemColors.ScrollBar;
            terminplan.ShowLastGroupAsRowHeader = true;
            terminplan.ShowWeekNumbers = true;
            terminplan.Size = new Size(1554, 805);
            terminplan.StartTimeMember = "von";
            terminplan.TabIndex = 13;
            terminplan.TabStop = false;
            terminplan.Text = "Terminplan";
            terminplan.TextMember = "info";
            terminplan.TimeFormat = TimeFormat.TwentyFourHours;
            terminplan.TimescaleTiers = TimescaleTiers.ThreeTiers;
            terminplan.TooltipFont = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.ToolTipMember = "bezeichnung";
            terminplan.TopTier.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            terminplan.TopTier.Interval = TimeLineInterval.Months;
            terminplan.VisualStyle = VisualStyle.Office2010;
            terminplan.WatermarkImage.ImageAlign = ContentAlignment.MiddleCenter;
            terminplan.WatermarkImage.WashColor = Color.LightGray;
            terminplan.WeekText = "Woche";
            terminplan.WorkEndTime = TimeSpan.Parse("11:00:00");
            terminplan.WorkStartTime = TimeSpan.Parse("13:00:00");
            terminplan.YearText = "Jahr";
            terminplan.SelectedItemsChanged += new EventHandler(terminplan_SelectedItemsChanged);
            terminplan.EditingItem += new ItemCancelEventHandler(terminplan_EditingItem);
            terminplan.DraggingItem += new DraggingItemEventHandler(terminplan_DraggingItem);
            terminplan.ItemChanging += new ItemChangeCancelEventHandler(terminplan_ItemChanging);
            terminplan.ItemChanged += new ItemChangeEventHandler(terminplan_ItemChanged);
            terminplan.LastDateChanged += new EventHandler(terminplan_LastDateChanged);
            terminplan.Click += new EventHandler(terminplan_Click);
            terminplan.Paint += new PaintEventHandler(terminplan_Paint);
            terminplan.DoubleClick += new EventHandler(terminplan_DoubleClick);
            terminplan.MouseDown += new MouseEventHandler(terminplan_MouseDown);
            terminplan.MouseMove += new MouseEventHandler(terminplan_MouseMove);
            terminplan.MouseUp += new MouseEventHandler(terminplan_MouseUp);
            // 
            // belegungsplanDataSet
            // 
            this.belegungsplanDataSet.DataSetName = "belegungsplanDataSet";
            this.belegungsplanDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnFesteBuchung
            // 
            btnFesteBuchung.Key = "buttonCommand1";
            btnFesteBuchung.Name = "btnFesteBuchung";
            btnFesteBuchung.Text = "Feste Buchung";
            btnFesteBuchung.Click += new CommandEventHandler(btnFesteBuchung_Click);
            // 
            // btnReservierung
            // 
            btnReservierung.Key = "buttonCommand1";
            btnReservierung.Name = "btnReservierung";
            btnReservierung.Text = "Reservierung";
            btnReservierung.Click += new CommandEventHandler(btnReservierung_Click);
            // 
            // tbReservierungBis
            // 
            tbReservierungBis.Key = "tbReservierungBis";
            tbReservierungBis.Name = "tbReservierungBis";
            tbReservierungBis.Text = "bis";
            tbReservierungBis.TextBox.Location = new Point(87, 52);
            tbReservierungBis.TextBox.Name = "";
            tbReservierungBis.TextBox.TabIndex = 0;
            tbReservierungBis.TextBox.Leave += new EventHandler(tbReservierungBis_TextBox_Leave);
            // 
            // separatorCommand3
            // 
            separatorCommand3.Key = "separatorCommand3";
            separatorCommand3.Name = "separatorCommand3";
            // 
            // btnEingecheckt
            // 
            btnEingecheckt.Key = "dropDownCommand3";
            btnEingecheckt.Name = "btnEingecheckt";
            btnEingecheckt.Text = "Check IN";
            btnEingecheckt.Click += new CommandEventHandler(btnEingecheckt_Click);
            // 
            // btnEincheckenAlle
            // 
            btnEincheckenAlle.Key = "dropDownCommand1";
            btnEincheckenAlle.Name = "btnEincheckenAlle";
            btnEincheckenAlle.Text = "Check IN (alle)";
            btnEincheckenAlle.Click += new CommandEventHandler(btnEincheckenAlle_Click);
            // 
            // btnAusgecheckt
            // 
            btnAusgecheckt.Key = "dropDownCommand5";
            btnAusgecheckt.Name = "btnAusgecheckt";
            btnAusgecheckt.Text = "Check OUT";
            btnAusgecheckt.Click += new CommandEventHandler(btnAusgecheckt_Click);
            // 
            // btnAuscheckenAlle
            // 
            btnAuscheckenAlle.Key = "dropDownCommand3";
            btnAuscheckenAlle.Name = "btnAuscheckenAlle";
            btnAuscheckenAlle.Text = "Check OUT (alle)";
            btnAuscheckenAlle.Click += new CommandEventHandler(btnAuscheckenAlle_Click);
            // 
            // separatorCommand4
            // 
            separatorCommand4.Key = "separatorCommand4";
            separatorCommand4.Name = "separatorCommand4";
            // 
            // btnAbgerechnet
            // 
            btnAbgerechnet.ForegroundStyle.FontItalic = true;
            btnAbgerechnet.Key = "dropDownCommand4";
            btnAbgerechnet.Name = "btnAbgerechnet";
            btnAbgerechnet.Text = "Abgerechnet";
            // 
            // btnBezahlt
            // 
            btnBezahlt.ForegroundStyle.FontItalic = true;
            btnBezahlt.Key = "buttonCommand1";
            btnBezahlt.Name = "btnBezahlt";
            btnBezahlt.Text = "Bezahlt";
            btnBezahlt.Click += new CommandEventHandler(btnBezahlt_Click);
            // 
            // separatorCommand2
            // 
            separatorCommand2.Key = "separatorCommand2";
            separatorCommand2.Name = "separatorCommand2";
            // 
            // ddBtnAktionen
            // 
            ddBtnAktionen.Commands.AddRange(new CommandBase[] {
                ddBtnBuchungAbrechnen,
                ddBtnGastAbrechnen,
                separatorCommand1,
                btnZahlungErfassen,
                separatorCommand6,
                btnBuchungStornieren,
                separatorCommand5,
                dropDownCommandAlleStornieren,
                separatorCommand7,
                btnUmparken});
            ddBtnAktionen.Image = (Image)resources.GetObject("ddBtnAktionen.Image");
            ddBtnAktionen.Key = "dropDownCommand5";
            ddBtnAktionen.Name = "ddBtnAktionen";
            ddBtnAktionen.Text = "Aktionen";
            // 
            // dropDownCommand2
            // 
            dropDownCommand2.Commands.AddRange(new CommandBase[] {
                btnSchriftverkehrBestaetigung,
                btnSchriftverkehrRechnung});
            dropDownCommand2.Image = (Image)resources.GetObject("dropDownCommand2.Image");
            dropDownCommand2.Key = "dropDownCommand2";
            dropDownCommand2.Name = "dropDownCommand2";
            dropDownCommand2.Text = "Schriftverkehr";
            // 
            // btnNachrichten
            // 
            btnNachrichten.Image = (Image)resources.GetObject("btnNachrichten.Image");
            btnNachrichten.Key = "btnNachrichten";
            btnNachrichten.Name = "btnNachrichten";
            btnNachrichten.Text = "Gast-Nachrichten";
            btnNachrichten.Click += new CommandEventHandler(btnNachrichten_Click);
            // 
            // btnAenderungsverlauf
            // 
            btnAenderungsverlauf.Image = (Image)resources.GetObject("btnAenderungsverlauf.Image");
            btnAenderungsverlauf.Key = "dropDownCommand1";
            btnAenderungsverlauf.Name = "btnAenderungsverlauf";
            btnAenderungsverlauf.Text = "Änderungsverlauf";
            btnAenderungsverlauf.Click += new CommandEventHandler(btnAenderungsverlauf_Click);
            // 
            // btnEventBuchen
            // 
            btnEventBuchen.Image = (Image)resources.GetObject("btnEventBuchen.Image");
            btnEventBuchen.Key = "btnEventBuchen";
            btnEventBuchen.Name = "btnEventBuchen";
            btnEventBuchen.Text = "Event buchen";
            btnEventBuchen.Click += new CommandEventHandler(btnEventBuchen_Click);
            // 
            // btnPreCheckIn
            // 
            btnPreCheckIn.Image = (Image)resources.GetObject("btnPreCheckIn.Image");
            btnPreCheckIn.Key = "btnPreCheckIn";
            btnPreCheckIn.Name = "btnPreCheckIn";
            btnPreCheckIn.Text = "PreCheckIn versenden";
            btnPreCheckIn.Click += new CommandEventHandler(btnPreCheckIn_Click);
            // 
            // btnMSFormularDrucken
            // 
            btnMSFormularDrucken.Description = "Druckt ein Meldeschein-Erfassungsformular für den Gast aus";
            btnMSFormularDrucken.Image = (Image)resources.GetObject("btnMSFormularDrucken.Image");
            btnMSFormularDrucken.Key = "buttonCommand1";
            btnMSFormularDrucken.Name = "btnMSFormularDrucken";
            btnMSFormularDrucken.Text = "MS-Formular drucken";
            btnMSFormularDrucken.Click += new CommandEventHandler(btnMSFormularDrucken_Click);
            // 
            // dataTable1BindingSource
            // 
            dataTable1BindingSource.DataMember = "DataTable1";
            dataTable1BindingSource.DataSource = this.belegungsplanDataSet;
            // 
            // dataTable1TableAdapter
            // 
            dataTable1TableAdapter.ClearBeforeFill = true;
            // 
            // Belegungsplan
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1554, 859);
            this.Controls.Add(splitContainer1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(3, 4, 3, 4);
            this.Name = "Belegungsplan";
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Belegungsplan";
            FormClosing += new FormClosingEventHandler(Belegungsplan_FormClosing);
            Load += new EventHandler(Belegungsplan_Load);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panelGastauswahl.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ctxMenuBlocker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)terminplan).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.belegungsplanDataSet).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataTable1BindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
