/*
 * Drives the address-import form from start to finish. Each test stores a CSV import profile and a
 * job in the database, writes a temporary CSV file and opens the form. It then picks the job in
 * the combo box and clicks start, while Dialoge answers message boxes and the duplicate dialog.
 * Results are checked in the form's protocol list and in the guest and feature tables. The last
 * test calls the duplicate search getIdenticals directly.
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
    /// Address import (007) as the main window opens it: form AdressImport, job picked in the job
    /// list, "Job ausführen".
    /// </summary>
    public class AdressImportTests
    {
        /// <summary>
        /// Saves one profile row that maps CSV column dPos to a database field. Column name and
        /// field both take sDbFeld. A "Merkmal" row goes to merkmalstamm and carries a fixed value;
        /// all other rows go to gastdaten. Every row uses UTF-8 and ";".
        /// </summary>
        static void Profilfeld(CSVImportSettingsBean bean, string sProfil, int dPos, string sDbFeld, string sDbFeldBez, string sFixwert)
        {
            CSVImportSettingsStruct s = new CSVImportSettingsStruct();
            s.Profilname = sProfil;
            s.CSVFeld = sDbFeld;
            s.CSVPosition = dPos;
            s.DBFeld = sDbFeld;
            s.DBFeldBez = sDbFeldBez;
            s.DBStamm = sDbFeld == "Merkmal" ? "merkmalstamm" : "gastdaten";
            s.Fixwert = sFixwert;
            s.Codierung = "UTF-8";
            s.Trennzeichen = ";";
            Assert.True(bean.save(s), bean.getLastError());
        }

        /// <summary>
        /// An import profile (salutation, name, street, postcode, place, country code, email and the
        /// feature "Messekontakt") and a job that reads sDatei with it.
        /// </summary>
        static string Job(database db, string sDatei, int dMerkmal)
        {
            // Profile and job are named after the file name without extension, so each random file
            // name gives this run its own profile.
            string sProfil = Path.GetFileNameWithoutExtension(sDatei);
            CSVImportSettingsBean cib = new CSVImportSettingsBean(db);
            Profilfeld(cib, sProfil, 0, "Anrede", "anredeid", "");
            Profilfeld(cib, sProfil, 1, "Vorname", "vorname", "");
            Profilfeld(cib, sProfil, 2, "Nachname", "nachname", "");
            Profilfeld(cib, sProfil, 3, "Strasse", "strasse", "");
            Profilfeld(cib, sProfil, 4, "PLZ", "plz", "");
            Profilfeld(cib, sProfil, 5, "Ort", "ort", "");
            Profilfeld(cib, sProfil, 6, "Ländercode", "landid", "");
            Profilfeld(cib, sProfil, 7, "E-Mail", "email", "");
            // The feature row sits at position 0 and carries the fixed value "Messekontakt".
            // dMerkmal only decides whether the row is added; its value is not stored.
            if (dMerkmal > 0)
                Profilfeld(cib, sProfil, 0, "Merkmal", "", "Messekontakt");

            CSVImportJobsStruct job = new CSVImportJobsStruct();
            job.Jobname = sProfil;
            job.MandantId = 1;
            job.Profilname = sProfil;
            job.ImportSource = sDatei;
            // The tests pass no file name to Dialoge, so the job must read the file named in
            // ImportSource without a file dialog.
            job.SelectFile = 0;
            // The address check shows the duplicate dialog that
            // AdressCheckErsetztIgnoriertOderBrichtAb answers.
            job.UseAddressCheck = 1;
            // The header line is skipped, so a file with four lines gives the "3 von 3" of the
            // first test.
            job.ErsteZeileUeberschrift = 1;
            CSVImportJobsBean cijb = new CSVImportJobsBean(db);
            Assert.True(cijb.save(job), cijb.getLastError());
            return sProfil;
        }

        /// <summary>Opens the form as the main window does and picks the job.</summary>
        static AdressImport Oeffnen(database db, string sJob)
        {
            // The form gets a ToolStripButton in Tag and is shown before its private combo box is
            // read.
            AdressImport form = new AdressImport(db, new UserInfo());
            form.Tag = new ToolStripButton();
            form.Show();
            ToolStripComboBox jobs = (ToolStripComboBox)Felder.Feld(form, "tscbJobAuswahl");
            // The job is found by its display text; if no entry matches, the selection stays as
            // the form set it.
            foreach (ComboValue cv in jobs.Items)
                if (cv.ToString() == sJob)
                    jobs.SelectedItem = cv;
            return form;
        }

        /// <summary>
        /// Returns the text of each protocol row in order, one row per processed record.
        /// </summary>
        static string[] Protokoll(AdressImport form)
        {
            List<string> l = new List<string>();
            foreach (ListViewItem lvi in ((ListView)Felder.Feld(form, "lvProtokkoll")).Items)
                l.Add(lvi.Text);
            return l.ToArray();
        }

        [Fact]
        public void ImportiertAdressenNachProfilUndErsetztDublette()
        {
            database db = TestDatenbank.Oeffnen();
            Assert.True(db.save("merkmalstamm", new dbfield[] { new dbfield("mandantid", 1), new dbfield("bezeichnung", "Messekontakt"),
                new dbfield("gruppe", "Import"), new dbfield("status", 0), new dbfield("lastchange", DateTime.Now), new dbfield("lastchangeuserid", 0) }, "merkmalid"));
            // The feature's new id is passed to Job and used at the end to count its assignments.
            int dMerkmalId = db.getLastInsertedid();

            // Two new guests, then the first one again: the duplicate check finds him.
            string sDatei = Path.Combine(Path.GetTempPath(), "messe_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".csv");
            File.WriteAllText(sDatei,
                "Anrede;Vorname;Nachname;Strasse;PLZ;Ort;Land;E-Mail\r\n" +
                "Herr;Max;Importmann;Hauptstr. 1;12345;Importstadt;DE;max@import.test\r\n" +
                "Frau;Erika;Importfrau;Bahnhofstr. 2;80331;Müllheim-Import;DE;erika@import.test\r\n" +
                "Herr;Max;Importmann;Hauptstr. 1;12345;Importstadt;DE;max@import.test\r\n", Encoding.UTF8);
            string sJob = Job(db, sDatei, dMerkmalId);

            AdressImport form = Oeffnen(db, sJob);
            // Dialoge.Ausfuehren clicks start and collects the text of every message box shown
            // during the import.
            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnJobStarten"));

            // Three records were processed, so the protocol shows two new guests and then
            // "Ersetzt" for the repeated Max.
            Assert.Equal(new[] { "Es wurden 3 von 3 Sätzen vearbeitet!" }, meldungen);
            Assert.Equal(new[] { "Neuanlage", "Neuanlage", "Ersetzt" }, Protokoll(form));
            form.Close();

            dbfield[] gaeste = db.aSelectSQL("select count(*) from gastdaten where email like '%@import.test'");
            // Only two guests exist because the third line replaced the first guest instead of
            // adding one.
            Assert.Equal(2, Convert.ToInt32(gaeste[0].getValue()));
            GastdatenStruct max = new GastdatenBean(db).getGast((int)db.aSelectSQL("select id from gastdaten where email = 'max@import.test'")[0].getValue());
            Assert.Equal("Importmann", max.Nachname);
            Assert.Equal("Importstadt", max.Ort);
            // The country code DE and the salutation "Herr" must have been turned into ids.
            Assert.True(max.Landid > 0);
            Assert.True(max.AnredeId > 0);
            dbfield[] zuweisungen = db.aSelectSQL("select count(*) from merkmalzuweisung where merkmalid = " + dMerkmalId);
            // The feature is assigned once to each of the two guests.
            Assert.Equal(2, Convert.ToInt32(zuweisungen[0].getValue()));
        }
    
        [Fact]
        public void ImportiertAnredeUndLandAusFeldernInAnfuehrungszeichen()
        {
            database db = TestDatenbank.Oeffnen();
            string sDatei = Path.Combine(Path.GetTempPath(), "quote_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".csv");
            // Every field is in double quotes; the checks below expect the quotes removed, so "AT"
            // and "Frau" resolve to their ids.
            File.WriteAllText(sDatei,
                "\"Anrede\";\"Vorname\";\"Nachname\";\"Strasse\";\"PLZ\";\"Ort\";\"Land\";\"E-Mail\"\r\n" +
                "\"Frau\";\"Lena\";\"Quotenfrau\";\"Ring 3\";\"50667\";\"Quotenstadt\";\"AT\";\"lena@quote.test\"\r\n", Encoding.UTF8);
            string sJob = Job(db, sDatei, 0);

            AdressImport form = Oeffnen(db, sJob);
            Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnJobStarten"));
            form.Close();

            GastdatenStruct lena = new GastdatenBean(db).getGast((int)db.aSelectSQL("select id from gastdaten where email = 'lena@quote.test'")[0].getValue());
            Assert.Equal((int)db.aSelectSQL("select LandId from laender where Code2 = 'AT'")[0].getValue(), lena.Landid);
            Assert.Equal((int)db.aSelectSQL("select id from anreden where sprache = 'de' and anrede = 'Frau'")[0].getValue(), lena.AnredeId);
        }

        [Fact]
        public void AdressCheckErsetztIgnoriertOderBrichtAb()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenStruct hans = new GastdatenStruct();
            hans.MandantId = 1;
            hans.Vorname = "Hans";
            hans.Nachname = "Checkmann";
            hans.Strasse = "Weg 1";
            hans.Plz = "54321";
            hans.Ort = "Checkstadt";
            hans.EMail = "hans@check.test";
            hans.Lastchange = DateTime.Now;
            // Hans is the existing guest that the first three import lines resemble.
            Assert.True(new GastdatenBean(db).save(hans), db.getLastError());

            // Each line resembles Hans (same place and name): the dialog asks each time.
            string sDatei = Path.Combine(Path.GetTempPath(), "check_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".csv");
            File.WriteAllText(sDatei,
                "Anrede;Vorname;Nachname;Strasse;PLZ;Ort;Land;E-Mail\r\n" +
                "Herr;Hans;Checkmann;Weg 1a;54321;Checkstadt;DE;hans.neu@check.test\r\n" +
                "Frau;Hanna;Checkmann;Weg 9;54321;Checkstadt;DE;hanna@check.test\r\n" +
                "Herr;Otto;Checkmann;Weg 7;54321;Checkstadt;DE;otto@check.test\r\n" +
                "Frau;Nie;Gelesen;Weg 2;54321;Anderswo;DE;nie@check.test\r\n", Encoding.UTF8);
            string sJob = Job(db, sDatei, 0);

            AdressImport form = Oeffnen(db, sJob);
            // The dialog is answered in turn with replace for Hans, ignore for Hanna and cancel
            // for Otto.
            Queue<string> knoepfe = new Queue<string>(new[] { "btnErsetzen", "btnIgnorieren", "btnAbbrechen" });
            List<string> gefunden = new List<string>();
            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnJobStarten"), formular: f =>
            {
                // Notes the address column of the first match, which must be Hans's stored
                // address.
                gefunden.Add(((ListView)Felder.Feld(f, "lvGefunden")).Items[0].SubItems[2].Text);
                Dialoge.Klick(f, knoepfe.Dequeue());
            });

            // Cancel ends the import at once, without the summary.
            Assert.Empty(meldungen);
            // All three buttons were used, so the dialog appeared exactly three times.
            Assert.Empty(knoepfe);
            Assert.Equal("Weg 1, 54321 Checkstadt", gefunden[0]);
            Assert.Equal(new[] { "Ersetzt", "Ignoriert" }, Protokoll(form));
            form.Close();
            // Replace overwrote Hans's street and email with the values from the first line.
            GastdatenStruct neu = new GastdatenBean(db).getGast(hans.Id);
            Assert.Equal("Weg 1a", neu.Strasse);
            Assert.Equal("hans.neu@check.test", neu.EMail);
            dbfield[] anzahl = db.aSelectSQL("select count(*) from gastdaten where email like '%@check.test'");
            // Ignore and cancel added no guest, so only the replaced Hans has a check.test
            // address.
            Assert.Equal(1, Convert.ToInt32(anzahl[0].getValue()));
        }

        [Fact]
        public void DublettenpruefungFindetOrtMitNameOderStrasseUndGleicheEmail()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenStruct g = new GastdatenStruct();
            g.MandantId = 1;
            g.Vorname = "Petra";
            g.Nachname = "Dublettova";
            g.Strasse = "Lindenweg 3";
            g.Plz = "01067";
            g.Ort = "Dublettenburg";
            g.EMail = "petra@dublette.test";
            g.Lastchange = DateTime.Now;
            Assert.True(new GastdatenBean(db).save(g), db.getLastError());

            // Place plus name prefix, place plus street prefix, or the same email anywhere.
            Assert.Equal(g.Id, AdressImport.getIdenticals(db, "Dublettenburg", "Anderer Weg 1", "Dublett", "")[0]);
            // "Lindenweg" matches as a prefix of the street "Lindenweg 3" in the same place.
            Assert.Equal(g.Id, AdressImport.getIdenticals(db, "Dublettenburg", "Lindenweg", "Neumann", "")[0]);
            // The same email finds Petra even in another place and with other name and street.
            Assert.Equal(g.Id, AdressImport.getIdenticals(db, "Woanders", "Anderer Weg 1", "Neumann", "petra@dublette.test")[0]);
            // An empty name (profile without a name column) matches no one by itself.
            Assert.Equal(0, AdressImport.getIdenticals(db, "Dublettenburg", "Anderer Weg 1", "", "")[0]);
            // Same name and street in another place is no duplicate.
            Assert.Equal(0, AdressImport.getIdenticals(db, "Woanders", "Lindenweg 3", "Dublettova", "")[0]);
        }
    }
}
