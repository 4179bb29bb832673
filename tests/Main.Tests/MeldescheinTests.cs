/*
 * Exercises registration forms and pre-check-in end to end through the program's real windows.
 * Each test builds a window with Hotel, books a stay with Buchen, and opens the booking dialog or
 * the occupancy plan. It then calls private handlers by reflection (Rufe, Feld, Text) and checks
 * both what the OmsServer received and what the test database stored. All tests in the class share
 * one server, created by the Dienst fixture, and the constructor points the program's OMS URLs at
 * it. Tests therefore see each other's forms and pick their own with Last(). Dialoge.Ausfuehren
 * runs the modal windows, and its formular callback lets a test act inside a window before it
 * closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Exports.Tests;
using Janus.Windows.ButtonBar;
using Janus.Windows.Ribbon;
using MeldescheinServer;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// Registration forms and pre-check-in: the single, group and export forms opened
    /// from the booking dialog, cancelling a form, the pre-check-in requests of the occupancy plan
    /// and their log, and the registration sheet, against the e-Meldeschein service's stand-in
    /// (stubs/MeldescheinServer, hosted here). The client's OMS settings and catalogues are saved
    /// in MandantenStamm, which fetches the catalogues from the stand-in.
    /// </summary>
    public class MeldescheinTests : IClassFixture<MeldescheinTests.Dienst>
    {
        /// <summary>
        /// xUnit creates one instance of this class fixture for the whole test class and disposes
        /// it after the last test, so the server and its data live across all tests.
        /// </summary>
        public class Dienst : IDisposable
        {
            public readonly OmsServer Server = new OmsServer(0);

            public Dienst()
            {
                // These numbers are the same ones Hotel types into tbOmsOrtId and tbOmsHausId, so
                // the client's settings refer to a place the server knows.
                Server.OrtAnlegen(9101, "Seebad", 77);
                // A fresh token for each fixture; Hotel copies it into tbPreCheckInToken, so the
                // client's pre-check-in requests carry the token the server expects.
                Server.Token = Guid.NewGuid().ToString();
                // Started here, before any test, because the test constructor only reads the
                // server's URLs.
                Server.Start();
            }

            public void Dispose()
            {
                Server.Stop();
            }
        }

        /// <summary>
        /// Each test instance opens its own connection; it is used only to read back what the
        /// windows stored.
        /// </summary>
        private readonly database db = TestDatenbank.Oeffnen();
        private readonly OmsServer oms;

        public MeldescheinTests(Dienst d)
        {
            oms = d.Server;
            // Both the test and the live URL get the server's address, so either choice of
            // cbOmsTestzugang reaches it; the constants are static, so the setting holds for the
            // whole test process.
            Constants.OMS_TESTZUGANG_URL = Constants.OMS_ECHTZUGANG_URL = oms.BasisUrl;
            // The same for the PDF download URLs.
            Constants.OMS_TESTZUGANG_PDF = Constants.OMS_ECHTZUGANG_PDF = oms.PdfUrl;
        }

        [Fact]
        public void Einzel_Meldeschein_mit_Begleitperson_gesendet_und_mit_Nummer_gespeichert()
        {
            MainForm f = Hotel();
            // Two persons, arriving in five days: the main guest from Buchen plus one companion,
            // who is filled in below.
            int bel = Buchen(f, 2, 5);
            LeistungBuchen lb = Buchungsdialog(f, bel);

            // The action types the first companion's name and birth date and presses create; the
            // messages it returns become texte.
            List<string> texte = EinzelSenden(lb, me =>
            {
                Text(me, "tbB1Vorname", "Erika");
                Text(me, "tbB1GebDatum", "03.04.1985");
                return Dialoge.Ausfuehren(() => Rufe(me, "btnMsErstellen_Click", null, EventArgs.Empty));
            });

            // Last(), because the shared server also holds forms sent by other tests.
            Schein s = oms.Meldescheine.Last();
            List<XElement> gaeste = s.Daten.Descendants().Where(e => e.Name.LocalName == "gast").ToList();
            // Max is the main guest Buchen creates; Erika is the companion typed above, in that
            // order.
            Assert.Equal(new[] { "Max", "Erika" }, gaeste.Select(g => Wert(g, "vorname")));
            Assert.Equal("DE", Wert(gaeste[0], "nationalitaet"));
            // Single() holds because Buchen creates exactly one booking position per occupancy.
            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel).Single();
            // The server's form number must reach both the booking position and the local OMS
            // record.
            Assert.Equal(s.Nummer.ToString(), pos.MsNr);
            Assert.Equal(s.Nummer.ToString(), new OmsDatenBean(db).getMeldescheinOnBuchposId(pos.Id).Single().MsNr);
            // the PDF is fetched; without Acrobat the program says so
            string pdf = Path.Combine(MeldescheinWorker.PdfVerzeichnis, s.Pdf + ".pdf");
            // Only the header of the fetched file is checked; it is then deleted so the PDF folder
            // does not fill up over runs.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            File.Delete(pdf);
            Assert.Contains("Kein Acrobat-Reader gefunden!", texte);
        }

        [Fact]
        public void Einzel_Meldeschein_behaelt_beim_erneuten_Speichern_die_Gastkarten_Mail()
        {
            MainForm f = Hotel();
            int bel = Buchen(f, 1, 9);
            LeistungBuchen lb = Buchungsdialog(f, bel);
            // angekreuzt gespeichert, dann wieder geöffnet und nur gespeichert
            foreach (bool ankreuzen in new[] { true, false })
                EinzelSenden(lb, me =>
                {
                    // Only the first pass ticks the box; on the second pass the checkbox keeps
                    // whatever the reopened form loaded from the stored record.
                    if (ankreuzen)
                        ((CheckBox)Feld(me, "cbElektrGastkartenEmail")).Checked = true;
                    return Dialoge.Ausfuehren(() => Rufe(me, "btnNurSpeichern_Click", null, EventArgs.Empty));
                });

            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel).Single();
            // The flag ticked on the first pass must still be set after the second, untouched
            // save.
            Assert.True(new OmsDatenBean(db).getMeldescheinOnBuchposId(pos.Id).Single().SendElektrGastkartenEMail);
        }

        [Fact]
        public void Gruppen_Meldeschein_mit_den_Personen_je_Klasse()
        {
            MainForm f = Hotel();
            int bel = Buchen(f, 3, 6);
            LeistungBuchen lb = Buchungsdialog(f, bel);
            // a single form sent first: its number is no group form's
            EinzelSenden(lb, me => Dialoge.Ausfuehren(() => Rufe(me, "btnMsErstellenOhneDruck_Click", null, EventArgs.Empty)));
            // Kept so the group form below can be shown to be a new form and not this one.
            Schein einzel = oms.Meldescheine.Last();

            // The callback runs for every window that opens; only the Meldeschein window is acted
            // on.
            Dialoge.Ausfuehren(() => Rufe(lb, "btnGruppenMeldeschein_Click", null, EventArgs.Empty), formular: d =>
            {
                if (!(d is Meldeschein))
                    return;
                // The group tab is looked up in htGruppenMS by its caption key.
                MeldescheinGruppe mg = (MeldescheinGruppe)((System.Collections.Hashtable)Feld(d, "htGruppenMS"))["Gruppen-Meldeschein"];
                Text(mg, "tbReisegruppe", "Kirchenchor");
                Rufe(mg, "btnMsErstellenOhneDruck_Click", null, EventArgs.Empty);
                d.Close(); // a form not sent stays open
            });

            Schein s = oms.Meldescheine.Last();
            Assert.NotSame(einzel, s);
            XElement klasse = s.Daten.Descendants().Single(e => e.Name.LocalName == "gruppenklasse");
            // Class 1 comes from the OmsKlassenKonfig that Hotel assigns to the standard
            // arrangement, and the count 3 from the three persons booked.
            Assert.Equal("1", Wert(klasse, "klasse"));
            Assert.Equal("3", Wert(klasse, "anzahl"));
            // firma2 carries the travel group typed into tbReisegruppe.
            Assert.Equal("Kirchenchor", Wert(s.Daten, "firma2"));
            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel).Single();
            // The position now holds the group form's number in place of the single form's.
            Assert.Equal(s.Nummer.ToString(), pos.MsNr);
        }

        [Fact]
        public void Meldeschein_storniert()
        {
            MainForm f = Hotel();
            int bel = Buchen(f, 1, 7);
            LeistungBuchen lb = Buchungsdialog(f, bel);
            EinzelSenden(lb, me => Dialoge.Ausfuehren(() => Rufe(me, "btnMsErstellenOhneDruck_Click", null, EventArgs.Empty)));
            Schein s = oms.Meldescheine.Last();

            // the booking dialog opens the stored form again, where it is cancelled
            EinzelSenden(lb, me => Dialoge.Ausfuehren(() => Rufe(me, "btnMsStornieren_Click", null, EventArgs.Empty)));

            // s is the server's own object, so the cancellation shows up on it directly.
            Assert.True(s.Storniert);
            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel).Single();
            // Cancelling clears the form number on the booking position.
            Assert.Equal("", pos.MsNr);
            OmsDatenStruct lokal = new OmsDatenBean(db).getMeldescheinOnBuchposId(pos.Id).Single();
            // Both the position's OMS record and the record its RefId points to are marked
            // deleted.
            Assert.Equal(Constants.STATUS_GELOESCHT, lokal.Status);
            Assert.Equal(Constants.STATUS_GELOESCHT, new OmsDatenBean(db).getMeldeschein(lokal.RefId).Status);
        }

        [Fact]
        public void Meldescheindaten_fuer_den_Export_erfasst()
        {
            // Export only, no connection: Hotel therefore skips the client's OMS setup, and the
            // data is only stored locally.
            MainForm f = Hotel(l => { l.AnbindungMeldeschein = false; l.MeldescheinExport = true; });
            int bel = Buchen(f, 2, 8);
            LeistungBuchen lb = Buchungsdialog(f, bel);

            Dialoge.Ausfuehren(() => Rufe(lb, "btnMeldeschein_Click", null, EventArgs.Empty), formular: d =>
            {
                if (!(d is Meldeschein))
                    return;
                // The export tab sits in htEinzelMS under its caption key.
                MeldescheinExport me = (MeldescheinExport)((System.Collections.Hashtable)Feld(d, "htEinzelMS"))["Meldescheindaten"];
                Text(me, "tbB1Vorname", "Erika");
                Rufe(me, "btnMsSpeichern_Click", null, EventArgs.Empty);
            });

            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel).Single();
            XmsDatenStruct x = new XmsDatenBean(db).getMeldescheinOnBuchposId(pos.Id).Single();
            // The surname comes from the booked guest and the first name was typed, so both
            // sources reach the export record.
            Assert.Equal("Seemann", x.HNachname);
            Assert.Equal("Erika", x.B1Vorname);
        }

        [Fact]
        public void PreCheckIn_versandt_aktualisiert_uebernommen_erneut_gesendet_und_geloescht()
        {
            MainForm f = Hotel();
            // Two one-person stays on different days; only A is filled in online, so the two
            // requests end up in different states.
            int belA = Buchen(f, 1, 3), belB = Buchen(f, 1, 4);
            // The plan window is read afterwards from the dlgBelegungsplan field.
            Dialoge.Ausfuehren(() => f.starteBelegungsplan());
            Belegungsplan bp = (Belegungsplan)Feld(f, "dlgBelegungsplan");
            // The handler takes the occupancy id from the button's Tag, and each send yields
            // exactly one message.
            foreach (int bel in new[] { belA, belB })
            {
                ((ButtonCommand)Feld(bp, "btnPreCheckIn")).Tag = bel;
                Assert.StartsWith("Der Link zur CheckIn Gastdaten-Erfassung wurde an die Adresse",
                    Dialoge.Ausfuehren(() => Rufe(bp, "btnPreCheckIn_Click", null, null)).Single());
            }
            // The two newest requests on the server, in send order: A, then B.
            PreCheckIn a = oms.PreCheckIns[oms.PreCheckIns.Count - 2], b = oms.PreCheckIns.Last();
            Assert.Single(a.Mails);
            OmsPreCheckInRequestBean ob = new OmsPreCheckInRequestBean(db);
            // Local records are found by the request's UUID; the id is used from here on.
            int idA = ob.getRecord(a.Uuid).id, idB = ob.getRecord(b.Uuid).id;
            int gastA = ob.getRecord(idA).gastid;

            // the guest fills the form in online
            oms.Ausfuellen(a.Uuid, new Dictionary<string, string> { ["strasse"] = "Seeweg 2", ["gast0.nachname"] = "Neumann", ["gast0.geburtstag"] = "12.05.1980", ["gast0.nationIso"] = "AT" });
            Hauptfenster.Aufrufen(f, "btnPreCheckInProtokoll_Click", null, null);
            PreCheckInRequests p = (PreCheckInRequests)Feld(f, "dlgPreCheckInProtokoll");
            // Refreshing pulls each request's state from the server: A becomes "b" after it was
            // filled in, and B stays "o".
            Rufe(p, "toolStripButton1_Click", null, EventArgs.Empty);
            Assert.Equal("b", ob.getRecord(idA).fillstatus);
            Assert.Equal("o", ob.getRecord(idB).fillstatus);

            // another surname: the check shows the differences before the data is taken over
            List<string> abweichend = null;
            ((Button)Feld(p, "btnUebernehmen")).Tag = idA;
            Dialoge.Ausfuehren(() => Rufe(p, "btnUebernehmen_Click", null, EventArgs.Empty), formular: d =>
            {
                if (!(d is preCheckInDatencheck))
                    return;
                // Items whose values differ are highlighted yellow in lvDaten; their captions are
                // collected before the data is taken over.
                abweichend = ((ListView)Feld(d, "lvDaten")).Items.Cast<ListViewItem>().Where(i => i.BackColor == System.Drawing.Color.Yellow).Select(i => i.Text).ToList();
                Dialoge.Klick(d, "btnUebernehmen");
            });
            // Each of the four differs from Buchen's guest, e.g. Seemann vs Neumann, 01.06.1970 vs
            // 12.05.1980, Hafenstr. 1 vs Seeweg 2, DE vs AT.
            Assert.Equal(new[] { "Nachname", "Geburtsdatum", "Straße", "Staatsangehörigkeit" }, abweichend);
            GastdatenStruct g = new GastdatenBean(db).getGast(gastA);
            Assert.Equal("Neumann", g.Nachname);
            Assert.Equal("Seeweg 2", g.Strasse);
            Assert.Equal(new DateTime(1980, 5, 12), g.Geburtsdatum);
            Assert.Equal(new LaenderBean(db).getLand("AT").LandId, g.Staatsangehid);
            // After the take-over the local state is "i" and the server marks the request as used.
            Assert.Equal("i", ob.getRecord(idA).fillstatus);
            Assert.True(a.Benutzt);
            // a later refresh keeps it taken over, though the service still reports it filled
            Rufe(p, "toolStripButton1_Click", null, EventArgs.Empty);
            Assert.Equal("i", ob.getRecord(idA).fillstatus);

            ((Button)Feld(p, "btnResend")).Tag = idB;
            // Resending B adds a second mail to the same request.
            Dialoge.Ausfuehren(() => Rufe(p, "btnResend_Click", null, EventArgs.Empty));
            Assert.Equal(2, b.Mails.Count);
            ((Button)Feld(p, "btnLoeschen")).Tag = idB;
            // Deleting removes the request from the server and marks the local record deleted.
            Dialoge.Ausfuehren(() => Rufe(p, "btnLoeschen_Click", null, EventArgs.Empty));
            Assert.DoesNotContain(b, oms.PreCheckIns);
            Assert.Equal(Constants.STATUS_GELOESCHT, ob.getRecord(idB).status);
        }

        [Fact]
        public void Meldeschein_Formular_aus_dem_Belegungsplan_gedruckt()
        {
            MainForm f = Hotel();
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The report file must sit under the window's sAppPath, which is a temp folder of its
            // own, so it is copied there.
            Directory.CreateDirectory(f.sAppPath + "reports");
            File.Copy(Path.Combine(bin, "reports", "msformular.rpt"), f.sAppPath + "reports/msformular.rpt");
            // With the printer parameter set to "Bildschirm", the form opens in a CrystalReport
            // window, which is looked up below.
            new ParameterBean(db).save(new ParameterStruct("DruckerMSFormular", "Bildschirm"), "DruckerMSFormular");
            int bel = Buchen(f, 2, 9);
            Dialoge.Ausfuehren(() => f.starteBelegungsplan());
            Belegungsplan bp = (Belegungsplan)Feld(f, "dlgBelegungsplan");

            ((ButtonCommand)Feld(bp, "btnMSFormularDrucken")).Tag = bel;
            Dialoge.Ausfuehren(() => Rufe(bp, "btnMSFormularDrucken_Click", null, null));

            // Last(), since windows of earlier tests stay open.
            CrystalReport cr = Application.OpenForms.OfType<CrystalReport>().Last();
            object viewer = Feld(cr, "crystalReportViewer1");
            System.Collections.IEnumerable seiten = (System.Collections.IEnumerable)Feld(viewer, "m_seiten");
            // m_seiten stays null when rendering fails; m_fehler then serves as the assertion
            // message.
            Assert.True(seiten != null, (string)Feld(viewer, "m_fehler"));
            // Flattens the text contents of every rendered page into one list.
            List<string> texte = seiten.Cast<object>().SelectMany(s => ((System.Collections.IEnumerable)Feld(s, "Texte")).Cast<object>()).Select(t => (string)Feld(t, "Inhalt")).ToList();
            // The room number of the booked occupancy and the guest's surname must both appear on
            // the form.
            string zimmer = new LeistungseinheitBean(db).getEinheit(new BelegungenBean(db).getBelegung(bel).Leistungseinheitid).Nummer;
            Assert.Contains(zimmer, texte);
            Assert.Contains("Seemann", texte);
            cr.Close();
        }

        [Fact]
        public void Gruppenklasse_nach_einer_leeren_wird_gesendet()
        {
            MainForm f = Hotel();
            // A group record built by hand and sent straight through MeldescheinWorker, bypassing
            // the dialogs; only the first classification slot is set.
            OmsDatenStruct ods = new OmsDatenStruct
            {
                MsArt = Constants.OMS_MSART_GRUPPE, HNachname = "Reiseleiter", Anreise = DateTime.Today, Abreise = DateTime.Today.AddDays(2),
                GruppeKlassifizierung1 = 2, GruppeKlassifizierungAnzahl1 = 12,
            };

            Assert.StartsWith("store accepted:", new MeldescheinWorker(f.getCurrentMandant(), db, f).storeMS(ods, false));

            XElement klasse = oms.Meldescheine.Last().Daten.Descendants().Single(e => e.Name.LocalName == "gruppenklasse");
            // The single gruppenklasse element must carry the value 2 and the count 12 from that
            // slot.
            Assert.Equal("2", Wert(klasse, "klasse"));
            Assert.Equal("12", Wert(klasse, "anzahl"));
        }

        [Fact]
        public void Erste_Begleitperson_mit_dem_Laendercode_der_Staatsangehoerigkeit()
        {
            MainForm f = Hotel();
            OmsDatenStruct ods = new OmsDatenStruct
            {
                MsArt = Constants.OMS_MSART_EINZEL, HNachname = "Seemann", Anreise = DateTime.Today, Abreise = DateTime.Today.AddDays(2),
                B1Vorname = "Erika", B1GebDatum = new DateTime(1985, 4, 3), B1Staatsangehid = new LaenderBean(db).getLand("AT").LandId,
            };

            Assert.StartsWith("store accepted:", new MeldescheinWorker(f.getCurrentMandant(), db, f).storeMS(ods, false));

            // The second gast element is the first companion; its nationality must be sent as the
            // country code AT, not as the id.
            XElement begleitung = oms.Meldescheine.Last().Daten.Descendants().Where(e => e.Name.LocalName == "gast").ElementAt(1);
            Assert.Equal("AT", Wert(begleitung, "nationalitaet"));
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>
        /// Main window (by default with the registration-form licence, then with the client's OMS
        /// settings - place, house, test access, pre-check-in token - saved in MandantenStamm, which
        /// fetches the catalogues); standard arrangement, lodging and price group, the arrangement
        /// assigned guest class 1.
        /// </summary>
        private MainForm Hotel(Action<AccomodLicense.myAccomodLicense> lizenz = null)
        {
            // By default only the connection flag is turned on; a caller's action replaces that
            // default entirely.
            MainForm f = Hauptfenster.Erzeugen(lizenz ?? (l => l.AnbindungMeldeschein = true));
            int mandant = f.getCurrentMandant();
            // Without the connection licence, no OMS settings are entered.
            if (f.Lizenz.AnbindungMeldeschein)
            {
                // Opens client management; the window is then read from the dlgMandanten field.
                Hauptfenster.Aufrufen(f, "btnMandantenVerwalten_Click", null, null);
                MandantenStamm ms = (MandantenStamm)Feld(f, "dlgMandanten");
                // Saving must raise no message at all.
                Assert.Empty(Dialoge.Ausfuehren(() =>
                {
                    ButtonBar bb = (ButtonBar)Feld(ms, "bbMandanten");
                    // The client's button is found by a key equal to its id; First throws if the
                    // client has no entry.
                    ButtonBarItem item = bb.Groups.Cast<ButtonBarGroup>().SelectMany(g => g.Items.Cast<ButtonBarItem>()).First(i => i.Key == mandant.ToString());
                    bb.SelectedItem = item;
                    // Selecting through the click handler loads the client into the fields before
                    // they are edited.
                    Rufe(ms, "bbMandanten_ItemClick", bb, new ItemEventArgs(item));
                    Text(ms, "tbOmsOrtId", "9101");
                    Text(ms, "tbOmsHausId", "77");
                    Text(ms, "tbPreCheckInToken", oms.Token);
                    Text(ms, "tbPDFTimeout", "20");
                    ((CheckBox)Feld(ms, "cbOmsTestzugang")).Checked = true;
                    Rufe(ms, "btnSpeichern_Click", null, EventArgs.Empty);
                }));
                // Closed so it does not stay open among later tests' windows.
                ms.Close();
            }

            // Standards are created only when missing (id 0); the database is shared, so they stay
            // for later tests.
            if (new ArrangementBean(db).getStd(mandant).Id == 0)
                new ArrangementBean(db).save(new ArrangementStruct { MandantId = mandant, Kurzform = "UE", Langform = "Übernachtung", Standard = 1, Lastchange = DateTime.Now });
            if (new LogieBean(db).getStdLogie(mandant).Id == 0)
                new LogieBean(db).save(new LogieStruct { MandantId = mandant, Kuerzel = "OV", Bezeichnung = "ohne Verpflegung", Bezeichnung2 = "", Standard = 1, AbDatum1 = DateTime.Today, AbDatum2 = DateTime.Today, AbDatum3 = DateTime.Today, Lastchange = DateTime.Now });
            if (PreisgruppenBean.getStd(db, mandant) == 0)
                new PreisgruppenBean(db).save(new PreisgruppeStruct { MandantId = mandant, Bezeichnung = "Standard", Standard = 1 });
            int arr = new ArrangementBean(db).getStd(mandant).Id;
            // Assigns guest class 1 to the standard arrangement, which the group form reports.
            new OmsKlassenKonfigBean(db).save(new OmsKlassenKonfigStruct { MandantId = mandant, ArrangementId = arr, KlassenId = 1, Lastchange = DateTime.Now }, arr);
            return f;
        }

        /// <summary>
        /// A stay of personen persons in a new room from in tage days for two nights, booked for a
        /// new guest (Max Seemann, German, with e-mail) with the standard arrangement; returns the
        /// occupancy's id.
        /// </summary>
        private int Buchen(MainForm f, int personen, int tage)
        {
            int mandant = f.getCurrentMandant();
            // A random five-character number keeps each test's room and guest distinct in the
            // shared database.
            string nr = "MS" + Guid.NewGuid().ToString("N").Substring(0, 5);
            LeistungBean lb = new LeistungBean(db);
            lb.save(new LeistungStruct
            {
                MandantId = mandant, Nummer = nr, Bezeichnung = "Zimmer " + nr, GueltigAb = DateTime.Today.AddYears(-1), GueltigBis = Constants.SYSTEM_ENDE,
                MinPers = 1, MaxPers = 6, MinErw = 1, MaxErw = 6, Lastchange = DateTime.Now, TPOrder = "",
            });
            // The saved service and unit are read back to get their ids.
            int leistung = lb.getLeistung(mandant, nr).Id;
            LeistungseinheitBean leb = new LeistungseinheitBean(db);
            leb.save(new LeistungseinheitStruct { LeistungId = leistung, Nummer = nr, Bezeichnung = nr, Beschreibung = "", Etage = "", ZaehlerNr = "", TPOrder = "", DCOStatus = "", DCOAt = Util.getMinDate(), Lastchange = DateTime.Now });
            int zimmer = leb.getEinheiten(leistung).Single().Id;

            int de = new LaenderBean(db).getLand("DE").LandId;
            GastdatenStruct g = new GastdatenStruct
            {
                MandantId = mandant, AnredeId = 1, Vorname = "Max", Nachname = "Seemann", Strasse = "Hafenstr. 1", Plz = "88131", Ort = "Lindau",
                Landid = de, Staatsangehid = de, Geburtsdatum = new DateTime(1970, 6, 1), EMail = nr.ToLower() + "@example.com",
            };
            new GastdatenBean(db).save(g);
            // For example, tage 5 gives arrival in five days at 14:00 and departure two days later
            // at 10:00.
            DateTime an = DateTime.Today.AddDays(tage);
            BelegungenStruct b = new BelegungenStruct
            {
                Mandantid = mandant, Leistungid = leistung, Leistungseinheitid = zimmer, Info = "Seemann", Externalid = "",
                Von = an.AddHours(14), Bis = an.AddDays(2).AddHours(10), Status = Constants.STATUS_GUELTIG, Lastchange = DateTime.Now, ReservierungBis = Util.getMinDate(),
            };
            new BelegungenBean(db).save(b);
            BuchungenStruct bu = new BuchungenStruct { Besonderheit = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now };
            // The booking takes the guest's id and a copy of the guest data before it is saved.
            bu.GastId = g.Id;
            bu.fillGastdaten(g);
            new BuchungenBean(db).save(bu);
            new BuchungposBean(db).save(new BuchungposStruct
            {
                Mandantid = mandant, Buchungid = bu.Id, Belegungid = b.Id, Leistungid = leistung, Leistungseinheitid = zimmer, Anzpers = personen,
                Arrangementid = new ArrangementBean(db).getStd(mandant).Id, Logieid = new LogieBean(db).getStdLogie(mandant).Id, Preisgruppe = PreisgruppenBean.getStd(db, mandant),
                AnzNaechte = 2, MsNr = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now,
            });
            // save has set b.Id; callers pass it on as the occupancy id.
            return b.Id;
        }

        /// <summary>The booking dialog of the occupancy, as the occupancy plan opens it.</summary>
        private static LeistungBuchen Buchungsdialog(MainForm f, int bel)
        {
            // Reads with a connection of its own, but the dialog gets the window's m_db.
            BelegungenStruct b = new BelegungenBean(TestDatenbank.Oeffnen()).getBelegung(bel);
            LeistungBuchen lb = new LeistungBuchen(f, (database)Feld(f, "m_db"), b.Id, b.Leistungseinheitid);
            // Loaded before Show so the dialog opens with the occupancy's data.
            lb.load(b.Id);
            lb.Show();
            return lb;
        }

        /// <summary>Opens the single form from the booking dialog and hands its tab to aktion; returns aktion's messages.</summary>
        private static List<string> EinzelSenden(LeistungBuchen lb, Func<MeldescheinEinzel, List<string>> aktion)
        {
            // Stays null if no Meldeschein window opened.
            List<string> texte = null;
            Dialoge.Ausfuehren(() => Rufe(lb, "btnMeldeschein_Click", null, EventArgs.Empty), formular: d =>
            {
                if (d is Meldeschein)
                    texte = aktion((MeldescheinEinzel)((System.Collections.Hashtable)Feld(d, "htEinzelMS"))["Einzel-Meldeschein"]);
            });
            return texte;
        }

        private static string Wert(XElement e, string name)
        {
            // Matches child elements by local name, ignoring any namespace; throws unless there is
            // exactly one.
            return e.Elements().Single(k => k.Name.LocalName == name).Value;
        }

        private static object Rufe(object o, string methode, params object[] args)
        {
            // Takes the first method whose name and parameter count match, so args must have as
            // many entries as the handler has parameters.
            return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == methode && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        private static void Text(object form, string feld, string wert)
        {
            ((Control)Feld(form, feld)).Text = wert;
        }
    }
}
