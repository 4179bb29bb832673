// Replacement for TX Text Control (not the real product): the TextControl, a RichTextBox that
// keeps the document model's extras (page settings, header, bookmarks, pictures) and loads and
// saves the formats the program uses; with its Selection and the settings/enum types it takes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    /// Imitates the TX Text Control editor on a RichTextBox. The text and character formatting live
    /// in the RichTextBox, while the header paragraphs, document targets, pictures, table IDs and
    /// text frames are kept in lists beside it. GetDoc and ReadRange read the editor back into a
    /// TxDoc, and SetDoc and InsertFragment push a TxDoc into it through RTF and per-run
    /// formatting, so loading, saving, pasting and printing all pass through that model. Loading
    /// checks the first bytes for a zip package or RTF, saving picks WordML, RTF or a PageLayout
    /// PDF by stream type, and Selection works by reselecting ranges of the control.
    /// </summary>
    public enum StreamType
    {
        InternalUnicodeFormat = 1,
        MSWord = 2,
        WordprocessingML = 4,
        OfficeOpenXML = 8,
        AdobePDF = 16,
        AdobePDFA = 32,
    }

    public enum BinaryStreamType { InternalUnicodeFormat, WordprocessingML }

    public enum StringStreamType { PlainText, HTMLFormat }

    [Flags]
    public enum FindOptions { None = 0, MatchCase = 1, NoMessageBox = 2 }

    public enum ClipboardFormat { Text, RTF }

    public enum FontUnderlineStyle { None, Single }

    public enum MiniToolbarButton { Right }

    public enum ViewMode { SimpleControl }

    /// <summary>Text position (0-based) the input position is set to.</summary>
    public class InputPosition
    {
        public InputPosition(int textPosition) { TextPosition = textPosition; }
        public int TextPosition { get; }
    }

    public class LoadSettings
    {
        public string LoadedFile { get; internal set; } = "";
    }

    public class SaveSettings
    {
        public string SavedFile { get; internal set; } = "";
        public EmbeddedFile[] EmbeddedFiles { get; set; }
    }

    /// <summary>File attached to a PDF/A document.</summary>
    public class EmbeddedFile
    {
        public EmbeddedFile(string fileName, byte[] data, string metadata)
        {
            FileName = fileName; Data = data; Metadata = metadata;
        }
        public string FileName { get; }
        public byte[] Data { get; }
        public string Metadata { get; }
        public DateTime CreationDate { get; set; } = DateTime.Now;
        public DateTime LastModificationDate { get; set; } = DateTime.Now;
        public string Description { get; set; }
        public string Relationship { get; set; }
        public string MIMEType { get; set; }
    }

    /// <summary>Page size in 1/100 inch.</summary>
    public class PageSize
    {
        public double Width { get; set; } = 826.77;
        public double Height { get; set; } = 1169.29;
    }

    /// <summary>Page margins in 1/100 inch.</summary>
    public class PageMargins
    {
        public double Left { get; set; } = 78.74;
        public double Right { get; set; } = 78.74;
        public double Top { get; set; } = 78.74;
        public double Bottom { get; set; } = 78.74;
    }

    public class DocumentTarget
    {
        internal DocumentTarget(string name) { TargetName = name; }
        public string TargetName { get; }
    }

    public class DocumentTargetCollection : IEnumerable<DocumentTarget>
    {
        readonly List<DocumentTarget> items;
        internal DocumentTargetCollection(IEnumerable<string> names) { items = names.Select(n => new DocumentTarget(n)).ToList(); }
        public IEnumerator<DocumentTarget> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <remarks>Lengths of the selection are taken from SelectedText: Mono's SelectionLength counts each
    /// paragraph break twice.</remarks>
    public class TextControl : RichTextBox
    {
        internal readonly List<TxPara> header = new List<TxPara>();
        internal readonly List<string> targets = new List<string>();
        internal List<TxPicture> pictures = new List<TxPicture>();
        /// <summary>IDs of the tables, by their order in the text.</summary>
        internal readonly List<int> tableIds = new List<int>();
        /// <summary>Font names the editor substituted (installed face → name in the document).</summary>
        readonly Dictionary<string, string> fontNames = new Dictionary<string, string>();
        Selection selection;

        public TextControl()
        {
            HideSelection = false;
            AcceptsTab = true;
            DetectUrls = false;
            selection = new Selection(this);
            TextChanged += (s, e) => Changed?.Invoke(this, e);
        }

        /// <summary>Selects a range. Mono keeps a stale selection when it is set again to the same range after a
        /// format change, so the selection is moved away first.</summary>
        public new void Select(int start, int length)
        {
            base.Select(start == 0 && length == 0 ? TextLength : 0, 0);
            base.Select(start, length);
        }

        /// <summary>Replaces the selection with text. Mono leaves the formats of a replaced range in place, so the
        /// formats of the rest of the paragraph are read before and put back after.</summary>
        internal void ReplaceSelection(string text)
        {
            int start = SelectionStart, length = SelectedText.Length, end = start + length;
            string all = Text;
            int lineEnd = all.IndexOf('\n', end);
            if (lineEnd < 0) lineEnd = all.Length;
            var tail = new List<(Font font, Color color)>();
            for (int i = end; i < lineEnd; i++)
            {
                Select(i, 1);
                tail.Add((SelectionFont ?? Font, SelectionColor));
            }
            Select(start, length);
            SelectedText = text;
            int pos = start + text.Length, k = 0;
            while (k < tail.Count)
            {
                int j = k + 1;
                while (j < tail.Count && tail[j].font.Equals(tail[k].font) && tail[j].color.ToArgb() == tail[k].color.ToArgb()) j++;
                Select(pos + k, j - k);
                SelectionFont = tail[k].font;
                SelectionColor = tail[k].color;
                k = j;
            }
            Select(start + text.Length, 0);
        }

        /// <summary>Raised when the text changes.</summary>
        public event EventHandler Changed;

        public Selection Selection => selection;
        public PageSize PageSize { get; } = new PageSize();
        public PageMargins PageMargins { get; } = new PageMargins();
        public string FormattingPrinter { get; set; }
        public string[] UserNames { get; set; }
        public MiniToolbarButton ShowMiniToolbar { get; set; }
        public ViewMode ViewMode { get; set; }
        StatusBar statusBar;
        public StatusBar StatusBar
        {
            get => statusBar;
            set { statusBar?.Bind(null); statusBar = value; statusBar?.Bind(this); }
        }
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }
        ButtonBar buttonBar;
        public ButtonBar ButtonBar
        {
            get => buttonBar;
            set { buttonBar = value; if (value != null) value.TextControl = this; }
        }

        Windows.Forms.Ribbon.Ribbon ribbon;
        /// <summary>The ribbon whose formatting buttons act on this control.</summary>
        public Windows.Forms.Ribbon.Ribbon Ribbon
        {
            get => ribbon;
            set
            {
                if (ribbon != null && ribbon.TextControl == this) ribbon.TextControl = null;
                ribbon = value;
                if (ribbon != null) ribbon.TextControl = this;
            }
        }

        public bool CanCopy => SelectedText.Length > 0;

        public InputPosition InputPosition
        {
            get => new InputPosition(SelectionStart);
            set => Select(value.TextPosition, 0);
        }

        public DocumentTargetCollection DocumentTargets => new DocumentTargetCollection(targets);
        public TableCollection Tables => new TableCollection(this);
        public ImageCollection Images => new ImageCollection(this);
        /// <summary>Pictures and text boxes.</summary>
        public FrameBaseCollection Frames => new FrameBaseCollection(new ImageCollection(this).Items.Concat(frames).ToList());
        internal readonly List<TextFrame> frames = new List<TextFrame>();

        /// <summary>Number of pages the document takes when printed.</summary>
        public int Pages => new PageLayout(GetDoc(), PageSize, PageMargins).Pages.Count;

        public override void ResetText()
        {
            base.ResetText();
            header.Clear(); targets.Clear(); pictures.Clear(); tableIds.Clear(); frames.Clear();
        }

        // ------------------------------------------------------------ find

        /// <summary>Searches the text from a position, selects the match and returns its position or -1.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            if (string.IsNullOrEmpty(text) || start < 0 || start > TextLength) return -1;
            int idx = Text.IndexOf(text, start, (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.CurrentCultureIgnoreCase);
            if (idx >= 0) Select(idx, text.Length);
            return idx;
        }

        // ------------------------------------------------------------ clipboard

        public void Paste(ClipboardFormat format)
        {
            if (format == ClipboardFormat.RTF && Clipboard.ContainsText(TextDataFormat.Rtf))
                InsertFragment(TxDoc.FromRtf(Clipboard.GetText(TextDataFormat.Rtf)));
            else if (Clipboard.ContainsText())
                InsertFragment(TxDoc.FromPlainText(Clipboard.GetText(), Font.Name, Font.Size));
        }

        // ------------------------------------------------------------ model <-> editor

        /// <summary>The document as shown: text and formatting read back from the editor.</summary>
        internal TxDoc GetDoc()
        {
            TxDoc d = ReadRange(0, TextLength);
            d.Header.AddRange(header);
            d.Targets.AddRange(targets);
            d.Frames.AddRange(frames.Select(f => f.Read()));
            return d;
        }

        /// <summary>Reads text and formatting of a range from the editor.</summary>
        internal TxDoc ReadRange(int start, int length)
        {
            int selStart = SelectionStart, selLength = SelectedText.Length;
            string text = Text;
            // formats from the editor's RTF; character by character where that cannot be read
            TxRun[] formats = TxDoc.FormatsFromEditorRtf(Rtf, text);
            var d = new TxDoc();
            int pos = 0;
            foreach (string line in text.Split('\n'))
            {
                int lineEnd = pos + line.Length;
                if (lineEnd + 1 > start && pos <= start + length)
                {
                    int a = Math.Max(pos, start), b = Math.Min(lineEnd, start + length);
                    var p = new TxPara();
                    Select(pos, 0);
                    p.Align = SelectionAlignment;
                    for (int i = a; i < b; i++)
                    {
                        TxRun f = formats?[i] ?? CharFormat(i);
                        var r = f.Clone(text[i].ToString());
                        r.Font = DocFontName(r.Font);
                        p.Add(r);
                    }
                    d.Paras.Add(p);
                }
                pos = lineEnd + 1;
            }
            if (d.Paras.Count == 0) d.Paras.Add(new TxPara());
            // picture characters are numbered from the start of the document
            var pics = pictures.Skip(text.Substring(0, Math.Min(start, text.Length)).Count(ch => ch == TxDoc.PictureChar)).ToList();
            d.BindPictures(pics);
            Select(selStart, selLength);
            return d;
        }

        TxRun CharFormat(int i)
        {
            Select(i, 1);
            Font f = SelectionFont ?? Font;
            return new TxRun { Font = f.Name, Size = f.SizeInPoints, Style = f.Style, Color = SelectionColor };
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (Font.OriginalFontName != null && Font.OriginalFontName != Font.Name && !fontNames.ContainsKey(Font.Name))
                fontNames[Font.Name] = Font.OriginalFontName;
        }

        string DocFontName(string shown) => fontNames.TryGetValue(shown, out string n) ? n : shown;

        void Remember(TxDoc d)
        {
            foreach (TxRun r in d.Paras.SelectMany(p => p.Runs))
                using (var f = new Font(r.Font, 10f))
                    if (f.Name != r.Font && !fontNames.ContainsKey(f.Name)) fontNames[f.Name] = r.Font;
        }

        /// <summary>Shows a whole document in the editor.</summary>
        internal void SetDoc(TxDoc d)
        {
            Remember(d);
            header.Clear(); header.AddRange(d.Header);
            targets.Clear(); targets.AddRange(d.Targets);
            frames.Clear(); frames.AddRange(d.Frames.Select(f => new TextFrame(f)));
            tableIds.Clear();
            if (d.Page != null)
            {
                PageSize.Width = d.Page[0]; PageSize.Height = d.Page[1];
                PageMargins.Left = d.Page[2]; PageMargins.Right = d.Page[3]; PageMargins.Top = d.Page[4]; PageMargins.Bottom = d.Page[5];
            }
            d.CollectPictures();
            pictures = d.Pictures;
            Rtf = d.ToRtf();
            Select(0, 0);
        }

        /// <summary>Replaces the selection with a document fragment, keeping its formatting.</summary>
        internal void InsertFragment(TxDoc frag)
        {
            Remember(frag);
            int start = SelectionStart;
            // pictures before the insertion point keep their numbers; the fragment's come next
            int before = Text.Substring(0, start).Count(ch => ch == TxDoc.PictureChar);
            int removed = SelectedText.Count(ch => ch == TxDoc.PictureChar);
            var newPics = pictures.Take(before).ToList();
            frag.CollectPictures();
            newPics.AddRange(frag.Pictures);
            newPics.AddRange(pictures.Skip(before + removed));
            string text = frag.Text;
            ReplaceSelection(text);
            int pos = start;
            for (int i = 0; i < frag.Paras.Count; i++)
            {
                TxPara p = frag.Paras[i];
                if (i > 0 || pos == 0 || Text[pos - 1] == '\n')
                {
                    Select(pos, 0);
                    SelectionAlignment = p.Align;
                }
                foreach (TxRun r in p.Runs)
                {
                    Select(pos, r.Text.Length);
                    SelectionFont = new Font(r.Font, r.Size > 0 ? r.Size : 10f, r.Style);
                    SelectionColor = r.Color;
                    pos += r.Text.Length;
                }
                pos++;
            }
            pictures = newPics;
            Select(start + text.Length, 0);
        }

        // ------------------------------------------------------------ load

        public void Load(string path, StreamType streamType) => Load(path, streamType, new LoadSettings());

        public void Load(string path, StreamType streamType, LoadSettings loadSettings)
        {
            byte[] data = File.ReadAllBytes(path);
            SetDoc(Read(data, streamType));
            loadSettings.LoadedFile = path;
        }

        /// <summary>
        /// The stream type is ignored here and the bytes are always opened as WordprocessingML, so
        /// a buffer in the internal format cannot be opened, unlike TX Text Control, which loads
        /// its internal format for BinaryStreamType.InternalUnicodeFormat.
        /// </summary>
        public void Load(byte[] data, BinaryStreamType streamType)
        {
            SetDoc(WordML.Read(data));
        }

        /// <summary>Asks for a file of one of the given formats and loads it.</summary>
        public void Load(StreamType streamTypes, LoadSettings loadSettings)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = Filter(streamTypes, false);
                if (dlg.ShowDialog() != DialogResult.OK) return;
                Load(dlg.FileName, TypeOf(dlg.FileName, streamTypes), loadSettings);
            }
        }

        /// <summary>
        /// The format comes from the first bytes, not from the stream type: only a zip package or
        /// RTF text loads. A binary .doc file throws NotSupportedException and a .tx file throws
        /// InvalidDataException, whereas TX Text Control loads both the binary Word format and its
        /// internal format.
        /// </summary>
        static TxDoc Read(byte[] data, StreamType type)
        {
            bool zip = data.Length > 1 && data[0] == 'P' && data[1] == 'K';
            bool rtf = data.Length > 4 && Encoding.ASCII.GetString(data, 0, 5) == "{\\rtf";
            if (zip) return WordML.Read(data);
            if (rtf) return TxDoc.FromRtf(Encoding.GetEncoding(1252).GetString(data));
            if (type == StreamType.MSWord)
                throw new NotSupportedException("Das binäre Word-Format (.doc) kann nicht gelesen werden; bitte als .docx oder .rtf speichern.");
            throw new InvalidDataException("Die Datei ist kein Word-Dokument (.docx/.dotx).");
        }

        // ------------------------------------------------------------ save

        public void Save(string path, StreamType streamType) => Save(path, streamType, new SaveSettings());

        public void Save(string path, StreamType streamType, SaveSettings saveSettings)
        {
            TxDoc d = GetDoc();
            switch (streamType)
            {
                case StreamType.AdobePDF:
                case StreamType.AdobePDFA:
                    new PageLayout(d, PageSize, PageMargins).WritePdf(path, streamType == StreamType.AdobePDFA, saveSettings.EmbeddedFiles);
                    break;
                // TX Text Control writes the binary Word format for MSWord; this stub writes RTF
                // text in code page 1252 instead.
                case StreamType.MSWord:
                    // written as RTF, which Word opens under a .doc name
                    File.WriteAllText(path, d.ToRtf(), Encoding.GetEncoding(1252));
                    break;
                // InternalUnicodeFormat and OfficeOpenXML also end up here, so a .tx file is
                // written as a .docx package rather than in TX Text Control's internal format.
                default:
                    File.WriteAllBytes(path, WordML.Write(d, PageSize, PageMargins));
                    break;
            }
            saveSettings.SavedFile = path;
        }

        /// <summary>Asks for a file name and saves in the format its extension (or the chosen filter) names.</summary>
        public void Save(StreamType streamTypes) => Save(streamTypes, new SaveSettings());

        public void Save(StreamType streamTypes, SaveSettings saveSettings)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = Filter(streamTypes, true);
                if (dlg.ShowDialog() != DialogResult.OK) return;
                Save(dlg.FileName, TypeOf(dlg.FileName, streamTypes), saveSettings);
            }
        }

        /// <summary>
        /// The stream type is ignored and the bytes are always a .docx package, unlike TX Text
        /// Control, which writes its internal format for BinaryStreamType.InternalUnicodeFormat.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType streamType)
        {
            data = WordML.Write(GetDoc(), PageSize, PageMargins);
        }

        public void Save(out string data, StringStreamType streamType)
        {
            TxDoc d = GetDoc();
            data = streamType == StringStreamType.HTMLFormat ? d.ToHtml() : d.ToPlainText();
        }

        static readonly (StreamType type, string name, string ext)[] formats =
        {
            (StreamType.WordprocessingML, "Word-Dokument", "*.docx;*.dotx"),
            (StreamType.OfficeOpenXML, "Word-Dokument", "*.docx;*.dotx"),
            (StreamType.MSWord, "Word-Dokument (RTF)", "*.doc;*.dot;*.rtf"),
            (StreamType.InternalUnicodeFormat, "Textdokument", "*.tx"),
            (StreamType.AdobePDF, "PDF-Dokument", "*.pdf"),
            (StreamType.AdobePDFA, "PDF/A-Dokument", "*.pdf"),
        };

        static string Filter(StreamType types, bool save)
        {
            var parts = formats.Where(f => (types & f.type) != 0).GroupBy(f => f.ext).Select(g => g.First())
                .Select(f => f.name + " (" + f.ext + ")|" + f.ext);
            return string.Join("|", parts);
        }

        static StreamType TypeOf(string file, StreamType types)
        {
            string ext = "*" + Path.GetExtension(file).ToLowerInvariant();
            foreach (var f in formats)
                if ((types & f.type) != 0 && f.ext.Split(';').Contains(ext)) return f.type;
            return formats.First(f => (types & f.type) != 0).type;
        }

        // ------------------------------------------------------------ print

        /// <summary>Opens the print dialog and prints the document under the given document name.</summary>
        public void Print(string docName)
        {
            using (var pd = new PrintDocument())
            using (var dlg = new PrintDialog { Document = pd, AllowSomePages = true, UseEXDialog = true })
            {
                pd.DocumentName = docName;
                pd.PrinterSettings.FromPage = 1;
                pd.PrinterSettings.ToPage = Pages;
                if (dlg.ShowDialog() == DialogResult.OK) Print(pd);
            }
        }

        public void Print(PrintDocument printDocument)
        {
            new PageLayout(GetDoc(), PageSize, PageMargins).Print(printDocument);
        }
    }

    /// <summary>The current selection of a TextControl.</summary>
    public class Selection
    {
        readonly TextControl tc;
        internal Selection(TextControl tc) { this.tc = tc; }

        /// <summary>Selected text; setting it replaces the selection, the new text taking the selection's format.</summary>
        public string Text
        {
            get => tc.SelectedText;
            set
            {
                string v = (value ?? "").Replace("\r\n", "\n").Replace('\r', '\n');
                int start = tc.SelectionStart, length = tc.SelectedText.Length;
                if (length > 0) tc.Select(start, 1);
                Font f = tc.SelectionFont ?? tc.Font;
                Color c = tc.SelectionColor;
                tc.Select(start, length);
                tc.ReplaceSelection(v);
                if (v.Length > 0)
                {
                    tc.Select(start, v.Length);
                    tc.SelectionFont = f;
                    tc.SelectionColor = c;
                }
                tc.Select(start + v.Length, 0);
            }
        }

        /// <summary>Start and length of the selection; setting either selects from the new start or with the new length.</summary>
        public int Start { get => tc.SelectionStart; set => tc.Select(value, 0); }

        public int Length { get => tc.SelectedText.Length; set => tc.Select(tc.SelectionStart, value); }

        public bool Bold
        {
            get => (tc.SelectionFont?.Style & FontStyle.Bold) != 0;
            set => Apply(FontStyle.Bold, value);
        }

        public bool Italic
        {
            get => (tc.SelectionFont?.Style & FontStyle.Italic) != 0;
            set => Apply(FontStyle.Italic, value);
        }

        public FontUnderlineStyle Underline
        {
            get => (tc.SelectionFont?.Style & FontStyle.Underline) != 0 ? FontUnderlineStyle.Single : FontUnderlineStyle.None;
            set => Apply(FontStyle.Underline, value != FontUnderlineStyle.None);
        }

        void Apply(FontStyle style, bool on)
        {
            int start = tc.SelectionStart, length = tc.SelectedText.Length;
            // character by character, so mixed fonts in the selection keep their faces
            for (int i = start; i < start + Math.Max(1, length) && i <= tc.TextLength; i++)
            {
                tc.Select(i, length == 0 ? 0 : 1);
                Font f = tc.SelectionFont ?? tc.Font;
                tc.SelectionFont = new Font(f, on ? f.Style | style : f.Style & ~style);
            }
            tc.Select(start, length);
        }

        /// <summary>
        /// As with TextControl.Save, the stream type is ignored and the selected range is always
        /// written as a .docx package.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType streamType)
        {
            data = WordML.Write(tc.ReadRange(tc.SelectionStart, tc.SelectedText.Length), tc.PageSize, tc.PageMargins);
        }

        /// <summary>Replaces the selection with a document (fragment) saved before.</summary>
        public void Load(byte[] data, BinaryStreamType streamType)
        {
            // A null buffer is silently skipped, and the bytes are always read as WordprocessingML
            // whatever the stream type.
            if (data == null) return;
            tc.InsertFragment(WordML.Read(data));
        }
    }
}
