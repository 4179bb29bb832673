/*
 * Tests the newsletter calls of ApiHandler against a NewsletterServer started per test on a free
 * loopback port. The constructor finds the port, starts the server and points the static
 * CRClient.CleverReach_URL at it. Dispose stops the server. Tests call ApiHandler's static methods
 * with a ListView, a status label or a ComboBox, as the forms do. They then check both those
 * controls and the server's groups and recipients, which the helpers G and E read directly.
 * Fensterfaden imitates the window thread so that overlapping refreshes can be tested in the order
 * they would run there.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CleverReachClient;
using CleverReachServer;
using Xunit;

namespace CleverReach.Tests
{
    /// <summary>
    /// The newsletter jobs as the client settings (MandantenStamm), the guest form (Gastdaten) and the
    /// address selection (AdressenSelektieren) call ApiHandler, against the stand-in server hosted
    /// in-process on 127.0.0.1. Each test gets its own server; CRClient's base URL points at it.
    /// </summary>
    public class ApiHandlerTests : IDisposable
    {
        /// <summary>
        /// Customer number, user and password the server accepts; any other password is refused.
        /// </summary>
        const int Kunde = 4711;
        const string Benutzer = "hotel@example.de";
        const string Pwd = "geheim";
        /// <summary>
        /// The exact text ApiHandler is expected to report, both in m_sLastError and in the status
        /// label, when the credentials are refused.
        /// </summary>
        const string Falsch = "CleverReach Zugangsdaten sind falsch.";
        /// <summary>
        /// The guest address used by the guest form tests.
        /// </summary>
        const string Gast = "gast@example.de";

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with an empty server and empty
        /// controls.
        /// </summary>
        readonly NewsletterServer server;
        readonly ListView lv;
        readonly ToolStripStatusLabel status;

        public ApiHandlerTests()
        {
            // The first control would install the WinForms synchronization context on the test
            // thread; with no message loop there, ApiHandler's awaits would never resume.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Group list and status label that the static methods fill, as in the client settings.
            lv = new ListView();
            status = new ToolStripStatusLabel();
            // Port 0 lets the system choose a free port; the listener is stopped at once so the
            // server can bind that port.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            server = new NewsletterServer(port, Kunde, Benutzer, Pwd);
            server.Start();
            // The client reads its base URL from this static field, so it must point at this
            // test's server before any call.
            CRClient.CleverReach_URL = server.BasisUrl;
        }

        public void Dispose()
        {
            server.Stop();
        }

        Gruppe G(string name)
        {
            // Single throws when the group is missing or its name is duplicated, so a wrong name
            // fails the test at once.
            return server.Gruppen.Single(g => g.Name == name);
        }

        Empfaenger E(string gruppe, string email)
        {
            // Returns null when the address is not in the group, which the removal tests rely on.
            return G(gruppe).Empfaenger.SingleOrDefault(e => e.EMail == email);
        }

        /// <summary>Groups as MandantenStamm creates them (with the seven guest attributes).</summary>
        async Task GruppenAnlegen(params string[] namen)
        {
            // Groups are created one after another, so lv lists them in the order given and tests
            // can index lv.Items.
            foreach (string n in namen)
                await ApiHandler.GruppeAnlegen(Kunde, Benutzer, Pwd, n, lv, status);
        }

        /// <summary>The guest added to a group as a double click in Gastdaten does it.</summary>
        Task GastEintragen(string gruppe, string email, ListView gastListe = null)
        {
            // Fixed guest data: company, names, postal code, town, salutation and a birth date
            // written as "01.02.1980".
            return ApiHandler.AdresseAnlegen(Kunde, Benutzer, Pwd, gruppe, email, "Muster GmbH", "Hans", "Muster",
                "12345", "Musterstadt", "Herr", "01.02.1980", gastListe);
        }

        static string[] Mitgliedschaften(ListView gastListe)
        {
            // In the guest list a group counts as a membership only when it is checked and shows
            // image 0; other groups are unchecked with image 1.
            return gastListe.Items.Cast<ListViewItem>().Where(i => i.Checked && i.ImageIndex == 0).Select(i => i.Text).ToArray();
        }

        [Fact]
        public async Task Anmelden_MitRichtigenUndAbgewiesenenZugangsdaten()
        {
            ApiHandler ah = new ApiHandler();
            // A successful login leaves m_sLastError as the empty string.
            await ah.login(Kunde, Benutzer, Pwd);
            Assert.Equal("", ah.m_sLastError);

            ApiHandler abgewiesen = new ApiHandler();
            await abgewiesen.login(Kunde, Benutzer, "falsch");
            Assert.Equal(Falsch, abgewiesen.m_sLastError);
        }

        [Fact]
        public async Task GruppenHolen_ZeigtGruppenMitEmpfaengerzahl()
        {
            ApiHandler ah = new ApiHandler();
            await ah.login(Kunde, Benutzer, Pwd);
            await ah.GruppeAnlegen("Stammgäste");
            await ah.GruppeAnlegen("Presse");
            await ah.AdresseAnlegen("Stammgäste", "a@example.de");
            await ah.AdresseAnlegen("Stammgäste", "b@example.de");

            // Fills lv with one row per group.
            await ApiHandler.GruppenHolen(Kunde, Benutzer, Pwd, lv, status);

            Assert.Equal("Gruppen erfolgreich abgeholt", status.Text);
            Assert.Equal(2, lv.Items.Count);
            ListViewItem zeile = lv.Items[0];
            Assert.Equal(G("Stammgäste").Id, (int)zeile.Tag);
            // Row columns are id, name, recipient count and three empty columns; the row's Tag
            // holds the id as an int.
            Assert.Equal(new[] { G("Stammgäste").Id.ToString(), "Stammgäste", "2", "", "", "" },
                zeile.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            Assert.Equal("Presse", lv.Items[1].SubItems[1].Text);
            Assert.Equal("0", lv.Items[1].SubItems[2].Text);
        }

        [Fact]
        public async Task GruppeAnlegen_LegtGruppeMitIhrenAttributenAn()
        {
            // Creating a group also adds its row to lv.
            await ApiHandler.GruppeAnlegen(Kunde, Benutzer, Pwd, "Newsletter", lv, status);

            Assert.Equal("Newsletter", lv.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            // The full variant creates seven attributes in this order, all text except the birth
            // date, which is a date.
            Assert.Equal(new[] { "firma:text", "vorname:text", "nachname:text", "plz:text", "ort:text", "anrede:text", "gebdatum:date" },
                G("Newsletter").Attribute.Select(a => a.Name + ":" + a.Typ).ToArray());

            // The short variant carries only the three fields of the short AdresseAnlegen overloads.
            await ApiHandler.GruppeAnlegenVorNachAnrede(Kunde, Benutzer, Pwd, "Kurz", lv, status);
            Assert.Equal(2, lv.Items.Count);
            Assert.Equal(new[] { "vorname", "nachname", "anrede" }, G("Kurz").Attribute.Select(a => a.Name).ToArray());
        }

        [Fact]
        public async Task GruppeAendern_BenenntGruppeUm()
        {
            await GruppenAnlegen("Newsletter");
            // The new group's id is read back from the row's Tag.
            int id = (int)lv.Items[0].Tag;

            await ApiHandler.GruppeAendern(Kunde, Benutzer, Pwd, id, "Sommer-Newsletter", lv, status);

            Assert.Equal("Sommer-Newsletter", lv.Items[0].SubItems[1].Text);
            // Renaming keeps the group's id.
            Assert.Equal(id, G("Sommer-Newsletter").Id);
        }

        [Fact]
        public async Task GruppeLeeren_EntferntAlleEmpfaengerUndBehaeltDieGruppe()
        {
            await GruppenAnlegen("Newsletter");
            await GastEintragen("Newsletter", "a@example.de");
            await GastEintragen("Newsletter", "b@example.de");
            // A refresh first, so the list shows the count of 2 before clearing.
            await ApiHandler.GruppenHolen(Kunde, Benutzer, Pwd, lv, status);
            Assert.Equal("2", lv.Items[0].SubItems[2].Text);

            await ApiHandler.GruppeLeeren(Kunde, Benutzer, Pwd, (int)lv.Items[0].Tag, lv, status);

            // Clearing updates the count in the same row.
            Assert.Equal("0", lv.Items[0].SubItems[2].Text);
            Assert.Empty(G("Newsletter").Empfaenger);
            // Only the recipients go; the seven attributes remain.
            Assert.Equal(7, G("Newsletter").Attribute.Count);
        }

        [Fact]
        public async Task GruppeLoeschen_EntferntNurDieseGruppe()
        {
            await GruppenAnlegen("Newsletter", "Presse");
            int id = (int)lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Newsletter").Tag;

            await ApiHandler.GruppeLoeschen(Kunde, Benutzer, Pwd, id, lv, status);

            // Deleting by id removes only that group, both from lv and from the server.
            Assert.Equal(new[] { "Presse" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            Assert.Equal(new[] { "Presse" }, server.Gruppen.Select(g => g.Name).ToArray());
        }

        [Fact]
        public async Task AbgewieseneZugangsdaten_StehenImStatusUndAendernNichts()
        {
            // A refused password puts the error text in the status label and leaves the server
            // without groups.
            await ApiHandler.GruppeAnlegen(Kunde, Benutzer, "falsch", "Newsletter", lv, status);
            Assert.Equal(Falsch, status.Text);
            Assert.Empty(server.Gruppen);

            // A list filled by a fetch with the right credentials is emptied by one with wrong ones.
            await GruppenAnlegen("Newsletter");
            Assert.Single(lv.Items);
            status.Text = "";
            await ApiHandler.GruppenHolen(Kunde, Benutzer, "falsch", lv, status);
            Assert.Equal(Falsch, status.Text);
            // The failed fetch clears the list rather than leaving the old rows.
            Assert.Empty(lv.Items);
        }

        [Fact]
        public async Task AdresseAnlegen_TraegtGastMitAttributenInGruppeEin()
        {
            await GruppenAnlegen("Newsletter", "Presse");
            ListView gastListe = new ListView();

            await GastEintragen("Newsletter", Gast, gastListe);

            Empfaenger e = E("Newsletter", Gast);
            Assert.Equal("Hans", e.Werte["vorname"]);
            Assert.Equal("Musterstadt", e.Werte["ort"]);
            Assert.Equal("01.02.1980", e.Werte["gebdatum"]);
            // The recipient is stored as activated, with a positive activation value.
            Assert.True(e.Aktiviert > 0);
            // Only the named group receives the guest.
            Assert.Null(E("Presse", Gast));
            // When a guest list is passed, it is refreshed to show the new membership.
            Assert.Equal(new[] { "Newsletter" }, Mitgliedschaften(gastListe));
        }

        [Fact]
        public async Task GruppenHolenGastdaten_ZeigtMitgliedschaftenDesGastes()
        {
            await GruppenAnlegen("Newsletter", "Presse", "Sommer");
            await GastEintragen("Newsletter", Gast);
            await GastEintragen("Sommer", Gast);
            ListView gastListe = new ListView();

            // Lists every group and marks those that contain the guest.
            await ApiHandler.GruppenHolenGastdaten(Kunde, Benutzer, Pwd, gastListe, Gast);

            Assert.Equal(new[] { "Newsletter", "Presse", "Sommer" }, gastListe.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "Newsletter", "Sommer" }, Mitgliedschaften(gastListe));
            ListViewItem presse = gastListe.Items[1];
            Assert.False(presse.Checked);
            Assert.Equal(1, presse.ImageIndex);
            // A group without the guest carries the group id in its Tag.
            Assert.Equal(G("Presse").Id, (int)presse.Tag);

            // An address the service knows in no group: every group listed, none checked.
            await ApiHandler.GruppenHolenGastdaten(Kunde, Benutzer, Pwd, gastListe, "neu@example.de");
            Assert.Equal(3, gastListe.Items.Count);
            Assert.Empty(Mitgliedschaften(gastListe));
        }

        /// <summary>Runs every continuation on the test's thread, one after another, as the window's thread does.</summary>
        sealed class Fensterfaden : SynchronizationContext
        {
            /// <summary>
            /// Continuations posted from any thread wait here until Warten runs them.
            /// </summary>
            readonly BlockingCollection<Action> schlange = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                schlange.Add(() => d(state));
            }

            /// <summary>
            /// Pumps queued continuations on the calling thread until the task completes; the 50 ms
            /// wait lets the loop recheck IsCompleted when nothing is queued.
            /// </summary>
            public void Warten(Task t)
            {
                Action a;
                while (!t.IsCompleted)
                    if (schlange.TryTake(out a, 50))
                        a();
            }
        }

        [Fact]
        public async Task UeberlappendeAktualisierungen_ZeigenJedeGruppeEinmal()
        {
            await GruppenAnlegen("Newsletter", "Presse", "Sommer");
            ListView gastListe = new ListView();
            // Gastdaten's "in allen Gruppen eintragen" starts one refresh per group on the window's
            // thread without awaiting them; MandantenStamm's refresh can likewise run twice.
            SynchronizationContext vorher = SynchronizationContext.Current;
            Fensterfaden fenster = new Fensterfaden();
            SynchronizationContext.SetSynchronizationContext(fenster);
            // Four refreshes start before any finishes: two fill the guest list and two fill the
            // group list.
            fenster.Warten(Task.WhenAll(ApiHandler.GruppenHolenGastdaten(Kunde, Benutzer, Pwd, gastListe, Gast),
                ApiHandler.GruppenHolenGastdaten(Kunde, Benutzer, Pwd, gastListe, Gast),
                ApiHandler.GruppenHolen(Kunde, Benutzer, Pwd, lv, status), ApiHandler.GruppenHolen(Kunde, Benutzer, Pwd, lv, status)));
            SynchronizationContext.SetSynchronizationContext(vorher);

            // Each of the three groups must appear once in each list despite the overlap, not
            // twice.
            Assert.Equal(3, gastListe.Items.Count);
            Assert.Equal(3, lv.Items.Count);
        }

        [Fact]
        public async Task AttributeAendern_SchreibtWertInJederGruppeDesGastes()
        {
            await GruppenAnlegen("Newsletter", "Presse");
            await GastEintragen("Newsletter", Gast);
            await GastEintragen("Presse", Gast);

            // Sets the attribute in every group that contains the guest and leaves the other
            // values alone.
            await ApiHandler.AttributeAendern(Kunde, Benutzer, Pwd, Gast, "ort", "Hamburg");

            Assert.Equal("Hamburg", E("Newsletter", Gast).Werte["ort"]);
            Assert.Equal("Hamburg", E("Presse", Gast).Werte["ort"]);
            Assert.Equal("Hans", E("Newsletter", Gast).Werte["vorname"]);
        }

        [Fact]
        public async Task AttributeAendern_LeererWertWirdLeerzeichen_GruppeOhneAttributBleibt()
        {
            await GruppenAnlegen("Newsletter");
            await ApiHandler.GruppeAnlegenVorNachAnrede(Kunde, Benutzer, Pwd, "Kurz", lv, status);
            await GastEintragen("Newsletter", Gast);
            // The cast to ListView picks the short overload with first name, last name and
            // salutation.
            await ApiHandler.AdresseAnlegen(Kunde, Benutzer, Pwd, "Kurz", Gast, "Hans", "Muster", "Herr", (ListView)null);

            // An empty value is written to each group of the guest.
            await ApiHandler.AttributeAendern(Kunde, Benutzer, Pwd, Gast, "firma", "");

            // The empty value arrives as a single space.
            Assert.Equal(" ", E("Newsletter", Gast).Werte["firma"]);
            // A group that lacks the attribute does not gain it.
            Assert.False(E("Kurz", Gast).Werte.ContainsKey("firma"));
        }

        [Fact]
        public async Task EMailAendern_ZiehtGastMitAttributenAufNeueAdresseUm()
        {
            await GruppenAnlegen("Newsletter", "Presse", "Sommer");
            await GastEintragen("Newsletter", Gast);
            await GastEintragen("Presse", Gast);
            await ApiHandler.AttributeAendern(Kunde, Benutzer, Pwd, Gast, "ort", "Hamburg");

            // Moves the guest to the new address in every group that holds it.
            await ApiHandler.EMailAendern(Kunde, Benutzer, Pwd, Gast, "hans.muster@example.de");

            foreach (string gruppe in new[] { "Newsletter", "Presse" })
            {
                Assert.Null(E(gruppe, Gast));
                Empfaenger neu = E(gruppe, "hans.muster@example.de");
                Assert.Equal("Hamburg", neu.Werte["ort"]);
                Assert.Equal("Muster GmbH", neu.Werte["firma"]);
                // All seven values move with the guest, including the one changed just before.
                Assert.Equal(7, neu.Werte.Count);
            }
            // A group that never held the guest gets no recipient.
            Assert.Empty(G("Sommer").Empfaenger);
        }

        [Fact]
        public async Task EMailAendern_BeiDoppeltemAttributnamen_BleibtGastErhalten()
        {
            await GruppenAnlegen("Newsletter");
            await GastEintragen("Newsletter", Gast);
            // A second attribute named "ort" is added on the server itself, so the group has a
            // duplicate attribute name.
            G("Newsletter").Attribute.Add(new Attribut { Id = 999, Name = "ort", Typ = "text" });

            await ApiHandler.EMailAendern(Kunde, Benutzer, Pwd, Gast, "hans.muster@example.de");

            Assert.Null(E("Newsletter", Gast));
            // The move still succeeds and keeps the guest's original town.
            Assert.Equal("Musterstadt", E("Newsletter", "hans.muster@example.de").Werte["ort"]);
        }

        [Fact]
        public async Task AdresseLoeschen_EntferntGastAusEinerGruppe()
        {
            await GruppenAnlegen("Newsletter", "Presse");
            await GastEintragen("Newsletter", Gast);
            await GastEintragen("Presse", Gast);
            ListView gastListe = new ListView();

            // Removes the guest from one group and refreshes the guest list.
            await ApiHandler.AdresseLoeschen(Kunde, Benutzer, Pwd, "Presse", Gast, gastListe);

            Assert.Null(E("Presse", Gast));
            Assert.NotNull(E("Newsletter", Gast));
            Assert.Equal(new[] { "Newsletter" }, Mitgliedschaften(gastListe));
        }

        [Fact]
        public async Task AdresseLoeschenAlle_EntferntGastAusAllenGruppen()
        {
            await GruppenAnlegen("Newsletter", "Presse");
            await GastEintragen("Newsletter", Gast);
            await GastEintragen("Presse", Gast);
            // Another recipient in the same group must be left in place.
            await GastEintragen("Presse", "andere@example.de");
            ListView gastListe = new ListView();

            await ApiHandler.AdresseLoeschenAlle(Kunde, Benutzer, Pwd, Gast, gastListe);

            Assert.Null(E("Newsletter", Gast));
            Assert.Null(E("Presse", Gast));
            Assert.NotNull(E("Presse", "andere@example.de"));
            // Both groups stay listed in the guest list, neither as a membership.
            Assert.Equal(2, gastListe.Items.Count);
            Assert.Empty(Mitgliedschaften(gastListe));
        }

        [Fact]
        public async Task AdressenAnlegen_ExportiertAusgewaehlteAdressenInGruppe()
        {
            await GruppenAnlegen("Presse", "Export");
            ComboBox cb = new ComboBox();
            // This overload fills a ComboBox with group names, so the selected item is the name
            // string.
            await ApiHandler.GruppenHolen(Kunde, Benutzer, Pwd, cb);
            cb.SelectedItem = "Export";
            // Each address is one Hashtable with seven keys and no birth date.
            List<Hashtable> htMails = new List<Hashtable>();
            foreach (string n in new[] { "Alt", "Berg", "Clausen" })
            {
                Hashtable ht = new Hashtable();
                ht.Add("email", n.ToLower() + "@example.de");
                ht.Add("firma", "");
                ht.Add("vorname", "Eva");
                ht.Add("nachname", n);
                ht.Add("plz", "20095");
                ht.Add("ort", "Hamburg");
                ht.Add("anrede", "Frau");
                htMails.Add(ht);
            }
            ToolStripProgressBar pb = new ToolStripProgressBar();
            object gemeldet = null;
            ApiHandler ah = new ApiHandler();
            // The handler stores the sender, which the test expects to be the list of addresses
            // itself.
            ah.setEventHandler((s, e) => gemeldet = s);

            await ah.AdressenAnlegen(Kunde, Benutzer, Pwd, (string)cb.SelectedItem, htMails, pb);

            Assert.Same(htMails, gemeldet);
            // The progress bar advances one step per exported address, three in all.
            Assert.Equal(3, pb.Value);
            // Only the selected group receives the addresses, in the order they were passed.
            Assert.Equal(new[] { "alt@example.de", "berg@example.de", "clausen@example.de" }, G("Export").Empfaenger.Select(e => e.EMail).ToArray());
            Assert.Equal("Clausen", E("Export", "clausen@example.de").Werte["nachname"]);
            // Six values, because the addresses carry no birth date.
            Assert.Equal(6, E("Export", "alt@example.de").Werte.Count);
            Assert.Empty(G("Presse").Empfaenger);
        }
    }
}
