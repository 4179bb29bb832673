/*
 * Tests the TSE export window TSEExport against the TseUmgebung fixture, which the whole class
 * shares for its database, folder, client and signing helper. The first test signs two payments at
 * the TSE client and inserts the matching rows with Hilfen.Zeile. Those rows are the owner, a
 * daily closing, cash book entries, and invoice headers and lines. It then runs the export with
 * Hilfen.Dialoge answering the message boxes and checks the CSV files. The second test exports the
 * stick as a TAR file through an answered save dialog and walks the archive's headers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using myAccomodation;
using TestShared;
using Xunit;

namespace Tse.Tests
{
    /// <summary>
    /// The TSE export window (ribbon "DSFinV-K", MainForm.DorderelUndDirs21.cs): the DSFinV-K files for a client
    /// and period with two signed payments, and the TAR export of the stick.
    /// </summary>
    public class ExportTests : IClassFixture<TseUmgebung>
    {
        private readonly TseUmgebung u;

        public ExportTests(TseUmgebung umgebung)
        {
            u = umgebung;
            // Verzeichnis is static and the export appends file names to it by concatenation,
            // hence the trailing separator.
            TSEExport.Verzeichnis = Path.Combine(u.Ordner, "DSFinV-K") + Path.DirectorySeparatorChar;
        }

        private TSEExport oeffnen()
        {
            // Picks the combo entry whose Value equals the fixture's client. If none matches, the
            // selection is left as the form set it.
            TSEExport f = new TSEExport(u.Db);
            ComboBox cb = (ComboBox)Felder.Feld(f, "cbMandanten");
            foreach (ComboValue cv in cb.Items)
                if (cv.Value == u.Mandant)
                    cb.SelectedItem = cv;
            f.Show();
            return f;
        }

        [Fact]
        public void DSFinVKDateienEinesZeitraums()
        {
            // Two payments signed at the cash desk on the day of one daily closing.
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);
            // Each payment is gross, tax, net: 230.00 = 193.28 + 36.72 and 119.00 = 100.00 +
            // 19.00.
            TSETransaktionenStruct bar = u.SigniereBeleg(tc, 230.00, 36.72, 193.28, "Bar");
            TSETransaktionenStruct unbar = u.SigniereBeleg(tc, 119.00, 19.00, 100.00, "Unbar");

            DateTime tag = new DateTime(2026, 3, 10, 18, 0, 0);
            int user = Hilfen.Zeile(u.Db, "users", "username", "Kasse", "logon", "kasse");
            // The owner row supplies the name and tax number that the closing file must show.
            Hilfen.Zeile(u.Db, "inhaber", "mandantid", u.Mandant, "firma1", "Hotel am See", "strasse", "Seeweg 1", "plz", "12345",
                "ort", "Seedorf", "steuernr", "12/345/67890", "ustid", "DE123456789");
            // Closing data: 230 cash takings, 119 non-cash takings and 20 withdrawn from cash,
            // under the fixture's client serial.
            int abschluss = Hilfen.Zeile(u.Db, "tagesabschluss", "mandantid", u.Mandant, "datum", tag, "umsatzBar", 230.0,
                "umsatzUnBar", 119.0, "entnahmeBar", 20.0, "tseseriennr", TseUmgebung.CLIENT);
            int nr = 1;
            foreach (TSETransaktionenStruct t in new[] { bar, unbar })
            {
                bool bBar = t == bar;
                // Each cash book entry links the closing to one signed transaction id. The cash
                // payment goes to account 8000 and the other to 1200.
                int kassbuch = Hilfen.Zeile(u.Db, "kassbuch", "mandantid", u.Mandant, "tagabschlid", abschluss, "tsetransid", t.Id,
                    "lastchangeuserid", user, "zahlkonto", bBar ? 8000 : 1200, "zahlbetrag", bBar ? 230.0 : 119.0, "datum", tag);
                // Invoice numbers run 1 and 2 within year 26.
                int rechkopf = Hilfen.Zeile(u.Db, "rechkopf", "mandantid", u.Mandant, "kassbuchid", kassbuch, "rechjahr", 26, "rechnr", nr++,
                    "nachname", "Muster", "vorname", "Eva", "bruttobetrag", bBar ? 230.0 : 119.0, "nettobetrag", bBar ? 193.28 : 100.0,
                    "mwstSatz1", 19.0, "MwstBetrag1", bBar ? 36.72 : 19.0);
                Hilfen.Zeile(u.Db, "rechpos", "mandantid", u.Mandant, "rechkopfid", rechkopf, "bezeichnung", "Übernachtung",
                    "anzahl", 1.0, "einzelpreis", bBar ? 230.0 : 119.0);
            }

            TSEExport f = oeffnen();
            ((DateTimePicker)Felder.Feld(f, "dtpVon")).Value = new DateTime(2026, 3, 1);
            ((DateTimePicker)Felder.Feld(f, "dtpBis")).Value = new DateTime(2026, 3, 31);
            List<string> meldungen = Hilfen.Dialoge(() => ((Button)Felder.Feld(f, "btnExportStarten")).PerformClick());

            // The only message box is the completion notice.
            Assert.Equal(new List<string> { "Export fertig!" }, meldungen);
            string[] abschluesse = File.ReadAllLines(TSEExport.Verzeichnis + "cashpointclosing.csv", Encoding.Default);
            Assert.Single(abschluesse);
            string[] z = abschluesse[0].Split(';');
            Assert.Equal(TseUmgebung.CLIENT, z[0]);   // Z_KASSE_ID
            Assert.Equal(abschluss.ToString(), z[2]);  // Z_NR
            Assert.Equal("Hotel am See", z[7]);        // NAME
            Assert.Equal("12/345/67890", z[12]);       // STNR
            // The cash amount 210,00 matches the 230 cash takings less the 20 withdrawn. Amounts
            // use a decimal comma.
            Assert.Equal(new[] { "Kasse1;2026-03-10T18:00:00;" + abschluss + ";Bar;Bar;210,00", "Kasse1;2026-03-10T18:00:00;" + abschluss + ";Unbar;Unbar;119,00" },
                File.ReadAllLines(TSEExport.Verzeichnis + "payment.csv", Encoding.Default));
            string tse = File.ReadAllText(TSEExport.Verzeichnis + "transactions_tse.csv", Encoding.Default);
            Assert.Contains(";" + bar.TransaktionsNummer + ";", tse);
            Assert.Contains(bar.Signatur, tse);
            Assert.Contains(unbar.Signatur, tse);
            // One transaction row and one line row for each of the two invoices.
            Assert.Equal(2, File.ReadAllLines(TSEExport.Verzeichnis + "transactions.csv", Encoding.Default).Length);
            Assert.Equal(2, File.ReadAllLines(TSEExport.Verzeichnis + "lines.csv", Encoding.Default).Length);
        }

        [Fact]
        public void TarExportDesSticks()
        {
            TSEClient tc = new TSEClient("127.0.0.1", u.Einstellung.IPPort);
            // One signed payment ensures the stick holds a transaction log to look for.
            TSETransaktionenStruct t = u.SigniereBeleg(tc, 50.00, 7.98, 42.02, "Bar");
            string datei = Path.Combine(u.Ordner, "tse.tar");

            TSEExport f = oeffnen();
            // The dialog helper also fills in the save dialog's file name with datei.
            List<string> meldungen = Hilfen.Dialoge(() => ((Button)Felder.Feld(f, "btnTarExportStarten")).PerformClick(), datei);
            f.Close();

            // The single message is the warning shown before the export starts.
            Assert.Single(meldungen);   // the warning before the export, nothing else
            Assert.Equal("...", ((Label)Felder.Feld(f, "label4")).Text);
            List<string> namen = new List<string>();
            byte[] tar = File.ReadAllBytes(datei);
            // A TAR archive is a run of 512-byte headers. The loop stops at the end of the data or
            // at a zero-filled block, whose first byte is 0. The name takes the header's first 100
            // bytes, padded with NULs, and the size is 11 octal ASCII digits at offset 124.
            for (int pos = 0; pos + 512 <= tar.Length && tar[pos] != 0; )
            {
                namen.Add(Encoding.ASCII.GetString(tar, pos, 100).TrimEnd('\0'));
                long groesse = Convert.ToInt64(Encoding.ASCII.GetString(tar, pos + 124, 11), 8);
                // Data is padded to whole blocks: a size of 700 gives (700 + 511) / 512 × 512 =
                // 1024, so the next header starts 1536 bytes further on.
                pos += 512 + (int)((groesse + 511) / 512 * 512);
            }
            // The finish log of the signed transaction is named with its signature counter, its
            // transaction number and the client Kasse1.
            Assert.Contains(namen, n => n.EndsWith("_Sig-" + t.SignaturCounter + "_Log-Tra_No-" + t.TransaktionsNummer + "_Finish_Client-Kasse1.log"));
            Assert.Contains(namen, n => n.EndsWith("_Log-Sys_initialize.log"));
        }
    }
}
