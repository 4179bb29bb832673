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

        [Fact]
        public void ImportiertAdressenNachProfilUndErsetztDublette()
        {
            database db = TestDatenbank.Oeffnen();
            string sProfil = "Messe " + Guid.NewGuid().ToString("N").Substring(0, 6);
            CSVImportSettingsBean cib = new CSVImportSettingsBean(db);
            Profilfeld(cib, sProfil, 0, "Anrede", "anredeid", "");
            Profilfeld(cib, sProfil, 1, "Vorname", "vorname", "");
            Profilfeld(cib, sProfil, 2, "Nachname", "nachname", "");
            Profilfeld(cib, sProfil, 3, "Strasse", "strasse", "");
            Profilfeld(cib, sProfil, 4, "PLZ", "plz", "");
            Profilfeld(cib, sProfil, 5, "Ort", "ort", "");
            Profilfeld(cib, sProfil, 6, "Ländercode", "landid", "");
            Profilfeld(cib, sProfil, 7, "E-Mail", "email", "");
            Profilfeld(cib, sProfil, 0, "Merkmal", "", "Messekontakt");
            Assert.True(db.save("merkmalstamm", new dbfield[] { new dbfield("mandantid", 1), new dbfield("bezeichnung", "Messekontakt"),
                new dbfield("gruppe", "Import"), new dbfield("status", 0), new dbfield("lastchange", DateTime.Now), new dbfield("lastchangeuserid", 0) }, "merkmalid"));
            int dMerkmalId = db.getLastInsertedid();

            // Two new guests, then the first one again: the duplicate check finds him.
            string sDatei = Path.Combine(Path.GetTempPath(), sProfil + ".csv");
            File.WriteAllText(sDatei,
                "Anrede;Vorname;Nachname;Strasse;PLZ;Ort;Land;E-Mail\r\n" +
                "Herr;Max;Importmann;Hauptstr. 1;12345;Importstadt;DE;max@import.test\r\n" +
                "Frau;Erika;Importfrau;Bahnhofstr. 2;80331;Müllheim-Import;DE;erika@import.test\r\n" +
                "Herr;Max;Importmann;Hauptstr. 1;12345;Importstadt;DE;max@import.test\r\n", Encoding.UTF8);

            CSVImportJobsStruct job = new CSVImportJobsStruct();
            job.Jobname = sProfil;
            job.MandantId = 1;
            job.Profilname = sProfil;
            job.ImportSource = sDatei;
            job.SelectFile = 0;
            job.UseAddressCheck = 1;
            job.ErsteZeileUeberschrift = 1;
            CSVImportJobsBean cijb = new CSVImportJobsBean(db);
            Assert.True(cijb.save(job), cijb.getLastError());

            AdressImport form = new AdressImport(db, new UserInfo());
            form.Tag = new ToolStripButton();
            form.Show();
            ToolStripComboBox jobs = (ToolStripComboBox)Dialoge.Feld(form, "tscbJobAuswahl");
            foreach (ComboValue cv in jobs.Items)
                if (cv.ToString() == sProfil)
                    jobs.SelectedItem = cv;

            List<string> meldungen = Dialoge.Ausfuehren(() => Dialoge.Klick(form, "tsbtnJobStarten"));

            Assert.Equal(new[] { "Es wurden 3 von 3 Sätzen vearbeitet!" }, meldungen);
            ListView lv = (ListView)Dialoge.Feld(form, "lvProtokkoll");
            Assert.Equal(new[] { "Neuanlage", "Neuanlage", "Ersetzt" }, new[] { lv.Items[0].Text, lv.Items[1].Text, lv.Items[2].Text });
            form.Close();

            dbfield[] gaeste = db.aSelectSQL("select count(*) from gastdaten where email like '%@import.test'");
            Assert.Equal(2, Convert.ToInt32(gaeste[0].getValue()));
            GastdatenStruct max = new GastdatenBean(db).getGast((int)db.aSelectSQL("select id from gastdaten where email = 'max@import.test'")[0].getValue());
            Assert.Equal("Importmann", max.Nachname);
            Assert.Equal("Importstadt", max.Ort);
            Assert.True(max.Landid > 0);
            Assert.True(max.AnredeId > 0);
            dbfield[] zuweisungen = db.aSelectSQL("select count(*) from merkmalzuweisung where merkmalid = " + dMerkmalId);
            Assert.Equal(2, Convert.ToInt32(zuweisungen[0].getValue()));
        }
    }
}
