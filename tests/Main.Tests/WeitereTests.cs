/*
 * Drives the main window's secondary dialogs and background jobs end to end against the test
 * database. Each test seeds rows through the bean classes, creates a MainForm, calls its private
 * handlers by name through Hauptfenster.Aufrufen, fills controls fetched by field name with Feld
 * and clicks buttons with Dialoge.Klick. It then checks both the controls and the rows read back
 * from the database. Channel tests share the servers of the HomeTests.Kanaele fixture: they queue
 * a reservation there, enable the channel through the licence callback and a ModulWorker row, and
 * fire the timer tick by hand. Jobs that finish on a background worker are awaited with Warten,
 * which pumps window messages. ModulWorker rows, timed-log locks and backup times, which would
 * switch on timers in later windows, are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AccomodLicense;
using BAOSInterface;
using ChannelServer;
using Exports.Tests;
using KnxBaos;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// The main window's remaining windows, the parts it starts and its background work,
    /// opened and run as MainForm does: housekeeping, guest app, CSV import profiles, DATEV,
    /// Trust-You, KNX on stubs/KnxBaos, the OTA transfer log, the five channel workers on
    /// stubs/ChannelServer, the full syncs and the timed backup.
    /// </summary>
    public class WeitereTests : IClassFixture<HomeTests.Kanaele>
    {
        /// <summary>
        /// xUnit shares this fixture across the class. Its Server dictionary holds one channel
        /// server per KanalServer constant; the tests queue reservations in Buchungen and read what
        /// a worker sent from Empfangen.
        /// </summary>
        private readonly HomeTests.Kanaele k;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test opens its own connection here.
        /// </summary>
        private readonly database db = TestDatenbank.Oeffnen();

        public WeitereTests(HomeTests.Kanaele k)
        {
            this.k = k;
        }

        [Fact]
        public void Zimmer_wird_als_gereinigt_gemeldet()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int zimmer = Zimmer(f.getCurrentMandant(), "HK1");
            // The stay runs from yesterday to tomorrow, so the room is occupied today and appears
            // in the cleaning list with "offen" in column 2.
            int bel = Buchen(f.getCurrentMandant(), zimmer, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), "hk@gast.example");
            Hauptfenster.Aufrufen(f, "btnZimmermaedchen_Click", null, null);
            Form w = (Form)Feld(f, "dlgHousekeepingReinigung");
            ListView lv = (ListView)Feld(w, "lvZimmer");
            ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(z => z.Text == "HK1");
            Assert.Equal("offen", zeile.SubItems[2].Text);

            // The selected row and the user chosen in cbReinigungUser are what btnGereinigt
            // records; the user's id must come back as ReinigunguserId.
            zeile.Selected = true;
            Util.selectComboBoxValue((ComboBox)Feld(w, "cbReinigungUser"), f.m_userinfo.Id);
            Dialoge.Klick(w, "btnGereinigt");

            // The housekeeping record is looked up by occupancy id and day. A set end time is one
            // that differs from Util.getMinDate.
            HousekeepingStruct hs = new HousekeepingBean(db).get(bel, DateTime.Today);
            Assert.Equal(f.m_userinfo.Id, hs.ReinigunguserId);
            Assert.NotEqual(Util.getMinDate(), hs.ReinigungEnde);
            // The list is refreshed in place: the row for HK1 now reads "gereinigt" in the same
            // column.
            Assert.Equal("gereinigt", lv.Items.Cast<ListViewItem>().Single(z => z.Text == "HK1").SubItems[2].Text);
        }

        [Fact]
        public void Fundsache_wird_erfasst_und_zurueckgegeben()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnLostAndFound_Click", null, null);
            Form w = (Form)Feld(f, "dlgHousekeepingLostAndFound");
            ((TextBox)Feld(w, "tbFundort")).Text = "Zimmer 12";
            ((TextBox)Feld(w, "tbNotiz")).Text = "Brille, schwarz";
            // Saving records the logged-in user as finder, as checked below.
            Dialoge.Klick(w, "btnSpeichern");

            // The note text picks the new item out of any items already stored.
            HousekeepingLostAndFoundStruct neu = new HousekeepingLostAndFoundBean(db).getList2(true).Single(s => s.Notiz == "Brille, schwarz");
            Assert.Equal(f.m_userinfo.Id, neu.FounderUserId);
            ListView lv = (ListView)Feld(w, "lvFundsachen");
            // Each row's Tag holds the item id, so the row is found by id rather than by its text.
            lv.Items.Cast<ListViewItem>().Single(z => (int)z.Tag == neu.Id).Selected = true;
            Dialoge.Klick(w, "btnZurueckgegeben");

            // Returning the item sets Rueckgabe and drops its row from the open list.
            Assert.NotEqual(Util.getMinDate(), new HousekeepingLostAndFoundBean(db).get(neu.Id).Rueckgabe);
            Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), z => (int)z.Tag == neu.Id);
        }

        [Fact]
        public void Reparatur_wird_erledigt()
        {
            // The repair is stored before the window opens, so it is in the list when the window
            // loads it.
            HousekeepingReparaturenBean hrb = new HousekeepingReparaturenBean(db);
            hrb.save(new HousekeepingReparaturenStruct { Ort = "Bad 7", CreatedAt = DateTime.Now, CreatorNotiz = "Wasserhahn tropft", LastChange = DateTime.Now });
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnHausmeister_Click", null, null);
            Form w = (Form)Feld(f, "dlgHousekeepingReparaturen");
            ListView lv = (ListView)Feld(w, "lvReparaturen");
            ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(z => z.Text == "Bad 7");
            // The double-click point below lies 3 pixels inside column 3 of this row, so it falls
            // on that row.
            System.Drawing.Rectangle r = zeile.SubItems[3].Bounds;

            // The handler is private, so it is called by reflection with a left-button, two-click
            // MouseEventArgs; this opens the row in the edit fields.
            typeof(HousekeepingReparaturen).GetMethod("lvReparaturen_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(w, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + 3, 0) });
            // an evening time is typed and shown in 24-hour form
            DateTimePicker zeit = (DateTimePicker)Feld(w, "dtpRepaired");
            zeit.Text = DateTime.Today.ToString("dd.MM.yyyy") + " 21:45";
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy") + " 21:45", zeit.Text);
            Util.selectComboBoxValue((ComboBox)Feld(w, "cbRepairedUser"), f.m_userinfo.Id);
            ((TextBox)Feld(w, "tbRepairedNotiz")).Text = "Dichtung getauscht";
            Dialoge.Klick(w, "btnSave");

            HousekeepingReparaturenStruct erledigt = hrb.get((int)zeile.Tag);
            // The 21:45 typed above is stored as today plus 21 hours 45 minutes.
            Assert.Equal(DateTime.Today.AddHours(21).AddMinutes(45), erledigt.RepairedAt);
            Assert.Equal(f.m_userinfo.Id, erledigt.RepairUserId);
            Assert.Equal("Dichtung getauscht", erledigt.RepairNotiz);
            // With a repair time and user saved, the row leaves the default list, which shows open
            // repairs only.
            Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), z => z.Text == "Bad 7");

            // the saved time is read back into the window as 21:45
            ((CheckBox)Feld(w, "cbErledigteAnzeigen")).Checked = true;
            // The earlier row object has left the list, so the row shown again is found by the id
            // in its Tag and its bounds are read anew.
            r = lv.Items.Cast<ListViewItem>().Single(z => (int)z.Tag == erledigt.Id).SubItems[3].Bounds;
            typeof(HousekeepingReparaturen).GetMethod("lvReparaturen_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(w, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + 3, 0) });
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy") + " 21:45", zeit.Text);
        }

        [Fact]
        public void Reparatur_speichert_nicht_den_Reparateur_der_vorigen_Zeile()
        {
            // Two open repairs, so a second row can be opened after the first.
            HousekeepingReparaturenBean hrb = new HousekeepingReparaturenBean(db);
            hrb.save(new HousekeepingReparaturenStruct { Ort = "Flur 3", CreatedAt = DateTime.Now, CreatorNotiz = "Lampe defekt", LastChange = DateTime.Now });
            hrb.save(new HousekeepingReparaturenStruct { Ort = "Flur 4", CreatedAt = DateTime.Now, CreatorNotiz = "Tür klemmt", LastChange = DateTime.Now });
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnHausmeister_Click", null, null);
            Form w = (Form)Feld(f, "dlgHousekeepingReparaturen");
            ListView lv = (ListView)Feld(w, "lvReparaturen");
            MethodInfo doppelklick = typeof(HousekeepingReparaturen).GetMethod("lvReparaturen_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            System.Drawing.Rectangle r = lv.Items.Cast<ListViewItem>().Single(z => z.Text == "Flur 3").SubItems[3].Bounds;
            // The first row is opened and a repairer is chosen in the box.
            doppelklick.Invoke(w, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + 3, 0) });
            Util.selectComboBoxValue((ComboBox)Feld(w, "cbRepairedUser"), f.m_userinfo.Id);

            // another row is opened and saved without choosing a repairer
            ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(z => z.Text == "Flur 4");
            r = zeile.SubItems[3].Bounds;
            doppelklick.Invoke(w, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + 3, 0) });
            Dialoge.Klick(w, "btnSave");

            // Flur 4 keeps RepairUserId 0, as saved, instead of the user picked while Flur 3 was
            // open.
            Assert.Equal(0, hrb.get((int)zeile.Tag).RepairUserId);
        }

        [Fact]
        public void Reparatur_eines_geloeschten_Reparateurs_behaelt_ihre_Zeit()
        {
            // the repairer's user has been deleted since (status 1), so the repairer box does not list him
            db.execute("insert into users (logon, username, password, needspwdchange, locked, email, position, status) values ('ehemals', 'Ehemaliger Hausmeister', '', 0, 0, '', '', 1)");
            // The new user's id is the highest id right after the insert.
            int reparateur = Zahl("select max(id) from users");
            DateTime repariert = DateTime.Today.AddHours(9).AddMinutes(30);
            HousekeepingReparaturenBean hrb = new HousekeepingReparaturenBean(db);
            // The repair is stored as already done by that user at 9:30 today.
            hrb.save(new HousekeepingReparaturenStruct { Ort = "Keller 2", CreatedAt = DateTime.Now, CreatorNotiz = "Licht flackert", RepairUserId = reparateur, RepairedAt = repariert, LastChange = DateTime.Now });
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnHausmeister_Click", null, null);
            Form w = (Form)Feld(f, "dlgHousekeepingReparaturen");
            ((CheckBox)Feld(w, "cbErledigteAnzeigen")).Checked = true;
            ListView lv = (ListView)Feld(w, "lvReparaturen");
            ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(z => z.Text == "Keller 2");
            System.Drawing.Rectangle r = zeile.SubItems[3].Bounds;

            typeof(HousekeepingReparaturen).GetMethod("lvReparaturen_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(w, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 3, r.Y + 3, 0) });
            ((TextBox)Feld(w, "tbRepairedNotiz")).Text = "Starter getauscht";
            Dialoge.Klick(w, "btnSave");

            // The box cannot show the deleted user, yet saving only a new note keeps both the
            // repairer id and the 9:30 time.
            HousekeepingReparaturenStruct gespeichert = hrb.get((int)zeile.Tag);
            Assert.Equal("Starter getauscht", gespeichert.RepairNotiz);
            Assert.Equal(reparateur, gespeichert.RepairUserId);
            Assert.Equal(repariert, gespeichert.RepairedAt);
        }

        [Fact]
        public void GastApp_Nutzer_werden_gelistet()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // A stay from today for three nights on the new room APP1.
            int bel = Buchen(f.getCurrentMandant(), Zimmer(f.getCurrentMandant(), "APP1"), DateTime.Today, DateTime.Today.AddDays(3), "app@gast.example");
            // The booking id is read from the first position row of the occupancy.
            int buchung = new BuchungposBean(db).getBuchungposFromBelegungid(bel)[0].Buchungid;
            // Marks the booking as using the guest app, which puts it in the user overview.
            BuchungenBean.updateAppUsageOnBuchung(db, buchung);

            Hauptfenster.Aufrufen(f, "btnNutzerUebersicht_Click", null, null);

            // Overview rows carry the booking id as their text.
            ListViewItem zeile = ((ListView)Feld(Feld(f, "dlgGastAppUebersicht"), "lvNutzer")).Items.Cast<ListViewItem>().Single(z => z.Text == buchung.ToString());
            // Column 2 holds the e-mail, column 3 the room number, and column 6 must not be empty.
            Assert.Equal("app@gast.example", zeile.SubItems[2].Text);
            Assert.Equal("APP1", zeile.SubItems[3].Text);
            Assert.NotEqual("", zeile.SubItems[6].Text);
        }

        [Fact]
        public void Importprofil_wird_gespeichert_und_liest_eine_CSV_Datei_ein()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // Opens the profile editor; a profile maps CSV column positions to database fields.
            f.startImportProfile();
            Form p = (Form)Feld(f, "dlgImportProfil");
            ((TextBox)Feld(p, "tbProfilname")).Text = "Messeliste";
            string[] felder = { "Nachname", "Vorname", "Ort" };
            // Each pass maps column i to one field: 0 to Nachname, 1 to Vorname, 2 to Ort.
            // btnFeldSpeichern adds one row to lvFelder each time, hence 3.
            for (int i = 0; i < felder.Length; i++)
            {
                ((NumericUpDown)Feld(p, "nudPosition")).Value = i;
                Util.selectComboBoxBezeichnung((ComboBox)Feld(p, "cbDbFeld"), felder[i]);
                Dialoge.Klick(p, "btnFeldSpeichern");
            }
            Assert.Equal(3, ((ListView)Feld(p, "lvFelder")).Items.Count);
            string datei = Path.Combine(f.settings.einst.data, "messe.csv");
            // The header says "Name" where the profile says Nachname. The count check at the end
            // shows that values go by column position: with the first line skipped as header,
            // "Importeur" lands in nachname.
            File.WriteAllText(datei, "Name;Vorname;Ort\r\nImporteur;Ida;Importhausen\r\n");

            f.startAdressImport();
            Form a = (Form)Feld(f, "dlgAdressImport");
            Dialoge.Klick(a, "tsbtnJobNew");
            ((TextBox)Feld(a, "tbJobName")).Text = "Messe";
            ((TextBox)Feld(a, "tbImportSource")).Text = datei;
            // The profile is picked by the display text saved above.
            Util.selectComboBoxBezeichnung((ComboBox)Feld(a, "cbImportProfil"), "Messeliste");
            ((CheckBox)Feld(a, "cbErsteZeileUeberschrift")).Checked = true;
            Dialoge.Klick(a, "btnJobSpeichern");
            ToolStripComboBox jobs = (ToolStripComboBox)Feld(a, "tscbJobAuswahl");
            // The job is found in the toolbar list by its display text.
            jobs.SelectedItem = jobs.Items.Cast<ComboValue>().Single(j => j.ToString() == "Messe");
            // saving cleared the loaded job; picking it again in the list loads it
            typeof(AdressImport).GetMethod("tscbJobAuswahl_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a, new object[] { jobs, EventArgs.Empty });
            // Ausfuehren collects the texts of the message boxes raised during the click; exactly
            // one summary is expected, for one of one records.
            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(a, "tsbtnJobStarten"));

            Assert.Equal("Es wurden 1 von 1 Sätzen vearbeitet!", Assert.Single(meldungen));
            // The imported guest is stored under the current client.
            Assert.Equal(1, Zahl("select count(*) from gastdaten where nachname = 'Importeur' and vorname = 'Ida' and ort = 'Importhausen' and mandantid = " + f.getCurrentMandant()));
        }

        [Fact]
        public void Datev_Uebergabe_schreibt_den_Buchungsstapel_des_Zeitraums()
        {
            // The licence callback switches on the export interface before the window is built.
            MainForm f = Hauptfenster.Erzeugen(l => l.DatevSchnittstelle = true);
            int mandant = f.getCurrentMandant();
            // The account number lies between 8100 and 8899. It also serves as the invoice number
            // and the folder name, so a run exports into its own folder, where Single expects
            // exactly one stack file.
            int konto = 8100 + new Random().Next(800);
            // Maps the internal account to external account 8300 at 7 %.
            new Konten4ExportBean(db).save(new Konten4ExportStruct { MandantId = mandant, Bezeichnung = "Erlöse", Steuersatz = 7.0, KontoIntern = konto, KontoExtern = 8300 });
            // Gross 107.00 at 7 % is 100.00 net plus 7.00 tax. The document date, 5 March 2025,
            // lies inside the 1–31 March period chosen below.
            RechkopfStruct rk = new RechkopfStruct { Rechnr = konto, Ausfertigung = 1, Rechjahr = 2025, Mandantid = mandant, Nachname = "Datevgast", Bruttobetrag = 107.0, BelegDatum = new DateTime(2025, 3, 5), Lastchange = DateTime.Now, Storniert = Util.getMinDate() };
            new RechkopfBean(db).save(rk);
            // The position carries the mapped account in KontoId and the same 7 % rate.
            new RechposBean(db).save(new RechposStruct { Rechkopfid = rk.Id, Posnr = 1, Menge = 1, Postext1 = "Zimmer", EBrutto = 107.0, GBrutto = 107.0, Mwstsatz = 7.0, KontoId = konto, Referenz = "", Lastchange = DateTime.Now, Storniert = Util.getMinDate() });
            // The path ends in '/' and is typed into tbPfad as it is; the same string later picks
            // this run out of the export list by prefix.
            string pfad = Path.Combine(f.settings.einst.data, "datev" + konto) + "/";
            Directory.CreateDirectory(pfad);

            f.startDatevExport();
            Form d = (Form)Feld(f, "dlgDatevExport");
            ((DateTimePicker)Feld(d, "dtpVon")).Value = new DateTime(2025, 3, 1);
            ((DateTimePicker)Feld(d, "dtpBis")).Value = new DateTime(2025, 3, 31);
            ((TextBox)Feld(d, "tbPfad")).Text = pfad;
            // Ermitteln lists the invoices of the period; only this invoice is expected, shown by
            // its id.
            Dialoge.Klick(d, "btnErmitteln");
            Assert.Equal(new[] { rk.Id.ToString() }, ((ListView)Feld(d, "lvDaten")).Items.Cast<ListViewItem>().Select(z => z.Text));
            Dialoge.Klick(d, "btnExportieren");

            // The file is read with the system default code page.
            string[] zeilen = File.ReadAllLines(Directory.GetFiles(pfad, "EXTF_Buchungsstapel_*.csv").Single(), System.Text.Encoding.Default);
            // The header line carries the period as yyyyMMdd, so 1 to 31 March 2025 gives 20250301
            // and 20250331.
            Assert.Contains(";20250301;20250331;", zeilen[0]);
            // The first booking line, the third line of the file, starts with the gross amount
            // written with a comma decimal: 107,00.
            Assert.StartsWith("107,00;\"S\"", zeilen[2]);
            Assert.Single(Directory.GetFiles(pfad, "EXTF_Debitoren_*.csv"));
            // once read into DATEV the run is marked, and its invoice is no longer offered
            ((TabControl)Feld(d, "tabControl1")).SelectedIndex = 1;
            ListView exporte = (ListView)Feld(d, "lvExporte");
            exporte.Items.Cast<ListViewItem>().Single(z => z.SubItems[3].Text.StartsWith(pfad)).Selected = true;
            // Marking the run as taken over sets DatevUebergabe to 1 on its invoice, and the
            // invoice list no longer offers it.
            Dialoge.Klick(d, "btnIntegriert");
            Assert.Equal(1, new RechkopfBean(db).getRechkopf(rk.Id).DatevUebergabe);
            Assert.Empty(((ListView)Feld(d, "lvDaten")).Items);
        }

        [Fact]
        public void TrustYou_Export_schreibt_die_abgereisten_Gaeste()
        {
            MainForm f = Hauptfenster.Erzeugen();
            // The guest arrived two days ago and leaves today, so the guest counts as departed.
            Buchen(f.getCurrentMandant(), Zimmer(f.getCurrentMandant(), "TY1"), DateTime.Today.AddDays(-2), DateTime.Today, "trust@gast.example");
            string datei = Path.Combine(f.settings.einst.data, "trustyou.csv");

            Hauptfenster.Aufrufen(f, "btnTrustYouExport_Click", null, null);
            Form t = (Form)Feld(f, "dlgTrustYouExport");
            // Prepares the save dialog, and Ausfuehren passes the target path to it; the file is
            // then read from that path.
            Dialoge.Dateidialog(t, "saveFileDialog1");
            Dialoge.Ausfuehren(() => Dialoge.Klick(t, "btnExportieren"), datei);

            string[] zeilen = File.ReadAllLines(datei);
            Assert.Equal("Buchungsnummer;Anrede;Vorname;Nachname;E-Mail;Anreise;Abreise", zeilen[0]);
            // The dates use the current culture's short date format, and the name fields come from
            // Buchen.
            Assert.Contains(zeilen, z => z.EndsWith(";Frau;Tina;Gast;trust@gast.example;" + DateTime.Today.AddDays(-2).ToShortDateString() + ";" + DateTime.Today.ToShortDateString()));
        }

        [Fact]
        public void KNX_Zaehlerstand_lesen_und_Stromsaeule_schalten()
        {
            // A gateway on a loopback address. Counter datapoint 14 reads 123456 and switch
            // datapoint 15 starts off; it is started before the window looks for it.
            BaosGateway g = new BaosGateway("127.0.0.31");
            g.setCounter(14, 123456);
            g.setSwitch(15, false);
            g.start();
            try
            {
                MainForm f = Hauptfenster.Erzeugen(l => l.StromAPI = true);
                LeistungseinheitBean leb = new LeistungseinheitBean(db);
                LeistungseinheitStruct le = leb.getEinheit(Zimmer(f.getCurrentMandant(), "KNX1"));
                // The counter number "14;15" names the counter datapoint first and the switch
                // datapoint second, matching the gateway set up above.
                le.ZaehlerNr = "14;15";
                leb.save(le);
                f.settings.einst.baosip = "127.0.0.31";
                // after the login the main window holds the gateway connection (MainForm.Konstruktor.cs)
                f.useBAOS = true;
                // The connection handler points at the same loopback address as baosip.
                Hauptfenster.Setzen(f, "bi", new BAOSInterfaceHandler("127.0.0.31"));

                Hauptfenster.Aufrufen(f, "btnZaehlerstande_Click", null, null);
                ListView messen = (ListView)Feld(Feld(f, "dlgKBZ"), "lvEinheiten");
                // Readings arrive asynchronously; the KNX1 row shows "?" in column 2 until its
                // value comes in.
                Warten(() => messen.Items.Cast<ListViewItem>().Any(z => z.SubItems[1].Text == "KNX1" && z.SubItems[2].Text != "?"));
                // The raw 123456 is shown as 123.456 with four decimals. The expected text is
                // formatted in the current culture, so the decimal sign matches on any machine.
                Assert.Equal(string.Format("{0:0.0000}", 123.456), messen.Items.Cast<ListViewItem>().Single(z => z.SubItems[1].Text == "KNX1").SubItems[2].Text);

                Hauptfenster.Aufrufen(f, "btnKNXUebersicht_Click", null, null);
                Form s = (Form)Feld(f, "dlgKBS");
                ListViewItem saeule = ((ListView)Feld(s, "lvEinheiten")).Items.Cast<ListViewItem>().Single(z => z.Text == "KNX1");
                // "aus" reflects switch 15 having been set off on the gateway.
                Assert.Equal("aus", saeule.SubItems[3].Text);
                saeule.Selected = true;
                // Switching on the selected row sets datapoint 15 on the gateway and updates
                // column 3 to "ein".
                Dialoge.Klick(s, "tsbtnEinschalten");
                Assert.True(g.isOn(15));
                Assert.Equal("ein", saeule.SubItems[3].Text);
            }
            finally
            {
                // Stopped in every case, so the loopback listener is released for later tests.
                g.stop();
            }
        }

        [Fact]
        public void OTA_Transferprotokoll_zeigt_nur_die_fehlerhaften()
        {
            // One run with result 1 and status "ok" for WL1, and one with result 0 and status
            // "error" for WL2.
            Protokoll("WL1", 1, "ok");
            Protokoll("WL2", 0, "error");
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnOtaTranslog_Click", null, null);
            Form w = (Form)Feld(f, "dlgOtaTransLogAuswertung");
            // Only codes starting with "WL" are compared, so log entries written by other tests do
            // not disturb the lists.
            Func<List<string>> codes = () => ((ListView)Feld(w, "lvEntries")).Items.Cast<ListViewItem>().Select(z => z.SubItems[2].Text).Where(c => c.StartsWith("WL")).ToList();
            Assert.Equal(new[] { "WL1", "WL2" }, codes());

            ((CheckBox)Feld(w, "cbNurFehlerhafte")).Checked = true;

            // With the checkbox set, only the WL2 entry (result 0, status "error") remains.
            Assert.Equal(new[] { "WL2" }, codes());
        }

        /// <summary>
        /// Each channel gets its own room number, 921 to 925, so its mapping and occupancy rows do
        /// not meet another channel's; the rate is the rate code that channel expects, which is
        /// empty for KanalServer.EVLEREX.
        /// </summary>
        [Theory]
        [InlineData(KanalServer.EVLEREX, "921", "")]
        [InlineData(KanalServer.DRATATRA, "922", "10")]
        [InlineData(KanalServer.DORDEREL, "923", "STAY")]
        [InlineData(KanalServer.DIRS21, "924", "55")]
        [InlineData(KanalServer.BELVORIO, "925", "STD")]
        public void Kanal_Worker_sendet_Belegung_und_Preise_und_holt_die_Buchungen(string kanal, string code, string rate)
        {
            Kanal kd = Kanal.Von(kanal);
            // Switches on the channel's licence property, named in kd.Lizenz, by reflection.
            MainForm f = Hauptfenster.Erzeugen(l => typeof(myAccomodLicense).GetProperty(kd.Lizenz).SetValue(l, true));
            int mandant = f.getCurrentMandant();
            int leistung = new LeistungseinheitBean(db).getEinheit(Zimmer(mandant, code)).LeistungId;
            // Stores the login, mapping, next month's occupancy and a price for the room.
            Einrichten(kanal, mandant, code, rate, leistung);
            // A reservation waiting on the channel server: arrival in 30 days for two nights, 2
            // adults and 180. Its id "W" plus the code is what the online-bookings list must show.
            k.Server[kanal].Buchungen.Add(new Buchung { ResId = "W" + code, Zimmer = code, Rate = rate, Anreise = DateTime.Today.AddDays(30), Abreise = DateTime.Today.AddDays(32), Betrag = 180m, Erwachsene = 2, Vorname = "Wera", Nachname = "Worker" });
            ModulWorkerBean mwb = new ModulWorkerBean(db);
            // Naming this workstation as the module's worker makes checkWorkerModules start the
            // channel's timer, as checked below.
            mwb.save(new ModulWorkerStruct { Modul = kd.Modul, IPAdresse = f.ArbeitsplatzIP });
            // Home must be open so that its online-bookings list exists.
            Hauptfenster.Aufrufen(f, "ShowHome");
            Home h = (Home)Feld(f, "dlgHome");
            try
            {
                f.checkWorkerModules();
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Feld(f, kd.Timer);
                Assert.True(timer.Enabled);

                // The tick is called directly. It switches its timer off while the run lasts and
                // back on when the run ends, and Warten waits for that.
                Hauptfenster.Aufrufen(f, kd.Tick, timer, EventArgs.Empty);
                Assert.False(timer.Enabled);
                Warten(() => timer.Enabled);

                // The server must have received both an availability and a price message for the
                // room.
                Assert.Contains(k.Server[kanal].Empfangen.ToList(), m => m.Art == "Verfuegbarkeit" && m.Zimmer == code);
                Assert.Contains(k.Server[kanal].Empfangen.ToList(), m => m.Art == "Preis" && m.Zimmer == code);
                Assert.Contains(((ListView)Feld(Feld(h, "hliOnlineBuchungen"), "lvAnzeige")).Items.Cast<ListViewItem>(), z => z.Text.StartsWith("W" + code));
                // After the run the channel's timed-log lock row is gone; aSelectSQL gives null
                // when no row matches.
                Assert.Null(db.aSelectSQL("select id from timedLog where id = " + kd.Sperre));
            }
            finally
            {
                // Removes the worker row so that later windows do not start this channel.
                mwb.delete(new ModulWorkerStruct { Modul = kd.Modul });
            }
        }

        [Fact]
        public void Kanal_Worker_wartet_solange_ein_anderer_Arbeitsplatz_die_Sperre_haelt()
        {
            MainForm f = Hauptfenster.Erzeugen();
            db.execute("delete from timedLog where id = " + Constants.TIMED_LOG_ID_DORDEREL);
            Assert.True(new DatabaseHandling.TimedLogBean(db).getAccess(Constants.TIMED_LOG_ID_DORDEREL, "10.0.0.99", 2, 3600));
            try
            {
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Feld(f, "otaCheckDorderel");
                timer.Enabled = true;

                Hauptfenster.Aufrufen(f, "otaCheckDorderel_Tick", timer, EventArgs.Empty);

                // The tick leaves the timer running and does not start the worker, so the run is
                // retried on a later tick.
                Assert.True(timer.Enabled);
                Assert.False(((System.ComponentModel.BackgroundWorker)Feld(f, "otaDorderelBackgroundWorker")).IsBusy);
            }
            finally
            {
                // Removes the other workstation's lock so later tests can run this channel.
                db.execute("delete from timedLog where id = " + Constants.TIMED_LOG_ID_DORDEREL);
            }
        }

        [Fact]
        public void Kanal_eines_anderen_Arbeitsplatzes_laeuft_nicht_und_zeigt_SLAVE()
        {
            MainForm f = Hauptfenster.Erzeugen(l => l.AnbindungDirs21 = true);
            ModulWorkerBean mwb = new ModulWorkerBean(db);
            // The module belongs to another address, not this workstation.
            mwb.save(new ModulWorkerStruct { Modul = "otadirs21", IPAdresse = "10.0.0.99" });
            try
            {
                f.checkWorkerModules();

                // A module assigned elsewhere keeps its timer off and shows "OTA Dirs21: SLAVE" in
                // status panel 6.
                Assert.False(((System.Windows.Forms.Timer)Feld(f, "otaCheckDirs21")).Enabled);
                Janus.Windows.UI.StatusBar.UIStatusBarPanel panel = ((Janus.Windows.UI.StatusBar.UIStatusBar)Feld(f, "uiStatusBar1")).Panels[6];
                Assert.True(panel.Visible);
                Assert.Equal("OTA Dirs21: SLAVE", panel.Text);
            }
            finally
            {
                mwb.delete(new ModulWorkerStruct { Modul = "otadirs21" });
            }
        }

        [Fact]
        public void Komplett_Sync_stellt_die_Belegung_aller_Monate_ein()
        {
            MainForm f = Hauptfenster.Erzeugen(l => l.AnbindungDirs21 = true);
            int mandant = f.getCurrentMandant();
            int leistung = new LeistungseinheitBean(db).getEinheit(Zimmer(mandant, "931")).LeistungId;
            // Maxanzahl 1, so the room adds one free unit per day.
            new OtaMappingBean(db).save(new OtaMappingStruct { MandantId = mandant, ExtSystem = "Dirs21", ExtId = "931", ExtBez = "931", ExtTypeCode = "", ExtTypeName = "", Leistungid = leistung, Maxanzahl = 1, Lastchange = DateTime.Now });

            // The sync writes occupancy rows for this channel's mapped rooms.
            Hauptfenster.Aufrufen(f, "btnBelegungenSyncDirs21_Click", null, null);

            List<OtaBelegungStruct> l = new OtaBelegungBean(db).getBelegungen2TransferOnMandant(mandant, "Dirs21").Where(b => b.ExtId == "931").ToList();
            // every month up to OTA_TP_ENDE is written; the next two years are offered for transfer
            Assert.Equal(25, l.Count);
            // With nothing booked, every day of the current month shows one free unit; a 30-day
            // month gives 30 copies of the symbol.
            Assert.Equal(Kanal.Frei(1, DateTime.Today.Year, DateTime.Today.Month), l.Single(b => b.Jahr == DateTime.Today.Year && b.Monat == DateTime.Today.Month).Belegung);
        }

        [Fact]
        public void Geplanter_Gesamtuebertrag_stellt_die_Belegung_zu_seiner_Zeit_ein()
        {
            MainForm f = Hauptfenster.Erzeugen(l => l.AnbindungEvleRex = true);
            int mandant = f.getCurrentMandant();
            int leistung = new LeistungseinheitBean(db).getEinheit(Zimmer(mandant, "941")).LeistungId;
            new OtaMappingBean(db).save(new OtaMappingStruct { MandantId = mandant, ExtSystem = "Evlerex", ExtId = "941", ExtBez = "941", ExtTypeCode = "", ExtTypeName = "", Leistungid = leistung, Maxanzahl = 1, Lastchange = DateTime.Now });
            OtaCompleteTransferBean ctb = new OtaCompleteTransferBean(db);
            // Two entries, one for now and one a minute later, so one of them matches even if the
            // minute turns before the tick. Wochentag is DayOfWeek as int (Sunday 0), and Uhrzeit
            // is written without a leading zero, e.g. 7:05.
            foreach (DateTime zeit in new[] { DateTime.Now, DateTime.Now.AddMinutes(1) })
                ctb.save(new OtaCompleteTransferStruct { MandantId = mandant, ExtSystem = "Evlerex", Wochentag = (int)zeit.DayOfWeek, Uhrzeit = zeit.ToString("H:mm"), Lastchange = DateTime.Now });
            ModulWorkerBean mwb = new ModulWorkerBean(db);
            // Naming this workstation for the otawintop module starts the complete-transfer timer
            // in checkWorkerModules.
            mwb.save(new ModulWorkerStruct { Modul = "otawintop", IPAdresse = f.ArbeitsplatzIP });
            try
            {
                f.checkWorkerModules();
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Feld(f, "otaCheckEvleRexGesamtuebertrag");
                Assert.True(timer.Enabled);

                // The tick finds the entry for the current day and time and writes the occupancy
                // rows.
                Hauptfenster.Aufrufen(f, "otaCheckEvleRexGesamtuebertrag_Tick", timer, EventArgs.Empty);

                Assert.Contains(new OtaBelegungBean(db).getBelegungen2TransferOnMandant(mandant, "Evlerex"), b => b.ExtId == "941" && b.Monat == DateTime.Today.Month);
            }
            finally
            {
                // otawintop is also the module of the channel's regular timer otaCheckEvleRex (see
                // Kanal.Von), so that timer is switched off too after the worker row is removed.
                mwb.delete(new ModulWorkerStruct { Modul = "otawintop" });
                ((System.Windows.Forms.Timer)Feld(f, "otaCheckEvleRex")).Enabled = false;
            }
        }

        [Fact]
        public void Automatische_Sicherung_schreibt_zu_ihrer_Zeit_die_Datei()
        {
            MainForm f = Hauptfenster.Erzeugen();
            string pfad = Path.Combine(f.settings.einst.data, "sik");
            Directory.CreateDirectory(pfad);
            // The backup goes to this folder under the test data directory.
            f.settings.einst.dbsicherungspfad = pfad;
            ParameterBean pb = new ParameterBean(db);
            // Same scheme as the transfer times: now and one minute later, in H:mm.
            pb.save(new ParameterStruct("DBSicherungZeit1", DateTime.Now.ToString("H:mm")), "DBSicherungZeit1");
            pb.save(new ParameterStruct("DBSicherungZeit2", DateTime.Now.AddMinutes(1).ToString("H:mm")), "DBSicherungZeit2");
            ModulWorkerBean mwb = new ModulWorkerBean(db);
            // The worker row names the address from Util.getIP.
            mwb.save(new ModulWorkerStruct { Modul = "dbsik", IPAdresse = Util.getIP() });
            try
            {
                f.checkWorkerModules();
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Feld(f, "timerDBSik");
                Assert.True(timer.Enabled);

                Hauptfenster.Aufrufen(f, "timerDBSik_Tick", timer, EventArgs.Empty);

                // Expected name: database name, weekday text and the hour padded to two digits,
                // e.g. a run at 9:xx ends in "_09.bak".
                string datei = string.Format("{0}_{1}_{2:00}.bak", f.settings.einst.dbname, Util.getWochentag((int)DateTime.Now.DayOfWeek), DateTime.Now.Hour);
                Assert.True(File.Exists(Path.Combine(pfad, datei)), datei);
                // Status panel 8 reports the result of the backup.
                Assert.StartsWith("Automatische Sicherung erfolgreich", ((Janus.Windows.UI.StatusBar.UIStatusBar)Feld(f, "uiStatusBar1")).Panels[8].Text);
            }
            finally
            {
                mwb.delete(new ModulWorkerStruct { Modul = "dbsik" });
                // Both backup times are reset, so the timer of a later window does not back up
                // again.
                pb.save(new ParameterStruct("DBSicherungZeit1", ""), "DBSicherungZeit1");
                pb.save(new ParameterStruct("DBSicherungZeit2", ""), "DBSicherungZeit2");
            }
        }

        [Fact]
        public void Teile_oeffnen_aus_ihren_Befehlen()
        {
            // The licence flags for the statistics and registration-form export commands are set
            // before the window is built.
            MainForm f = Hauptfenster.Erzeugen(l => { l.AnbindungEStatistik = true; l.MeldescheinExport = true; });
            // The client gets a house record before the commands run.
            new ObjektBean(db).save(new ObjektStruct { MandantId = f.getCurrentMandant(), Hausname = "Testhotel", Lastchange = DateTime.Now });
            List<Form> modal = new List<Form>();
            // The formular callback receives each modal form shown during the calls, records it
            // and closes it, so every call returns.
            Dialoge.Ausfuehren(() =>
            {
                Hauptfenster.Aufrufen(f, "btnLandesamtStatistik_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnMsExport_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnImportieren_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnBelvoRioBuchungsraten_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnKonditionenSetzen_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnTextverarbeitungStarten_Click", null, null);
                Hauptfenster.Aufrufen(f, "btnTSEExport_Click", null, null);
            }, formular: d => { modal.Add(d); d.Close(); });

            // These six windows open modeless and stay visible after their command.
            foreach (string dlg in new[] { "dlgEStatistik", "dlgMsExport", "dlgAdressImport", "dlgBuchungsraten", "dlgKonditionen", "dlgEditorMulti" })
                Assert.True(((Form)Feld(f, dlg)).Visible, dlg);
            // Of all seven commands, only the TSE export opens a modal form.
            Assert.IsType<TSEExport>(Assert.Single(modal));
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>What the main window keeps per channel: licence flag, module, timer, its tick and the timed-log id.</summary>
        private class Kanal
        {
            /// <summary>
            /// Lizenz is the licence property name, Modul the ModulWorker module, Timer the timer
            /// field and Tick the handler name on MainForm; Sperre is the timed-log row a run holds
            /// while working.
            /// </summary>
            public string Lizenz, Modul, Timer, Tick;
            public int Sperre;

            /// <summary>
            /// Any value other than the first four constants, KanalServer.BELVORIO included, falls
            /// to the default entry, whose lock id is TIMED_LOG_ID_TOMAS.
            /// </summary>
            public static Kanal Von(string kanal)
            {
                switch (kanal)
                {
                    case KanalServer.EVLEREX: return new Kanal { Lizenz = "AnbindungEvleRex", Modul = "otawintop", Timer = "otaCheckEvleRex", Tick = "otaCheck_Tick", Sperre = Constants.TIMED_LOG_ID_EVLEREX };
                    case KanalServer.DRATATRA: return new Kanal { Lizenz = "AnbindungDRATATRA", Modul = "otahns", Timer = "otaCheckDRATATRA", Tick = "otaCheckDRATATRA_Tick", Sperre = Constants.TIMED_LOG_ID_DRATATRA };
                    case KanalServer.DORDEREL: return new Kanal { Lizenz = "AnbindungDorderel", Modul = "otavioma", Timer = "otaCheckDorderel", Tick = "otaCheckDorderel_Tick", Sperre = Constants.TIMED_LOG_ID_DORDEREL };
                    case KanalServer.DIRS21: return new Kanal { Lizenz = "AnbindungDirs21", Modul = "otadirs21", Timer = "otaCheckDirs21", Tick = "otaCheckDirs21_Tick", Sperre = Constants.TIMED_LOG_ID_DIRS21 };
                    default: return new Kanal { Lizenz = "AnbindungBelvoRio", Modul = "otamyirs", Timer = "otaCheckBelvoRio", Tick = "otaCheckBelvoRio_Tick", Sperre = Constants.TIMED_LOG_ID_TOMAS };
                }
            }

            /// <summary>Occupancy string of a month with the same number of free units each day.</summary>
            public static string Frei(int frei, int jahr, int monat)
            {
                // Repeats the table entry at index frei of Util.prepareEncodingBelegungBytes once
                // per day of the month. March 2025 with frei 2 gives 31 copies of entry 2.
                return string.Concat(Enumerable.Repeat((string)Util.prepareEncodingBelegungBytes()[frei], DateTime.DaysInMonth(jahr, monat)));
            }
        }

        /// <summary>The channel login, the room's mapping, next month's free rooms and a price queued for it.</summary>
        private void Einrichten(string kanal, int mandant, string code, string rate, int leistung)
        {
            // The first day of next month; in May this is 1 June.
            DateTime monat = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            // a worker goes through every login of its channel; other tests' logins name houses the stand-in doesn't know
            foreach (string tabelle in new[] { "otaloginEvlerex", "otaloginDRATATRA", "otaloginDorderel", "otaloginDirs21", "otaTomasLogin", "otaTomasHotelIDs" })
                db.execute("delete from " + tabelle);
            // KanalServer.BELVORIO keeps login, hotel id, mapping, occupancy and prices in its own
            // tables, so it returns after filling those.
            if (kanal == KanalServer.BELVORIO)
            {
                new OtaTomasLoginBean(db).save(new OtaTomasLoginStruct { MandantId = mandant, AgentDutyCode = "d", Mandant = "w", Benutzer = "w", Passwort = "pw", Lastchange = DateTime.Now });
                new OtaTomasHotelIDsBean(db).save(new OtaTomasHotelIDsStruct { MandantId = mandant, TomasID = "W" + mandant, LetzteAbholung = DateTime.Now.AddDays(-1), Lastchange = DateTime.Now });
                new OtaTomasMappingBean(db).save(new OtaTomasMappingStruct { MandantId = mandant, HotelID = "W" + mandant, InvCode = code, Rate = rate, RateCat = "", Leistungid = leistung, Status = 0, Lastchange = DateTime.Now });
                new OtaTomasBelegungBean(db).save(new OtaTomasBelegungStruct { MandantId = mandant, HotelID = "W" + mandant, InvCode = code, Rate = rate, RateCat = "", LeistungId = leistung, Jahr = monat.Year, Monat = monat.Month, Belegung = Kanal.Frei(2, monat.Year, monat.Month), BelegungTransfered = "", Lastchange = DateTime.Now });
                new OtaTomasPreiseBean(db).save(new OtaTomasPreiseStruct { MandantId = mandant, HotelID = "W" + mandant, InvCode = code, Rate = rate, FromDate = monat, ToDate = monat.AddDays(6), PriceType = 1, FromCond = 1, ToCond = 99, Persons = 2, Amount = 90, LeistungId = leistung, Lastchange = DateTime.Now });
                return;
            }
            // EVLEREX rows are stored under "Evlerex"; the other channels use their constant's
            // text as ExtSystem.
            string ext = kanal == KanalServer.EVLEREX ? "Evlerex" : kanal;
            if (kanal == KanalServer.EVLEREX)
                new OtaLoginEvlerexBean(db).save(new OtaLoginEvlerexStruct { MandantId = mandant, HausId = 9200 + mandant, Kennung = "w", Hausname = "W", UserId = 1, Lastchange = DateTime.Now });
            else if (kanal == KanalServer.DRATATRA)
                new OtaLoginDRATATRABean(db).save(new OtaLoginDRATATRAStruct { MandantId = mandant, AgentDutyCode = "d", AgentSine = "s", HotelCode = "W" + mandant, RequestorID = "w", RequestorName = "w", RequestorPassword = "pw", Lastchange = DateTime.Now });
            else if (kanal == KanalServer.DORDEREL)
                new DatabaseHandling.OtaLoginDorderelBean(db).save(new DatabaseHandling.OtaLoginDorderelStruct { MandantId = mandant, Hotelname = "W", HotelCode = "W" + mandant, Login = "home", Passwort = "pw", Lastchange = DateTime.Now });
            else
                new DatabaseHandling.OtaLoginDirs21Bean(db).save(new DatabaseHandling.OtaLoginDirs21Struct { MandantId = mandant, PropertyId = 9200 + mandant, PropertyPasswort = "pw", Lastchange = DateTime.Now });
            // Maxanzahl 2 matches the two free units per day written to next month's occupancy.
            new OtaMappingBean(db).save(new OtaMappingStruct { MandantId = mandant, ExtSystem = ext, ExtId = code, ExtBez = code, ExtTypeCode = "", ExtTypeName = "", Leistungid = leistung, Maxanzahl = 2, Lastchange = DateTime.Now });
            new OtaBelegungBean(db).save(new OtaBelegungStruct { MandantId = mandant, ExtSystem = ext, ExtId = code, LeistungId = leistung, Jahr = monat.Year, Monat = monat.Month, Belegung = Kanal.Frei(2, monat.Year, monat.Month), BelegungTransfered = "", Lastchange = DateTime.Now });
            // A price of 90 for 2 persons over the first seven days of next month, under the
            // channel's rate code.
            new OtaPreiseBean(db).save(new OtaPreiseStruct { MandantId = mandant, ExtSystem = ext, ExtId = code, LeistungId = leistung, RatePlanCode = rate, Von = monat, Bis = monat.AddDays(6), AnzPers = 2, Preis = 90, Lastchange = DateTime.Now });
        }

        private void Protokoll(string invcode, int ergebnis, string status)
        {
            // One transfer run whose result is ergebnis, and below it one detail row for invcode
            // with the given status, for today and the next three days.
            OtaTransLogStruct tl = new OtaTransLogStruct { extSystem = "Dorderel", hotelcode = "WLOG", anzmeld = 1, at = DateTime.Now, result = ergebnis, requestxml = "", resultxml = "" };
            new OtaTransLogBean(db).save(tl);
            new OtaTransLogDetailBean(db).save(new OtaTransLogDetailStruct(tl.id) { invcode = invcode, von = DateTime.Today, bis = DateTime.Today.AddDays(3), anzahl = 2, status = status });
        }

        /// <summary>Pumps the window messages until the condition holds (at most a minute).</summary>
        private static void Warten(Func<bool> fertig)
        {
            // Messages are pumped on this thread with DoEvents, so form timers and worker
            // completion events run while waiting. The check is polled every 20 ms.
            DateTime ende = DateTime.Now.AddMinutes(1);
            while (!fertig() && DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more, so the test fails if a minute passed without the condition
            // holding.
            Assert.True(fertig());
        }

        private int Zahl(string sql)
        {
            // Reads the first column of the first row and converts it to int.
            return Convert.ToInt32(db.aSelectSQL(sql)[0].getValue());
        }

        /// <summary>A room category with one room of the client; returns the room's id.</summary>
        private int Zimmer(int mandant, string nummer)
        {
            LeistungBean lb = new LeistungBean(db);
            // A room category valid from a year ago up to Constants.SYSTEM_ENDE, for 1 to 4
            // persons.
            lb.save(new LeistungStruct { MandantId = mandant, Nummer = nummer, Bezeichnung = "Zimmer " + nummer, GueltigAb = DateTime.Today.AddYears(-1), GueltigBis = Constants.SYSTEM_ENDE, MinPers = 1, MaxPers = 4, MinErw = 1, MaxErw = 3, MaxKinder = 2, Lastchange = DateTime.Now });
            // The category id is read back by client and number.
            int leistung = lb.getLeistung(mandant, nummer).Id;
            LeistungseinheitBean leb = new LeistungseinheitBean(db);
            leb.save(new LeistungseinheitStruct { LeistungId = leistung, Nummer = nummer, Bezeichnung = nummer, Beschreibung = "", Etage = "", ZaehlerNr = "", TPOrder = "", DCOStatus = "", DCOAt = Util.getMinDate(), Lastchange = DateTime.Now });
            // Single expects exactly one unit under the category and returns its id.
            return leb.getEinheiten(leistung).Single().Id;
        }

        /// <summary>An occupancy of a guest (Frau Tina Gast) with its booking and position; returns the occupancy's id.</summary>
        private int Buchen(int mandant, int zimmer, DateTime von, DateTime bis, string email)
        {
            LeistungseinheitStruct le = new LeistungseinheitBean(db).getEinheit(zimmer);
            // Arrival at 14:00 on von and departure at 10:00 on bis; Info carries the guest name.
            BelegungenStruct b = new BelegungenStruct { Mandantid = mandant, Leistungid = le.LeistungId, Leistungseinheitid = zimmer, Info = "Gast, Tina", Externalid = "", Von = von.AddHours(14), Bis = bis.AddHours(10), Status = Constants.STATUS_GUELTIG, Lastchange = DateTime.Now, ReservierungBis = Util.getMinDate() };
            new BelegungenBean(db).save(b);
            BuchungenStruct bu = new BuchungenStruct { Anrede = "Frau", Vorname = "Tina", Nachname = "Gast", EMail = email, Besonderheit = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now };
            new BuchungenBean(db).save(bu);
            // The position links the booking to the occupancy. AnzNaechte is the whole days
            // between the dates: yesterday to tomorrow gives 2.
            new BuchungposBean(db).save(new BuchungposStruct { Mandantid = mandant, Buchungid = bu.Id, Belegungid = b.Id, Leistungid = le.LeistungId, Leistungseinheitid = zimmer, Anzpers = 1, AnzNaechte = (bis - von).Days, MsNr = "", Storniert = Util.getMinDate(), Lastchange = DateTime.Now });
            return b.Id;
        }
    }
}
