/*
 * Runs the registration-form export end to end against the test database. Stored forms with a
 * recent Lastchange, and a last-export time further back, make MsExport list them. A click on the
 * export button then writes a semicolon-separated file, and after that success a second opening
 * lists nothing. A second test answers the export-all question with No and checks that neither the
 * file nor the last-export time changes. A third calls bwmMsExport.run directly with one checked
 * ListView item and a folder as target path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using myAccomodation;
using TestShared;
using Xunit;

namespace Exports.Tests
{
    /// <summary>
    /// Registration-form export (011) as the main window opens it: form MsExport lists the forms
    /// changed since the last export, "Exportieren" writes the checked ones for the authority.
    /// </summary>
    public class MsExportTests
    {
        /// <summary>
        /// Both path arguments point at the temp folder. Tag is set to a ToolStripButton before
        /// Show, so it is present from the first event the form raises.
        /// </summary>
        static MsExport Oeffnen(database db, int dMandant)
        {
            MsExport form = new MsExport(Path.GetTempPath(), db, dMandant, Path.GetTempPath(), 1);
            form.Tag = new ToolStripButton();
            form.Show();
            return form;
        }

        [Fact]
        public void ExportiertGeaenderteMeldescheineUndDanachKeine()
        {
            database db = TestDatenbank.Oeffnen();
            // A client of its own, so the forms of other tests stay out of the list.
            int dMandant = 700 + new Random().Next(200);
            XmsDatenBean xdb = new XmsDatenBean(db);
            XmsDatenStruct ms1 = new XmsDatenStruct();
            ms1.MandantId = dMandant;
            ms1.BuchungId = 11;
            ms1.BuchposId = 21;
            ms1.Anreise = new DateTime(2026, 7, 1);
            ms1.Abreise = new DateTime(2026, 7, 5);
            ms1.HVorname = "Anna";
            ms1.HNachname = "Meldefrau";
            ms1.HOrt = "Hamburg";
            ms1.HGebDatum = new DateTime(1980, 2, 3);
            ms1.B1Vorname = "Ben";
            ms1.B1Nachname = "Meldefrau";
            ms1.B1GebDatum = new DateTime(2015, 6, 7);
            // Five minutes back is later than the stored last export of a day ago, so this record
            // counts as changed.
            ms1.Lastchange = DateTime.Now.AddMinutes(-5);
            Assert.True(xdb.save(ms1), xdb.getLastError());
            XmsDatenStruct ms2 = new XmsDatenStruct();
            ms2.MandantId = dMandant;
            ms2.BuchungId = 12;
            ms2.BuchposId = 22;
            ms2.Anreise = new DateTime(2026, 7, 2);
            ms2.Abreise = new DateTime(2026, 7, 3);
            ms2.HNachname = "Einzelgast";
            ms2.Lastchange = DateTime.Now.AddMinutes(-5);
            Assert.True(xdb.save(ms2), xdb.getLastError());
            // Setting the last-export time to yesterday puts both forms after it, so the list
            // shows exactly two.
            new ParameterBean(db).save(new ParameterStruct("lastmsexport", DateTime.Now.AddDays(-1).ToString()), "lastmsexport");

            MsExport form = Oeffnen(db, dMandant);
            ListView lv = (ListView)Felder.Feld(form, "lvDaten");
            Assert.Equal(2, lv.Items.Count);
            // The client number in the name keeps this run's file apart. Deleting it first means
            // the later read can only see what this export wrote.
            string sDatei = Path.Combine(Path.GetTempPath(), "meldescheine_" + dMandant + ".csv");
            File.Delete(sDatei);
            Dialoge.Dateidialog(form, "saveFileDialog1");
            // Nothing checked: the question "alle exportieren?" is answered with Yes.
            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnExportieren"), sDatei);
            form.Close();

            // Two messages: first the question about exporting all entries, then the success
            // report.
            Assert.Equal(2, meldungen.Count);
            Assert.StartsWith("Die Daten wurde erfolgreich", meldungen[1]);
            string[] zeilen = File.ReadAllLines(sDatei, Encoding.Default);
            // The row order in the file is not asserted; sorting puts the 11-21 key before 12-22.
            Array.Sort(zeilen);
            Assert.Equal(2, zeilen.Length);
            // A row starts with BuchungId-BuchposId, then arrival and departure, then a person
            // count. Here it is 2: the main guest plus one companion.
            Assert.Equal("11-21;01.07.2026;05.07.2026;2;;;Anna;Meldefrau;;;Hamburg;;03.02.1980;;;Ben;Meldefrau;07.06.2015", zeilen[0]);
            Assert.StartsWith("12-22;02.07.2026;03.07.2026;1;;;;Einzelgast;", zeilen[1]);
            // The form without a companion has count 1 and 13 fields against the 18 of the full
            // row, so the companion's five fields are left off rather than written empty.
            Assert.Equal(13, zeilen[1].Split(';').Length);

            // The next time nothing has changed since the stored export time.
            form = Oeffnen(db, dMandant);
            // After the successful export the stored last-export time is newer than both
            // Lastchange values, so no record qualifies any more.
            Assert.Empty(((ListView)Felder.Feld(form, "lvDaten")).Items);
            form.Close();
        }
    
        [Fact]
        public void OhneMarkierungUndNeinWirdNichtsExportiert()
        {
            database db = TestDatenbank.Oeffnen();
            // The range 900 to 989 stays clear of the first test's 700 to 899, so neither test
            // sees the other's form.
            int dMandant = 900 + new Random().Next(90);
            XmsDatenStruct ms = new XmsDatenStruct();
            ms.MandantId = dMandant;
            ms.Anreise = new DateTime(2026, 8, 1);
            ms.Abreise = new DateTime(2026, 8, 2);
            ms.HNachname = "Abbruch";
            ms.Lastchange = DateTime.Now.AddMinutes(-5);
            Assert.True(new XmsDatenBean(db).save(ms));
            // Kept as the exact string, so the final check can prove the parameter was not
            // rewritten.
            string sLetzter = DateTime.Now.AddDays(-2).ToString();
            ParameterBean pb = new ParameterBean(db);
            pb.save(new ParameterStruct("lastmsexport", sLetzter), "lastmsexport");

            MsExport form = Oeffnen(db, dMandant);
            string sDatei = Path.Combine(Path.GetTempPath(), "meldescheine_abbruch_" + dMandant + ".csv");
            File.Delete(sDatei);
            Dialoge.Dateidialog(form, "saveFileDialog1");
            // Only the question that starts with "Sie haben keine" gets No; every other box is
            // closed with OK.
            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnExportieren"), sDatei,
                text => text.StartsWith("Sie haben keine") ? DialogResult.No : DialogResult.OK);
            form.Close();

            Assert.Equal(new[] { "Sie haben keine Einträge zum Export markiert, sollen alle Einträge exportiert werden?", "Der Exportvorgang wurde abgebrochen!" }, meldungen);
            Assert.False(File.Exists(sDatei));
            // A cancelled export must leave the stored last-export time exactly as it was.
            Assert.Equal(sLetzter, pb.get("lastmsexport").Wert);
        }

        [Fact]
        public void NichtAnlegbareDateiMeldetKeinenErfolg()
        {
            // Only a surname is set. run receives the checked items directly, so no saved record
            // and no form are needed for this case.
            XmsDatenStruct ms = new XmsDatenStruct();
            ms.HNachname = "Gesperrt";
            ListView lv = new ListView();
            lv.CheckBoxes = true;
            ListViewItem lvi = lv.Items.Add("1");
            lvi.Tag = ms;
            lvi.Checked = true;
            // the chosen file is a folder, so it cannot be created
            string sDatei = Path.Combine(Path.GetTempPath(), "meldescheine_ordner");
            Directory.CreateDirectory(sDatei);
            // Starts true, so the assertion shows that run itself returned false.
            bool bRet = true;

            List<string> meldungen = Dialoge.Ausfuehren(() => bRet = new bwmMsExport(TestDatenbank.Oeffnen()).run(sDatei, lv.CheckedItems));

            // false keeps MsExport from storing a new last-export time
            Assert.False(bRet);
            Assert.DoesNotContain(meldungen, m => m.StartsWith("Die Daten wurde erfolgreich"));
        }
    }
}
