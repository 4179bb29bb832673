/*
 * Tests the Home dashboard on a main window built by Hauptfenster.Erzeugen. Covered are tiles
 * shown by rights and per-user settings, tile clicks that open windows or reports, the in-house
 * and meal counts, the reservation-deadline and open-item lists, and the import of online
 * bookings. A class fixture starts one channel server and points each channel library's static URL
 * at it. Each test seeds data through the beans, opens Home via ShowHome and drives private
 * controls by reflection, with Dialoge.Ausfuehren answering the boxes and dialogs raised
 * meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChannelServer;
using Exports.Tests;
using Janus.Windows.ButtonBar;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// Home: the dashboard MainForm shows after the login, its tiles and lists, and the
    /// import of the online bookings the channels' stand-in (stubs/ChannelServer) hands out.
    /// </summary>
    public class HomeTests : IClassFixture<HomeTests.Kanaele>, IDisposable
    {
        /// <summary>The channels' stand-in; the channel libraries' addresses point at it.</summary>
        public class Kanaele : IDisposable
        {
            /// <summary>
            /// One server for the whole class; xUnit builds the fixture once and hands it to every
            /// test instance.
            /// </summary>
            public readonly KanalServer Server = new KanalServer(0);

            public Kanaele()
            {
                // Started before the URLs are read, so each address points at a running server.
                Server.Start();
                // The channel libraries keep their endpoints in static fields, so setting them
                // here redirects every later call in the process.
                OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_DATA = Server.BelvoRioDatenUrl;
                OTABelvoRio.OtaBelvoRioInterface.BelvoRio_URL_RESERVATIONS = Server.BelvoRioBuchungenUrl;
                OTAHNS.OtaDRATATRAInterface.DRATATRA_URL_DATA = Server.DratatraUrl;
                OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL = Server.EvlerexUrl;
                OTADirs21.OtaDirs21Interface.DIRS21_URL = Server.Dirs21Url;
                OTADorderel.OtaDorderelInterface.DORDEREL_URL_DATA = Server.DorderelUrl;
                // Matches the requestor name and password that the Dorderel login in Abholen
                // sends.
                Server.DorderelZugang = "home:pw";
            }

            public void Dispose()
            {
                // Stops the server once all tests of the class have run.
                Server.Stop();
            }
        }

        private readonly Kanaele k;
        /// <summary>
        /// A new connection per test, since xUnit creates a new instance for each test.
        /// </summary>
        private readonly database db = TestDatenbank.Oeffnen();

        /// <summary>
        /// Every main window made by Fenster is disposed in Dispose, whether the test passed or
        /// failed.
        /// </summary>
        private readonly List<MainForm> fenster = new List<MainForm>();

        public HomeTests(Kanaele k)
        {
            this.k = k;
        }

        public void Dispose()
        {
            fenster.ForEach(f => f.Dispose());
        }

        /// <summary>The main window after the login (admin, all rights); closed after the test.</summary>
        private MainForm Fenster()
        {
            fenster.Add(Hauptfenster.Erzeugen());
            return fenster.Last();
        }

        [Fact]
        public void Home_oeffnet_nach_der_Anmeldung_mit_den_Kacheln_der_Rechte()
        {
            MainForm f = Fenster();
            // Zero clears every right of this group, which the test expects to drop the occupancy
            // tiles.
            f.m_userinfo.Rights3 = 0; // ohne "Belegungen verwalten"

            Home h = Oeffnen(f);

            Assert.Equal("Home", h.Text);
            Assert.True(h.Visible);
            // Tile texts combine heading and subheading, while lists show their heading alone, as
            // with "Gäste heute".
            List<string> kacheln = Kacheln(h);
            Assert.Contains("Rechnung erstellen", kacheln);
            Assert.Contains("Offene Posten", kacheln);
            Assert.DoesNotContain("Belegungsplan starten", kacheln);
            Assert.DoesNotContain("Gäste heute", kacheln);
        }

        [Fact]
        public void Kachel_oeffnet_ihr_Fenster_und_Listenkacheln_drucken_ihre_Liste()
        {
            MainForm f = Fenster();
            f.sAppPath = AppDomain.CurrentDomain.BaseDirectory; // reports/ liegt neben dem Programm
            Home h = Oeffnen(f);

            Klicken(Kachel(h, "Belegungsplan starten"));
            // The tile opens a non-modal window that the main window holds in a field.
            Assert.True(((Form)Feld(f, "dlgBelegungsplan")).Visible);

            Seite(h, "Listen");
            // After switching to the Listen page, the list tiles sit in the same panel.
            List<HomeItem> listen = h.Controls.Find("flowLayoutPanel1", true)[0].Controls.OfType<HomeItem>().ToList();
            // Reports of earlier tests may still be open, so the count is compared as a
            // difference.
            int vorher = Application.OpenForms.OfType<CrystalReport>().Count();
            // Run under Dialoge.Ausfuehren, so any message box is answered and recorded instead of
            // blocking.
            List<string> meldungen = Dialoge.Ausfuehren(() => listen.ForEach(Klicken));
            Assert.Empty(meldungen);
            // Sixteen list tiles, each opening exactly one CrystalReport window.
            Assert.Equal(16, listen.Count);
            Assert.Equal(vorher + listen.Count, Application.OpenForms.OfType<CrystalReport>().Count());
        }

        [Fact]
        public void Kacheln_mit_anderem_Methodennamen_oder_Argumenten_erreichen_ihre_Methode()
        {
            MainForm f = Fenster();
            System.IO.Directory.CreateDirectory(f.settings.einst.data + "/vorlagen"); // Vorlagen der Rechnung, wie die Installation sie anlegt
            Home h = Oeffnen(f);
            List<Form> dialoge = new List<Form>();

            // The formular callback receives each modal dialog, records it and cancels it so that
            // the click returns.
            Dialoge.Ausfuehren(() =>
            {
                Klicken(Kachel(h, "Rechnung erstellen"));
                Klicken(Kachel(h, "Zahlung buchen"));
                Seite(h, "BO");
                Klicken(Kachel(h, "Angebot erstellen"));
                Seite(h, "Event");
                Klicken(Kachel(h, "Eventplan anzeigen"));
                Seite(h, "Export");
                Klicken(Kachel(h, "Meldescheine exportieren"));
            }, formular: d => { dialoge.Add(d); d.DialogResult = DialogResult.Cancel; });

            // Only the invoice tile opens a modal dialog. The other four open non-modal windows,
            // which are checked through their fields.
            Assert.IsType<RechnungErfassen>(Assert.Single(dialoge));
            foreach (string dlg in new[] { "dlgZahlungErfassen", "dlgAngebote", "dlgEventplan", "dlgMsExport" })
                Assert.True(((Form)Feld(f, dlg)).Visible, dlg);
        }

        [Fact]
        public void Gaeste_und_Verpflegung_heute_aus_den_Buchungen_von_heute()
        {
            MainForm f = Fenster();
            Home h = Oeffnen(f);
            int mandant = f.getCurrentMandant();
            // Counts are read before booking, so data from other tests only shifts the baseline
            // and not the expected difference.
            Dictionary<string, int> gaeste = Werte(h, "hliGuest"), verpflegung = Werte(h, "hliVerpflegung");
            LogieBean lb = new LogieBean(db);
            // Morgens 1 makes this lodging include breakfast.
            lb.save(new LogieStruct { MandantId = mandant, Kuerzel = "HG", Bezeichnung = "Frühstück", Bezeichnung2 = "", Morgens = 1, AbDatum1 = DateTime.Today, AbDatum2 = DateTime.Today, AbDatum3 = DateTime.Today, Lastchange = DateTime.Now });
            int logie = lb.getList(mandant).Single(l => l.Kuerzel == "HG").Id;
            // Seit gestern im Haus, morgen Abreise: zwei Gäste heute im Haus, mit Frühstück.
            Buchen(mandant, Zimmer(mandant, "HG1"), DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 2, logie, b => b.CheckedIn = 1);

            // The lists keep their counts until refreshed, so both refresh buttons are clicked
            // after booking.
            Klicken((Control)Feld(Feld(h, "hliGuest"), "btnAktualisieren"));
            Klicken((Control)Feld(Feld(h, "hliVerpflegung"), "btnAktualisieren"));

            // The two persons of the stay raise inHouse and breakfast by two each, while the
            // evening count stays the same.
            Assert.Equal(gaeste["inHouse"] + 2, Werte(h, "hliGuest")["inHouse"]);
            Assert.Equal(verpflegung["Frühstück"] + 2, Werte(h, "hliVerpflegung")["Frühstück"]);
            Assert.Equal(verpflegung["Abend"], Werte(h, "hliVerpflegung")["Abend"]);
        }

        [Fact]
        public void Reservierungsfrist_bestaetigen_und_stornieren()
        {
            MainForm f = Fenster();
            int mandant = f.getCurrentMandant();
            // A reservation whose deadline is today, applied to both stays before saving.
            Action<BelegungenStruct> reserviert = b => { b.Reservierung = 1; b.ReservierungBis = DateTime.Today; };
            int bestaetigen = Buchen(mandant, Zimmer(mandant, "RF1"), DateTime.Today.AddDays(5), DateTime.Today.AddDays(7), 2, 0, reserviert);
            int stornieren = Buchen(mandant, Zimmer(mandant, "RF2"), DateTime.Today.AddDays(5), DateTime.Today.AddDays(7), 2, 0, reserviert);
            Home h = Oeffnen(f);
            HomeListItem2 liste = (HomeListItem2)Feld(h, "hliReservierung");
            // A deadline that falls due today is shown in red.
            Assert.Equal(System.Drawing.Color.Red, Zeile(liste, bestaetigen).ForeColor);

            List<string> fragen = Dialoge.Ausfuehren(() =>
            {
                // Action 1 confirms and action 2 cancels. Only the cancellation asks a question,
                // which Ausfuehren answers and returns.
                Zeilenknopf(liste, Zeile(liste, bestaetigen), "btnAktion1");
                Zeilenknopf(liste, Zeile(liste, stornieren), "btnAktion2");
            });

            BelegungenBean bb = new BelegungenBean(db);
            // Confirming clears the reservation flag and keeps the occupancy valid.
            Assert.Equal(0, bb.getBelegung(bestaetigen).Reservierung);
            Assert.Equal(Constants.STATUS_GUELTIG, bb.getBelegung(bestaetigen).Status);
            Assert.Contains("storniert", Assert.Single(fragen));
            // Cancelling sets status 1, and the row leaves the list.
            Assert.Equal(1, bb.getBelegung(stornieren).Status);
            Assert.DoesNotContain(liste.Anzeige.Items.Cast<ListViewItem>(), z => (int)((object[])z.Tag)[1] == stornieren);
        }

        [Fact]
        public void Offener_Posten_oeffnet_die_Zahlung_der_Rechnung()
        {
            MainForm f = Fenster();
            // An invoice of 119.50 with one matching position, saved directly so that Home lists
            // it as an open item.
            RechkopfStruct rk = new RechkopfStruct { Rechnr = 9101, Rechjahr = DateTime.Today.Year, Ausfertigung = 1, Mandantid = f.getCurrentMandant(), Nachname = "Offen", Rechnungsbetrag = 119.5, Bruttobetrag = 119.5, Lastchange = DateTime.Now, Storniert = Util.getMinDate() };
            new RechkopfBean(db).save(rk);
            new RechposBean(db).save(new RechposStruct { Rechkopfid = rk.Id, Posnr = 1, Menge = 1, Postext1 = "Zimmer", EBrutto = 119.5, GBrutto = 119.5, Referenz = "", Lastchange = DateTime.Now, Storniert = Util.getMinDate() });
            Home h = Oeffnen(f);
            HomeListItem2 liste = (HomeListItem2)Feld(h, "hliOffenePosten");
            ListViewItem zeile = Zeile(liste, rk.Id);
            // Formatted the same way the list formats it, so the current culture's decimal
            // separator does not matter.
            Assert.Equal(string.Format("{0:0.00} €", 119.5), zeile.SubItems[2].Text);
            System.Collections.Hashtable rechnungen = null;

            // The payment dialog is modal; its private m_htReIds is read before the dialog is
            // cancelled.
            Dialoge.Ausfuehren(() => Zeilenknopf(liste, zeile, "btnAktion1"),
                formular: d => { rechnungen = (System.Collections.Hashtable)Feld(d, "m_htReIds"); d.DialogResult = DialogResult.Cancel; });

            // The dialog receives exactly one invoice, the one of the clicked row.
            Assert.Equal(rk.Id, (int)rechnungen.Keys.Cast<object>().Single());
        }

        /// <summary>
        /// Five channels, each with its own room code so that stays and counts per category stay
        /// apart. rate is the rate code the channel sends, empty for EvleRex.
        /// </summary>
        [Theory]
        [InlineData(KanalServer.EVLEREX, "911", "")]
        [InlineData(KanalServer.DRATATRA, "912", "10")]
        [InlineData(KanalServer.DORDEREL, "913", "STAY")]
        [InlineData(KanalServer.DIRS21, "914", "55")]
        [InlineData(KanalServer.BELVORIO, "915", "STD")]
        public void Online_Buchung_wird_gelistet_und_uebernommen_oder_ignoriert(string kanal, string code, string rate)
        {
            MainForm f = Fenster();
            int mandant = f.getCurrentMandant();
            // Zimmer creates the category and the room; the mapping and the counts use the
            // category id.
            int leistung = new LeistungseinheitBean(db).getEinheit(Zimmer(mandant, code)).LeistungId;
            Abholen(kanal, mandant, code, rate, leistung);
            Home h = Oeffnen(f);
            HomeListItem3 liste = (HomeListItem3)Feld(h, "hliOnlineBuchungen");
            // Rows are found by ResId prefix: -1 is the new booking, -2 the cancellation.
            ListViewItem neu = Zeile(liste, kanal + "-1"), storno = Zeile(liste, kanal + "-2");
            Assert.Equal("Zimmer " + code, neu.SubItems[1].Text);
            // The guest appears as surname, comma, first name.
            Assert.Equal("Muster, Max", neu.SubItems[2].Text);
            List<Form> dialoge = new List<Form>();

            // Accepting opens the booking dialog, which is answered with OK so that the occupancy
            // is written.
            List<string> meldungen = Dialoge.Ausfuehren(() => Zeilenknopf(liste, neu, "btnAktion1"),
                formular: d => { dialoge.Add(d); d.DialogResult = DialogResult.OK; });
            // Ignoring the cancellation opens no dialog.
            Zeilenknopf(liste, storno, "btnAktion2");

            Assert.Empty(meldungen);
            Assert.IsType<LeistungBuchen>(Assert.Single(dialoge));
            // Only the accepted booking is stored, giving one valid occupancy in the category.
            Assert.Equal(1, Zahl("select count(*) from belegungen where status = 0 and leistungid = " + leistung));
            // Two adults and the four-year-old child give three persons across the positions.
            Assert.Equal(3, Zahl("select sum(anzpers) from buchungpos where status = 0 and leistungid = " + leistung));
            // The two-person position carries the channel amount of 240.50; it is parsed with the
            // invariant culture so that a comma culture does not break it.
            Assert.Equal(240.5, Convert.ToDouble(db.aSelectSQL("select gesamtpreis from buchungpos where anzpers = 2 and leistungid = " + leistung)[0].getValue(), System.Globalization.CultureInfo.InvariantCulture), 2);
            // At least one price row is written for the category's positions.
            Assert.True(Zahl("select count(*) from buchungpos_preise p inner join buchungpos b on b.id = p.buchposid where b.leistungid = " + leistung) > 0);
            // Both rows leave the list: the accepted booking and the ignored cancellation.
            Assert.Empty(liste.Anzeige.Items.Cast<ListViewItem>().Where(z => z.Text.StartsWith(kanal + "-")));
        }

        [Fact]
        public void Ausgeblendete_Kachel_bleibt_fuer_den_Benutzer_verborgen_und_zeigt_sich_dem_anderen()
        {
            MainForm f = Fenster();
            // Home settings are stored per user id; an id no other test uses keeps these choices
            // to this test.
            f.m_userinfo.Id = 9190;
            Home h = Oeffnen(f);

            // Unticking a tile's setting hides the tile at once on the open Home.
            Einstellung(h, "Belegungsplan starten").Checked = false;
            Einstellung(h, "Umsatz Zusatzleistungen Statistik").Checked = false;
            Assert.DoesNotContain("Belegungsplan starten", Kacheln(h));

            // A second window for the same user id reads the stored settings back.
            MainForm wieder = Fenster();
            wieder.m_userinfo.Id = 9190;
            Home h2 = Oeffnen(wieder);
            Assert.DoesNotContain("Belegungsplan starten", Kacheln(h2));
            Assert.False(Einstellung(h2, "Umsatz Zusatzleistungen Statistik").Checked);
            // Tiles that were not unticked keep their setting and still show on the Mgr page.
            Assert.True(Einstellung(h2, "Umsatz Statistik").Checked);
            Seite(h2, "Mgr");
            Assert.Contains("Umsatz Statistik", Kacheln(h2));
            Assert.DoesNotContain("Umsatz Zusatzleistungen", Kacheln(h2));

            MainForm anderer = Fenster();
            anderer.m_userinfo.Id = 9191;
            // Another user id has no stored settings, so the tile appears.
            Assert.Contains("Belegungsplan starten", Kacheln(Oeffnen(anderer)));
        }

        [Fact]
        public void Fehler_der_Online_Abholung_bei_ausgeblendeter_Kachel_bricht_nicht_ab()
        {
            MainForm f = Fenster();
            f.m_userinfo.Id = 9192;
            // Hide 1 stores the online-bookings list as hidden for this user before Home opens.
            new HomeSettingsBean(db).save(new HomeSettingsStruct { UserId = 9192, ItemId = Constants.HOME_ITEM_ONLINE_BUCHUNGEN, Hide = 1 });
            Home h = Oeffnen(f);
            Assert.DoesNotContain("Online-Buchungen", Kacheln(h));
            // An EvleRex login for the client makes the fetch below contact the channel.
            new OtaLoginEvlerexBean(db).save(new OtaLoginEvlerexStruct { MandantId = f.getCurrentMandant(), HausId = 9192, Kennung = "x", Hausname = "x", UserId = 1, Lastchange = DateTime.Now });
            string url = OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL;
            OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL = "http://127.0.0.1:9/EvlerexDmsOTA"; // niemand hört dort
            try
            {
                // other tests' EvleRex data of this house make the channel library report its failure in a message box
                Exports.Tests.Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "doThreadOTAEvleRex"));
            }
            finally
            {
                // The URL is static, so restoring it keeps later tests on the channel server. The
                // login row is removed even if the call throws.
                OTAEvleRex.otaclient.EvlerexDmsOTA.EVLEREX_URL = url;
                db.execute("delete from otaloginEvlerex where hausid = 9192");
            }
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>Opens Home as the login does (MainForm.ShowHome).</summary>
        private static Home Oeffnen(MainForm f)
        {
            // ShowHome stores the window in the private field dlgHome, which is read back here.
            Hauptfenster.Aufrufen(f, "ShowHome");
            return (Home)Feld(f, "dlgHome");
        }

        /// <summary>Headings of the tiles and lists on the shown page ("Belegungsplan starten", "Gäste heute").</summary>
        private static List<string> Kacheln(Home h)
        {
            // Only the controls of the page currently shown; HomeItem tiles append their
            // subheading after a space.
            return h.Controls.Find("flowLayoutPanel1", true)[0].Controls.Cast<Control>()
                .Select(c => ((Label)Feld(c, "labelUeberschrift")).Text + (c is HomeItem ? " " + ((Label)Feld(c, "labelUnterschrift")).Text : ""))
                .ToList();
        }

        private static HomeItem Kachel(Home h, string titel)
        {
            // Single fails when the title is missing or shown twice.
            return h.Controls.Find("flowLayoutPanel1", true)[0].Controls.OfType<HomeItem>()
                .Single(c => ((Label)Feld(c, "labelUeberschrift")).Text + " " + ((Label)Feld(c, "labelUnterschrift")).Text == titel);
        }

        /// <summary>A click on a tile's image button or on a list's button.</summary>
        private static void Klicken(Control c)
        {
            // A tile is clicked through its image button btnAktion, while a list's button is
            // passed in directly.
            if (c is HomeItem)
                c = (Control)Feld(c, "btnAktion");
            ((Button)c).PerformClick();
        }

        /// <summary>Chooses a page in the navigation bar (keys FO, Listen, BO, Mgr, Export, Event).</summary>
        private static void Seite(Home h, string key)
        {
            ButtonBar bb = (ButtonBar)Feld(h, "bbNavigation");
            // The handler is called with the keyed item of the first group, as a click on the bar
            // would pass it.
            typeof(Home).GetMethod("bbNavigation_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(h, new object[] { bb, new ItemEventArgs(bb.Groups[0].Items[key]) });
        }

        /// <summary>The checkbox of a tile in the settings panels.</summary>
        private static EinstellungenCheckBox Einstellung(Home h, string text)
        {
            return Alle(h).OfType<EinstellungenCheckBox>().Single(c => c.Text == text);
        }

        private static IEnumerable<Control> Alle(Control c)
        {
            // Depth-first: the control itself, then all of its descendants.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Alle));
        }

        /// <summary>Label → value of a HomeListItem (e.g. "inHouse" → 3).</summary>
        private static Dictionary<string, int> Werte(Home h, string liste)
        {
            // Column 0 is the label and column 1 the number; a value that is not a number throws.
            return ((ListView)Feld(Feld(h, liste), "lvAnzeige")).Items.Cast<ListViewItem>()
                .ToDictionary(z => z.Text, z => int.Parse(z.SubItems[1].Text));
        }

        /// <summary>The row whose key (tag element 1) is the id, or whose first column starts with the text.</summary>
        private static ListViewItem Zeile(Control liste, object schluessel)
        {
            // An int key is compared with element 1 of the row's object-array Tag, while a string
            // has to match the start of the first column.
            return ((ListView)Feld(liste, "lvAnzeige")).Items.Cast<ListViewItem>()
                .Single(z => schluessel is int ? ((object[])z.Tag)[1].Equals(schluessel) : z.Text.StartsWith((string)schluessel));
        }

        /// <summary>Clicks a row's action button as the list lays it over the clicked row.</summary>
        private static void Zeilenknopf(Control liste, ListViewItem zeile, string knopf)
        {
            Button b = (Button)Feld(liste, knopf);
            // The list's button acts on its own Tag, so the row's Tag is copied there.
            b.Tag = zeile.Tag;
            // PerformClick does nothing on a button that cannot be selected, so the button is
            // shown first.
            b.Show();
            b.PerformClick();
        }

        private int Zahl(string sql)
        {
            return Convert.ToInt32(db.aSelectSQL(sql)[0].getValue());
        }

        /// <summary>A room category with one room (Leistungseinheit) of the client; returns the room's id.</summary>
        private int Zimmer(int mandant, string nummer)
        {
            // A category valid from a year ago until the system end, for 1 to 4 persons.
            LeistungBean lb = new LeistungBean(db);
            lb.save(new LeistungStruct
            {
                MandantId = mandant, Nummer = nummer, Bezeichnung = "Zimmer " + nummer, GueltigAb = DateTime.Today.AddYears(-1), GueltigBis = Constants.SYSTEM_ENDE,
                MinPers = 1, MaxPers = 4, MinErw = 1, MaxErw = 3, MinKinder = 0, MaxKinder = 2, Lastchange = DateTime.Now,
            });
            // The category is read back by client and number to get its id.
            int leistung = lb.getLeistung(mandant, nummer).Id;
            LeistungseinheitBean leb = new LeistungseinheitBean(db);
            leb.save(new LeistungseinheitStruct { LeistungId = leistung, Nummer = nummer, Bezeichnung = nummer, Beschreibung = "", Etage = "", ZaehlerNr = "", TPOrder = "", DCOStatus = "", DCOAt = Util.getMinDate(), Lastchange = DateTime.Now });
            // Single also checks that the new category has exactly one room.
            return leb.getEinheiten(leistung).Single().Id;
        }

        /// <summary>An occupancy with its booking and one position, as the booking dialog writes them; returns the occupancy's id.</summary>
        private int Buchen(int mandant, int zimmer, DateTime von, DateTime bis, int personen, int logie, Action<BelegungenStruct> setzen)
        {
            LeistungseinheitStruct le = new LeistungseinheitBean(db).getEinheit(zimmer);
            BelegungenStruct b = new BelegungenStruct
            {
                Mandantid = mandant, Leistungid = le.LeistungId, Leistungseinheitid = zimmer, Info = "[Gast " + le.Nummer + "]", Externalid = "",
                Von = von.AddHours(14), Bis = bis.AddHours(10), Status = Constants.STATUS_GUELTIG, Lastchange = DateTime.Now, ReservierungBis = Util.getMinDate(),
            };
            // Applied before saving, so callers can set reservation or check-in.
            setzen(b);
            new BelegungenBean(db).save(b);
            BuchungenStruct bu = new BuchungenStruct { Besonderheit = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now };
            // Saved before the position, which needs the booking's id.
            new BuchungenBean(db).save(bu);
            new BuchungposBean(db).save(new BuchungposStruct
            {
                Mandantid = mandant, Buchungid = bu.Id, Belegungid = b.Id, Leistungid = le.LeistungId, Leistungseinheitid = zimmer, Anzpers = personen,
                Logieid = logie, AnzNaechte = (bis - von).Days, MsNr = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now,
            });
            return b.Id;
        }

        /// <summary>
        /// Maps the room code to the category (the client has a standard lodging), gives the channel a new booking (two adults, a child
        /// of 4, 240.50) and a cancellation, and fetches them through the channel library as the
        /// main window's worker does.
        /// </summary>
        private void Abholen(string kanal, int mandant, string code, string rate, int leistung)
        {
            // The server's data for this channel; bookings added here are what the library
            // fetches.
            KanalDaten kd = k.Server[kanal];
            DateTime an = DateTime.Today.AddDays(20);
            kd.Buchungen.Add(new Buchung { ResId = kanal + "-1", Zimmer = code, Rate = rate, Anreise = an, Abreise = an.AddDays(2), Betrag = 240.50m, Erwachsene = 2, KinderAlter = { 4 }, Vorname = "Max", Nachname = "Muster" });
            kd.Buchungen.Add(new Buchung { ResId = kanal + "-2", Storniert = true, Zimmer = code, Rate = rate, Anreise = an, Abreise = an.AddDays(1), Betrag = 100m, Vorname = "Eva", Nachname = "Storno" });
            LogieBean lb = new LogieBean(db);
            // Id 0 means the client has no standard lodging yet, so one is created.
            if (lb.getStdLogie(mandant).Id == 0)
                lb.save(new LogieStruct { MandantId = mandant, Kuerzel = "UE", Bezeichnung = "Übernachtung", Bezeichnung2 = "", Standard = 1, AbDatum1 = DateTime.Today, AbDatum2 = DateTime.Today, AbDatum3 = DateTime.Today, Lastchange = DateTime.Now });
            // The libraries receive a worker that allows progress reports.
            System.ComponentModel.BackgroundWorker w = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
            // Starts a day back and is passed by ref to the libraries that take it.
            DateTime zeit = DateTime.Now.AddDays(-1);
            // EvleRex mappings use the name Evlerex; other channels use the channel key as it
            // stands.
            string ext = kanal == KanalServer.EVLEREX ? "Evlerex" : kanal;
            // BelvoRio maps through OtaTomasMapping by hotel, room code and rate; the others map
            // through OtaMapping by room code.
            if (kanal == KanalServer.BELVORIO)
                new OtaTomasMappingBean(db).save(new OtaTomasMappingStruct { MandantId = mandant, HotelID = "H" + mandant, InvCode = code, Rate = rate, RateCat = "", Leistungid = leistung, Status = 0, Lastchange = DateTime.Now });
            else
                new OtaMappingBean(db).save(new OtaMappingStruct { MandantId = mandant, ExtSystem = ext, ExtId = code, ExtBez = code, ExtTypeCode = "", ExtTypeName = "", Leistungid = leistung, Lastchange = DateTime.Now });

            // Each branch builds that channel's login from the client number and fetches with the
            // same database, client and worker.
            if (kanal == KanalServer.EVLEREX)
                new OTAEvleRex.OtaInterface(new OtaLoginStruct { HausId = 9100 + mandant, Kennung = "home", Hausname = "Home", UserId = 1 }).getBuchungen(db, mandant, w, 1);
            else if (kanal == KanalServer.DRATATRA)
                new OTAHNS.OtaDRATATRAInterface(new OTAHNS.OtaDRATATRALoginStruct { AgentDutyCode = "d", AgentSine = "s", HotelCode = "H" + mandant, RequestorID = "home", RequestorName = "home", RequestorPassword = "pw" }, 10000).getBuchungen(db, mandant, w, 1, ref zeit);
            else if (kanal == KanalServer.DORDEREL)
                new OTADorderel.OtaDorderelInterface(new OTADorderel.OtaDorderelLoginStruct { HotelName = "Home", HotelCode = "H" + mandant, RequestorName = "home", RequestorPassword = "pw" }, 10000).getBuchungen(db, mandant, w, 1, ref zeit);
            else if (kanal == KanalServer.DIRS21)
                new OTADirs21.OtaDirs21Interface(new OTADirs21.OtaDirs21LoginStruct { propertyID = 9100 + mandant, propertyPassword = "pw" }, 10000).getBuchungen(db, mandant, w, 1, ref zeit);
            else
                new OTABelvoRio.OtaBelvoRioInterface(new OTABelvoRio.OtaBelvoRioLoginStruct { AgentDutyCode = "d", ERSP_UserID = "home", HotelID = "H" + mandant, TerminalID = "home", Password = "pw" }, 60000).getBuchungen(db, mandant, w, 1, ref zeit);
        }
    }
}
