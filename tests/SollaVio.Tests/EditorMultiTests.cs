/*
 * Drives the MDI word processor EditorMulti as the main window starts it, through its ribbon
 * buttons, and checks the open documents, the document bar, and .docx loading and saving. xUnit
 * creates one instance per test, and each instance gets its own temp folder that Dispose deletes
 * after closing the editor. File dialogs are answered by Answer, which must be armed before the
 * Click that opens the dialog, because that click blocks until the dialog closes. Typed text goes
 * in as WM_CHAR messages. The assembly attribute runs all tests of this assembly one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using SollaVio;
using TXTextControl.Windows.Forms.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SollaVio.Tests
{
    /// <summary>
    /// The word processor as the main window starts it ("Textverarbeitung › Starten": new EditorMulti,
    /// setTitel, Show), driven through its ribbon buttons; its file dialogs are answered by a timer
    /// that fills in the dialog's name box and presses its Open/Save button.
    /// </summary>
    public class EditorMultiTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "sollavio_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by Start. It stays null in a test that never starts the editor, which Dispose allows
        /// for.
        /// </summary>
        EditorMulti editor;

        public EditorMultiTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // Skips Close when the window is already disposed, as it is after btnBeenden.
            if (editor != null && !editor.IsDisposed) editor.Close();
            // The recursive delete also removes the .docx files the tests wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Private fields of a base class such as FileDialog are not found through the derived
        /// runtime type, so callers pass declaring for those.
        /// </summary>
        static T Field<T>(object o, string name, Type declaring = null) =>
            (T)(declaring ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        EditorMulti Start()
        {
            editor = new EditorMulti();
            editor.setTitel("Editor");
            editor.Show();
            // Processes pending window messages so the shown form and its first document exist
            // before the asserts.
            Application.DoEvents();
            return editor;
        }

        /// <summary>Opens the ribbon's application menu ("Datei") and clicks one of its buttons.</summary>
        void Click(string button)
        {
            // Index 0 opens the application menu. DoEvents lets the ribbon process that switch
            // before the button's click.
            Field<Ribbon>(editor, "ribbon1").SelectedIndex = 0;
            Application.DoEvents();
            Field<RibbonButton>(editor, button).PerformClick();
        }

        /// <summary>Answers the next showing of a file dialog with a file name, as a user typing it would.</summary>
        static void Answer(FileDialog dlg, string file)
        {
            // Polls every 100 ms. Because the triggering click blocks in the modal dialog, the
            // ticks run inside the dialog's message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Field<Form>(dlg, "form", typeof(FileDialog));
                // Before the dialog's form exists or is visible, the tick returns and polling
                // continues.
                if (form == null || !form.Visible) return;
                // Stops first, so a later tick cannot answer a second time.
                timer.Stop();
                Field<ComboBox>(dlg, "fileNameComboBox", typeof(FileDialog)).Text = file;
                Field<Button>(dlg, "openSaveButton", typeof(FileDialog)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>Types text into the focused control as key presses.</summary>
        static void Type(Control c, string text)
        {
            // WndProc is taken from RichTextBox, so Invoke only works when c is a RichTextBox or
            // derives from it.
            MethodInfo wndProc = typeof(RichTextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char ch in text)
            {
                // WM_CHAR carries the character code in wParam. Sending one message per char
                // mimics typing key by key.
                Message m = Message.Create(c.Handle, 0x0102 /* WM_CHAR */, (IntPtr)ch, IntPtr.Zero);
                wndProc.Invoke(c, new object[] { m });
            }
            Application.DoEvents();
        }

        string MakeDocx()
        {
            string file = Path.Combine(dir, "Angebot.docx");
            using (var wd = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = wd.AddMainDocumentPart();
                // Builds a greeting paragraph, a paragraph whose "Angebot" run is bold, a 2×2
                // table and a closing paragraph. The later tests check the table and the bold run
                // after loading and saving. Space Preserve keeps the leading blank of " für Ihren
                // Aufenthalt".
                main.Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Sehr geehrte Frau Berger,"))),
                    new W.Paragraph(new W.Run(new W.RunProperties(new W.Bold()), new W.Text("Angebot")), new W.Run(new W.Text(" für Ihren Aufenthalt") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })),
                    new W.Table(
                        new W.TableRow(new W.TableCell(new W.Paragraph(new W.Run(new W.Text("Zimmer")))), new W.TableCell(new W.Paragraph(new W.Run(new W.Text("Preis"))))),
                        new W.TableRow(new W.TableCell(new W.Paragraph(new W.Run(new W.Text("Doppelzimmer")))), new W.TableCell(new W.Paragraph(new W.Run(new W.Text("89,00 €")))))),
                    new W.Paragraph(new W.Run(new W.Text("Mit freundlichen Grüßen")))));
            }
            return file;
        }

        [Fact]
        public void Starten_zeigtEinLeeresDokument()
        {
            Start();

            Assert.Equal(1, editor.getCntEditors());
            // The first document is an MDI child of the editor window itself.
            Assert.Same(editor, editor.ed1.MdiParent);
            Assert.Equal("", editor.ed1.TextControl.Text);
        }

        [Fact]
        public void Neu_legtEinWeiteresDokumentAnInDasGetipptWird()
        {
            Start();
            EditorChild first = editor.ed1;

            // The new document becomes the active ed1, which the NotSame assert confirms.
            Click("btnNeu");
            editor.ed1.TextControl.Focus();
            Type(editor.ed1.TextControl, "Hallo Welt");

            Assert.Equal(2, editor.getCntEditors());
            Assert.NotSame(first, editor.ed1);
            Assert.Equal("Hallo Welt", editor.ed1.TextControl.Text);
            // Typing into the new document leaves the first one empty.
            Assert.Equal("", first.TextControl.Text);
        }

        [Fact]
        public void Laden_oeffnetEinDocx()
        {
            Start();
            string file = MakeDocx();

            // Armed before the click, because btnLaden does not return until the dialog has been
            // answered.
            Answer(Field<OpenFileDialog>(editor, "openFileDialog1"), file);
            Click("btnLaden");

            // The full path becomes both the document's Filename and its window caption.
            Assert.Equal(file, editor.ed1.Filename);
            Assert.Equal(file, editor.ed1.Text);
            string text = editor.ed1.TextControl.Text;
            Assert.Contains("Sehr geehrte Frau Berger,", text);
            Assert.Contains("Doppelzimmer", text);
            Assert.Single(editor.ed1.TextControl.Tables);
        }

        [Fact]
        public void SpeichernUnter_undSpeichern_schreibenDocx()
        {
            Start();
            Answer(Field<OpenFileDialog>(editor, "openFileDialog1"), MakeDocx());
            Click("btnLaden");
            string copy = Path.Combine(dir, "Kopie.docx");

            Answer(Field<SaveFileDialog>(editor, "saveFileDialog1"), copy);
            Click("btnSpeichernUnter");
            // Save-as retargets the document, so the later btnSpeichern writes to the copy without
            // a dialog.
            Assert.Equal(copy, editor.ed1.Filename);
            // With the caret at the very end, the typed text extends the last paragraph to "Mit
            // freundlichen Grüßen und bis bald".
            editor.ed1.TextControl.Select(editor.ed1.TextControl.TextLength, 0);
            Type(editor.ed1.TextControl, " und bis bald");
            Click("btnSpeichern");

            // Reading the copy back checks that text, both table rows and the bold run survive
            // loading and saving.
            using (var wd = WordprocessingDocument.Open(copy, false))
            {
                W.Body body = wd.MainDocumentPart.Document.Body;
                Assert.Contains("Mit freundlichen Grüßen und bis bald", body.InnerText);
                Assert.Equal(2, body.Descendants<W.TableRow>().Count());
                W.Run bold = body.Descendants<W.Run>().First(r => r.InnerText == "Angebot");
                Assert.NotNull(bold.RunProperties.Bold);
            }
        }

        [Fact]
        public void MehrereDokumente_wechselnUeberDieDokumentleiste()
        {
            Start();
            EditorChild first = editor.ed1;
            Click("btnNeu");

            // Clicking the bar's first entry makes the first document active again.
            editor.tsDokumente.Items[0].PerformClick();

            Assert.Same(first, editor.ed1);
            Assert.Equal(2, editor.MdiChildren.Length);
            // The second document's entry sits at index 2 of the bar, not at index 1.
            Assert.Equal("Dokument2", editor.tsDokumente.Items[2].Text);
        }

        [Fact]
        public void Schliessen_entferntDasDokumentAusDenLeisten()
        {
            Start();
            Click("btnNeu");
            EditorChild second = editor.ed1;

            second.Close();
            // Lets the closing of the child finish before the counts are read.
            Application.DoEvents();

            Assert.Equal(1, editor.getCntEditors());
            // the remaining document becomes the active one
            Assert.NotSame(second, editor.ed1);
            Assert.Equal("Dokument1", editor.tsDokumente.Items[0].Text);
            Click("btnBeenden");
            // btnBeenden disposes the window, so Dispose skips closing it.
            Assert.True(editor.IsDisposed);
        }
    }
}
