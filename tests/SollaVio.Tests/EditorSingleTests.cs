/*
 * Tests the template editor EditorSingle and a PDF/A save through TX Text Control. A .dotx with
 * placeholders is loaded, and its placeholders are filled through DocumentHandling with values
 * that carry HTML tags and entities. The letter is saved as .docx and read back with the Open XML
 * SDK. Each test has its own editor and temp folder, which Dispose closes and deletes. The PDF
 * test saves a PDF/A with an embedded XML file and reads the attachment's MIME subtype back with
 * PdfSharp.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using SollaVio;
using Xunit;

namespace SollaVio.Tests
{
    /// <summary>
    /// The template editor: a Word template is loaded, its placeholders are filled through DocumentHandling
    /// (with the HTML tags and entities the values may carry) and the letter is saved.
    /// </summary>
    public class EditorSingleTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "sollavio_" + Guid.NewGuid().ToString("N"));
        readonly EditorSingle editor = new EditorSingle();

        public EditorSingleTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            editor.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void VorlageLaden_PlatzhalterErsetzen_undSpeichern()
        {
            string vorlage = Path.Combine(dir, "Brief.dotx");
            using (var wd = WordprocessingDocument.Create(vorlage, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
            {
                // Each placeholder stands alone in its own run and paragraph.
                wd.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Sehr geehrte Frau $gast.name$,"))),
                    new W.Paragraph(new W.Run(new W.Text("$text$")))));
            }
            editor.Show();

            TXTextControl.LoadSettings ls = editor.LoadWordFile(vorlage);
            DocumentHandling dh = editor.getDocumentHandling();
            // replaceValue puts in the plain value. replaceText on the next line also interprets
            // <b>, <br> and entities.
            dh.replaceValue("$gast.name$", "Berger");
            dh.replaceText("$text$", "wir freuen uns auf <b>Ihren Besuch</b>.<br>Bis bald &amp; herzliche Grüße");
            string brief = Path.Combine(dir, "Brief.docx");
            dh.saveFile(brief);

            Assert.Equal(vorlage, ls.LoadedFile);
            // Saving makes the saved path the window caption.
            Assert.Equal(brief, editor.Text);
            using (var wd = WordprocessingDocument.Open(brief, false))
            {
                var paras = wd.MainDocumentPart.Document.Body.Elements<W.Paragraph>().Select(p => p.InnerText).ToList();
                // The <br> splits the paragraph in two. The tags are dropped and &amp; is decoded
                // to &.
                Assert.Equal(new[] { "Sehr geehrte Frau Berger,", "wir freuen uns auf Ihren Besuch.", "Bis bald & herzliche Grüße" }, paras);
                W.Run fett = wd.MainDocumentPart.Document.Body.Descendants<W.Run>().Single(r => r.InnerText == "Ihren Besuch");
                // Only the text inside <b> forms a bold run.
                Assert.NotNull(fett.RunProperties.Bold);
            }
        }

        [Fact]
        public void PlatzhalterErsetzen_wandeltJedenUmbruchUndJedeEntity()
        {
            editor.Show();
            // No template here: the text is set directly to the bare placeholder.
            editor.getTextControl().Text = "$text$";
            // Several <br> and &amp; occurrences check that every occurrence is converted, not
            // only the first.
            editor.getDocumentHandling().replaceText("$text$", "Anreise<br>Abreise<br>Zimmer &amp; Frühstück &amp; Parkplatz");

            string text = editor.getTextControl().Text;
            Assert.DoesNotContain("<br>", text);
            Assert.DoesNotContain("&amp;", text);
            Assert.Contains("Zimmer & Frühstück & Parkplatz", text);
        }

        [Fact]
        public void PdfA3_NenntDenMimeTypDerAngehaengtenRechnung()
        {
            // as SchriftverkehrEditor saves a ZUGFeRD invoice: PDF/A with factur-x.xml attached
            TXTextControl.TextControl tx = new TXTextControl.TextControl();
            tx.Text = "Rechnung";
            TXTextControl.EmbeddedFile file = new TXTextControl.EmbeddedFile("factur-x.xml", System.Text.Encoding.UTF8.GetBytes("<rechnung/>"), "");
            // Attaches the XML as the invoice's alternative representation with an explicit MIME
            // type.
            file.Relationship = "Alternative";
            file.MIMEType = "application/xml";
            string pdf = Path.Combine(dir, "Rechnung.pdf");
            tx.Save(pdf, TXTextControl.StreamType.AdobePDFA, new TXTextControl.SaveSettings { EmbeddedFiles = new[] { file } });

            // Import mode opens the file read-only for inspection.
            PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
            // The catalog's /AF array holds a reference to the file specification of the first
            // attachment.
            PdfSharp.Pdf.PdfDictionary spec = (PdfSharp.Pdf.PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)doc.Internals.Catalog.Elements.GetArray("/AF").Elements[0]).Value;
            // PdfSharp returns the embedded stream's /Subtype as a PDF name with a leading slash,
            // hence "/application/xml".
            Assert.Equal("/application/xml", spec.Elements.GetDictionary("/EF").Elements.GetDictionary("/F").Elements.GetName("/Subtype"));
        }
    }
}
