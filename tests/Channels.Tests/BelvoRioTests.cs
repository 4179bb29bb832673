/*
 * Exercises the BelvoRio channel against the shared local channel server. Availability, prices,
 * bookings and the rate listing go through OtaBelvoRioInterface. The Buchungsraten and Konditionen
 * forms are driven through their private handlers and fields. Each test saves rows for its own
 * client number, runs one transfer or form action, and then checks two things: what the channel
 * recorded in its lists, and what the database still holds as pending. The KanalUmgebung fixture
 * is shared by every test in the Kanaele collection, so rooms and rates added to the channel stay
 * for later tests, and each test filters on its own codes. Controls and handlers are reached by
 * reflection, so renaming a private member of a form breaks these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ChannelServer;
using myAccomodation;
using OTABelvoRio;
using Xunit;

namespace Channels.Tests
{
    /// <summary>BelvoRio (004): the main window's BelvoRio worker, the client settings' rate-plan list and the two forms.</summary>
    [Collection("Kanaele")]
    public class BelvoRioTests
    {
        /// <summary>
        /// Client number for the interface tests. The form tests use 141 to 143 instead, so their
        /// mappings and logins never mix with these rows.
        /// </summary>
        private const int MANDANT = 41;
        /// <summary>
        /// Hotel code sent in the login and written into every row. Bookings are later read back
        /// under this code.
        /// </summary>
        private const string HOTEL = "T41";
        private readonly KanalUmgebung u;
        private readonly KanalDaten kanal;

        public BelvoRioTests(KanalUmgebung u)
        {
            this.u = u;
            // The BelvoRio part of the shared server. Whatever the interface sends is recorded
            // here, and the asserts read it back.
            kanal = u.Server[KanalServer.BELVORIO];
        }

        /// <summary>
        /// A fresh interface with the same fixed login for each call, so no state carries over
        /// between steps of a test.
        /// </summary>
        private static OtaBelvoRioInterface Schnittstelle()
        {
            return new OtaBelvoRioInterface(new OtaBelvoRioLoginStruct
            {
                AgentDutyCode = "duty", ERSP_UserID = "benutzer", HotelID = HOTEL, TerminalID = "mandant", Password = "pw",
            }, 60000);
        }

        [Fact]
        public void Verfuegbarkeit_wird_gesendet_und_als_uebertragen_vermerkt()
        {
            database db = u.Db();
            DateTime monat = KanalUmgebung.NaechsterMonat();
            // Queues next month for room DZ and rate STD with 3 free rooms on each day of the
            // month.
            new OtaTomasBelegungBean(db).save(new OtaTomasBelegungStruct
            {
                MandantId = MANDANT, HotelID = HOTEL, InvCode = "DZ", Rate = "STD", RateCat = "", LeistungId = 1,
                Jahr = monat.Year, Monat = monat.Month, Belegung = KanalUmgebung.Monat(monat, 3), BelegungTransfered = "",
                Status = 0, Lastchange = DateTime.Now,
            });

            // Client and hotel code select the row just saved. The worker reports progress, as the
            // main window's workers do.
            Schnittstelle().transferBelegungen(db, MANDANT, KanalUmgebung.Worker(), 1, HOTEL);

            // Single fails if the month was sent twice or not at all.
            Meldung m = kanal.Empfangen.Single(x => x.Art == "Verfuegbarkeit" && x.Zimmer == "DZ");
            Assert.Equal("STD", m.Rate);
            Assert.Equal("3", m.Wert);
            Assert.Equal(monat, m.Von);
            // The message covers the whole month. For a 30-day month starting on day 1, adding a
            // month and taking off a day gives day 30.
            Assert.Equal(monat.AddMonths(1).AddDays(-1), m.Bis);
            // Once sent, the month must no longer be listed as pending for this client and hotel.
            Assert.Empty(new OtaTomasBelegungBean(db).getBelegungen2TransferOnMandant(MANDANT, HOTEL));
        }

        [Fact]
        public void Preise_werden_gesendet_und_erledigt()
        {
            database db = u.Db();
            DateTime von = KanalUmgebung.NaechsterMonat();
            // One price of 99.9 for two persons, valid for seven days (von to von + 6).
            new OtaTomasPreiseBean(db).save(new OtaTomasPreiseStruct
            {
                MandantId = MANDANT, HotelID = HOTEL, InvCode = "EZ", Rate = "STD", FromDate = von, ToDate = von.AddDays(6),
                PriceType = 1, FromCond = 1, ToCond = 99, Calc = 0, Persons = 2, Amount = 99.9, LeistungId = 1,
                Status = 0, Lastchange = DateTime.Now,
            });

            Schnittstelle().transferPreise(db, MANDANT, KanalUmgebung.Worker(), 1, HOTEL);

            Meldung m = kanal.Empfangen.Single(x => x.Art == "Preis" && x.Zimmer == "EZ");
            Assert.Equal("STD", m.Rate);
            // The value arrives as text. Parsing with the invariant culture keeps the check
            // independent of the machine's decimal separator.
            Assert.Equal(99.9, double.Parse(m.Wert, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("2", m.Personen);
            Assert.Equal(von.AddDays(6), m.Bis);
            // A transferred price must not be offered again.
            Assert.Empty(new OtaTomasPreiseBean(db).getPreise2TransferOnMandant(MANDANT, HOTEL));
        }

        [Fact]
        public void Buchung_und_Storno_werden_abgeholt()
        {
            database db = u.Db();
            // Puts a new booking B-500 and a cancellation B-501 for DZ/STD on the channel.
            KanalUmgebung.BuchungenAnlegen(kanal, "B-500", "B-501", "DZ", "STD");
            // The last fetch time starts a day back. getBuchungen takes it by ref, and the last
            // assert expects it to have moved to about now.
            DateTime letzte = DateTime.Now.AddDays(-1);

            Schnittstelle().getBuchungen(db, MANDANT, KanalUmgebung.Worker(), 1, ref letzte);

            OtaTomasBuchungenBean bean = new OtaTomasBuchungenBean(db);
            OtaTomasBuchungenStruct neu = bean.get(HOTEL, "B-500");
            // The new booking is stored as valid and waits to be inserted.
            Assert.Equal(Constants.STATUS_GUELTIG, neu.Status);
            Assert.Equal(Constants.OTA_STATUS_NEW_TOINSERT, neu.Status4Work);
            Assert.Equal("Muster", neu.Nachname);
            Assert.Equal("Max", neu.Vorname);
            Assert.Equal("DZ", neu.Invcode);
            // 240.50 from the channel, compared to two decimal places.
            Assert.Equal(240.5, neu.Betrag, 2);
            // Persons are stored per group: the two adults with age -1 and the child aged 4 as a
            // separate row.
            List<OtaTomasPersonsStruct> personen = new OtaTomasPersonsBean(db).getAll(neu.Id);
            Assert.Contains(personen, p => p.AnzPers == 2 && p.PersonAlter == -1);
            Assert.Contains(personen, p => p.AnzPers == 1 && p.PersonAlter == 4);
            OtaTomasBuchungenStruct storno = bean.get(HOTEL, "B-501");
            // The cancellation is stored as cancelled and marked as cancellation still to be
            // handled.
            Assert.Equal(Constants.STATUS_STORNIERT, storno.Status);
            Assert.Equal(Constants.OTA_STATUS_STORNO_TODO, storno.Status4Work);
            // Proves the ref parameter was set within the last minute.
            Assert.True(letzte > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void Raten_fuer_die_Zuordnung()
        {
            // Adds a room and a rate to the channel, so the listing has to return their
            // combination.
            kanal.Zimmer.Add(new Zimmer { Code = "APP" });
            kanal.Raten.Add(new Rate { Code = "FRUEH", Kategorie = "ROOM" });

            List<OtaBelvoRioLeistungenStruct> l = Schnittstelle().listOtaBelvoRioLeistungen();

            // The list pairs each room with rate plans. The APP/FRUEH pair carries the rate's
            // category and the login's hotel code.
            OtaBelvoRioLeistungenStruct s = l.Single(x => x.InvCode == "APP" && x.RatePlanCode == "FRUEH");
            Assert.Equal("ROOM", s.RatePlanCategory);
            Assert.Equal(HOTEL, s.HotelID);
        }

        /// <summary>A client with one room category mapped to the hub and a hub login, as the forms need it.</summary>
        private void FormDatenAnlegen(database db, int mandant, string invCode, string rate)
        {
            // Creates a room category numbered "BR" plus the client (client 141 gives BR141) and
            // maps it to the channel's room and rate.
            int leistung = u.LeistungAnlegen(db, mandant, "BR" + mandant);
            new OtaTomasMappingBean(db).save(new OtaTomasMappingStruct
            {
                MandantId = mandant, HotelID = HOTEL, InvCode = invCode, Rate = rate, RateCat = "", Leistungid = leistung, Status = 0, Lastchange = DateTime.Now,
            });
            new OtaTomasLoginBean(db).save(new OtaTomasLoginStruct
            {
                MandantId = mandant, AgentDutyCode = "duty", Mandant = "mandant", Benutzer = "benutzer", Passwort = "pw", DebugVz = "", Status = 0, Lastchange = DateTime.Now,
            });
            kanal.Zimmer.Add(new Zimmer { Code = invCode });
            // Rates stay on the shared channel across tests, so STD is added only once.
            if (!kanal.Raten.Any(r => r.Code == rate))
                kanal.Raten.Add(new Rate { Code = rate, Kategorie = "ROOM" });
        }

        private static T Feld<T>(object form, string name)
        {
            // Reads a private instance field of the form. A wrong name makes GetField return null,
            // and the GetValue call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Klick(object form, string handler)
        {
            // Calls a private event handler as a click would, with a null sender and empty
            // arguments.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string Tag(ListViewItem item, ListView lv, DateTime tag)
        {
            // Finds the column whose Tag holds the wanted date. FindIndex gives -1 when no column
            // matches, and SubItems then throws.
            int spalte = lv.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Tag is DateTime && ((DateTime)c.Tag).Date == tag);
            return item.SubItems[spalte].Text;
        }

        [Fact]
        public void Buchungsraten_laden_und_einen_Zeitraum_sperren()
        {
            database db = u.Db();
            // Client 141 with room BRZ and rate STD.
            FormDatenAnlegen(db, 141, "BRZ", "STD");
            using (Buchungsraten form = new Buchungsraten(db, 141))
            {
                Klick(form, "btnDatenLaden_Click");
                ListView lv = Feld<ListView>(form, "lvBuchungsraten");
                ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "BRZ" && i.SubItems[1].Text == "STD");
                // Before saving, day +2 shows O.
                Assert.Equal("O", Tag(zeile, lv, DateTime.Today.AddDays(2)));

                // The change covers days +2 and +3, both ends included.
                Feld<DateTimePicker>(form, "dtpVonAendern").Value = DateTime.Today.AddDays(2);
                Feld<DateTimePicker>(form, "dtpBisAendern").Value = DateTime.Today.AddDays(3);
                ComboBox raten = Feld<ComboBox>(form, "cbRaten");
                raten.SelectedItem = raten.Items.Cast<ComboValue>().Single(c => c.sValue == "STD");
                // The first entry of cbSperreFreigabe is the choice that turns the days to C, as
                // the asserts below show.
                Feld<ComboBox>(form, "cbSperreFreigabe").SelectedIndex = 0;
                Klick(form, "btnDatenSpeichern_Click");

                zeile = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "BRZ" && i.SubItems[1].Text == "STD");
                // Day +1 and day +4 lie just outside the range and stay O. This proves the change
                // covers exactly von to bis.
                Assert.Equal("O", Tag(zeile, lv, DateTime.Today.AddDays(1)));
                Assert.Equal("C", Tag(zeile, lv, DateTime.Today.AddDays(2)));
                Assert.Equal("C", Tag(zeile, lv, DateTime.Today.AddDays(3)));
                Assert.Equal("O", Tag(zeile, lv, DateTime.Today.AddDays(4)));
            }
        }

        [Fact]
        public void Buchungsraten_Doppelklick_sperrt_die_Rate_der_Zeile()
        {
            database db = u.Db();
            FormDatenAnlegen(db, 143, "BRD", "STD");
            // A second rate BRDX for the same room, so the test can show that a double click
            // changes only the row it hits.
            kanal.Raten.Add(new Rate { Code = "BRDX", Kategorie = "ROOM" });
            using (Buchungsraten form = new Buchungsraten(db, 143))
            {
                // Shown so the ListView gets a real layout, which the cell bounds below are read
                // from.
                form.Show();
                Klick(form, "btnDatenLaden_Click");
                ListView lv = Feld<ListView>(form, "lvBuchungsraten");
                // Lets pending window messages run before the bounds are read.
                Application.DoEvents();
                DateTime tag = DateTime.Today.AddDays(5);
                int spalte = lv.Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Tag is DateTime && ((DateTime)c.Tag).Date == tag);
                ListViewItem zeile = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "BRD" && i.SubItems[1].Text == "BRDX");
                // Area of the BRDX cell for day +5. The click lands two pixels inside it.
                System.Drawing.Rectangle zelle = zeile.SubItems[spalte].Bounds;
                // Calls editRate as the list's mouse handler: left button, two clicks, at that
                // point.
                form.GetType().GetMethod("editRate", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { lv, new MouseEventArgs(MouseButtons.Left, 2, zelle.X + 2, zelle.Y + 2, 0) });

                // Reloads from the database, so the asserts see the saved state.
                Klick(form, "btnDatenLaden_Click");
                Assert.Equal("C", Tag(lv.Items.Cast<ListViewItem>().Single(i => i.Text == "BRD" && i.SubItems[1].Text == "BRDX"), lv, tag));
                // The STD row of the same room and day stays O, so only the clicked rate was
                // blocked.
                Assert.Equal("O", Tag(lv.Items.Cast<ListViewItem>().Single(i => i.Text == "BRD" && i.SubItems[1].Text == "STD"), lv, tag));
            }
        }

        /// <summary>Runs a save that confirms with a message box and closes that box.</summary>
        private static void MitMeldung(Action a)
        {
            // While the save shows its modal confirmation, that dialog's message loop lets this
            // Windows Forms timer tick. Each tick closes the open modal forms so the save can
            // return, and disposing the timer afterwards stops further ticks.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    // ToList copies the forms first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
                };
                t.Start();
                a();
            }
        }

        [Fact]
        public void Konditionen_laden_und_Anreise_sperren()
        {
            database db = u.Db();
            // Client 142 with room KOZ and rate KOR.
            FormDatenAnlegen(db, 142, "KOZ", "KOR");
            using (Konditionen form = new Konditionen(db, 142))
            {
                Klick(form, "btnDatenLaden_Click");
                ListView lv = Feld<ListView>(form, "lvKonditionen");
                // No conditions exist yet, so the list starts empty.
                Assert.Empty(lv.Items);

                Feld<DateTimePicker>(form, "dtpVonAendern").Value = DateTime.Today.AddDays(2);
                Feld<DateTimePicker>(form, "dtpBisAendern").Value = DateTime.Today.AddDays(3);
                ComboBox raten = Feld<ComboBox>(form, "cbRaten");
                raten.SelectedItem = raten.Items.Cast<ComboValue>().Single(c => c.sValue == "KOR");
                // Index 1 for arrival and index 0 for departure. The asserts show these as N and
                // J.
                Feld<ComboBox>(form, "cbJNAnreise").SelectedIndex = 1;
                Feld<ComboBox>(form, "cbJNAbreise").SelectedIndex = 0;
                // This save confirms with a message box, so it runs inside MitMeldung.
                MitMeldung(() => Klick(form, "btnDatenSpeichern_Click"));

                // Arrival and departure appear as separate rows for each room and rate, told apart
                // by the third column.
                ListViewItem anreise = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "KOZ" && i.SubItems[1].Text == "KOR" && i.SubItems[2].Text == "Anreise");
                ListViewItem abreise = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "KOZ" && i.SubItems[1].Text == "KOR" && i.SubItems[2].Text == "Abreise");
                Assert.Equal("N", Tag(anreise, lv, DateTime.Today.AddDays(2)));
                Assert.Equal("J", Tag(abreise, lv, DateTime.Today.AddDays(3)));
                // Day +4 lies outside the range and shows an empty cell.
                Assert.Equal("", Tag(anreise, lv, DateTime.Today.AddDays(4)));
            }
        }
    }
}
