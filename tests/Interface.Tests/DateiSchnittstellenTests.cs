/*
 * Drives the file-based interfaces end to end without the main window. Each test gets a
 * configuration and its folder from Umgebung.Konfig and writes an import file there. It then
 * builds the worker with the test database and a WorkerForm and calls the worker's read methods
 * directly, in the order the window's timer would. Results are checked in the database through
 * Umgebung.Umsaetze or the consumption bean, and on disk through the renamed import file, the
 * guest list and the log.
 */
using System;
using System.IO;
using System.Linq;
using myAccomodation;
using myAccomodationInterface;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The file interfaces: Vectron ASCII and POS-Protel read the till's revenue file and write the guest
    /// list; Strom XML reads meter files. Each through its worker as the main window's timer calls it.
    /// </summary>
    public class DateiSchnittstellenTests
    {
        [Fact]
        public void VectronAsciiBuchtUmsatzdateiUndSchreibtGaesteliste()
        {
            var (belegung, buchung, zimmer) = Umgebung.Aufenthalt("Ascii, Anna");
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_VECTRON_ASCII_ID, out string ordner);
            string heute = DateTime.Today.ToString("dd.MM.yyyy");
            // One leading line, then two lines for the same occupancy on the same day. Their first
            // amounts, 12.50 and 7.50, are expected to merge into a single ArtikelV row of 20.0.
            File.WriteAllLines(k.einst.importdatei, new[]
            {
                "9300,1;",
                $"9200,1;101,'{belegung}';121,12.50;122,4.20;123,1.10;901,{heute};",
                $"9200,2;101,'{belegung}';121,7.50;901,{heute};",
            });
            var worker = new VectronAsciiWorker(Umgebung.Daten(), k, new WorkerForm("Kasse"));

            // Booking and guest list are two separate calls on the same worker. The asserts below
            // need both calls to have run.
            worker.ReadZiBuch();
            worker.UpdateResInfo();

            // per day: both 19 % amounts in one row; the 0 % amount is booked too
            Assert.Equal(new[] { (Umgebung.ArtikelV, 20.0), (Umgebung.ArtikelR, 4.2), (Umgebung.ArtikelX, 1.1) },
                Umgebung.Umsaetze(buchung).Select(u => (u.artikel, u.betrag)));
            Assert.False(File.Exists(k.einst.importdatei));
            // The consumed file is kept beside the import file under a name beginning
            // umsatz.txt.done., and exactly one such copy may exist.
            Assert.Single(Directory.GetFiles(ordner, "umsatz.txt.done.*"));
            string[] liste = File.ReadAllLines(k.einst.exportdatei);
            // The list starts with a fixed first line. The guest's line carries occupancy, room
            // and the name with its comma dropped, so "Ascii, Anna" becomes 'Ascii Anna'.
            Assert.Equal("9100,0,1,1;", liste[0]);
            Assert.Contains($"9101,'{belegung}',101,'{zimmer}';201,'Ascii Anna';", liste);
            // the log keeps every line
            Assert.True(File.ReadAllLines(k.einst.exportdatei + ".log").Length >= 6);
        }

        [Fact]
        public void PosProtelBuchtUmsatzdateiUndSchreibtGaesteliste()
        {
            var (belegung, buchung, zimmer) = Umgebung.Aufenthalt("Protel, Paul");
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_POSPROTEL_ASCII_ID, out string ordner);
            string tag = DateTime.Today.ToString("yyyyMMdd");
            // Protel records are braced and split by '|'. Only the T line carries a date, today as
            // yyyyMMdd; the G lines carry the amounts 12.50, 4.20 and 1.10.
            File.WriteAllLines(k.einst.importdatei, new[]
            {
                $"{{R|{belegung}|Protel Paul}}",
                $"{{T|1|1|1|1|{tag}|1|2.00}}",
                "{G|1|1|12.50}",
                "{G|1|7|4.20}",
                "{G|1|3|1.10}",
                "{P|1|0|0}",
            });
            var worker = new PosProtelAsciiWorker(Umgebung.Daten(), k, new WorkerForm("Kasse"));

            worker.ReadZiBuch();
            worker.UpdateResInfo();

            Assert.Equal(new[] { (Umgebung.ArtikelV, 12.5), (Umgebung.ArtikelR, 4.2), (Umgebung.ArtikelX, 3.1) },
                Umgebung.Umsaetze(buchung).Select(u => (u.artikel, u.betrag)));
            Assert.Single(Directory.GetFiles(ordner, "umsatz.txt.done.*"));
            // The exported guest line gives the stay from yesterday to three days ahead, both as
            // yyyyMMdd.
            string von = DateTime.Today.AddDays(-1).ToString("yyyyMMdd"), bis = DateTime.Today.AddDays(3).ToString("yyyyMMdd");
            Assert.Contains($"{{G|{belegung}|{zimmer}|Protel Paul|{von}|{bis}}}", File.ReadAllLines(k.einst.exportdatei));
        }

        [Fact]
        public void VectronAsciiAddiertEinenSpaeterenTagNichtZumGleichenPosten()
        {
            var (belegung, buchung, _) = Umgebung.Aufenthalt("Tage, Tom");
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_VECTRON_ASCII_ID, out _);
            // One worker serves both reads, so the second read meets the row the first one booked.
            var worker = new VectronAsciiWorker(Umgebung.Daten(), k, new WorkerForm("Kasse"));
            string gestern = DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy"), heute = DateTime.Today.ToString("dd.MM.yyyy");
            File.WriteAllLines(k.einst.importdatei, new[] { $"9200,1;101,'{belegung}';121,10.00;901,{gestern};" });
            worker.ReadZiBuch();
            // Today's two lines, 5.00 and 1.00, must form a new row of 6.0 dated today. They must
            // not be added to yesterday's 10.00.
            File.WriteAllLines(k.einst.importdatei, new[] { $"9200,1;101,'{belegung}';121,5.00;901,{heute};", $"9200,2;101,'{belegung}';121,1.00;901,{heute};" });
            worker.ReadZiBuch();

            Assert.Equal(new[] { (10.0, DateTime.Today.AddDays(-1)), (6.0, DateTime.Today) },
                Umgebung.Umsaetze(buchung).Select(u => (u.betrag, u.von)));
            // Each read leaves its own done copy, so two reads leave two.
            Assert.Equal(2, Directory.GetFiles(Path.GetDirectoryName(k.einst.importdatei), "umsatz.txt.done.*").Length);
        }

        [Fact]
        public void StromXmlSpeichertZaehlerstaendeEinmal()
        {
            // For Strom XML, importdatei is the folder the meter files are read from and
            // exportdatei is the base path of the log. Both lie in the configuration folder.
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_STROM_XML_ID, out string ordner);
            k.einst.importdatei = ordner;
            k.einst.exportdatei = ordner + "strom";
            // The meter is named 4711 and has two readings written with decimal commas. They are
            // expected back as 100.5 and 101.25 at 10:00 and 11:00 on 12 December 2026.
            File.WriteAllText(ordner + "E-4711.xml",
                "<FIAVisLogExport><name>4711</name>" +
                "<record><value>100,5</value><date>12.12.2026</date><time>10:00:00</time></record>" +
                "<record><value>101,25</value><date>12.12.2026</date><time>11:00:00</time></record>" +
                "</FIAVisLogExport>");
            File.SetLastWriteTime(ordner + "E-4711.xml", DateTime.Now.AddMinutes(-1));
            var worker = new StromXmlWorker(Umgebung.Daten(), k, new WorkerForm("Zähler"));

            // Reading the same file twice must still leave exactly the two readings asserted
            // below.
            worker.ReadXMLFiles();
            worker.ReadXMLFiles();

            var werte = new ZusatzleistungVerbrauchBean(Umgebung.Daten()).getVonBis("4711", new DateTime(2026, 12, 12), new DateTime(2026, 12, 13));
            Assert.Equal(new[] { (100.5, new DateTime(2026, 12, 12, 10, 0, 0)), (101.25, new DateTime(2026, 12, 12, 11, 0, 0)) },
                werte.OrderBy(w => w.Messzeitpunkt).Select(w => (w.Wert, w.Messzeitpunkt)));
            Assert.All(werte, w => Assert.Equal(Umgebung.ArtikelV, w.ZusatzleistungId));
        }

        [Fact]
        public void StromXmlOhneArtikelBehaeltJedeLogzeile()
        {
            XmlKonfig k = Umgebung.Konfig(Constants.INTERFACE_STROM_XML_ID, out _);
            // All three article ids are cleared in one chained assignment, and no meter file is
            // written. Two calls then leave exactly two log lines.
            k.einst.umsatzartikelidv = k.einst.umsatzartikelidr = k.einst.umsatzartikelidx = 0;
            var worker = new StromXmlWorker(Umgebung.Daten(), k, new WorkerForm("Zähler"));

            worker.ReadXMLFiles();
            worker.ReadXMLFiles();

            Assert.Equal(2, File.ReadAllLines(k.einst.exportdatei + ".log").Length);
        }
    }
}
