/*
 * Drives the front-office dialogs of MainForm end to end against a test database and checks the
 * results through the Bean classes. Each test opens the main window with Hauptfenster.Erzeugen,
 * reads the private dialog fields with Feld, and calls private handlers by reflection through
 * Rufe, Text and Leiste. Modal dialogs run inside Dialoge.Ausfuehren: a formular callback answers
 * each form that opens, and the call returns the texts of the message boxes shown. Occupancy-plan
 * tests turn dates into TimeLine pixel points with Punkt and replay protected mouse events with
 * Maus to draw or drag bookings. Rows left by other tests may be present, so each test works in
 * its own category (BP, BV, MZ …) and filters out "Dummy" occupancies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Exports.Tests;
using Janus.Windows.ButtonBar;
using Janus.Windows.TimeLine;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>
    /// Front office: guest file, occupancy plan with the booking dialog and its
    /// multi-room wizard, offers, services and prices, extra services, events, address selection
    /// and the occupancy map, opened as MainForm opens them.
    /// </summary>
    public class FrontOfficeTests
    {
        /// <summary>
        /// The assertions read data back through Beans built on this connection, so they check what
        /// the dialogs stored rather than what they display.
        /// </summary>
        private readonly database db = TestDatenbank.Oeffnen();

        /// <summary>
        /// Creates a guest, edits and finds it, ties a feature (Merkmal) to it and deletes it. The
        /// feature is saved directly first so that the tree tvMerkmale has a "Vorlieben" group to
        /// tick.
        /// </summary>
        [Fact]
        public void Gast_mit_Merkmal_anlegen_aendern_suchen_und_loeschen()
        {
            MainForm f = Hauptfenster.Erzeugen();
            new MerkmalstammBean(db).save(new MerkmalstammStruct { MandantId = f.getCurrentMandant(), Gruppe = "Vorlieben", Bezeichnung = "Allergiker", Lastchange = DateTime.Now }, 0);
            // startGastdaten keeps the dialog in the private field dlgGastdaten, which is where
            // Feld reads it from.
            f.startGastdaten();
            Gastdaten g = (Gastdaten)Feld(f, "dlgGastdaten");

            Rufe(g, "doNeuerGast");
            Text(g, "tbNachname", "Kartei");
            Text(g, "tbVorname", "Karl");
            Text(g, "tbOrt", "Lindau");
            // The first save inserts and sets CurrentGastId above 0. The second save below reuses
            // that id, so it must update the row, which the Ort read-back confirms.
            Rufe(g, "doGastSpeichern");
            int id = g.CurrentGastId;
            Assert.True(id > 0);
            Text(g, "tbOrt", "Bregenz");
            Rufe(g, "doGastSpeichern");
            Assert.Equal("Bregenz", new GastdatenBean(db).getGast(id).Ort);

            // loadData rebuilds the feature tree so that the feature saved at the start appears;
            // it is found by the group key "Vorlieben" and then as that group's first child.
            g.loadData();
            TreeNode merkmal = ((TreeView)Feld(g, "tvMerkmale")).Nodes["Vorlieben"].Nodes[0];
            merkmal.Checked = true;
            // Ticking the node alone stores nothing; the click handler writes the assignment. The
            // Hashtable it fills is keyed by whatever the node carries in Tag.
            Rufe(g, "tvMerkmale_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(merkmal, MouseButtons.Left, 1, 0, 0));
            Assert.True(new MerkmalzuweisungBean(db).getHashtable(f.getCurrentMandant(), id, false).ContainsKey(merkmal.Tag));

            // The search text uses the "name, first name" form. Each result item carries the guest
            // id in Tag, so the cast to int finds the saved guest.
            Text(g, "suchFirmaName", "Kartei, Karl");
            g.Suchen();
            Assert.Contains(((ListView)Feld(g, "lvSuchergebnis")).Items.Cast<ListViewItem>(), i => (int)i.Tag == id);

            // "komplett löschen" (Nein), dann die Rückfrage mit Ja
            List<string> fragen = Dialoge.Ausfuehren(() => Leiste(g, "gdBereiche", "GastLoeschen"),
                antwort: t => t.StartsWith("Soll die Gastadresse") ? DialogResult.No : DialogResult.Yes);
            // Ausfuehren returns every message text shown. Two questions starting with "Soll"
            // prove that the follow-up question came after the first No, and getGast returning
            // null proves that the deletion still went through.
            Assert.Equal(2, fragen.Count(t => t.StartsWith("Soll")));
            Assert.Null(new GastdatenBean(db).getGast(id));
        }

        /// <summary>
        /// Draws a two-night booking in the plan, lets the booking dialog price it and checks the
        /// stored times, the totals and the plan row.
        /// </summary>
        [Fact]
        public void Neue_Buchung_im_Belegungsplan_mit_Preis_aus_dem_Buchungsdialog()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Stammdaten(f.getCurrentMandant());
            int leistung;
            // Zimmer creates category "BP" with one room and returns the room ids; the category id
            // comes back through leistung.
            int[] zimmer = Zimmer(f.getCurrentMandant(), "BP", 1, out leistung);
            // Each plan test uses its own distance from today (30, 40, 50, 60, 70 days), so its
            // stay does not overlap another test's stay.
            DateTime an = DateTime.Today.AddDays(30);
            // A price for exactly 2 nights and 2 persons, so the total the dialog computes for
            // this stay must be 180.
            Preis(f.getCurrentMandant(), leistung, 2, 2, 180);
            Belegungsplan bp = Plan(f, an);

            // Releasing the mouse opens LeistungBuchen modally; Knopf answers it by clicking OK,
            // which saves the booking.
            Dialoge.Ausfuehren(() => Ziehen(bp, zimmer[0], an, an.AddDays(2)), formular: Knopf<LeistungBuchen>("btnOK"));

            // Placeholder rows have Info "Dummy". Without them, Single requires exactly one real
            // occupancy in this new room.
            BelegungenStruct bel = new BelegungenBean(db).getBelegungenFromLeistungeinheitId(zimmer[0]).Single(b => b.Info != "Dummy");
            // The drag ran from noon to noon, yet the stay is stored with fixed hours. With
            // arrival day D at midnight, Von is D 13:00 and Bis is D+2 11:00.
            Assert.Equal(an.AddHours(13), bel.Von);
            Assert.Equal(an.AddDays(2).AddHours(11), bel.Bis);
            // The occupancy must have exactly one booking position, and that position's total and
            // the whole booking's total both equal the 180 price.
            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(bel.Id).Single();
            Assert.Equal(180, pos.Gesamtpreis);
            Assert.Equal(180, new BuchungenBean(db).getBuchungGesamtpreis(pos.Buchungid, false));
            // After saving, the plan's dataset holds a row whose pid is the new occupancy id.
            Assert.Contains(Zeilen(bp), r => r.pid == bel.Id);
        }


        /// <summary>
        /// Moves a booking by two days, then pulls its right edge one day further, and checks the
        /// dates, the number of nights and the change history.
        /// </summary>
        [Fact]
        public void Buchung_verschieben_und_verlaengern_mit_Aenderungsverlauf()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Stammdaten(f.getCurrentMandant());
            int leistung;
            int zimmer = Zimmer(f.getCurrentMandant(), "BV", 1, out leistung)[0];
            DateTime an = DateTime.Today.AddDays(40);
            Belegungsplan bp = Plan(f, an);
            Dialoge.Ausfuehren(() => Ziehen(bp, zimmer, an, an.AddDays(2)), formular: Knopf<LeistungBuchen>("btnOK"));
            int id = new BelegungenBean(db).getBelegungenFromLeistungeinheitId(zimmer).Single(b => b.Info != "Dummy").Id;

            // um zwei Tage verschieben, dann den rechten Rand um einen Tag weiter ziehen
            Dialoge.Ausfuehren(() => Schieben(bp, Punkt(bp, zimmer, an.AddDays(1).AddHours(12)), 2), formular: Knopf<LeistungBuchen>("btnOK"));
            // Grabbing noon of day one hits the middle of the item, so the whole stay moves: Von
            // becomes D+2 13:00 and Bis becomes D+4 11:00. The second grab sits at D+4 11:00 minus
            // 3 pixels, just inside the item's right end, so only the edge moves: Bis becomes D+5
            // 11:00.
            Dialoge.Ausfuehren(() => Schieben(bp, Punkt(bp, zimmer, an.AddDays(4).AddHours(11), -3), 1), formular: Knopf<LeistungBuchen>("btnOK"));

            BelegungenStruct bel = new BelegungenBean(db).getBelegung(id);
            Assert.Equal(an.AddDays(2).AddHours(13), bel.Von);
            Assert.Equal(an.AddDays(5).AddHours(11), bel.Bis);
            // From D+2 to D+5 gives three nights, and the position must follow the resized stay.
            Assert.Equal(3, new BuchungposBean(db).getBuchungposFromBelegungid(id).Single().AnzNaechte);

            // A right click on the stay gives the plan a current booking, and the menu handler
            // called next acts on it.
            Maus(bp, "OnMouseDown", Punkt(bp, zimmer, an.AddDays(3).AddHours(12)), MouseButtons.Right);
            List<string[]> zeilen = new List<string[]>();
            // The history window is modal. The callback copies each row's column texts while the
            // window is still open, then closes it so that Ausfuehren returns.
            Dialoge.Ausfuehren(() => Rufe(bp, "btnAenderungsverlauf_Click", null, null), formular: d =>
            {
                if (!(d is BelegungHistorie))
                    return;
                zeilen.AddRange(((ListView)Feld(d, "lvHistorie")).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text).ToArray()));
                d.Close();
            });
            // Column 1 names the changed field. The history must contain the original arrival date
            // and the departure D+4 that lay between the two drags, so both edits were logged.
            Assert.Contains(zeilen, z => z[1] == "Anreisedatum" && z.Contains(an.ToShortDateString()));
            Assert.Contains(zeilen, z => z[1] == "Abreisedatum" && z.Contains(an.AddDays(4).ToShortDateString()));
        }

        /// <summary>
        /// Cancels a one-night booking through the plan's context-menu handler; both the occupancy
        /// and its booking must end with the deleted status.
        /// </summary>
        [Fact]
        public void Buchung_im_Belegungsplan_stornieren()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Stammdaten(f.getCurrentMandant());
            int leistung;
            int zimmer = Zimmer(f.getCurrentMandant(), "BS", 1, out leistung)[0];
            DateTime an = DateTime.Today.AddDays(50);
            Belegungsplan bp = Plan(f, an);
            Dialoge.Ausfuehren(() => Ziehen(bp, zimmer, an, an.AddDays(1)), formular: Knopf<LeistungBuchen>("btnOK"));
            int id = new BelegungenBean(db).getBelegungenFromLeistungeinheitId(zimmer).Single(b => b.Info != "Dummy").Id;
            // The booking id is taken here so that the booking's own status can also be checked
            // after the cancellation.
            int buchung = new BuchungposBean(db).getBuchungposFromBelegungid(id).Single().Buchungid;

            // 18:00 on the arrival day lies inside the stay (13:00 to 11:00 the next day), so the
            // right click lands on the item.
            Maus(bp, "OnMouseDown", Punkt(bp, zimmer, an.AddHours(18)), MouseButtons.Right);
            List<string> fragen = Dialoge.Ausfuehren(() => Rufe(bp, "btnBuchungStornieren_Click", null, null));

            // The confirmation question must appear exactly once; the status checks below show
            // that it was accepted.
            Assert.Single(fragen, t => t.StartsWith("Soll die Buchung wirklich storniert werden?"));
            Assert.Equal(Constants.STATUS_GELOESCHT, new BelegungenBean(db).getBelegung(id).Status);
            Assert.Equal(Constants.STATUS_GELOESCHT, new BuchungenBean(db).getBuchung(buchung).Status);
        }

        /// <summary>
        /// Uses the multi-room wizard to book three rooms of one category as a single booking, then
        /// checks that unticking and reticking a room in the wizard leaves it booked.
        /// </summary>
        [Fact]
        public void Assistent_bucht_mehrere_Zimmer_zu_einer_Buchung()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Stammdaten(f.getCurrentMandant());
            int leistung;
            // Three rooms MZ1 to MZ3; the stay is drawn in the first room and the wizard adds the
            // other two.
            int[] zimmer = Zimmer(f.getCurrentMandant(), "MZ", 3, out leistung);
            DateTime an = DateTime.Today.AddDays(60);
            Belegungsplan bp = Plan(f, an);

            // The booking dialog opens the wizard modally, so a nested Ausfuehren answers the
            // wizard. OK on LeistungBuchen is clicked only after the wizard has saved.
            Dialoge.Ausfuehren(() => Ziehen(bp, zimmer[0], an, an.AddDays(2)), formular: d =>
            {
                if (!(d is LeistungBuchen))
                    return;
                Dialoge.Ausfuehren(() => Dialoge.Klick(d, "btnMehrereZimmer"), formular: w =>
                {
                    if (!(w is LeistungBuchenWizard))
                        return;
                    // die beiden anderen Zimmer der Kategorie ankreuzen und speichern
                    TreeView tv = (TreeView)Feld(w, "tvZimmer");
                    // The tree holds category nodes with room nodes below them. Only second-level
                    // nodes that start with "MZ" and are still unticked are ticked, which keeps
                    // other tests' rooms out.
                    foreach (TreeNode n in tv.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).Where(n => !n.Checked && n.Text.StartsWith("MZ")))
                    {
                        n.Checked = true;
                        // As with a real click, SelectedNode is set before the click handler runs
                        // for that node.
                        tv.SelectedNode = n;
                        Rufe(w, "tvZimmer_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, 0, 0));
                    }
                    Dialoge.Klick(w, "btnSpeichern");
                });
                Dialoge.Klick(d, "btnOK");
            });

            // Collects the real occupancies of all three rooms, whichever room the wizard put them
            // in.
            List<BelegungenStruct> bel = zimmer.SelectMany(z => new BelegungenBean(db).getBelegungenFromLeistungeinheitId(z)).Where(b => b.Info != "Dummy").ToList();
            Assert.Equal(3, bel.Count);
            // One shared GruppeId ties the three occupancies together, and one Buchungid across
            // the three positions means a single booking.
            Assert.Single(bel.Select(b => b.GruppeId).Distinct());
            List<BuchungposStruct> pos = bel.SelectMany(b => new BuchungposBean(db).getBuchungposFromBelegungid(b.Id)).ToList();
            Assert.Equal(3, pos.Count);
            Assert.Single(pos.Select(p => p.Buchungid).Distinct());

            // im Assistenten ein gebuchtes Zimmer ab- und wieder angekreuzt: es bleibt gebucht
            LeistungBuchen lb = new LeistungBuchen(f, db, bel[0].Id, bel[0].Leistungseinheitid);
            lb.load(bel[0].Id);
            lb.Show();
            Dialoge.Ausfuehren(() => Dialoge.Klick(lb, "btnMehrereZimmer"), formular: w =>
            {
                if (!(w is LeistungBuchenWizard))
                    return;
                TreeView tv = (TreeView)Feld(w, "tvZimmer");
                TreeNode n = tv.Nodes.Cast<TreeNode>().SelectMany(r => r.Nodes.Cast<TreeNode>()).Last(k => k.Checked && k.Text.StartsWith("MZ"));
                // Two click rounds on the same node: first untick, then tick again, each passed
                // through the click handler.
                foreach (bool haken in new[] { false, true })
                {
                    n.Checked = haken;
                    tv.SelectedNode = n;
                    Rufe(w, "tvZimmer_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, 0, 0));
                }
                Dialoge.Klick(w, "btnSpeichern");
            });
            // Any message shown while the dialog closes is answered by Ausfuehren.
            Dialoge.Ausfuehren(() => lb.Close());
            // None of the three occupancies may carry the deleted status after the untick and
            // retick.
            Assert.All(bel, b => Assert.NotEqual(Constants.STATUS_GELOESCHT, new BelegungenBean(db).getBelegung(b.Id).Status));
        }


        /// <summary>
        /// Saves an offer built from a template, checks the stored document and the PDF handed to
        /// the mail program, and then takes the offer over into a new booking.
        /// </summary>
        [Fact]
        public void Angebot_aus_Vorlage_als_Dokument_gespeichert_und_gebucht()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            Stammdaten(mandant);
            int leistung;
            int zimmer = Zimmer(mandant, "AN", 1, out leistung)[0];
            GastdatenStruct gast = new GastdatenStruct { MandantId = mandant, Vorname = "Anna", Nachname = "Angebot", EMail = "" };
            new GastdatenBean(db).save(gast);
            // Backslashes become forward slashes so that the template folder can be created on a
            // file system that uses '/', which this test also relies on for the shell script and
            // libc chmod below.
            string dir = f.VorlagenVerzeichnis.Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // Writes a minimal template in WordprocessingML under ang_standard.dotx; the stored
            // offer document must later contain its text.
            TXTextControl.TextControl tc = new TXTextControl.TextControl { Text = "Unser Angebot" };
            tc.Save(out byte[] vorlage, TXTextControl.BinaryStreamType.WordprocessingML);
            File.WriteAllBytes(Path.Combine(dir, "ang_standard.dotx"), vorlage);
            DateTime an = DateTime.Today.AddDays(70);

            // startAngebot keeps the offer dialog in dlgAngebote. The address link then opens the
            // guest file as a picker, and Gast answers it with this guest.
            f.startAngebot(0);
            AngebotErstellen a = (AngebotErstellen)Feld(f, "dlgAngebote");
            Dialoge.Ausfuehren(() => Rufe(a, "labelAdresse_LinkClicked", null, null), formular: Gast(gast.Id));
            Rufe(a, "New");
            Util.selectComboBoxValue((ComboBox)Feld(a, "cbLeistung"), leistung);
            ((DateTimePicker)Feld(a, "dtpVon")).Value = an;
            ((DateTimePicker)Feld(a, "dtpBis")).Value = an.AddDays(3);
            // Two persons over three nights with a manual total of 300. Per night that would be
            // 100,00, which the list must not show.
            Text(a, "tbAnzahl", "2");
            ((CheckBox)Feld(a, "checkManuell")).Checked = true;
            Text(a, "tbPreis", "300,00");
            Rufe(a, "btnSave_Click", null, EventArgs.Empty);
            // Single requires exactly one offer for this guest.
            int angebot = new AngeboteBean(db).getAngebotFromGastId(gast.Id).Single().Id;
            // the saved offer's row shows the total again, not the price per night
            Rufe(a, "loadAngebotPos", angebot);
            // Column 7 of the first row shows the total with a decimal comma and the euro sign.
            Assert.Equal("300,00 €", ((ListView)Feld(a, "lvBuchungen")).Items[0].SubItems[7].Text);
            // Creating the PDF also stores the document under the reference "ang" and the offer
            // id, which the next line reads.
            Dialoge.Ausfuehren(() => Rufe(a, "btnPDFErstellen_Click", null, EventArgs.Empty));

            SchriftverkehrStruct dok = new SchriftverkehrBean(db, false).getLastDocumentsOnRefId("ang", angebot).Single();
            TXTextControl.TextControl geladen = new TXTextControl.TextControl();
            // The stored bytes are loaded back into a text control to prove that the template text
            // reached the document.
            geladen.Load(dok.DocData, TXTextControl.BinaryStreamType.WordprocessingML);
            Assert.Contains("Unser Angebot", geladen.Text);

            // "PDF per EMail": das Mailprogramm (hier ein Skript, das die Argumente notiert, die Dateien nennen) bekommt das PDF
            string mail = f.sAppPath + "mail.sh", dateien = f.sAppPath + "mail.txt";
            // The script writes only those arguments that are existing files into a temporary file
            // and then renames it. The file therefore appears only when complete, which the wait
            // loop below relies on.
            File.WriteAllText(mail, "#!/bin/sh\nfor a; do [ -f \"$a\" ] && echo \"$a\"; done > " + dateien + ".tmp; mv " + dateien + ".tmp " + dateien + "\n");
            // "755" read in base 8 is 493, which makes the script executable for its owner and
            // readable and executable for everyone else.
            chmod(mail, Convert.ToInt32("755", 8));
            // MAPI.Mailprogramm points at the script, so the mail handler starts it with the PDF
            // as an argument.
            MAPI.Mailprogramm = mail;
            Dialoge.Ausfuehren(() => Rufe(a, "btnPDFPerMail_Click", null, EventArgs.Empty));
            // The script runs as a separate process, so the test polls up to 100 times with 100 ms
            // pauses, about ten seconds in all.
            for (int i = 0; i < 100 && !File.Exists(dateien); i++)
                System.Threading.Thread.Sleep(100);
            // The single file handed over must be named Angebot_ followed by digits and .pdf.
            Assert.Matches(@"Angebot_\d+\.pdf$", File.ReadAllText(dateien).Trim());

            // das Angebot im Buchungsdialog einer neuen Buchung übernehmen
            Belegungsplan bp = Plan(f, an);
            // The booking spans the same three nights as the offer, so the offer's position fits
            // the stay.
            Dialoge.Ausfuehren(() => Ziehen(bp, zimmer, an, an.AddDays(3)), formular: d =>
            {
                if (!(d is LeistungBuchen))
                    return;
                Dialoge.Ausfuehren(() => Rufe(d, "linkGast_LinkClicked", null, null), formular: Gast(gast.Id));
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbAngebot"), angebot);
                Dialoge.Klick(d, "btnAngebotUebernehmen");
                Dialoge.Klick(d, "btnOK");
            });

            // The taken-over position carries the offer's 2 persons and its 300 total, and the
            // booking belongs to the offer's guest.
            BuchungposStruct pos = new BuchungposBean(db).getBuchungposFromBelegungid(new BelegungenBean(db).getBelegungenFromLeistungeinheitId(zimmer).Single(b => b.Info != "Dummy").Id).Single();
            Assert.Equal(2, pos.Anzpers);
            Assert.Equal(300, pos.Gesamtpreis);
            Assert.Equal(gast.Id, new BuchungenBean(db).getBuchung(pos.Buchungid).GastId);
        }


        /// <summary>
        /// Creates a category with a unit, a season with one period and two prices in the
        /// Leistungen dialog. It then checks the per-person and per-night arithmetic, a re-save, a
        /// failed save, and the day grid.
        /// </summary>
        [Fact]
        public void Leistung_mit_Einheit_Saison_und_Preis_mit_Details()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            Stammdaten(mandant);
            // Aufrufen runs the MainForm handler, which keeps the dialog in dlgLeistungen.
            Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
            Leistungen l = (Leistungen)Feld(f, "dlgLeistungen");

            Rufe(l, "tsbtnNeu_Click", null, EventArgs.Empty);
            Text(l, "tbNummer", "LS");
            Text(l, "tbBezeichnung", "Suite");
            Text(l, "tbVonPers", "1");
            Text(l, "tbBisPers", "2");
            ((ComboBox)Feld(l, "cbLeistungart")).SelectedIndex = 0;
            Rufe(l, "btnBasisSpeichern_Click", null, EventArgs.Empty);
            // die Auswahl ist neu geladen und leer: Löschen tut nichts
            Assert.Empty(Dialoge.Ausfuehren(() => { Rufe(l, "tsbtnLoeschen_Click", null, EventArgs.Empty); Rufe(l, "btnPreiseLoeschen_Click", null, EventArgs.Empty); }));
            // After the basic save the dialog has no selection, so the new category is found by
            // its number and picked in the toolbar combo by id.
            int leistung = new LeistungBean(db).getLeistung(mandant, "LS").Id;
            Util.selectComboBoxValue(((ToolStripComboBox)Feld(l, "tscbLeistungAuswahl")).ComboBox, leistung);

            // Leiste switches the dialog's button bar to the area with the given key.
            Leiste(l, "bbBereiche", "Einheiten");
            Rufe(l, "tsbtnNeuEinheit_Click", null, EventArgs.Empty);
            Text(l, "tbEinheitNummer", "LS1");
            Rufe(l, "btnSpeichern_Click", null, EventArgs.Empty);
            // The new unit is the only one in this category.
            Assert.Equal("LS1", new LeistungseinheitBean(db).getEinheiten(leistung).Single().Nummer);

            Leiste(l, "bbBereiche", "Zeitraeume");
            Rufe(l, "tsbtnNeuSaison_Click", null, EventArgs.Empty);
            // The new season is edited by double-clicking row 0; the test expects the new entry to
            // be there.
            Doppelklick(l, "lvSaisonen", "lvSaisonen_MouseDoubleClick", 0);
            Text(l, "tbSaisonBezeichnung", "Sommer LS");
            Rufe(l, "btnSaveSaison_Click", null, EventArgs.Empty);
            ListView saisonen = (ListView)Feld(l, "lvSaisonen");
            // The season must be selected before a period can be added to it.
            saisonen.Items.Cast<ListViewItem>().Single(i => i.Text == "Sommer LS").Selected = true;
            Rufe(l, "tsbtnZeitraumNeu_Click", null, EventArgs.Empty);
            Doppelklick(l, "lvZeitraeume", "lvZeitraeume_MouseDoubleClick", 0);
            ((DateTimePicker)Feld(l, "dtpVonZeitraum")).Value = new DateTime(DateTime.Today.Year, 6, 1);
            ((DateTimePicker)Feld(l, "dtpBisZeitraum")).Value = new DateTime(DateTime.Today.Year, 8, 31);
            // The period covers the summer months of the current year.
            Rufe(l, "btnSaveZeitraum_Click", null, EventArgs.Empty);
            // Exactly one period exists for the new season.
            Assert.Single(((ListView)Feld(l, "lvZeitraeume")).Items);

            // Preis für 2 Personen, eine Nacht: Übernachtung 80 € pro Person
            Leiste(l, "bbBereiche", "Preise");
            // PreisDetails opens modally, so all its input is made inside the callback.
            Dialoge.Ausfuehren(() => Rufe(l, "btnPreisAnlegen_Click", null, EventArgs.Empty), formular: d =>
            {
                if (!(d is PreisDetails))
                    return;
                // the dialog starts on the first arrangement and price group; other tests' ones may come first
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbArrangement"), new ArrangementBean(db).getStd(mandant).Id);
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbPreisgruppe"), PreisgruppenBean.getStd(db, mandant));
                Text(d, "tbAnzPersVon", "2");
                Text(d, "tbAnzPersBis", "2");
                ((CheckBox)Feld(d, "cbPreisProPerson")).Checked = true;
                // Double-clicking the first detail row opens it for editing; the first account and
                // an amount of 80 are then entered.
                Doppelklick(d, "lvPreisdetails", "lvPreisdetails_MouseDoubleClick", 0);
                ((ComboBox)Feld(d, "cbKonten")).SelectedIndex = 0;
                Text(d, "tbPreis", "80,00");
                // btnSavePreis_Click stores the detail row and tsbtnSpeichern_Click stores the
                // whole price; both steps are needed.
                Rufe(d, "btnSavePreis_Click", null, EventArgs.Empty);
                Rufe(d, "tsbtnSpeichern_Click", null, EventArgs.Empty);
            });

            // One night for 2 persons with the per-person box ticked: 80 × 2 = 160 on the price
            // and on its single detail.
            PreisStruct preis = new PreisBean(db).getPreise(PreisgruppenBean.getStd(db, mandant), leistung, 1, DateTime.Today, DateTime.Today.AddDays(1), 2, new ArrangementBean(db).getStd(mandant).Id).Single();
            Assert.Equal(160, preis.Betrag);
            Assert.Equal(160, preis.Details.Single().Betrag);

            // Preis für 2 Nächte, eine Person: 80 € pro Nacht; wieder geöffnet und gespeichert bleibt er 160 €
            Dialoge.Ausfuehren(() => new PreisDetails(f, db, leistung, 0, 2).ShowDialog(), formular: d =>
            {
                if (!(d is PreisDetails))
                    return;
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbArrangement"), new ArrangementBean(db).getStd(mandant).Id);
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbPreisgruppe"), PreisgruppenBean.getStd(db, mandant));
                Text(d, "tbAnzPersVon", "1");
                Text(d, "tbAnzPersBis", "1");
                // The per-person box stays unticked here, so the detail's 80 is multiplied by the
                // nights: 80 × 2 = 160.
                Doppelklick(d, "lvPreisdetails", "lvPreisdetails_MouseDoubleClick", 0);
                ((ComboBox)Feld(d, "cbKonten")).SelectedIndex = 0;
                Text(d, "tbPreis", "80,00");
                Rufe(d, "btnSavePreis_Click", null, EventArgs.Empty);
                Rufe(d, "tsbtnSpeichern_Click", null, EventArgs.Empty);
            });
            int zweiNaechte = new PreisBean(db).getPreise(PreisgruppenBean.getStd(db, mandant), leistung, 2, DateTime.Today, DateTime.Today.AddDays(2), 1, new ArrangementBean(db).getStd(mandant).Id).Single().Id;
            Assert.Equal(160, new PreisBean(db).getPreis(zweiNaechte).Betrag);
            // The price is reopened by its id and saved unchanged. The stored 160 must not be
            // multiplied by the nights a second time, which would give 320.
            Dialoge.Ausfuehren(() => new PreisDetails(f, db, leistung, zweiNaechte, 2).ShowDialog(), formular: d =>
            {
                if (d is PreisDetails)
                    Rufe(d, "tsbtnSpeichern_Click", null, EventArgs.Empty);
            });
            Assert.Equal(160, new PreisBean(db).getPreis(zweiNaechte).Betrag);

            // Können die Preise nicht gelesen werden (Datumsformat), legt Speichern keine Nullpreise an
            string zaehlen = "select count(*) from preise where leistungid = " + leistung;
            // Counts this category's price rows before the failing save, so that the count
            // afterwards shows whether any row was added.
            int vorher = (int)db.aSelectSQL(zaehlen)[0].getValue();
            Dialoge.Ausfuehren(() => new PreisDetails(f, db, leistung, 0, 2).ShowDialog(), formular: d =>
            {
                if (!(d is PreisDetails))
                    return;
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbArrangement"), new ArrangementBean(db).getStd(mandant).Id);
                Util.selectComboBoxValue((ComboBox)Feld(d, "cbPreisgruppe"), PreisgruppenBean.getStd(db, mandant));
                Text(d, "tbAnzPersVon", "3");
                Text(d, "tbAnzPersBis", "3");
                ((DateTimePicker)Feld(d, "dtpVon")).Value = new DateTime(2030, 1, 20);
                ((DateTimePicker)Feld(d, "dtpBis")).Value = new DateTime(2030, 1, 25);
                // The culture changes to en-US only around the save, so the dialog reads its date
                // text in another format. The finally block restores the culture for the
                // assertions and later tests even if the save throws.
                System.Globalization.CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try
                {
                    Rufe(d, "tsbtnSpeichern_Click", null, EventArgs.Empty);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
                }
            });
            // The row count is unchanged: a save whose prices cannot be read adds no rows.
            Assert.Equal(vorher, (int)db.aSelectSQL(zaehlen)[0].getValue());

            // für 3 Nächte: 1 Person aus dem Preis für 2 Nächte (160 / 2 * 3), 2 Personen aus dem für eine Nacht (160 * 3)
            Util.selectComboBoxValue((ComboBox)Feld(l, "cbPreisgruppe"), PreisgruppenBean.getStd(db, mandant));
            Util.selectComboBoxValue((ComboBox)Feld(l, "cbAufenthaltsdauer"), 3);
            string[] monate = { "Januar", "Februar", "Maerz", "April", "Mai", "Juni", "Juli", "August", "September", "Oktober", "November", "Dezember" };
            List<string> tage = monate.SelectMany(m => ((ListView)Feld(l, "lv" + m)).Items.Cast<ListViewItem>())
                .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1)).Select(t => t.Text).ToList();
            // The cells are formatted with a decimal comma and no currency sign.
            Assert.Contains("240,00", tage);
            Assert.Contains("480,00", tage);
        }

        /// <summary>
        /// A new unit in category NB reuses the number NA1, which belongs to a unit of category NA.
        /// The save must be refused and the existing unit left as it is.
        /// </summary>
        [Fact]
        public void Neue_Einheit_mit_der_Nummer_einer_anderen_Leistung_uebernimmt_deren_Einheit_nicht()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            // NA gets one unit, NA1. With anzahl 0 the loop in Zimmer does not run, so NB has no
            // unit, and its returned array is ignored.
            int einheit = Zimmer(mandant, "NA", 1, out int andere).Single();
            Zimmer(mandant, "NB", 0, out int leistung);
            Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
            Leistungen l = (Leistungen)Feld(f, "dlgLeistungen");
            // The new unit is entered under NB, not NA.
            Util.selectComboBoxValue(((ToolStripComboBox)Feld(l, "tscbLeistungAuswahl")).ComboBox, leistung);

            Leiste(l, "bbBereiche", "Einheiten");
            Rufe(l, "tsbtnNeuEinheit_Click", null, EventArgs.Empty);
            Text(l, "tbEinheitNummer", "NA1");
            Text(l, "tbEinheitBezeichnung", "Neu");
            // the number is taken: the refused save is reported
            Assert.Single(Dialoge.Ausfuehren(() => Rufe(l, "btnSpeichern_Click", null, EventArgs.Empty)));

            // The existing unit still belongs to NA and keeps its Bezeichnung "NA1", which Zimmer
            // set equal to its number, not the "Neu" typed here.
            LeistungseinheitStruct alt = new LeistungseinheitBean(db).getEinheit(einheit);
            Assert.Equal(andere, alt.LeistungId);
            Assert.Equal("NA1", alt.Bezeichnung);
        }

        /// <summary>
        /// The Fr-So button creates one Friday-to-Sunday period per weekend in the toolbar range,
        /// including a weekend that ends exactly on the range's last day.
        /// </summary>
        [Fact]
        public void Fr_So_legt_auch_das_Wochenende_am_Ende_des_Bereichs_an()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
            Leistungen l = (Leistungen)Feld(f, "dlgLeistungen");
            Leiste(l, "bbBereiche", "Zeitraeume");
            // A season named "Wochenenden" is created and selected, since the periods are added to
            // the selected season.
            Rufe(l, "tsbtnNeuSaison_Click", null, EventArgs.Empty);
            Doppelklick(l, "lvSaisonen", "lvSaisonen_MouseDoubleClick", 0);
            Text(l, "tbSaisonBezeichnung", "Wochenenden");
            Rufe(l, "btnSaveSaison_Click", null, EventArgs.Empty);
            ((ListView)Feld(l, "lvSaisonen")).Items.Cast<ListViewItem>().Single(i => i.Text == "Wochenenden").Selected = true;

            // Thursday to Sunday of the next week: the range ends on the second weekend
            ((ToolStripTextBox)Feld(l, "tstbVon")).Text = "05.03.2026";
            ((ToolStripTextBox)Feld(l, "tstbBis")).Text = "15.03.2026";
            // btnFrSo_Click reads the range from the two toolbar text boxes.
            Rufe(l, "btnFrSo_Click", null, EventArgs.Empty);

            // The first column holds the start of a period and column 1 its end; the last weekend
            // must be there with its end on the range's last day.
            Assert.Contains(((ListView)Feld(l, "lvZeitraeume")).Items.Cast<ListViewItem>(), i => i.Text == "13.03.2026" && i.SubItems[1].Text == "15.03.2026");
        }

        /// <summary>
        /// Creates an extra service, changes its price, then edits it again while another client is
        /// active and checks that it stays with its own client.
        /// </summary>
        [Fact]
        public void Zusatzleistung_anlegen_und_aendern()
        {
            MainForm f = Hauptfenster.Erzeugen();
            Hauptfenster.Aufrufen(f, "btnZusatzleistungenVerwalten_Click", null, null);
            ZusatzleistungenStamm z = (ZusatzleistungenStamm)Feld(f, "dlgZusatzleistungen");

            Rufe(z, "tsbtnNeu_Click", null, EventArgs.Empty);
            // The new entry is opened for editing by double-clicking row 0, and the first area,
            // unit and account are chosen.
            Doppelklick(z, "lvZusatzleistungen", "lvZusatzleistungen_MouseDoubleClick", 0);
            ((ComboBox)Feld(z, "cbBereiche")).SelectedIndex = 0;
            ((ComboBox)Feld(z, "cbEinheiten")).SelectedIndex = 0;
            ((ComboBox)Feld(z, "cbKonten")).SelectedIndex = 0;
            Text(z, "tbBezeichnung1", "Fahrradverleih");
            Text(z, "tbBrutto", "12,50");
            Rufe(z, "btnSave_Click", null, EventArgs.Empty);
            // "12,50" is parsed with a decimal comma and stored as 12.5.
            Assert.Equal(12.5, new ZusatzleistungenBean(db).getZusatzleistungen(f.getCurrentMandant()).Single(x => x.Bezeichnung == "Fahrradverleih").Bruttopreis);

            ListView lv = (ListView)Feld(z, "lvZusatzleistungen");
            // The row is found by its name in any column and double-clicked by its index, so the
            // column order does not matter.
            Doppelklick(z, "lvZusatzleistungen", "lvZusatzleistungen_MouseDoubleClick", lv.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(t => t.Text == "Fahrradverleih")).Index);
            Text(z, "tbBrutto", "15,00");
            Rufe(z, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal(15, new ZusatzleistungenBean(db).getZusatzleistungen(f.getCurrentMandant()).Single(x => x.Bezeichnung == "Fahrradverleih").Bruttopreis);

            // another client chosen in the main form afterwards: the edited entry stays with its client
            int erster = f.getCurrentMandant();
            // A second client is saved and the client combo is refilled, so that setCurrentMandant
            // can switch to it.
            MandantenStruct zweit = new MandantenStruct { Name = "Zweithaus ZL" };
            new MandantenBean(db, null).save(zweit);
            f.tscbMandanten.Items.Clear();
            f.fillMandanten(null, erster);
            f.setCurrentMandant(zweit.Id);
            // This edit happens while the second client is active.
            Doppelklick(z, "lvZusatzleistungen", "lvZusatzleistungen_MouseDoubleClick", lv.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(t => t.Text == "Fahrradverleih")).Index);
            Text(z, "tbBrutto", "16,00");
            Rufe(z, "btnSave_Click", null, EventArgs.Empty);
            // The first client is active again before the check reads its extra services.
            f.setCurrentMandant(erster);
            // The price saved while the second client was active must appear on the first client's
            // entry.
            Assert.Equal(16, new ZusatzleistungenBean(db).getZusatzleistungen(erster).Single(x => x.Bezeichnung == "Fahrradverleih").Bruttopreis);
        }

        /// <summary>
        /// Creates a bookable event with a category, books a guest for two persons and looks for
        /// the booking in the event plan.
        /// </summary>
        [Fact]
        public void Event_anlegen_Gast_buchen_und_im_Eventplan_sehen()
        {
            MainForm f = Hauptfenster.Erzeugen();
            GastdatenStruct gast = new GastdatenStruct { MandantId = f.getCurrentMandant(), Vorname = "Emil", Nachname = "Event", EMail = "" };
            new GastdatenBean(db).save(gast);
            f.startEventVerwalten();
            EventsVerwalten ev = (EventsVerwalten)Feld(f, "dlgEventstamm");
            Rufe(ev, "tsbtnNeuesEvent_Click", null, EventArgs.Empty);
            Text(ev, "tbBezeichnung", "Weinprobe");
            Text(ev, "tbEventGruppe", "Kulinarik");
            ((DateTimePicker)Feld(ev, "dtpEventStart")).Value = DateTime.Today.AddDays(10);
            ((DateTimePicker)Feld(ev, "dtpEventEnde")).Value = DateTime.Today.AddDays(10);
            Text(ev, "tbEventStartUhrzeit", "18:00");
            Text(ev, "tbEventEndeUhrzeit", "21:00");
            ((CheckBox)Feld(ev, "cbEventBuchbar")).Checked = true;
            // Saving may show a message; Ausfuehren answers it.
            Dialoge.Ausfuehren(() => Rufe(ev, "btnEventSpeichern_Click", null, EventArgs.Empty));
            // m_dCurrentEventId holds the id of the event just saved, and every step below refers
            // to it.
            int eventid = ev.m_dCurrentEventId;
            // The category "Tisch" takes up to 10 persons at 25,00 each.
            Rufe(ev, "tsbtnNeuKat_Click", null, EventArgs.Empty);
            Text(ev, "tbKategorie", "Tisch");
            Text(ev, "tbMaxPers", "10");
            Text(ev, "tbPreis1", "25,00");
            Text(ev, "tbPreisinfo1", "pro Person");
            Rufe(ev, "btnSave_Click", null, EventArgs.Empty);
            // The event list shows a ucEventItem carrying the new event's id.
            Assert.Contains(((FlowLayoutPanel)Feld(ev, "flowLayoutPanel1")).Controls.Cast<Control>(), c => c is ucEventItem && ((ucEventItem)c).EventId == eventid);

            f.startEventBuchen();
            EventBuchen eb = (EventBuchen)Feld(f, "dlgEventBuchen");
            Util.selectComboBoxValue((ComboBox)Feld(eb, "cbEvent"), eventid);
            ((ComboBox)Feld(eb, "cbKategorie")).SelectedIndex = 0;
            // Two persons in the first category; the guest is picked through the address link,
            // which Gast answers.
            Text(eb, "tbAnzahl", "2");
            Dialoge.Ausfuehren(() => Rufe(eb, "linkGast_LinkClicked", null, null), formular: Gast(gast.Id));
            Rufe(eb, "btnSpeichern_Click", null, EventArgs.Empty);
            EventBelegungenStruct buchung = new EventBelegungenBean(db).getAllEventbelegungen(eventid).Single(b => b.GastId == gast.Id);
            // The stored total is 2 × 25 = 50.
            Assert.Equal(50, buchung.GPreis);

            // The event plan for this event must list the booking with the event's name.
            f.startEventplan(eventid);
            Eventplan ep = (Eventplan)Feld(f, "dlgEventplan");
            Assert.Contains(((belegungsplanDataSet)Feld(ep, "belegungsplanDataSet")).DataTable1.Rows.Cast<belegungsplanDataSet.DataTable1Row>(), r => r.pid == buchung.Id && r.bezeichnung == "Weinprobe");
        }

        /// <summary>
        /// Selects addresses by feature with the e-mail filter on, saves the result as a new
        /// selection and exports it to a file.
        /// </summary>
        [Fact]
        public void Adressen_nach_Merkmal_selektieren_und_exportieren()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            // The random suffix makes the feature name unique across runs, so the Single below
            // finds only this test's feature.
            string merkmal = "Stammgast " + Guid.NewGuid().ToString("N").Substring(0, 6);
            new MerkmalstammBean(db).save(new MerkmalstammStruct { MandantId = mandant, Gruppe = "Selektion", Bezeichnung = merkmal, Lastchange = DateTime.Now }, 0);
            // The feature's id is read back by its name; it is needed to tick the right list entry
            // and to assign it.
            int merkmalid = new MerkmalstammBean(db).getList(mandant, false).Single(m => m.Bezeichnung == merkmal).MerkmalId;
            GastdatenStruct gast = new GastdatenStruct { MandantId = mandant, AnredeId = new AnredenBean(db).getAnrede("Frau").Id, Vorname = "Sina", Nachname = "Selektion", Strasse = "Weg 1", Plz = "88131", Ort = "Lindau", EMail = "sina@hotel-test.de" };
            // Ein Gast mit derselben E-Mail, aber ohne das Merkmal, darf den selektierten nicht verdrängen.
            new GastdatenBean(db).save(new GastdatenStruct { MandantId = mandant, Vorname = "Sina", Nachname = "Dublette", Strasse = "Weg 1", Plz = "88131", Ort = "Lindau", EMail = gast.EMail });
            // The selected guest is saved after the duplicate that shares its e-mail but has no
            // feature.
            new GastdatenBean(db).save(gast);
            new MerkmalzuweisungBean(db).save(new MerkmalzuweisungStruct { MandantId = mandant, GastId = gast.Id, MerkmalId = merkmalid, Lastchange = DateTime.Now });

            Hauptfenster.Aufrufen(f, "startAdressSelektion");
            AdressenSelektieren a = (AdressenSelektieren)Feld(f, "dlgAdressSelektion");
            ((CheckBox)Feld(a, "cbMitEMail")).Checked = true;
            // The link fills clbGastmerkmal. The entry whose Value equals the feature id is then
            // ticked.
            Rufe(a, "linkLabelGastmerkmal_LinkClicked", null, null);
            CheckedListBox clb = (CheckedListBox)Feld(a, "clbGastmerkmal");
            clb.SetItemChecked(clb.Items.Cast<ComboValue>().ToList().FindIndex(c => c.Value == merkmalid), true);
            // The handlers are called in the order the controls would be used before
            // btnSelektieren_Click fills the result.
            Rufe(a, "btnX_Click", null, EventArgs.Empty);
            Rufe(a, "pbGastmerkmal_Click", null, EventArgs.Empty);
            Rufe(a, "btnSelektieren_Click", null, EventArgs.Empty);
            // The result must hold exactly one row, the guest with the feature, even though the
            // duplicate has the same e-mail.
            Dialoge.Ausfuehren(() => Rufe(a, "btnAlsNeueSelektion_Click", null, EventArgs.Empty));
            AdressSelektionDataSet.DataTable1Row zeile = ((AdressSelektionDataSet)Feld(a, "adressSelektionDataSet1")).DataTable1.Rows.Cast<AdressSelektionDataSet.DataTable1Row>().Single();
            Assert.Equal("Selektion", zeile.nachname);

            // A unique file in the temporary folder keeps runs from reading each other's export.
            string datei = Path.Combine(Path.GetTempPath(), "selektion_" + Guid.NewGuid().ToString("N") + ".xml");
            // Dateidialog prepares saveFileDialog1 so that Ausfuehren can answer it with sDatei
            // instead of asking.
            Dialoge.Dateidialog(a, "saveFileDialog1");
            List<string> meldungen = Dialoge.Ausfuehren(() => Rufe(a, "tsbtnExportToExcel_Click", null, EventArgs.Empty), sDatei: datei);
            // The only message is the success note, and the file contains the guest's e-mail.
            Assert.StartsWith("Daten wurden in Datei", meldungen.Single());
            Assert.Contains("sina@hotel-test.de", File.ReadAllText(datei));
        }

        /// <summary>
        /// A postcode range must still find a guest when another guest's code is not numeric.
        /// </summary>
        [Fact]
        public void Adressen_nach_Plz_selektieren_auch_hinter_einer_auslaendischen_Plz()
        {
            MainForm f = Hauptfenster.Erzeugen();
            int mandant = f.getCurrentMandant();
            GastdatenBean gb = new GastdatenBean(db);
            // The non-numeric code is saved before the guest in range.
            gb.save(new GastdatenStruct { MandantId = mandant, Vorname = "Sam", Nachname = "London", Plz = "SW1A 1AA", Ort = "London", EMail = "" });
            GastdatenStruct gast = new GastdatenStruct { MandantId = mandant, Vorname = "Pia", Nachname = "Plz", Plz = "88142", Ort = "Wasserburg", EMail = "" };
            gb.save(gast);

            Hauptfenster.Aufrufen(f, "startAdressSelektion");
            AdressenSelektieren a = (AdressenSelektieren)Feld(f, "dlgAdressSelektion");
            Text(a, "tbPlzVon", "88140");
            Text(a, "tbPlzBis", "88149");
            // getPlz returns a Hashtable keyed by guest id; the guest inside 88140 to 88149 must
            // be in it.
            Assert.True(((System.Collections.Hashtable)Rufe(a, "getPlz")).ContainsKey(gast.Id));
        }

        /// <summary>
        /// Shows the occupancy map in the plan for a booked unit, then checks that a click on the
        /// map in the Leistungen dialog sets that dialog's coordinates.
        /// </summary>
        [Fact]
        public void Belegungsuebersicht_zeigt_belegte_Einheiten_und_setzt_Koordinaten()
        {
            // The callback passed to Erzeugen switches on BelegungUebersicht before the main
            // window is built.
            MainForm f = Hauptfenster.Erzeugen(l => l.BelegungUebersicht = true);
            int mandant = f.getCurrentMandant();
            Stammdaten(mandant);
            int leistung;
            int zimmer = Zimmer(mandant, "UE", 1, out leistung)[0];
            LeistungseinheitStruct les = new LeistungseinheitBean(db).getEinheit(zimmer);
            les.XCoord = 40;
            les.YCoord = 30;
            new LeistungseinheitBean(db).save(les);
            MandantenBean mb = new MandantenBean(db, f.m_userinfo);
            MandantenStruct ms = mb.getMandant(mandant);
            // The map is switched on for the client. The finally block switches it off again, so
            // later tests run without it even if an assertion fails.
            ms.Uebersicht = 1;
            mb.save(ms);
            try
            {
                Belegungsplan bp = Plan(f, DateTime.Today);
                // Booking today makes the unit occupied on the plan's first visible days.
                Dialoge.Ausfuehren(() => Ziehen(bp, zimmer, DateTime.Today, DateTime.Today.AddDays(1)), formular: Knopf<LeistungBuchen>("btnOK"));
                BelegungUebersicht bu = (BelegungUebersicht)Feld(bp, "bu");
                Assert.True(bu.Visible);
                // m_htBelegt is keyed by unit id and must contain the booked room.
                Assert.True(((System.Collections.Hashtable)Feld(bu, "m_htBelegt")).ContainsKey(zimmer));

                Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
                Leistungen l = (Leistungen)Feld(f, "dlgLeistungen");
                Rufe(l, "btnUebersichtAnzeigen_Click", null, EventArgs.Empty);
                BelegungUebersicht karte = (BelegungUebersicht)Feld(l, "bu");
                // A click at (120, 80) must reach the dialog's XCoord and YCoord unchanged,
                // replacing the 40 and 30 saved above.
                Rufe(karte, "pbKarte_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 120, 80, 0));
                Assert.Equal(120, l.XCoord);
                Assert.Equal(80, l.YCoord);
            }
            finally
            {
                ms.Uebersicht = 0;
                mb.save(ms);
            }
        }


        /// <summary>
        /// A search with no match offers a new guest prefilled from the search, and deleting it or
        /// creating a request stays disabled until it is saved.
        /// </summary>
        [Fact]
        public void Neuer_Gast_aus_leerer_Suche_ist_vor_dem_Speichern_nicht_loeschbar()
        {
            MainForm f = Hauptfenster.Erzeugen();
            f.startGastdaten();
            Gastdaten g = (Gastdaten)Feld(f, "dlgGastdaten");
            Text(g, "suchFirmaName", "Niemand");
            Text(g, "suchOrt", "Nirgendwo");

            // The search shows exactly one message, which must announce that no such guest exists
            // yet.
            List<string> fragen = Dialoge.Ausfuehren(() => g.Suchen());

            Assert.StartsWith("Es existiert noch kein Gast", fragen.Single());
            // The search name has been copied into the surname field.
            Assert.Equal("Niemand", ((Control)Feld(g, "tbNachname")).Text);
            // The actions sit in the first group of the button bar and are looked up there by key.
            ButtonBarGroup aktionen = ((ButtonBar)Feld(g, "gdBereiche")).Groups[0];
            Assert.False(aktionen.Items["GastLoeschen"].Enabled);
            Assert.False(aktionen.Items["NeueAnfrage"].Enabled);
        }

        /// <summary>
        /// With the m_bOTADirs21 flag set, the conditions area still opens without any message and
        /// the Rubriken panel keeps its width.
        /// </summary>
        [Fact]
        public void Konditionen_oeffnen_auch_mit_Dirs21_Anbindung()
        {
            MainForm f = Hauptfenster.Erzeugen();
            f.m_bOTADirs21 = true;
            Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
            Leistungen l = (Leistungen)Feld(f, "dlgLeistungen");

            // Klicke from StammdatenTests switches the button bar area; the list of message texts
            // it yields must be empty.
            Assert.Empty(Dialoge.Ausfuehren(() => StammdatenTests.Klicke(l, "bbBereiche", "Konditionen")));
            Assert.True(((Control)Feld(l, "uiPanelKonditionen")).Visible);
            // the Rubriken panel keeps its width when the window is resized (its Resize handler pins it)
            f.Width -= 100;
            // After the main window shrinks by 100 pixels, the panel is still 135 wide.
            Assert.Equal(135, ((Control)Feld(l, "uiPanelAuswahl")).Width);
        }

        // ------------------------------------------------------------------ helpers

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int chmod(string sPfad, int dModus);

        /// <summary>Standard arrangement, lodging and price group of the client (once).</summary>
        private void Stammdaten(int mandant)
        {
            // Each record is created only when the client has no standard yet (id or value 0), so
            // calling this in every test leaves one standard per client.
            if (new ArrangementBean(db).getStd(mandant).Id == 0)
                new ArrangementBean(db).save(new ArrangementStruct { MandantId = mandant, Kurzform = "UE", Langform = "Übernachtung", Standard = 1, Lastchange = DateTime.Now });
            if (new LogieBean(db).getStdLogie(mandant).Id == 0)
                new LogieBean(db).save(new LogieStruct { MandantId = mandant, Kuerzel = "OV", Bezeichnung = "ohne Verpflegung", Bezeichnung2 = "", Standard = 1, AbDatum1 = DateTime.Today, AbDatum2 = DateTime.Today, AbDatum3 = DateTime.Today, Lastchange = DateTime.Now });
            if (PreisgruppenBean.getStd(db, mandant) == 0)
                new PreisgruppenBean(db).save(new PreisgruppeStruct { MandantId = mandant, Bezeichnung = "Standard", Standard = 1 });
        }

        /// <summary>A room category (Leistung) with anzahl rooms; returns the rooms' ids.</summary>
        private int[] Zimmer(int mandant, string nummer, int anzahl, out int leistung)
        {
            LeistungBean lb = new LeistungBean(db);
            // Valid from a year ago up to SYSTEM_ENDE, so any arrival a test chooses falls inside
            // the category's validity.
            lb.save(new LeistungStruct
            {
                MandantId = mandant, Nummer = nummer, Bezeichnung = "Zimmer " + nummer, GueltigAb = DateTime.Today.AddYears(-1), GueltigBis = Constants.SYSTEM_ENDE,
                MinPers = 1, MaxPers = 2, MinErw = 1, MaxErw = 2, Lastchange = DateTime.Now, TPOrder = "",
            });
            // The new category's id is read back by its number.
            leistung = lb.getLeistung(mandant, nummer).Id;
            LeistungseinheitBean leb = new LeistungseinheitBean(db);
            // Unit numbers are the category number plus a counter from 1, for example MZ1, MZ2 and
            // MZ3 for "MZ" with anzahl 3. With anzahl 0 no unit is created.
            for (int i = 1; i <= anzahl; i++)
                leb.save(new LeistungseinheitStruct { LeistungId = leistung, Nummer = nummer + i, Bezeichnung = nummer + i, Beschreibung = "", Etage = "", ZaehlerNr = "", TPOrder = "", DCOStatus = "", DCOAt = Util.getMinDate(), Lastchange = DateTime.Now });
            // The ids are sorted ascending, so callers get the units in a fixed order.
            return leb.getEinheiten(leistung).Select(e => e.Id).OrderBy(e => e).ToArray();
        }

        /// <summary>A price of the category for naechte nights and personen persons in the standard group, this year and next.</summary>
        private void Preis(int mandant, int leistung, int naechte, int personen, double betrag)
        {
            // Valid from the start of this year to the end of next year, so stays up to 70 days
            // ahead still fall inside even late in the year.
            PreisStruct p = new PreisStruct
            {
                Mandantid = mandant, Leistungid = leistung, Preisgruppeid = PreisgruppenBean.getStd(db, mandant), Arrangementid = new ArrangementBean(db).getStd(mandant).Id,
                Anznaechte = naechte, Anzpers = personen, Von = new DateTime(DateTime.Today.Year, 1, 1), Bis = new DateTime(DateTime.Today.Year + 1, 12, 31), Betrag = betrag,
            };
            // One detail on account 1000 carries the full amount, matching the Betrag of the
            // price.
            p.Details.Add(new PreisdetailStruct { MandantId = mandant, Konto = 1000, Betrag = betrag });
            new PreisBean(db).save(p);
        }

        /// <summary>Opens the occupancy plan as the ribbon does, showing the days from datum on.</summary>
        private Belegungsplan Plan(MainForm f, DateTime datum)
        {
            // Any message shown while the plan opens is answered by Ausfuehren. The plan is kept
            // in dlgBelegungsplan.
            Dialoge.Ausfuehren(() => f.starteBelegungsplan());
            // FirstDate is set three days before datum, so the arrival and the days around it are
            // in view.
            Belegungsplan bp = (Belegungsplan)Feld(f, "dlgBelegungsplan");
            ((TimeLine)Feld(bp, "terminplan")).FirstDate = datum.AddDays(-3);
            return bp;
        }

        private static List<belegungsplanDataSet.DataTable1Row> Zeilen(Belegungsplan bp)
        {
            // Reads the plan's current rows; each row carries an occupancy id in pid.
            return ((belegungsplanDataSet)Feld(bp, "belegungsplanDataSet")).DataTable1.Rows.Cast<belegungsplanDataSet.DataTable1Row>().ToList();
        }

        /// <summary>Point of the plan at the time zeit (dx pixels further) in the row of room zimmer.</summary>
        private System.Drawing.Point Punkt(Belegungsplan bp, int zimmer, DateTime zeit, int dx = 0)
        {
            TimeLine tl = (TimeLine)Feld(bp, "terminplan");
            string nummer = new LeistungseinheitBean(db).getEinheit(zimmer).Nummer;
            // The scale is measured over 1000 pixels for precision. For example, if 1000 pixels
            // span 20 days, one pixel is 0.02 days, and a time 4.5 days after the left edge maps
            // to x = 225.
            double tageProPunkt = (tl.GetDateTimeAt(1000, 0) - tl.GetDateTimeAt(0, 0)).TotalDays / 1000;
            int x = (int)((zeit - tl.GetDateTimeAt(0, 0)).TotalDays / tageProPunkt) + dx;
            // rooms of earlier tests may push the row below the view: scroll down until it shows
            VScrollBar vbar = (VScrollBar)Feld(tl, "vbar");
            // The vertical bar is stepped a page at a time. At each position every y of the
            // control is tested for a group row that has a parent, which is a room and not a
            // category, and whose text ends with " " plus the room number.
            for (int v = 0; v <= vbar.Maximum; v += vbar.LargeChange)
            {
                vbar.Value = v;
                for (int y = 0; y < tl.Height; y++)
                {
                    TimeLineGroupRow r = tl.GetGroupRowAt(x, y);
                    if (r != null && r.ParentRow != null && ((string)r.Value).EndsWith(" " + nummer))
                        return new System.Drawing.Point(x, y + 2);
                }
            }
            // Fails if no scroll position shows the room's row.
            throw new InvalidOperationException("Zimmer " + nummer + " nicht im Plan");
        }

        /// <summary>Draws a new booking with the left mouse button from von to bis in the row of zimmer.</summary>
        private void Ziehen(Belegungsplan bp, int zimmer, DateTime von, DateTime bis)
        {
            // Both ends are taken at noon, away from the day borders. Down, move and up are sent
            // in this order, so the plan sees a complete drag.
            System.Drawing.Point a = Punkt(bp, zimmer, von.AddHours(12)), b = Punkt(bp, zimmer, bis.AddHours(12));
            Maus(bp, "OnMouseDown", a);
            Maus(bp, "OnMouseMove", b);
            Maus(bp, "OnMouseUp", b);
        }

        /// <summary>Drags what lies at p (an item, or its edge) tage days to the right.</summary>
        private static void Schieben(Belegungsplan bp, System.Drawing.Point p, int tage)
        {
            TimeLine tl = (TimeLine)Feld(bp, "terminplan");
            // The pixel distance is the day count divided by the days per 1000 pixels. For
            // example, if 1000 pixels span 20 days, 2 days is 100 pixels.
            System.Drawing.Point z = new System.Drawing.Point(p.X + (int)Math.Round(tage / (tl.GetDateTimeAt(1000, 0) - tl.GetDateTimeAt(0, 0)).TotalDays * 1000), p.Y);
            Maus(bp, "OnMouseDown", p);
            Maus(bp, "OnMouseMove", z);
            Maus(bp, "OnMouseUp", z);
        }

        private static void Maus(Belegungsplan bp, string ereignis, System.Drawing.Point p, MouseButtons taste = MouseButtons.Left)
        {
            TimeLine tl = (TimeLine)Feld(bp, "terminplan");
            // OnMouseDown and the other mouse methods are protected virtual members of Control.
            // Calling them through the Control method still runs the TimeLine's overrides, just as
            // a real mouse event would.
            typeof(Control).GetMethod(ereignis, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tl, new object[] { new MouseEventArgs(taste, 1, p.X, p.Y, 0) });
        }

        /// <summary>Double-clicks row zeile of a list (in its first column).</summary>
        private static void Doppelklick(Form form, string liste, string handler, int zeile)
        {
            ListView lv = (ListView)Feld(form, liste);
            // The point lies 3 pixels inside the first column's left edge and halfway down the
            // row, and Clicks is 2 for a double-click.
            System.Drawing.Rectangle r = lv.Items[zeile].SubItems[0].Bounds;
            Rufe(form, handler, lv, new MouseEventArgs(MouseButtons.Left, 2, r.Left + 3, r.Top + r.Height / 2, 0));
        }

        private static void Leiste(Form form, string bar, string key)
        {
            ButtonBar bb = (ButtonBar)Feld(form, bar);
            // Takes the first item with this key from all groups. The handler name is the bar's
            // field name plus "_ItemClick".
            ButtonBarItem item = bb.Groups.Cast<ButtonBarGroup>().SelectMany(g => g.Items.Cast<ButtonBarItem>()).First(i => i.Key == key);
            Rufe(form, bar + "_ItemClick", bb, new ItemEventArgs(item));
        }

        /// <summary>Answers the guest file opened as address picker with the guest gast.</summary>
        private static Action<Form> Gast(int gast)
        {
            // Any other form that opens is ignored. The guest file gets the id and then takes the
            // address over through its button bar.
            return d =>
            {
                if (!(d is Gastdaten))
                    return;
                ((Gastdaten)d).CurrentGastId = gast;
                Leiste(d, "gdBereiche", "AdresseUebernehmen");
            };
        }

        /// <summary>Answers a dialog of type T by clicking its button knopf.</summary>
        private static Action<Form> Knopf<T>(string knopf)
        {
            // Forms of other types are left alone, so a callback can serve a dialog that opens
            // other forms first.
            return d => { if (d is T) Dialoge.Klick(d, knopf); };
        }

        private static object Rufe(object o, string methode, params object[] args)
        {
            // The method is matched only by name and argument count, public or private, and the
            // first match is invoked. Its return value is passed back, which is null for void
            // handlers.
            return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == methode && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Setting Text raises TextChanged when the value differs, as typing would, so the form's
        /// handlers for that control run.
        /// </summary>
        private static void Text(object form, string feld, string wert)
        {
            ((Control)Feld(form, feld)).Text = wert;
        }
    }
}
