/*
 * Checks invoice generation end to end: rechnung() builds a fixed two-line hotel invoice, each
 * test adjusts a fresh copy, runs eRechnung, and reads the resulting Cross Industry Invoice XML
 * back with LINQ to XML. xml() wraps generateXML and fails the test with generationError when
 * generation returns false, while wert() pulls the first matching value so that absent elements
 * read as null. The PDF tests first write a blank one-page PDF with leeresPdf(), call generate()
 * on it, then inspect the written files with PdfSharp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using ZUGferdAddon;

namespace Satellites.Tests
{
    /// <summary>
    /// eRechnung with the invoice data as RechnungErfassen fills them, against the ZUGFeRD and iText replacements.
    /// </summary>
    public class ZUGferdTests
    {
        /// <summary>
        /// Namespace of the aggregate elements that wert() searches, which covers almost every
        /// asserted value.
        /// </summary>
        static readonly XNamespace RAM = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        /// <summary>
        /// Namespace of the root CrossIndustryInvoice and its direct children such as
        /// ExchangedDocument.
        /// </summary>
        static readonly XNamespace RSM = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";

        /// <summary>
        /// Derives the totals from net price and quantity, for example 3 × 100.00 gives gesamtPreis
        /// 300.00 and 100.00 at 7 % gives bruttoPreis 107.00.
        /// </summary>
        static Positionen position(int nr, string artikel, decimal anzahl, decimal netto, decimal satz, string einheit)
        {
            // A single fixed date serves as billing start, end and delivery, so the generated XML
            // does not depend on the current day.
            DateTime d = new DateTime(2026, 12, 1);
            return new Positionen
            {
                posNr = nr, artikel = artikel, beschreibung = "", anzahl = anzahl, nettoPreis = netto,
                gesamtPreis = netto * anzahl, bruttoPreis = netto * (100 + satz) / 100, steuersatz = satz,
                einheit = einheit, einheitAnzahl = 1, verkaeuferID = "1", kundenID = "1",
                abrechnungStart = d, abrechnungEnde = d, lieferDatum = d
            };
        }

        /// <summary>Three nights at 100.00 (7 %) and two breakfasts at 10.00 (19 %).</summary>
        static InvoiceData rechnung()
        {
            InvoiceData r = new InvoiceData();
            r.rechnungsNummer = "2026-17";
            r.rechnungsDatum = new DateTime(2026, 12, 1);
            r.rechnungNotiz = new List<string> { "Rechnung Nr. 2026/17-1 vom 01.12.2026" };
            r.kunde = new Adresse { id = "42", kundenname = "Erika Mustermann", plz = "80331", ort = "München", strasse = "Marienplatz 1", laendercode = "DE", email = "erika@example.org" };
            r.kundeKontaktperson = "Mustermann Erika";
            r.kundeSteuerNr = "";
            r.verkaeufer = new Adresse { id = "1", kundenname = "Hotel Seeblick", plz = "83209", ort = "Prien", strasse = "Seestraße 5", laendercode = "DE", email = "info@example.org", telefon = "08051 1234" };
            r.verkaeuferSteuerNr = "156/123/45678";
            r.verkaeuferUStId = "DE123456789";
            r.verkaeuferIBAN = "DE02120300000000202051";
            r.verkaeuferBIC = "BYLADEM1001";
            r.zahlungsart = Zahlungsarten.UEBERWEISUNG;
            r.positionen.Add(position(1, "U-Übernachtung DZ", 3, 100.00m, 7, Positionen.TGE));
            r.positionen.Add(position(2, "F-Frühstück", 2, 10.00m, 19, Positionen.STK));
            // Each tax entry's amount follows from its base: 300.00 × 7 % = 21.00 and 20.00 × 19 %
            // = 3.80, which add up to the 24.80 set below.
            r.steuerBetraege.Add(new Steuerbetraege { steuerSatz = 7, steuerBasisBetrag = 300.00m, steuerBetr = 21.00m });
            r.steuerBetraege.Add(new Steuerbetraege { steuerSatz = 19, steuerBasisBetrag = 20.00m, steuerBetr = 3.80m });
            r.rechnungsBetrag = 320.00m;
            r.mwstbasisBetrag = 320.00m;
            r.mwstgesamtBetrag = 24.80m;
            // Gross is net plus tax, 320.00 + 24.80 = 344.80; with no down payment that is also
            // the amount due.
            r.bruttoBetrag = 344.80m;
            r.anzahlungsBetrag = 0;
            r.zahlbetragBetrag = 344.80m;
            r.lieferDatum = r.rechnungsDatum;
            r.zahlbarBis = r.rechnungsDatum.AddDays(14);
            r.zahlungsbedingungen = "14 Tage netto";
            return r;
        }

        static XElement xml(InvoiceData r)
        {
            eRechnung e = new eRechnung();
            byte[] xml;
            // On failure the assertion message is generationError, so the test output shows why
            // generation stopped.
            Assert.True(e.generateXML(out xml, r), e.generationError);
            // The bytes are decoded as UTF-8 before parsing, and only the root element is returned
            // to callers.
            return XDocument.Parse(Encoding.UTF8.GetString(xml)).Root;
        }

        static string wert(XElement e, string name)
        {
            // Searches all descendants, not just children, and returns null when none exists,
            // which lets tests assert that an element is absent.
            return e.Descendants(RAM + name).Select(x => x.Value).FirstOrDefault();
        }

        [Fact]
        public void Xml_ZweiPositionenZweiSteuersaetze()
        {
            XElement root = xml(rechnung());

            Assert.Equal(RSM + "CrossIndustryInvoice", root.Name);
            Assert.Equal("urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0", root.Descendants(RAM + "GuidelineSpecifiedDocumentContextParameter").Single().Value);
            Assert.Equal("2026-17", wert(root.Element(RSM + "ExchangedDocument"), "ID"));
            XElement[] zeilen = root.Descendants(RAM + "IncludedSupplyChainTradeLineItem").ToArray();
            Assert.Equal(2, zeilen.Length);
            XElement menge = zeilen[0].Descendants(RAM + "BilledQuantity").Single();
            // The unit TGE given to the first position is expected as unitCode DAY, and the
            // quantity 3 as "3.00".
            Assert.Equal(new[] { "3.00", "DAY" }, new[] { menge.Value, (string)menge.Attribute("unitCode") });
            Assert.Equal(new[] { "300.00", "7.00" }, new[] { wert(zeilen[0], "LineTotalAmount"), wert(zeilen[0], "RateApplicablePercent") });
            Assert.Equal(new[] { "20.00", "19.00" }, new[] { wert(zeilen[1], "LineTotalAmount"), wert(zeilen[1], "RateApplicablePercent") });

            XElement abrechnung = root.Descendants(RAM + "ApplicableHeaderTradeSettlement").Single();
            string[] steuern = abrechnung.Elements(RAM + "ApplicableTradeTax")
                .Select(t => string.Join("|", wert(t, "CalculatedAmount"), wert(t, "BasisAmount"), wert(t, "CategoryCode"), wert(t, "RateApplicablePercent"))).ToArray();
            // The tax breakdown is expected in the same order as the steuerBetraege entries, each
            // joined as amount|base|category|rate.
            Assert.Equal(new[] { "21.00|300.00|S|7.00", "3.80|20.00|S|19.00" }, steuern);
            XElement summen = abrechnung.Element(RAM + "SpecifiedTradeSettlementHeaderMonetarySummation");
            Assert.Equal("320.00", wert(summen, "TaxBasisTotalAmount"));
            Assert.Equal("24.80", wert(summen, "TaxTotalAmount"));
            Assert.Equal("344.80", wert(summen, "GrandTotalAmount"));
            Assert.Equal("344.80", wert(summen, "DuePayableAmount"));
            // With base and tax matching the lines, no RoundingAmount element is expected at all.
            Assert.Null(wert(summen, "RoundingAmount"));
            // Bank transfer is expected as payment means code 58; the direct-debit test below
            // expects 59.
            Assert.Equal("58", wert(abrechnung, "TypeCode"));
            Assert.Equal("DE02120300000000202051", wert(abrechnung, "IBANID"));
            // The data sets no buyer reference, yet "999" is expected in BuyerReference.
            Assert.Equal("999", wert(root, "BuyerReference"));
        }

        /// <summary>A one-page PDF of the given name in a new folder.</summary>
        static string leeresPdf(string name, out string dir)
        {
            // A new GUID folder per call keeps the output files of different tests apart.
            dir = Path.Combine(Path.GetTempPath(), "erech_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string pdf = Path.Combine(dir, name);
            PdfDocument leer = new PdfDocument();
            leer.AddPage();
            leer.Save(pdf);
            return pdf;
        }

        [Fact]
        public void Pdf_MitEingebettetemXml()
        {
            string pdf = leeresPdf("R2026-17.pdf", out string dir);

            eRechnung e = new eRechnung();
            Assert.True(e.generate(pdf, rechnung(), "xrechnung.xml"), e.generationError);

            Assert.True(File.Exists(Path.Combine(dir, "R2026-17.xml")));
            // Output is expected next to the input under the same base name, with the suffix
            // _erech on the PDF and the extension .xml on the XML.
            PdfDocument erech = PdfReader.Open(Path.Combine(dir, "R2026-17_erech.pdf"), PdfDocumentOpenMode.Import);
            // The attachment is expected as the first annotation on the first page.
            PdfDictionary anhang = erech.Pages[0].Elements.GetArray("/Annots").Elements.GetDictionary(0);
            Assert.Equal("/FileAttachment", anhang.Elements.GetName("/Subtype"));
            PdfDictionary datei = anhang.Elements.GetDictionary("/FS");
            Assert.Equal("xrechnung.xml", datei.Elements.GetString("/F"));
            // /FS is the file specification and /EF/F its embedded stream; UnfilteredValue yields
            // the decoded bytes that are then parsed as XML.
            byte[] inhalt = datei.Elements.GetDictionary("/EF").Elements.GetDictionary("/F").Stream.UnfilteredValue;
            XElement root = XDocument.Parse(Encoding.UTF8.GetString(inhalt)).Root;
            Assert.Equal(RSM + "CrossIndustryInvoice", root.Name);
            Assert.Equal("344.80", wert(root, "GrandTotalAmount"));
        }

        [Fact]
        public void Pdf_MitGrossgeschriebenerEndung_BleibtErhalten()
        {
            string pdf = leeresPdf("R2026-18.PDF", out string dir);

            eRechnung e = new eRechnung();
            Assert.True(e.generate(pdf, rechnung(), "xrechnung.xml"), e.generationError);

            // With an upper-case .PDF extension, the source file is still expected to open with
            // its single page.
            Assert.Equal(1, PdfReader.Open(pdf, PdfDocumentOpenMode.Import).PageCount);
            // The XML name is expected to drop the extension regardless of its case.
            Assert.Equal(RSM + "CrossIndustryInvoice", XDocument.Load(Path.Combine(dir, "R2026-18.xml")).Root.Name);
        }

        [Fact]
        public void Xml_KommentarpositionNurEinmal()
        {
            InvoiceData r = rechnung();
            // A zero quantity, price and rate line marked as a comment below.
            Positionen kommentar = position(3, "Vielen Dank für Ihren Aufenthalt", 0, 0, 0, Positionen.STK);
            kommentar.isKommentar = true;
            r.positionen.Add(kommentar);
            XElement root = xml(r);

            // The two regular lines plus the comment make three line items, so the comment is
            // expected exactly once.
            Assert.Equal(3, root.Descendants(RAM + "IncludedSupplyChainTradeLineItem").Count());
        }

        [Fact]
        public void Steuersatz0_UndNegativePosition()
        {
            InvoiceData r = rechnung();
            // A 0 % line of 5.00, which the tax entry added below accompanies.
            r.positionen.Add(position(3, "K-Kurtaxe", 1, 5.00m, 0, Positionen.STK));
            // A negative line at 19 %, expected to become an allowance rather than a line item.
            r.positionen.Add(position(4, "A-Anzahlung", 1, -50.00m, 19, Positionen.STK));
            r.steuerBetraege.Add(new Steuerbetraege { steuerSatz = 0, steuerBasisBetrag = 5.00m, steuerBetr = 1.00m });
            // The base grows by the 5.00 rate-0 line, 320.00 + 5.00, while the -50.00 line is left
            // out of it.
            r.mwstbasisBetrag = 325.00m;
            XElement root = xml(r);

            // rate 0: category E, tax 0 whatever was given, with its reason
            XElement steuer0 = root.Descendants(RAM + "ApplicableHeaderTradeSettlement").Single().Elements(RAM + "ApplicableTradeTax").Last();
            Assert.Equal(new[] { "0.00", "E", "nicht steuerbar", "5.00" },
                new[] { wert(steuer0, "CalculatedAmount"), wert(steuer0, "CategoryCode"), wert(steuer0, "ExemptionReason"), wert(steuer0, "BasisAmount") });
            // After the negative line is taken out, the last line item is the 0 % one.
            Assert.Equal("E", wert(root.Descendants(RAM + "IncludedSupplyChainTradeLineItem").Last(), "CategoryCode"));
            // a negative line is an allowance (no charge), not a line
            Assert.Equal(3, root.Descendants(RAM + "IncludedSupplyChainTradeLineItem").Count());
            XElement abschlag = root.Descendants(RAM + "SpecifiedTradeAllowanceCharge").Single();
            Assert.Equal(new[] { "false", "-50.00", "Anzahlung/Rabatt", "S" },
                new[] { abschlag.Descendants().First(x => x.Name.LocalName == "Indicator").Value, wert(abschlag, "ActualAmount"), wert(abschlag, "Reason"), wert(abschlag, "CategoryCode") });
        }

        /// <summary>
        /// Attribute arguments cannot be decimal constants, so the values arrive as double and are
        /// cast below.
        /// </summary>
        [Theory]
        [InlineData(320.02, 24.80, "-0.02")]   // net base differs: its difference wins
        [InlineData(320.00, 24.81, "-0.01")]   // base agrees, tax differs
        public void Rundungsdifferenz(double basis, double steuer, string erwartet)
        {
            InvoiceData r = rechnung();
            r.mwstbasisBetrag = (decimal)basis;
            r.mwstgesamtBetrag = (decimal)steuer;
            // The expected values equal the line-derived figure minus the given one: 320.00 −
            // 320.02 = −0.02 and 24.80 − 24.81 = −0.01.
            Assert.Equal(erwartet, wert(xml(r), "RoundingAmount"));
        }

        [Fact]
        public void Lastschrift_MitMandatUndKundenkonto()
        {
            InvoiceData r = rechnung();
            // Direct debit is expected to carry creditor ID, mandate reference and the customer's
            // IBAN as debtor account.
            r.zahlungsart = Zahlungsarten.LASTSCHRIFT;
            r.mandref = "M-42";
            r.verkaeuferGlaeubigerId = "DE98ZZZ09999999999";
            r.kundenIBAN = "DE75512108001245126199";
            XElement abrechnung = xml(r).Descendants(RAM + "ApplicableHeaderTradeSettlement").Single();
            Assert.Equal("59", wert(abrechnung, "TypeCode"));
            Assert.Equal("DE98ZZZ09999999999", wert(abrechnung, "CreditorReferenceID"));
            Assert.Equal("M-42", wert(abrechnung, "DirectDebitMandateID"));
            Assert.Equal("DE75512108001245126199", abrechnung.Descendants(RAM + "PayerPartyDebtorFinancialAccount").Single().Value);
        }

        [Fact]
        public void LeererKontakt_WirdEntfernt_FehlenderKunde_Scheitert()
        {
            InvoiceData r = rechnung();
            r.kundeKontaktperson = "";
            // An empty contact person is expected to leave the buyer with no DefinedTradeContact
            // element.
            XElement kaeufer = xml(r).Descendants(RAM + "BuyerTradeParty").Single();
            Assert.Empty(kaeufer.Elements(RAM + "DefinedTradeContact"));

            // The same data object is reused after the first generation, now without a customer.
            r.kunde = null;
            eRechnung e = new eRechnung();
            byte[] xmlData;
            Assert.False(e.generateXML(out xmlData, r));
            // Instead of throwing, generateXML is expected to return false and name the exception
            // type in generationError.
            Assert.Contains("NullReferenceException", e.generationError);
        }
    }
}
