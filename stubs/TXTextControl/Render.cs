// Replacement for TX Text Control (not the real product): page layout of the document model and
// its output as PDF (PDFsharp 6.2.4, PDF/A with embedded files) and to a printer (PrintDocument).
// Fonts for PDFsharp come from Debian's fonts-dejavu-core (no system font access on Linux/Mono).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace TXTextControl
{
    /// <summary>Resolves every font family to a DejaVu face (sans, serif or mono).</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        internal const string Dir = "/usr/share/fonts/truetype/dejavu/";

        public static void Register()
        {
            if (GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new DejaVuFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string f = (familyName ?? "").ToLowerInvariant();
            // Any family that matches none of these names, Arial for instance, is drawn with a
            // DejaVu Sans face in this stub, whereas TX Text Control draws text with the named
            // font itself.
            string baseName = f.Contains("mono") || f.Contains("courier") || f.Contains("consol") ? "DejaVuSansMono"
                : f.Contains("times") || f.Contains("serif") && !f.Contains("sans") || f.Contains("georgia") || f.Contains("cambria") || f.Contains("garamond") || f.Contains("roman") ? "DejaVuSerif"
                : "DejaVuSans";
            string italicSuffix = baseName == "DejaVuSerif" ? "Italic" : "Oblique";
            string face = baseName + (bold && italic ? "-Bold" + italicSuffix : bold ? "-Bold" : italic ? "-" + italicSuffix : "");
            if (File.Exists(Dir + face + ".ttf")) return new FontResolverInfo(face);
            // fonts-dejavu-core has no italic faces: italic is simulated
            string plain = baseName + (bold ? "-Bold" : "");
            return new FontResolverInfo(plain, false, italic);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(Dir + faceName + ".ttf");
    }

    /// <summary>One thing drawn on a page, in points from the page's top left corner.</summary>
    internal class DrawOp
    {
        public double X, Y, W, H;
        public TxRun Run;           // text
        public TxPicture Picture;   // picture
        public bool Box;            // table cell border
    }

    internal class PageLayout
    {
        public double PageW, PageH, Left, Top, Right, Bottom;
        public List<List<DrawOp>> Pages = new List<List<DrawOp>>();
        readonly XGraphics m;
        readonly Dictionary<string, XFont> fonts = new Dictionary<string, XFont>();
        List<DrawOp> page;
        double y;

        /// <summary>Lays out the document; sizes in 1/100 inch as PageSize/PageMargins hold them.</summary>
        public PageLayout(TxDoc doc, PageSize size, PageMargins margins)
        {
            DejaVuFontResolver.Register();
            PageW = size.Width * 0.72; PageH = size.Height * 0.72;
            Left = margins.Left * 0.72; Right = margins.Right * 0.72; Top = margins.Top * 0.72; Bottom = margins.Bottom * 0.72;
            m = XGraphics.CreateMeasureContext(new XSize(PageW, PageH), XGraphicsUnit.Point, XPageDirection.Downwards);
            NewPage(doc);
            var at = new List<(int page, double y)>();
            for (int i = 0; i < doc.Paras.Count; i++)
            {
                while (at.Count <= i) at.Add((Pages.Count - 1, y));
                if (doc.Paras[i].IsRow)
                {
                    var rows = new List<TxPara>();
                    while (i < doc.Paras.Count && doc.Paras[i].IsRow) rows.Add(doc.Paras[i++]);
                    i--;
                    Table(doc, rows);
                }
                else
                {
                    var lines = Wrap(doc.Paras[i].Runs, PageW - Left - Right, doc);
                    foreach (var line in lines) PlaceLine(doc, line, Left, PageW - Left - Right, doc.Paras[i].Align);
                }
            }
            // text boxes on the page of their anchor paragraph
            foreach (TxFrame fr in doc.Frames)
            {
                var (pg, ay) = at.Count == 0 ? (0, Top) : at[Math.Max(0, Math.Min(fr.Anchor, at.Count - 1))];
                page = Pages[pg];
                double x = fr.X + (fr.HRel == "page" ? 0 : Left);
                double fy = fr.Y + (fr.VRel == "page" ? 0 : fr.VRel == "paragraph" ? ay : Top);
                double w = fr.W > 0 ? fr.W : PageW - Left - Right - fr.X;
                foreach (TxPara p in fr.Paras)
                    foreach (var line in Wrap(p.Runs, w, doc))
                    {
                        double h = line.Max(l => Height(l.run, doc));
                        Emit(line, x, fy, w, p.Align, h, doc);
                        fy += h;
                    }
            }
        }

        public XFont Font(TxRun r)
        {
            string key = r.Font + "|" + r.Size + "|" + (int)r.Style;
            if (!fonts.TryGetValue(key, out XFont f))
            {
                var st = XFontStyleEx.Regular;
                if ((r.Style & FontStyle.Bold) != 0) st |= XFontStyleEx.Bold;
                if ((r.Style & FontStyle.Italic) != 0) st |= XFontStyleEx.Italic;
                if ((r.Style & FontStyle.Underline) != 0) st |= XFontStyleEx.Underline;
                fonts[key] = f = new XFont(r.Font, r.Size > 0 ? r.Size : 10, st);
            }
            return f;
        }

        double Width(TxRun r, string s, TxDoc doc)
        {
            if (s.Length == 1 && s[0] == TxDoc.PictureChar) return r.Pic?.WidthPt ?? 0;
            return m.MeasureString(s, Font(r)).Width;
        }

        double Height(TxRun r, TxDoc doc)
        {
            if (r.Text.Length == 1 && r.Text[0] == TxDoc.PictureChar) return r.Pic?.HeightPt ?? 0;
            return Font(r).GetHeight();
        }

        /// <summary>Breaks runs into lines of (run piece, width) that fit the given width.</summary>
        List<List<(TxRun run, double w)>> Wrap(List<TxRun> runs, double width, TxDoc doc)
        {
            var lines = new List<List<(TxRun, double)>>();
            var line = new List<(TxRun, double)>();
            double x = 0;
            // words keep their trailing blanks; a picture is a word of its own
            foreach (TxRun r in SplitPictures(runs))
            {
                foreach (string word in Words(r.Text))
                {
                    double w = Width(r, word, doc);
                    if (x + w > width && line.Count > 0 && word.Trim().Length > 0)
                    {
                        lines.Add(line); line = new List<(TxRun, double)>(); x = 0;
                    }
                    line.Add((r.Clone(word), w));
                    x += w;
                }
            }
            if (line.Count == 0) line.Add((runs.Count > 0 ? runs[0].Clone("") : new TxRun(), 0));
            lines.Add(line);
            return lines;
        }

        static IEnumerable<TxRun> SplitPictures(List<TxRun> runs)
        {
            foreach (TxRun r in runs)
            {
                if (r.Text.IndexOf(TxDoc.PictureChar) < 0) { yield return r; continue; }
                var sb = new System.Text.StringBuilder();
                foreach (char c in r.Text)
                {
                    if (c != TxDoc.PictureChar) { sb.Append(c); continue; }
                    if (sb.Length > 0) { yield return r.Clone(sb.ToString()); sb.Clear(); }
                    yield return r.Clone(c.ToString());
                }
                if (sb.Length > 0) yield return r.Clone(sb.ToString());
            }
        }

        static IEnumerable<string> Words(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                int j = i;
                while (j < s.Length && s[j] != ' ') j++;
                while (j < s.Length && s[j] == ' ') j++;
                yield return s.Substring(i, j - i).Replace('\t', ' ');
                i = j;
            }
        }

        void NewPage(TxDoc doc)
        {
            page = new List<DrawOp>();
            Pages.Add(page);
            y = Top;
            // the header stands above the top margin's text, inside the top margin
            double hy = Math.Max(12, Top / 3);
            foreach (TxPara p in doc.Header)
                foreach (var line in Wrap(p.Runs, PageW - Left - Right, doc))
                {
                    double h = line.Max(l => Height(l.run, doc));
                    Emit(line, Left, hy, PageW - Left - Right, p.Align, h, doc);
                    hy += h;
                }
        }

        void PlaceLine(TxDoc doc, List<(TxRun run, double w)> line, double x0, double width, HorizontalAlignment align)
        {
            double h = line.Max(l => Height(l.run, doc));
            if (y + h > PageH - Bottom && page.Count > 0) NewPage(doc);
            Emit(line, x0, y, width, align, h, doc);
            y += h;
        }

        void Emit(List<(TxRun run, double w)> line, double x0, double top, double width, HorizontalAlignment align, double h, TxDoc doc)
        {
            double total = line.Sum(l => l.w);
            double x = align == HorizontalAlignment.Center ? x0 + (width - total) / 2 : align == HorizontalAlignment.Right ? x0 + width - total : x0;
            foreach (var (run, w) in line)
            {
                double rh = Height(run, doc);
                if (run.Text.Length == 1 && run.Text[0] == TxDoc.PictureChar)
                {
                    if (run.Pic?.Data != null) page.Add(new DrawOp { X = x, Y = top + h - rh, W = w, H = rh, Picture = run.Pic });
                }
                else if (run.Text.Length > 0)
                    page.Add(new DrawOp { X = x, Y = top + h - rh, W = w, H = rh, Run = run });
                x += w;
            }
        }

        void Table(TxDoc doc, List<TxPara> rows)
        {
            // cells of every row as run lists
            var cells = rows.Select(r => SplitCells(r)).ToList();
            int cols = cells.Max(c => c.Count);
            double width = PageW - Left - Right, pad = 2;
            // column widths in proportion to the widest content, each at least a tenth of an even share
            var natural = new double[cols];
            foreach (var row in cells)
                for (int c = 0; c < row.Count; c++)
                    natural[c] = Math.Max(natural[c], row[c].Sum(r => Width(r, r.Text, doc)) + 2 * pad);
            double sum = natural.Sum();
            // In this stub, column widths are worked out from the cells' text each time the
            // document is laid out, whereas TX Text Control keeps a stored width for each table
            // cell and lays out the columns by those widths.
            var colW = natural.Select(n => sum <= width ? n + (width - sum) / cols : Math.Max(width / cols / 10, n * width / sum)).ToArray();
            double scale = width / colW.Sum();
            for (int c = 0; c < cols; c++) colW[c] *= scale;
            for (int ri = 0; ri < cells.Count; ri++)
            {
                var wrapped = new List<List<List<(TxRun run, double w)>>>();
                double h = 0;
                for (int c = 0; c < cols; c++)
                {
                    var lines = Wrap(c < cells[ri].Count ? cells[ri][c] : new List<TxRun>(), colW[c] - 2 * pad, doc);
                    wrapped.Add(lines);
                    h = Math.Max(h, lines.Sum(l => l.Max(p => Height(p.run, doc))) + 2 * pad);
                }
                if (y + h > PageH - Bottom && page.Count > 0) NewPage(doc);
                double x = Left;
                for (int c = 0; c < cols; c++)
                {
                    page.Add(new DrawOp { X = x, Y = y, W = colW[c], H = h, Box = true });
                    double cy = y + pad;
                    foreach (var line in wrapped[c])
                    {
                        double lh = line.Max(p => Height(p.run, doc));
                        Emit(line, x + pad, cy, colW[c] - 2 * pad, rows[ri].Align, lh, doc);
                        cy += lh;
                    }
                    x += colW[c];
                }
                y += h;
            }
        }

        static List<List<TxRun>> SplitCells(TxPara p)
        {
            var res = new List<List<TxRun>> { new List<TxRun>() };
            foreach (TxRun r in p.Runs)
            {
                string[] parts = r.Text.Split(TxDoc.CellSep);
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0) res.Add(new List<TxRun>());
                    if (parts[i].Length > 0) res[res.Count - 1].Add(r.Clone(parts[i]));
                }
            }
            return res;
        }

        // ---------------------------------------------------------------- output

        public void WritePdf(string file, bool pdfA, EmbeddedFile[] embedded)
        {
            var pdf = new PdfDocument();
            foreach (var ops in Pages)
            {
                PdfPage pg = pdf.AddPage();
                pg.Width = XUnit.FromPoint(PageW);
                pg.Height = XUnit.FromPoint(PageH);
                using (XGraphics g = XGraphics.FromPdfPage(pg))
                {
                    foreach (DrawOp op in ops)
                    {
                        if (op.Box) g.DrawRectangle(XPens.Black, op.X, op.Y, op.W, op.H);
                        else if (op.Picture != null && op.Picture.Data != null)
                            using (var ms = new MemoryStream(op.Picture.Data))
                            using (XImage img = XImage.FromStream(ms))
                                g.DrawImage(img, op.X, op.Y, op.W, op.H);
                        else
                            g.DrawString(op.Run.Text, Font(op.Run), new XSolidBrush(XColor.FromArgb(op.Run.Color.ToArgb())),
                                new XRect(op.X, op.Y, op.W, op.H), XStringFormats.TopLeft);
                    }
                }
            }
            if (pdfA) pdf.SetPdfA();
            foreach (EmbeddedFile ef in embedded ?? new EmbeddedFile[0]) Embed(pdf, ef);
            if (!pdfA || embedded == null || embedded.Length == 0) { pdf.Save(file); return; }
            using (var ms = new MemoryStream())
            {
                pdf.Save(ms, false);
                File.WriteAllBytes(file, PdfA3(ms.ToArray(), embedded.Select(e => e.Metadata).Where(m => !string.IsNullOrWhiteSpace(m))));
            }
        }

        /// <summary>Makes the saved PDF/A a PDF/A-3 (the part that allows embedded files) and adds the embedded
        /// files' XMP descriptions: PDFsharp writes the XMP packet as the last object before the cross-reference
        /// table, so it is rewritten in place and only the table's offset moves.</summary>
        static byte[] PdfA3(byte[] pdf, IEnumerable<string> metadata)
        {
            var latin = System.Text.Encoding.GetEncoding(28591);
            string s = latin.GetString(pdf);
            int head = s.LastIndexOf("/Type/Metadata/Subtype/XML/Length ", StringComparison.Ordinal);
            int streamStart = head < 0 ? -1 : s.IndexOf("stream\n", head, StringComparison.Ordinal) + 7;
            int streamEnd = head < 0 ? -1 : s.IndexOf("\nendstream", streamStart, StringComparison.Ordinal);
            int objEnd = head < 0 ? -1 : s.IndexOf("endobj", streamEnd, StringComparison.Ordinal) + 6;
            int xref = s.LastIndexOf("\nxref", StringComparison.Ordinal) + 1;
            int sx = s.LastIndexOf("startxref", StringComparison.Ordinal);
            if (head < 0 || streamEnd < 0 || xref <= 0 || sx < 0 || s.Substring(objEnd, xref - objEnd).Trim().Length > 0)
                throw new InvalidOperationException("PDF/A-Metadaten konnten nicht geschrieben werden.");
            string xmp = System.Text.Encoding.UTF8.GetString(pdf, streamStart, streamEnd - streamStart);
            xmp = xmp.Replace("<pdfaid:part>1</pdfaid:part>", "<pdfaid:part>3</pdfaid:part>")
                     .Replace("<pdfaid:conformance>A</pdfaid:conformance>", "<pdfaid:conformance>B</pdfaid:conformance>");
            int at = xmp.LastIndexOf("</rdf:RDF>", StringComparison.Ordinal);
            xmp = xmp.Insert(at, string.Concat(metadata.Select(m => m.Trim() + "\n")));
            string newXmp = latin.GetString(System.Text.Encoding.UTF8.GetBytes(xmp));
            int lenStart = head + "/Type/Metadata/Subtype/XML/Length ".Length;
            int lenEnd = s.IndexOf(">>", lenStart, StringComparison.Ordinal);
            string before = s.Substring(0, lenStart) + newXmp.Length + s.Substring(lenEnd, streamStart - lenEnd) + newXmp;
            string middle = s.Substring(streamEnd, xref - streamEnd);
            int newXref = before.Length + middle.Length;
            int numStart = s.IndexOf('\n', sx) + 1, numEnd = s.IndexOf('\n', numStart);
            string result = before + middle + s.Substring(xref, numStart - xref) + newXref + s.Substring(numEnd);
            return latin.GetBytes(result);
        }

        /// <summary>Attaches a file with its description, MIME type, dates and relationship (as PDF/A-3 and
        /// ZUGFeRD readers expect) to the document's EmbeddedFiles name tree and its /AF array.</summary>
        static void Embed(PdfDocument pdf, EmbeddedFile ef)
        {
            var stream = new PdfEmbeddedFileStream(pdf, new MemoryStream(ef.Data));
            stream.Elements.SetName("/Subtype", "/" + (ef.MIMEType ?? "application/octet-stream"));
            var par = new PdfDictionary(pdf);
            par.Elements.SetInteger("/Size", ef.Data.Length);
            par.Elements.SetString("/CreationDate", PdfDate(ef.CreationDate));
            par.Elements.SetString("/ModDate", PdfDate(ef.LastModificationDate));
            stream.Elements["/Params"] = par;
            var spec = new PdfFileSpecification(pdf, stream, ef.FileName);
            pdf.Internals.AddObject(spec);
            if (!string.IsNullOrEmpty(ef.Description)) spec.Elements.SetString("/Desc", ef.Description);
            if (!string.IsNullOrEmpty(ef.Relationship)) spec.Elements.SetName("/AFRelationship", "/" + ef.Relationship);

            PdfDictionary names = pdf.Internals.Catalog.Elements.GetDictionary("/Names");
            if (names == null) { names = new PdfDictionary(pdf); pdf.Internals.Catalog.Elements["/Names"] = names; }
            PdfDictionary files = names.Elements.GetDictionary("/EmbeddedFiles");
            if (files == null) { files = new PdfDictionary(pdf); names.Elements["/EmbeddedFiles"] = files; }
            PdfArray arr = files.Elements.GetArray("/Names");
            if (arr == null) { arr = new PdfArray(pdf); files.Elements["/Names"] = arr; }
            arr.Elements.Add(new PdfString(ef.FileName));
            arr.Elements.Add(spec.Reference);
            PdfArray af = pdf.Internals.Catalog.Elements.GetArray("/AF");
            if (af == null) { af = new PdfArray(pdf); pdf.Internals.Catalog.Elements["/AF"] = af; }
            af.Elements.Add(spec.Reference);
        }

        static string PdfDate(DateTime d) => "D:" + d.ToString("yyyyMMddHHmmss");

        /// <summary>Prints the pages with GDI+ (page units 1/100 inch).</summary>
        public void Print(PrintDocument pd)
        {
            // the page range the printer settings ask for
            var ps = pd.PrinterSettings;
            int next = ps.PrintRange == PrintRange.SomePages ? Math.Max(0, ps.FromPage - 1) : 0;
            int last = ps.PrintRange == PrintRange.SomePages ? Math.Min(Pages.Count, ps.ToPage) : Pages.Count;
            var gdiFonts = new Dictionary<string, Font>();
            PrintPageEventHandler h = (s, e) =>
            {
                if (next >= last) { e.HasMorePages = false; return; }
                Graphics g = e.Graphics;
                g.PageUnit = GraphicsUnit.Point;
                foreach (DrawOp op in Pages[next])
                {
                    if (op.Box) g.DrawRectangle(Pens.Black, (float)op.X, (float)op.Y, (float)op.W, (float)op.H);
                    else if (op.Picture != null && op.Picture.Data != null)
                        using (var ms = new MemoryStream(op.Picture.Data))
                        using (var img = System.Drawing.Image.FromStream(ms))
                            g.DrawImage(img, (float)op.X, (float)op.Y, (float)op.W, (float)op.H);
                    else
                    {
                        string key = op.Run.Font + "|" + op.Run.Size + "|" + (int)op.Run.Style;
                        if (!gdiFonts.TryGetValue(key, out Font f)) gdiFonts[key] = f = new Font(op.Run.Font, op.Run.Size > 0 ? op.Run.Size : 10, op.Run.Style);
                        using (var b = new SolidBrush(op.Run.Color))
                            g.DrawString(op.Run.Text, f, b, (float)op.X, (float)op.Y, StringFormat.GenericTypographic);
                    }
                }
                next++;
                e.HasMorePages = next < last;
            };
            pd.PrintPage += h;
            try { pd.Print(); }
            finally { pd.PrintPage -= h; }
        }
    }
}
