/*
 * Tests the client, master-data, template, correspondence, guest-message and guest-mailing dialogs
 * of MainForm. They open each dialog the way the main window does, then drive its private handlers
 * and fields by reflection. Results are checked twice: in the controls, and through the data beans
 * or SQL on a test database. The Hosts fixture is built once for the class; it starts a
 * KanalServer and writes its URLs into the static endpoint fields, so every test's window talks to
 * it. Each test creates its own window with Hauptfenster.Erzeugen, optionally changing licence
 * flags. The private helpers at the end click bar items, open list rows, call members by name,
 * write Word templates and insert complete bookings by SQL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChannelServer;
using Exports.Tests;
using Janus.Windows.ButtonBar;
using myAccomodation;
using netDumbster.smtp;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// Client settings and correspondence: MandantenStamm, GrundStamm, templates,
    /// stored documents, guest messages and guest info mails, opened as MainForm opens them. The
    /// channels answer from their stand-in, the other hosts (CleverReach, e-Meldeschein) from a
    /// closed port on 127.0.0.1; mails go to an SMTP server (netDumbster) on 127.0.0.1:25.
    /// </summary>
    public class StammdatenTests : IClassFixture<StammdatenTests.Hosts>
    {
        /// <summary>
        /// xUnit builds this fixture once, before the first test of the class, and disposes it
        /// after the last. Its constructor therefore sets static endpoint fields that stay in
        /// effect for every test here.
        /// </summary>
        public class Hosts : IDisposable
        {
            /// <summary>
            /// Started in the constructor and stopped in Dispose, so it lives exactly as long as
            /// the fixture.
            /// </summary>
            public readonly KanalServer Server = new KanalServer(0);

            public Hosts()
            {
                // The server is started first; only then are its URL properties copied into the
                // channel interfaces' static fields, which the clients created later read.
                Server.Start();
                // One assignment per channel: BelvoRio has separate data and reservations URLs,
                // and each other channel has a single URL on the same server.
                OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_DATA = Server.BelvoRioDatenUrl;
                OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_RESERVATIONS = Server.BelvoRioBuchungenUrl;
                OTAHNS.OtaDRATATRAInterface.DRATATRA_URL_DATA = Server.DratatraUrl;
                OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL = Server.EvlerexUrl;
                OTADirs21.OtaDirs21Interface.DIRS21_URL = Server.Dirs21Url;
                OTADorderel.OtaDorderelInterface.DORDEREL_URL_DATA = Server.DorderelUrl;
                // CleverReach and the OMS service are not served by KanalServer, so they get a
                // loopback address instead of a real host.
                CleverReachClient.CRClient.CleverReach_URL = "http://127.0.0.1:9/v3";
                // The chained assignment gives the test and the live OMS URL the same value, so
                // both access modes end at the same local address.
                Constants.OMS_TESTZUGANG_URL = Constants.OMS_ECHTZUGANG_URL = "http://127.0.0.1:9/oms/rest";
            }

            /// <summary>
            /// Runs after the last test of the class.
            /// </summary>
            public void Dispose()
            {
                Server.Stop();
            }
        }

        /// <summary>
        /// xUnit creates a new class instance per test, so each test opens its own database handle
        /// here.
        /// </summary>
        private readonly database db = TestDatenbank.Oeffnen();

        /// <summary>
        /// The fixture parameter is unused in the body; the URLs it set are static and already
        /// apply.
        /// </summary>
        public StammdatenTests(Hosts h)
        {
        }

        [Fact]
        public void Mandant_mit_Adresse_Bank_und_Einstellung_anlegen_laden_und_loeschen()
        {
            // The licence hook allows nine clients and a TSE connection, and m_bTSEServer is set
            // on the window before the client dialog is opened.
            MainForm f = Hauptfenster.Erzeugen(l => { l.AnzahlMandanten = 9; l.AnbindungTSE = true; });
            f.m_bTSEServer = true;
            MandantenStamm ms = Mandanten(f);

            // "Neu" creates a client; it runs inside Dialoge.Ausfuehren so any message box it
            // shows is answered.
            Dialoge.Ausfuehren(() => Leiste(ms, "bbMandanten", "Neu"));
            // After "Neu" the bar's selected item is the new client, and its Key is the client id
            // as text.
            int id = int.Parse(((ButtonBar)Feld(ms, "bbMandanten")).SelectedItem.Key);
            // after "Neu" the main window's client is the new one, as for the areas that read it
            Assert.Equal(id, f.getCurrentMandant());
            // The combo of the main window must already list the new client, before it has a name
            // of its own.
            Mandantenliste(f);

            // Object data is saved through its own button handler; the following list check shows
            // the name the combo displays follows the saved object name.
            Text(ms, "ObjektName", "Pension Seeblick");
            Text(ms, "ObjektOrt", "Lindau");
            Rufe(ms, "btnObjektSpeichern_Click", null, EventArgs.Empty);
            Mandantenliste(f);
            // Owner, bank and TSE option each have a separate save handler, and each is called
            // right after its fields are set.
            Text(ms, "InhaberNachname", "Huber");
            Rufe(ms, "btnInhaberSpeichern_Click", null, EventArgs.Empty);
            Text(ms, "BankIBAN1", "DE02120300000000202051");
            Rufe(ms, "btnBankSpeichern_Click", null, EventArgs.Empty);
            ((CheckBox)Feld(ms, "cbKeinTSEVerwenden")).Checked = true;
            Rufe(ms, "cbKeinTSEVerwenden_Click", null, EventArgs.Empty);

            // The mask is cleared and the box unticked, so the asserts below pass only if
            // selecting the client reloads every value from the database.
            Rufe(ms, "ClearMask");
            ((CheckBox)Feld(ms, "cbKeinTSEVerwenden")).Checked = false;
            // Selecting and clicking the item keyed with the id loads that client into the mask.
            Leiste(ms, "bbMandanten", id.ToString());
            Assert.Equal("Pension Seeblick", Text(ms, "ObjektName"));
            Assert.Equal("Huber", Text(ms, "InhaberNachname"));
            Assert.Equal("DE02120300000000202051", Text(ms, "BankIBAN1"));
            Assert.True(((CheckBox)Feld(ms, "cbKeinTSEVerwenden")).Checked);
            // Checked through the bean as well: the object name typed in the mask is what the
            // client record holds as Name.
            Assert.Equal("Pension Seeblick", new MandantenBean(db, f.m_userinfo).getMandant(id).Name);
            // renamed in the bar's context menu
            ((ToolStripTextBox)Feld(ms, "tsMandantname")).Text = "Haus Seeblick";
            // Enter in the context-menu text box applies the rename, the same way a user's Return
            // would.
            Rufe(ms, "tsMandantname_KeyDown", null, new KeyEventArgs(Keys.Return));
            Mandantenliste(f);
            // The combo item for this id must carry the new name, not the object name set earlier.
            Assert.Contains(f.tscbMandanten.Items.Cast<ComboValue>(), c => c.Value == id && c.Bezeichnung == "Haus Seeblick");

            // a client created while this one is shown starts with an empty mask
            Leiste(ms, "bbMandanten", id.ToString());
            // A second "Neu" while the named client is shown, inside Dialoge.Ausfuehren for its
            // message boxes.
            Dialoge.Ausfuehren(() => Leiste(ms, "bbMandanten", "Neu"));
            Assert.Equal("", Text(ms, "InhaberNachname"));
            Assert.Equal("", Text(ms, "BankIBAN1"));
            // The client just created is the selected one, so this deletes it and leaves the first
            // one.
            Rufe(ms, "tsbtnMandantLoeschen_Click", null, EventArgs.Empty);

            // The first client is selected again before its own delete, so the bean's list no
            // longer holds its id.
            Leiste(ms, "bbMandanten", id.ToString());
            Rufe(ms, "tsbtnMandantLoeschen_Click", null, EventArgs.Empty);
            Assert.DoesNotContain(new MandantenBean(db, f.m_userinfo).getMandanten(), m => m.Id == id);
        }

        [Fact]
        public void Neues_Arrangement_als_Standard_gespeichert_bleibt_Standard()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // A client of its own, so the standard set here does not change the standards seen by
            // tests on the shared client.
            MandantenStamm ms = EigenerMandant(f, "Arrangementhaus", "Arrangement", out int mandant);
            // Creates a row, opens it in the editors and types code "HP" and name "Halbpension".
            NeueZeile(ms, "tsbtnNeu_Click", "lvArrangements", "tbKurzform", "HP", "tbLangform", "Halbpension");
            ((ComboBox)Feld(ms, "cbArrangementKontoauswahl")).SelectedIndex = 0;
            ((CheckBox)Feld(ms, "cbArrangementStandard")).Checked = true;
            Rufe(ms, "btnSaveSource_Click", null, EventArgs.Empty);

            // The standard read back through the bean for this client is the one just saved.
            Assert.Equal("HP", new ArrangementBean(db).getStd(mandant).Kurzform);
            // Column index 12 of the list shows "J" for the standard arrangement.
            Assert.Contains(((ListView)Feld(ms, "lvArrangements")).Items.Cast<ListViewItem>(), i => i.Text == "HP" && i.SubItems[12].Text == "J");
        }

        [Fact]
        public void Neue_Verpflegung_als_Standard_gespeichert_bleibt_Standard()
        {
            MainForm f = Hauptfenster.Erzeugen();
            MandantenStamm ms = EigenerMandant(f, "Verpflegungshaus", "Logies", out int mandant);
            // Creates a board type with code "HP" in the client's Logies area.
            NeueZeile(ms, "tsbtnLogieNeu_Click", "lvLogies", "tbLogieKuerzel", "HP", "tbLogieBezeichnung", "Halbpension");
            ((CheckBox)Feld(ms, "cbAlsStd")).Checked = true;
            Rufe(ms, "btnLogieSave_Click", null, EventArgs.Empty);

            // The standard board type of the client is the one just saved.
            Assert.Equal("HP", new LogieBean(db).getStdLogie(mandant).Kuerzel);

            // another new one under the same code, not written over it when asked, changes no standard
            NeueZeile(ms, "tsbtnLogieNeu_Click", "lvLogies", "tbLogieKuerzel", "HP", "tbLogieBezeichnung", "Vollpension");
            ((CheckBox)Feld(ms, "cbAlsStd")).Checked = true;
            // The answer callback returns No to every dialog, so the question about writing over
            // the existing "HP" is declined.
            Dialoge.Ausfuehren(() => Rufe(ms, "btnLogieSave_Click", null, EventArgs.Empty), antwort: t => DialogResult.No);
            // The standard is still "Halbpension", although the second entry also had its standard
            // box ticked.
            Assert.Equal("Halbpension", new LogieBean(db).getStdLogie(mandant).Bezeichnung);
        }

        [Fact]
        public void Zugangsdaten_der_Kanaele_CleverReach_und_Meldeschein_gespeichert_und_geladen()
        {
            // All seven channel and service licence flags are set in one chained assignment, so
            // every credentials area is available.
            MainForm f = Hauptfenster.Erzeugen(l => l.AnbindungEvleRex = l.AnbindungDRATATRA = l.AnbindungDorderel = l.AnbindungDirs21
                = l.AnbindungBelvoRio = l.AnbindungCleverReach = l.AnbindungMeldeschein = true);
            // the channel worker tests store a TOMAS login for the same house; the window shows the first
            db.execute("delete from otaTomasLogin where mandantid = " + f.getCurrentMandant());
            MandantenStamm ms = Mandanten(f);
            string id = f.getCurrentMandant().ToString();
            // Loads the current client into the mask before any field is typed.
            Leiste(ms, "bbMandanten", id);
            // Field name to typed value; the same map is used to fill, to clear and to compare
            // after reloading.
            var felder = new Dictionary<string, string>
            {
                ["tbWtHausname"] = "Seeblick", ["tbWtHausId"] = "4711", ["tbWtUserId"] = "12", ["tbWtKennung"] = "evx",
                ["tbDRATATRAHotelcode"] = "HNS1", ["tbDRATATRARequestorId"] = "req", ["tbDRATATRARequestorPwd"] = "pw",
                ["tbDorderelHotelname"] = "Seeblick", ["tbDorderelHotelcode"] = "D7", ["tbDorderelLogin"] = "dl", ["tbDorderelPasswort"] = "dp",
                ["tbPropertyId"] = "815", ["tbPropertyPasswort"] = "d21",
                ["tbOtaTomasMandant"] = "tm", ["tbOtaTomasBenutzer"] = "tb", ["tbOtaTomasPasswort"] = "tp",
                ["tbCRKdNr"] = "99", ["tbCRUser"] = "cr@hotel-test.de", ["tbCRPwd"] = "crp",
                ["tbOmsOrtId"] = "3", ["tbOmsHausId"] = "44", ["tbPreCheckInToken"] = "tok",
            };
            foreach (var kv in felder)
                Text(ms, kv.Key, kv.Value);
            // test access writes the channel's test code
            ((CheckBox)Feld(ms, "cbBelvoRioTestzugang")).Checked = true;
            // The save handlers of all areas run in this order inside one Dialoge.Ausfuehren, so
            // each confirmation they show is answered.
            Dialoge.Ausfuehren(() =>
            {
                foreach (string knopf in new[] { "btnOtaLoginSpeichern_Click", "btnDRATATRASaveZugangsdaten_Click", "btnDorderelSave_Click",
                    "btnSaveDirs21Credentials_Click", "btnTomasZugangSpeichern_Click", "btnCRZugangSpeichern_Click", "btnSpeichern_Click" })
                    Rufe(ms, knopf, null, EventArgs.Empty);
            });

            // Every field is emptied, so the comparison below can only pass if reloading fills
            // them again.
            foreach (var kv in felder)
                Text(ms, kv.Key, "");
            Dialoge.Ausfuehren(() =>
            {
                Leiste(ms, "bbMandanten", id);
                // Opening each area loads its stored credentials. myEvleRex is opened first and
                // again last, so its weekday list is filled twice; the count check below depends
                // on that.
                foreach (string bereich in new[] { "myEvleRex", "hotelnetsolutions", "Dorderel", "Dirs21", "TOMAS", "CleverReach", "eMeldeschein", "myEvleRex" })
                    Leiste(ms, "bbBereiche", bereich);
            });
            foreach (var kv in felder)
                Assert.Equal(kv.Value, Text(ms, kv.Key));
            Assert.True(((CheckBox)Feld(ms, "cbBelvoRioTestzugang")).Checked);
            // With the test-access box ticked, the agent duty code field shows the BelvoRio test
            // constant.
            Assert.Equal(Constants.BELVORIO_AGENT_DUTY_CODE_TEST, Text(ms, "tbOtaTomasAgentDutyCode"));
            // the weekdays of the transfer schedule are listed once, however often the area is opened
            Assert.Equal(7, ((ComboBox)Feld(ms, "cbWt")).Items.Count);
        }

        [Fact]
        public void Serviceleistung_und_Merkmal_speichern_ohne_den_Standard_einer_Leistung_zu_loeschen()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            // A standard service "PK" of the current client; the feature save later must leave its
            // standard flag at 1.
            new ServiceleistungenBean(db).save(new ServiceleistungenStruct { MandantId = mandant, Kuerzel = "PK", Bezeichnung = "Parken", Standard = 1, Konto = 3000, Lastchange = DateTime.Now, AbDatum = Util.getMinDate(), BisDatum = Util.getMinDate() });
            // a deleted item of this tenant is overwritten, the same kuerzel of another tenant stays
            ServiceleistungenBean slb = new ServiceleistungenBean(db);
            // "WL" of the neighbouring client id, saved with the extra argument 0.
            slb.save(new ServiceleistungenStruct { MandantId = mandant + 1, Kuerzel = "WL", Bezeichnung = "Wellness", Konto = 3000, Lastchange = DateTime.Now, AbDatum = Util.getMinDate(), BisDatum = Util.getMinDate() }, 0);
            // A deleted "WL" of this client, which the next save should take over.
            slb.save(new ServiceleistungenStruct { MandantId = mandant, Kuerzel = "WL", Bezeichnung = "Alt", Konto = 3000, Lastchange = DateTime.Now, AbDatum = Util.getMinDate(), BisDatum = Util.getMinDate(), Status = Constants.STATUS_GELOESCHT }, 0);
            // A second "WL" of this client; the asserts require that it replaced the deleted entry
            // and left the other client's entry alone.
            slb.save(new ServiceleistungenStruct { MandantId = mandant, Kuerzel = "WL", Bezeichnung = "Neu", Konto = 3000, Lastchange = DateTime.Now, AbDatum = Util.getMinDate(), BisDatum = Util.getMinDate() }, 0);
            Assert.Equal("Wellness", slb.getServiceleistungOnKuerzelAndMandant("WL", mandant + 1, true).Bezeichnung);
            Assert.Equal("Neu", slb.getServiceleistungOnKuerzelAndMandant("WL", mandant, true).Bezeichnung);
            MandantenStamm ms = Mandanten(f);
            Leiste(ms, "bbMandanten", mandant.ToString());

            // Opens the service area of the client selected just before.
            Leiste(ms, "bbBereiche", "Serviceleistungen");
            Rufe(ms, "tsbtnSLNeu_Click", null, EventArgs.Empty);
            // The new row is at index 0 and is opened in the editors by a double click.
            Doppelklick(ms, "lvServiceleistungen", "lvServiceleistungen_MouseDoubleClick", 0);
            Text(ms, "tbSLKuerzel", "FR");
            Text(ms, "tbSLBezeichnung", "Fahrrad");
            // Typed with a decimal comma; column index 4 of the list must show the same text.
            Text(ms, "tbSLPreis", "5,50");
            ((ComboBox)Feld(ms, "cbSLKonto")).SelectedIndex = 0;
            Rufe(ms, "btnSLSave_Click", null, EventArgs.Empty);
            Assert.Contains(((ListView)Feld(ms, "lvServiceleistungen")).Items.Cast<ListViewItem>(), i => i.Text == "FR" && i.SubItems[4].Text == "5,50");

            // the standard box is still ticked from the service editor when a feature is saved
            ((CheckBox)Feld(ms, "cbSLStd")).Checked = true;
            // The features area is opened while the service standard box is still ticked.
            Leiste(ms, "bbBereiche", "Merkmalstamm");
            Rufe(ms, "tsbtnMerkmalstammNeu_Click", null, EventArgs.Empty);
            Text(ms, "tbMerkmalstammBezeichnung", "Seeblick");
            Text(ms, "tbMerkmalstammGruppe", "Lage");
            Rufe(ms, "btnMerkmalstammSave_Click", null, EventArgs.Empty);

            Assert.Contains(((ListView)Feld(ms, "lvMerkmalstamm")).Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Seeblick" && i.SubItems[2].Text == "Lage");
            // Read directly by SQL: "PK" still has standard 1 after the feature was saved.
            Assert.Equal(1, Convert.ToInt32(db.aSelectSQL(string.Format("select standard from serviceleistungen where kuerzel = 'PK' and mandantid = {0}", mandant))[0].getValue()));
        }

        [Fact]
        public void Mailingprofil_mit_Aktion_anlegen_laden_und_Aktion_loeschen()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // The template must exist in the folder before the action is created, so the template
            // combo of the action lists it.
            Vorlage(f, "geburtstag.dotx", "Alles Gute");
            MandantenStamm ms = Mandanten(f);
            Leiste(ms, "bbBereiche", "Mailingprofile");
            // Creates a profile and fills name, SMTP server, sender and reply address before
            // saving.
            Rufe(ms, "tsbtnNeuesMailingprofil_Click", null, EventArgs.Empty);
            Text(ms, "tbMailingprofilBezeichnung", "Gastinfo");
            Text(ms, "tbSmtpServer", "127.0.0.1");
            Text(ms, "tbAbsenderEMail", "info@hotel-test.de");
            Text(ms, "tbAntwortEMail", "antwort@hotel-test.de");
            Rufe(ms, "btnMailingProfilBezSpeichern_Click", null, EventArgs.Empty);
            // saved a second time, the new profile is updated, not created again
            Rufe(ms, "btnMailingProfilBezSpeichern_Click", null, EventArgs.Empty);
            // Single fails if there are two profiles named "Gastinfo", so this also checks that
            // the second save updated the profile.
            int profil = new MailingprofilBean(db).getList(f.getCurrentMandant()).Single(p => p.Bezeichnung == "Gastinfo").Id;

            // Loads the profile into the mask, which shows its actions in the flow panel.
            ms.loadMailingprofil(profil);
            Rufe(ms, "tsbtnNeueMailingprofilAktionAnlegen_Click", null, EventArgs.Empty);
            // The new action item is the first control of the flow panel, as the profile had no
            // action yet.
            Control aktion = ((FlowLayoutPanel)Feld(ms, "flowMailingprofilaktionen")).Controls[0];
            // Art and Sendeart are chosen by value, not by position in the list.
            Util.selectComboBoxValue((ComboBox)Feld(aktion, "cbArt"), Constants.MAILING_VOR_ANREISE);
            Util.selectComboBoxValue((ComboBox)Feld(aktion, "cbSendeart"), Constants.MAILING_SENDEART_NUR_EMAIL);
            // From 3 to 7 days; the rule label checked after reloading is derived from these
            // values.
            Text(aktion, "tbTage", "3");
            Text(aktion, "tbTageBis", "7");
            Text(aktion, "tbBetreff", "Bald geht es los");
            Assert.Contains("geburtstag.dotx", ((ComboBox)Feld(aktion, "cbVorlage")).Items.Cast<object>());
            // The template is chosen by setting the combo's text.
            Text(aktion, "cbVorlage", "geburtstag.dotx");
            // the item is wider than its panel: scrolled to its right end, the panel shows its buttons
            FlowLayoutPanel flow = (FlowLayoutPanel)Feld(ms, "flowMailingprofilaktionen");
            // Scrolls the panel to the item's full width, i.e. to its right end.
            flow.AutoScrollPosition = new Point(aktion.Width, 0);
            foreach (string knopf in new[] { "btnSpeichern", "btnLoeschen" })
            {
                Control c = (Control)Feld(aktion, knopf);
                // Each button's rectangle is converted from screen to panel coordinates and must
                // lie inside the panel's client area; the message names the button that fails.
                Assert.True(flow.ClientRectangle.Contains(flow.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), knopf);
            }
            // The item's own save handler stores the action.
            Rufe(aktion, "btnSpeichern_Click", null, EventArgs.Empty);

            ms.loadMailingprofil(profil);
            // Single fails unless the reloaded profile has exactly one action.
            aktion = ((FlowLayoutPanel)Feld(ms, "flowMailingprofilaktionen")).Controls.Cast<Control>().Single();
            // Built from days 3 and 7, art "before arrival" and send mode "e-mail only".
            Assert.Equal("3-7 Tage vor Anreise per eMail", Text(aktion, "labelRegel"));
            Assert.Equal("geburtstag.dotx", Text(aktion, "cbVorlage"));
            // The item's delete handler removes the action from the database, so the bean returns
            // no actions for the profile.
            Rufe(aktion, "btnLoeschen_Click", null, EventArgs.Empty);
            Assert.Empty(new MailingprofilAktionenBean(db).getList(profil));
        }

        [Fact]
        public void Grunddaten_Reiseveranstalter_Statusfarbe_und_Parameter()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // A parameter with value "alt", so the parameter list has a row to edit.
            new ParameterBean(db).save(new ParameterStruct("testparameter", "alt"), "testparameter");
            Hauptfenster.Aufrufen(f, "btnGrundstammdaten_Click", null, null);
            // The handler stores the dialog in a private field of the main window, which is read
            // back here.
            GrundStamm gs = (GrundStamm)Feld(f, "dlgGrundstamm");

            // Klicke clicks the bar item where it is drawn, so it fails if the bar does not show
            // it; afterwards the area's panel must be visible.
            Klicke(gs, "bbBereiche", "Reiseveranstalter");
            Assert.True(((Control)Feld(gs, "uiPanelReiseveranstalter")).Visible);
            Rufe(gs, "tsbtnRVNeu_Click", null, EventArgs.Empty);
            // The handler name is spelled as the dialog declares it.
            Doppelklick(gs, "lvReiseveranstalter", "lvReiseverasntalter_MouseDoubleClick", 0);
            Text(gs, "tbRVBez", "Alpentours");
            // The name typed into the opened row is saved and must appear in column index 1.
            Rufe(gs, "btnRVSave_Click", null, EventArgs.Empty);
            Assert.Contains(((ListView)Feld(gs, "lvReiseveranstalter")).Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Alpentours");

            Leiste(gs, "bbBereiche", "BuchStatusFarben");
            // Opens the first status colour row; the colour panel's Tag then holds that row's
            // status.
            Doppelklick(gs, "lvBuchStatusFarben", "lvBuchStatusFarben_MouseDoubleClick", 0);
            string status = (string)((Panel)Feld(gs, "panelBuchStatusFarbe")).Tag;
            ((Panel)Feld(gs, "panelBuchStatusFarbe")).BackColor = Color.Teal;
            Rufe(gs, "btnSaveBuchStatusFarbe_Click", null, EventArgs.Empty);
            // The stored colour is an ARGB integer, compared with Teal's ARGB value.
            Assert.Equal(Color.Teal.ToArgb(), new BuchStatusFarbenBean(db).getEntries().Single(s => s.BuchStatus == status).Farbe);

            Leiste(gs, "bbBereiche", "Parameter");
            ListView lv = (ListView)Feld(gs, "lvParameter");
            // The row is found by its text, and its index is passed to the double click.
            Doppelklick(gs, "lvParameter", "lvParameter_MouseDoubleClick", lv.Items.Cast<ListViewItem>().First(i => i.Text == "testparameter").Index);
            Text(gs, "tbParameterWert", "neu");
            // Saving can show a message, so it runs inside Dialoge.Ausfuehren.
            Dialoge.Ausfuehren(() => Rufe(gs, "btnSaveParameter_Click", null, EventArgs.Empty));
            Assert.Equal("neu", new ParameterBean(db).get("testparameter").Wert);
        }

        [Fact]
        public void Vorlagen_werden_gelistet_und_eine_im_Editor_geaendert_und_gespeichert()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // Writes the template and keeps its path so the file can be read again after the
            // editor saves.
            string datei = Vorlage(f, "anf_standard.dotx", "Sehr geehrte Damen und Herren");
            Hauptfenster.Aufrufen(f, "btnVorlagenVerwalten_Click", null, null);
            VorlagenVerwalten vv = (VorlagenVerwalten)Feld(f, "dlgVorlagen");

            ListView lv = (ListView)Feld(vv, "lvVorlagen");
            // Selecting the row is what oeffneVorlage acts on.
            lv.Items.Cast<ListViewItem>().Single(i => i.Text == "anf_standard.dotx").Selected = true;
            VorlagenEditor ve = vv.oeffneVorlage();
            Assert.Contains("Sehr geehrte Damen und Herren", ve.getTextControl().Text);
            ve.getTextControl().Text = "Liebe Gäste";
            // Speichern is called by name; the change must reach the template file.
            Rufe(ve, "Speichern");
            ve.Close();

            // The file is loaded again as WordprocessingML, and its text must contain the change.
            Assert.Contains("Liebe Gäste", Lesen(datei));
        }

        [Fact]
        public void Schriftverkehr_als_neue_Version_gespeichert_und_als_PDF_geschrieben()
        {
            MainForm f = Hauptfenster.Erzeugen();
            SchriftverkehrBean sb = new SchriftverkehrBean(db, false);
            // A stored enquiry letter whose data is a Word document holding "Ihre Anfrage".
            SchriftverkehrStruct doc = new SchriftverkehrStruct { Art = "anf", DocType = "docx", MandantId = f.getCurrentMandant(), DocData = Dokument("Ihre Anfrage"), Lastchange = DateTime.Now, LastchangeUserId = f.m_userinfo.Id };
            // After a successful save, doc.Id is used as the key of the document.
            Assert.True(sb.save(doc));

            // opened as Gastdaten opens a stored document
            SchriftverkehrEditor sve = new SchriftverkehrEditor(db, f, sb.getLastDocument(doc.Id));
            sve.getDocumentHandling();
            sve.Show();
            sve.getTextControl().Load(doc.DocData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            Assert.Contains("Ihre Anfrage", sve.getTextControl().Text);
            // every break and entity of a placeholder's text is decoded, not only the first
            sve.getTextControl().Text = "$text$";
            // The replacement has two line breaks and two escaped ampersands; after it the text
            // holds no "<br>" and ends with both ampersands decoded.
            sve.getDocumentHandling().replaceText("$text$", "Montag<br>Dienstag<br>Mittwoch &amp; Donnerstag &amp; Freitag");
            Assert.DoesNotContain("<br>", sve.getTextControl().Text);
            Assert.EndsWith("Mittwoch & Donnerstag & Freitag", sve.getTextControl().Text);
            sve.getTextControl().Text = "Ihre Anfrage vom Montag";
            // pdfErstellen saves the changed letter before writing the PDF and returns the file
            // path.
            string pdf = (string)Rufe(sve, "pdfErstellen");

            // The latest version for the old id is a new record.
            SchriftverkehrStruct neu = sb.getLastDocument(doc.Id);
            Assert.NotEqual(doc.Id, neu.Id);
            // The previous version is kept with deleted status.
            Assert.Equal(Constants.STATUS_GELOESCHT, sb.getDocument(doc.Id).Status);
            // The file name is derived from the new record's id, e.g. id 57 gives
            // "Anfrage_57.pdf".
            Assert.EndsWith("Anfrage_" + neu.Id + ".pdf", pdf);
            // Backslashes are turned into slashes before reading, and the file must start with the
            // PDF header "%PDF".
            Assert.StartsWith("%PDF", File.ReadAllText(pdf.Replace('\\', '/')));
            sve.Close();
        }

        [Fact]
        public void Schriftverkehr_ohne_Datenbank_gibt_kein_PDF_und_bleibt_ungespeichert()
        {
            MainForm f = Hauptfenster.Erzeugen();
            SchriftverkehrBean sb = new SchriftverkehrBean(db, false);
            SchriftverkehrStruct doc = new SchriftverkehrStruct { Art = "anf", DocType = "docx", MandantId = f.getCurrentMandant(), DocData = Dokument("Ihre Anfrage"), Lastchange = DateTime.Now, LastchangeUserId = f.m_userinfo.Id };
            Assert.True(sb.save(doc));

            // the database can't be reached when the changed letter is saved
            SchriftverkehrEditor sve = new SchriftverkehrEditor(new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, "test_nicht_da"), f, sb.getLastDocument(doc.Id));
            sve.Show();
            sve.getTextControl().Load(doc.DocData, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            sve.getTextControl().Text = "Ihre Anfrage vom Montag";
            string pdf = null;
            // Dialoge.Ausfuehren returns the texts of the message boxes shown while the action
            // ran.
            List<string> meldungen = Dialoge.Ausfuehren(() => pdf = (string)Rufe(sve, "pdfErstellen"));

            Assert.StartsWith("Fehler beim Speichern des Schriftverkehrs", Assert.Single(meldungen));
            // On a failed save, pdfErstellen returns an empty string instead of a path.
            Assert.Equal("", pdf);
            // saving again writes the changed letter, and closing still asks
            Assert.True(sve.bDirty);
            // The editor's record still holds the original data, not the changed text.
            Assert.Equal(doc.DocData, ((SchriftverkehrStruct)Feld(sve, "ssData")).DocData);
            // Cleared so that Close does not ask to save.
            sve.bDirty = false;
            sve.Close();
        }

        [Fact]
        public void Schriftverkehr_ohne_Datensatz_wird_beim_ersten_Speichern_angelegt()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // No record is passed, so the editor starts without a stored document.
            SchriftverkehrEditor sve = new SchriftverkehrEditor(db, f, null);
            sve.Show();
            sve.getTextControl().Text = "Notiz ohne Vorgang";
            // The first save must show no message box at all.
            Assert.Empty(Dialoge.Ausfuehren(() => sve.Save()));

            SchriftverkehrStruct neu = (SchriftverkehrStruct)Feld(sve, "ssData");
            // The editor's record has received an id, and the bean finds the document under it.
            Assert.NotEqual(0, neu.Id);
            Assert.NotNull(new SchriftverkehrBean(db, false).getDocument(neu.Id));
            sve.Close();
        }

        [Fact]
        public void Schriftverkehr_wird_in_die_naechste_Archivdatenbank_verschoben()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // Switches documents to a separate database; the finally block switches back so other
            // tests use the main one.
            new ParameterBean(db).save(new ParameterStruct("usedokdb", "ja"), "usedokdb");
            try
            {
                // the documents database (holding the documents with their ids)
                Assert.True(f.checkDokDBExists(0));
                VersionHandling.VersionHandling dokVh = new VersionHandling.VersionHandling(db.Server, db.DB + "_Dok", TestDatenbank.User, TestDatenbank.Passwort, false, false);
                // the archive script runs without a failing statement
                Assert.True(dokVh.RunCmd(TabellenDefinitionen.getTabDef_SchriftverkehrArchivAnlegen(db.DB + "_Dok")), dokVh.LastError);
                // Three archived documents with ids 101 to 103, so the move below has something to
                // move.
                database dok = new database(db.Server, db.User, db.Pwd, db.DB + "_Dok");
                SchriftverkehrBean sb = new SchriftverkehrBean(dok, false);
                for (int i = 0; i < 3; i++)
                    sb.archivieren(new SchriftverkehrStruct { Id = 101 + i, Art = "re", DocType = "docx", MandantId = 1, RefId = i, DocData = new byte[] { 1, 2, 3 }, Lastchange = DateTime.Now, LastchangeUserId = 1 });

                // the dialog's work runs in its own loop, so the message boxes it shows get answered
                Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "btnSchriftverkehrDBWechseln_Click", null, null), formular: dlg => dlg.BeginInvoke(new Action(() =>
                {
                    Rufe(dlg, "btnNeueDBAnlegen_Click", null, EventArgs.Empty);
                    ComboBox cb = (ComboBox)Feld(dlg, "cbDatenbanken");
                    // The last entry of the database list is chosen as the target of the move.
                    cb.SelectedIndex = cb.Items.Count - 1;
                    // Moves two of the three documents.
                    Text(dlg, "tbAnzahlEintraege", "2");
                    Rufe(dlg, "btnSchriftverkehrArchivieren_Click", null, EventArgs.Empty);
                    dlg.Close();
                })));

                // The number of the archive database the documents went to is read from parameter
                // "lastdokdb".
                int nr = int.Parse(new ParameterBean(db).get("lastdokdb").Wert);
                // That archive is named after the main database plus "_Dok" and the number.
                database archiv = new database(db.Server, db.User, db.Pwd, db.DB + "_Dok" + nr);
                // Of the three documents, two are in the archive, one is left in the documents
                // database, and the index points twice at archive nr.
                Assert.Equal(2, Convert.ToInt32(archiv.aSelectSQL("select count(*) from schriftverkehr")[0].getValue()));
                Assert.Equal(1, Convert.ToInt32(dok.aSelectSQL("select count(*) from schriftverkehr")[0].getValue()));
                Assert.Equal(2, Convert.ToInt32(db.aSelectSQL("select count(*) from schriftverkehrIndex where dokdb = " + nr)[0].getValue()));
            }
            finally
            {
                new ParameterBean(db).save(new ParameterStruct("usedokdb", "nein"), "usedokdb");
            }
        }

        [Fact]
        public void Gastnachrichten_gelistet_neue_geschrieben_und_als_gelesen_markiert()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // A booking arriving in five days, without mailing profile or app registration.
            int buchung = Buchung(f.getCurrentMandant(), 0, "Mia", "mia@example.com", 0, 5);
            f.showNachrichten(buchung);
            // The booking has no messages yet, so the panel holds no message item.
            Assert.Empty(((FlowLayoutPanel)Feld(Feld(f, "dlgNachrichten"), "flpNachrichten")).Controls.OfType<NachrichtItem>());
            NachrichtenBean nb = new NachrichtenBean(db);
            NachrichtenStruct vomGast = new NachrichtenStruct { MandantId = f.getCurrentMandant(), BuchungId = buchung, Sender = "Gast", Betreff = "Anreise", Nachricht = "Wir kommen später.", Lastchange = DateTime.Now };
            // A message from the guest, saved directly through the bean.
            nb.save(vomGast);

            Nachrichten n = (Nachrichten)Feld(f, "dlgNachrichten");
            // Refreshing lists the new message, and showing it marks it read (Gelesen 1).
            Rufe(n, "tsbtnRefresh_Click", null, EventArgs.Empty);
            Assert.Equal(1, ((FlowLayoutPanel)Feld(n, "flpNachrichten")).Controls.Count);
            Assert.Equal(1, nb.getNachricht(vomGast.Id).Gelesen);

            // The send dialog is modal, so its fields are filled and sent in the formular
            // callback.
            Dialoge.Ausfuehren(() => Rufe(n, "tsbtnNeueNachricht_Click", null, EventArgs.Empty), formular: dlg =>
            {
                Text(dlg, "tbBetreff", "Kein Problem");
                Text(dlg, "tbNachricht", "Der Schlüssel liegt bereit.");
                Rufe(dlg, "btnSenden_Click", null, EventArgs.Empty);
            });
            Assert.Equal(2, ((FlowLayoutPanel)Feld(n, "flpNachrichten")).Controls.Count);
            // A message written in the dialog is saved with sender "Vermieter" and stays unread
            // (Gelesen 0).
            NachrichtenStruct antwort = nb.getList(buchung).Single(m => m.Sender == "Vermieter");
            Assert.Equal("Der Schlüssel liegt bereit.", antwort.Nachricht);
            Assert.Equal(0, antwort.Gelesen);

            // another booking typed into the filter: a new message goes to that booking
            int zweite = Buchung(f.getCurrentMandant(), 0, "Ben", "ben@example.com", 0, 5);
            ((ToolStripTextBox)Feld(n, "tbFilterBuchid")).Text = zweite.ToString();
            // Leave applies the booking id typed into the filter.
            Rufe(n, "tbFilterBuchid_Leave", null, EventArgs.Empty);
            Dialoge.Ausfuehren(() => Rufe(n, "tsbtnNeueNachricht_Click", null, EventArgs.Empty), formular: dlg =>
            {
                Text(dlg, "tbBetreff", "Willkommen");
                Text(dlg, "tbNachricht", "Bis bald.");
                Rufe(dlg, "btnSenden_Click", null, EventArgs.Empty);
            });
            // The second message is stored under the filtered booking, which had none before.
            Assert.Equal("Bis bald.", nb.getList(zweite).Single().Nachricht);
        }

        [Fact]
        public void Gastinfo_Mails_zum_Geburtstag_und_vor_der_Anreise_gesendet_und_App_Nachricht_gespeichert()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            // The house record the mails of this client are built from.
            new ObjektBean(db).save(new ObjektStruct { MandantId = mandant, Hausname = "Pension Seeblick", Lastchange = DateTime.Now });
            // Two templates with placeholders; the sent mails must contain them with the guests'
            // first names filled in.
            Vorlage(f, "mail_geburtstag.dotx", "Alles Gute, $gast.Vorname$!");
            Vorlage(f, "mail_anreise.dotx", "Bis bald, $bb.Vorname$!");
            // The profile sends through the SMTP server on port 25 of the loopback address, with
            // empty login.
            MailingprofilStruct mp = new MailingprofilStruct { MandantId = mandant, Bezeichnung = "Info", SmtpServer = "127.0.0.1", SmtpPort = 25, SmtpKennung = "", SmtpPasswort = "", AbsenderEMail = "info@hotel-test.de", AntwortEMail = "antwort@hotel-test.de", LastChange = DateTime.Now };
            new MailingprofilBean(db).save(mp);
            // The profile's id is read as the highest id of the table right after the save.
            mp.Id = MaxId("mailingProfil");
            MailingprofilAktionenBean mab = new MailingprofilAktionenBean(db);
            // Deletes every action of every profile, so only the rules saved here run.
            mab.getList().ForEach(a => mab.delete(a.Id));
            mab.save(new MailingprofilAktionenStruct { Mailingprofilid = mp.Id, Art = Constants.MAILING_AM_GEBURTSTAG, Sendeart = Constants.MAILING_SENDEART_NUR_EMAIL, Betreff = "Alles Gute", Vorlage = "mail_geburtstag.dotx", LastChange = DateTime.Now });
            // A rule three days before arrival that sends both mail and app message.
            mab.save(new MailingprofilAktionenStruct { Mailingprofilid = mp.Id, Art = Constants.MAILING_VOR_ANREISE, Tage = 3, TageBis = 3, Sendeart = Constants.MAILING_SENDEART_EMAIL_UND_APP, Betreff = "Bis bald", Vorlage = "mail_anreise.dotx", LastChange = DateTime.Now });
            GastdatenBean gb = new GastdatenBean(db);
            // Born exactly 40 years ago today, so today is her birthday.
            GastdatenStruct anna = new GastdatenStruct { MandantId = mandant, Vorname = "Anna", Nachname = "Geburtstag", EMail = "anna@example.com", Geburtsdatum = DateTime.Today.AddYears(-40) };
            gb.save(anna);
            // A guest with a birthday today but no e-mail address.
            gb.save(new GastdatenStruct { MandantId = mandant, Vorname = "Otto", Nachname = "Ohnepost", EMail = "", Geburtsdatum = DateTime.Today.AddYears(-50) });
            // Ben's booking uses the profile, is registered for the app (appreg 1) and arrives in
            // two days.
            int buchung = Buchung(mandant, mp.Id, "Ben", "ben@example.com", 1, 2);
            // a reservation whose deadline ends tomorrow, for a rule two days before the deadline
            mab.save(new MailingprofilAktionenStruct { Mailingprofilid = mp.Id, Art = Constants.MAILING_VOR_RESERVIERUNGSFRIST, Tage = 2, TageBis = 2, Sendeart = Constants.MAILING_SENDEART_NUR_EMAIL, Betreff = "Ihre Reservierung", Vorlage = "mail_anreise.dotx", LastChange = DateTime.Now });
            // Rita's booking arrives in five days.
            Buchung(mandant, mp.Id, "Rita", "rita@example.com", 0, 5);
            // Her occupancy is the newest row, so MaxId finds it; it is turned into a reservation
            // ending tomorrow.
            db.execute(string.Format("update belegungen set reservierung = 1, reservierungbis = '{0}' where id = {1}", DateTime.Today.AddDays(1).ToShortDateString(), MaxId("belegungen")));

            // The SMTP server is disposed when the block ends, after the asserts have read what it
            // received.
            using (SimpleSmtpServer smtp = SimpleSmtpServer.Start(25))
            {
                f.startGaesteMailing();
                GastinfoMailSenden gm = (GastinfoMailSenden)Feld(f, "dlgGastinfoMailSenden");
                // Also lists the rows that can't be sent to, so Otto's row is present.
                Rufe(gm, "tsNichtMoeglicheAnzeigen_Click", null, EventArgs.Empty);
                ListView lv = (ListView)Feld(gm, "lvDaten");
                // a guest without address can't be sent to, so the row can't be checked
                ListViewItem otto = lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text.StartsWith("Ohnepost"));
                otto.Checked = true;
                // Ticking his row is reverted right away.
                Assert.False(otto.Checked);

                // Sends all checked rows; no row may land in the error log.
                Rufe(gm, "tsbtnMailversandStarten_Click", null, EventArgs.Empty);

                Assert.Empty(((ListView)Feld(gm, "lvFehlerprotokoll")).Items);
                // Each mail is matched by subject, first recipient and, where checked, the text of
                // the first body part.
                Assert.Contains(smtp.ReceivedEmail, m => m.Subject == "Alles Gute" && m.ToAddresses[0].Address == "anna@example.com" && m.MessageParts[0].BodyData.Contains("Alles Gute, Anna!"));
                Assert.Contains(smtp.ReceivedEmail, m => m.Subject == "Bis bald" && m.ToAddresses[0].Address == "ben@example.com" && m.MessageParts[0].BodyData.Contains("Bis bald, Ben!"));
                Assert.Contains(smtp.ReceivedEmail, m => m.Subject == "Ihre Reservierung" && m.ToAddresses[0].Address == "rita@example.com");
                // Because Ben's rule sends to the app as well, his booking holds exactly one
                // stored message with the same text.
                Assert.Contains("Bis bald, Ben!", new NachrichtenBean(db).getList(buchung).Single().Nachricht);
                gm.Close();
            }
        }

        // ---------------------------------------------------------------------------------------

        private static MandantenStamm Mandanten(MainForm f)
        {
            // The handler stores the client dialog in the main window's private field, which is
            // returned.
            Hauptfenster.Aufrufen(f, "btnMandantenVerwalten_Click", null, null);
            return (MandantenStamm)Feld(f, "dlgMandanten");
        }

        /// <summary>
        /// The client window on a new client of its own (so the standards of the other tests' client
        /// stay), showing the area bereich.
        /// </summary>
        private MandantenStamm EigenerMandant(MainForm f, string name, string bereich, out int mandant)
        {
            MandantenStruct haus = new MandantenStruct { Name = name };
            // The client is saved through the bean, which gives the struct its id.
            new MandantenBean(db, f.m_userinfo).save(haus);
            mandant = haus.Id;
            MandantenStamm ms = Mandanten(f);
            // Loads the new client and opens the area before the test fills the editors.
            Leiste(ms, "bbMandanten", mandant.ToString());
            Leiste(ms, "bbBereiche", bereich);
            return ms;
        }

        /// <summary>Adds a row with the button neu, opens it in the editors of the list and sets the fields (name, value, ...).</summary>
        private static void NeueZeile(Form form, string neu, string liste, params string[] felder)
        {
            // The new row is expected at index 0 of the list, where it is double-clicked.
            Rufe(form, neu, null, EventArgs.Empty);
            Doppelklick(form, liste, liste + "_MouseDoubleClick", 0);
            // The fields come in pairs of name and value, e.g. ("tbKurzform", "HP").
            for (int i = 0; i < felder.Length; i += 2)
                Text(form, felder[i], felder[i + 1]);
        }

        /// <summary>The main window's client list shows each saved client once, under its saved name.</summary>
        private void Mandantenliste(MainForm f)
        {
            // The sequences are compared element by element, in order, so a missing, doubled or
            // wrongly named client fails.
            Assert.Equal(new MandantenBean(db, f.m_userinfo).getMandanten().Select(m => m.Id + " " + m.Name),
                f.tscbMandanten.Items.Cast<ComboValue>().Select(c => c.Value + " " + c.Bezeichnung));
        }

        /// <summary>Clicks the item with the key in a button bar of the form, as the user does (selecting it first).</summary>
        private static void Leiste(Form form, string bar, string key, bool klicken = true)
        {
            // The item is searched in every group of the bar; First throws if no item has the key.
            ButtonBar bb = (ButtonBar)Feld(form, bar);
            ButtonBarItem item = bb.Groups.Cast<ButtonBarGroup>().SelectMany(g => g.Items.Cast<ButtonBarItem>()).First(i => i.Key == key);
            // The item is selected first because the click handler works on the bar's selected
            // item.
            bb.SelectedItem = item;
            // With klicken false the item is only selected and no handler runs.
            if (klicken)
                Rufe(form, bar + "_ItemClick", bb, new ItemEventArgs(item));
        }

        /// <summary>Clicks the item with the key where the button bar shows it, as the user does (the bar must show it).</summary>
        internal static void Klicke(Form form, string bar, string key)
        {
            ButtonBar bb = (ButtonBar)Feld(form, bar);
            // Tests every pixel row down the bar's horizontal middle and keeps the points where
            // the item under the point has the key.
            Point[] punkte = Enumerable.Range(0, bb.ClientSize.Height).Select(y => new Point(bb.ClientSize.Width / 2, y)).Where(p => bb.GetItemFromPoint(p)?.Key == key).ToArray();
            Assert.NotEmpty(punkte);
            // The protected mouse-up of the bar is called with the first such point, as a real
            // left click there would.
            Rufe(bb, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, punkte[0].X, punkte[0].Y, 0));
        }

        /// <summary>Double-clicks row zeile of a list (in its second column).</summary>
        private static void Doppelklick(Form form, string liste, string handler, int zeile)
        {
            ListView lv = (ListView)Feld(form, liste);
            // The bounds of the row's second column; the click lands 3 pixels inside its left
            // edge.
            Rectangle r = lv.Items[zeile].SubItems[1].Bounds;
            // With Top 20 and Height 17 the click is at y 28 (integer halving); the event carries
            // two clicks.
            Rufe(form, handler, lv, new MouseEventArgs(MouseButtons.Left, 2, r.Left + 3, r.Top + r.Height / 2, 0));
        }

        private static object Rufe(object o, string methode, params object[] args)
        {
            // Looks up public and non-public instance methods by name and returns the method's
            // result, or null for void methods.
            return o.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static void Text(object form, string feld, string wert)
        {
            ((Control)Feld(form, feld)).Text = wert;
        }

        private static string Text(object form, string feld)
        {
            // Returns the control's current text, the same text the setter writes.
            return ((Control)Feld(form, feld)).Text;
        }

        private static byte[] Dokument(string text)
        {
            // The text goes into a fresh TextControl, which is saved as WordprocessingML bytes.
            TXTextControl.TextControl tc = new TXTextControl.TextControl();
            tc.Text = text;
            tc.Save(out byte[] data, TXTextControl.BinaryStreamType.WordprocessingML);
            return data;
        }

        /// <summary>Writes a Word template into the templates folder of the data path; returns its path.</summary>
        private static string Vorlage(MainForm f, string name, string text)
        {
            // Backslashes in the templates folder path become slashes, and the folder is created
            // if needed.
            string dir = f.VorlagenVerzeichnis.Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // The file is written and its path returned, so a test can read it again.
            File.WriteAllBytes(Path.Combine(dir, name), Dokument(text));
            return Path.Combine(dir, name);
        }

        private static string Lesen(string datei)
        {
            TXTextControl.TextControl tc = new TXTextControl.TextControl();
            // Loads the WordprocessingML file and returns its plain text.
            tc.Load(datei, TXTextControl.StreamType.WordprocessingML);
            return tc.Text;
        }

        private int MaxId(string tabelle)
        {
            // Used right after an insert to get the id of the row just written.
            return Convert.ToInt32(db.aSelectSQL("select max(id) from " + tabelle)[0].getValue());
        }

        /// <summary>A booking of one guest, arriving in anreise days, with its occupancy and position; returns its id.</summary>
        private int Buchung(int mandant, int mailingprofil, string vorname, string email, int appreg, int anreise)
        {
            GastdatenStruct gast = new GastdatenStruct { MandantId = mandant, Vorname = vorname, Nachname = "Gast", EMail = email };
            new GastdatenBean(db).save(gast);
            LeistungBean lb = new LeistungBean(db);
            // A room service numbered "Z" plus the first name, valid from a year ago to the system
            // end date, for two persons.
            lb.save(new LeistungStruct { MandantId = mandant, Nummer = "Z" + vorname, Bezeichnung = "Zimmer", Leistungart = Constants.LEISTUNGSART_ZIMMER, GueltigAb = DateTime.Today.AddYears(-1), GueltigBis = Constants.SYSTEM_ENDE, MaxPers = 2, Lastchange = DateTime.Now });
            // Its id is read back by that number.
            int leistung = lb.getLeistung(mandant, "Z" + vorname).Id;
            // One unit "Zimmer 1" of that service on floor 1.
            db.execute(string.Format("insert into leistungseinheit (leistungid, nummer, bezeichnung, beschreibung, etage, lastchange, lastchangeuserid, status) values ({0}, '1', 'Zimmer 1', '', 1, '01.01.2025', 1, 0)", leistung));
            int einheit = MaxId("leistungseinheit");
            // Stay dates: with anreise 5 the guest arrives in five days at 13:00 and leaves two
            // days later at 11:00.
            string von = DateTime.Today.AddDays(anreise).ToShortDateString(), bis = DateTime.Today.AddDays(anreise + 2).ToShortDateString();
            // The guest's id is placeholder {4}; the other values fill name, address, e-mail,
            // mailing profile and app flag.
            db.execute(string.Format("insert into buchungen (gastid, anredeid, anrede, firma, vorname, nachname, strasse, plz, ort, landid, staatsangehid, telefon, telefonalt, mobil, telefax, email, mailingprofilid, appreg, stornogrund, stornouser, besonderheit, lastchange, lastchangeuser, status) values ({4}, 0, '', '', '{0}', 'Gast', 'Weg 1', '12345', 'Ort', 0, 0, '', '', '', '', '{1}', {2}, {3}, '', 0, '', '01.01.2025', 1, 0)", vorname, email, mailingprofil, appreg, gast.Id));
            int buchung = MaxId("buchungen");
            // The occupancy of the unit over these dates, not yet a reservation.
            db.execute(string.Format("insert into belegungen (mandantid, leistungid, leistungseinheitid, von, bis, info, buchungskanal, lastchange, lastchangeuser, status, reservierung) values ({0}, {3}, {4}, '{1} 13:00:00', '{2} 11:00:00', '', 0, '01.01.2025', 1, 0, 0)", mandant, von, bis, leistung, einheit));
            int belegung = MaxId("belegungen");
            // One person for 2 nights at 80 a day gives the total of 160.
            db.execute(string.Format("insert into buchungpos (mandantid, buchungid, belegungid, leistungid, leistungseinheitid, anzpers, arrangementid, preisgruppe, tagespreis, gesamtpreis, fvabgabe, anznaechte, storniert, stornogrund, stornouser, lastchange, lastchangeuser, status) values ({0}, {1}, {2}, {3}, {4}, 1, 0, 0, 80, 160, 0, 2, '01.01.1900', '', 0, '01.01.2025', 1, 0)", mandant, buchung, belegung, leistung, einheit));
            return buchung;
        }
    }
}
