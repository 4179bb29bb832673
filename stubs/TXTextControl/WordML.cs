// Replacement for TX Text Control (not the real product): reads and writes WordprocessingML
// (.docx/.dotx) with DocumentFormat.OpenXml: paragraphs, runs (font, size, bold, italic,
// underline, colour), alignment, tables, pictures, text boxes (read into the text flow),
// bookmarks (document targets), the default page header, page size and margins.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using WPS = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

namespace TXTextControl
{
    /// <summary>
    /// Converts between .docx bytes and the TxDoc model with the Open XML SDK. Reader walks the
    /// body and turns table rows into single paragraphs whose cells are split by CellSep, anchored
    /// text boxes into TxFrames tied to a body paragraph index, and pictures into runs holding
    /// PictureChar. It takes default fonts from the document defaults and the default paragraph
    /// style, bookmarks as targets, and page size and margins from the last section. Writer does
    /// the reverse: it groups consecutive row paragraphs into bordered tables, places frames by the
    /// element recorded for each paragraph, and ends with bookmarks, the header and the section
    /// properties.
    /// </summary>
    internal static class WordML
    {
        const double Twips = 14.4;           // twips per 1/100 inch
        const double EmuPerPt = 12700;

        // ================================================================ read

        public static TxDoc Read(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            using (WordprocessingDocument wd = WordprocessingDocument.Open(ms, false))
            {
                MainDocumentPart main = wd.MainDocumentPart;
                var doc = new TxDoc();
                var r = new Reader(main) { Frames = doc.Frames };
                W.Body body = main.Document.Body;
                doc.Paras = r.Block(body);
                if (doc.Paras.Count == 0) doc.Paras.Add(new TxPara());
                doc.Targets = body.Descendants<W.BookmarkStart>().Select(b => b.Name?.Value).Where(n => n != null && n != "_GoBack").Distinct().ToList();

                W.SectionProperties sect = body.Elements<W.SectionProperties>().LastOrDefault() ?? body.Descendants<W.SectionProperties>().LastOrDefault();
                if (sect != null)
                {
                    var sz = sect.GetFirstChild<W.PageSize>();
                    var mar = sect.GetFirstChild<W.PageMargin>();
                    if (sz?.Width != null && sz.Height != null && mar != null)
                        doc.Page = new[] { sz.Width.Value / Twips, sz.Height.Value / Twips,
                            (mar.Left?.Value ?? 1134) / Twips, (mar.Right?.Value ?? 1134) / Twips,
                            (mar.Top?.Value ?? 1134) / Twips, (mar.Bottom?.Value ?? 1134) / Twips };
                    var href = sect.Elements<W.HeaderReference>().FirstOrDefault(h => h.Type == null || h.Type.Value == W.HeaderFooterValues.Default);
                    if (href?.Id?.Value != null && main.GetPartById(href.Id.Value) is HeaderPart hp)
                        doc.Header = new Reader(main, hp).Block(hp.Header);
                }
                doc.CollectPictures();
                return doc;
            }
        }

        class Reader
        {
            readonly MainDocumentPart main;
            readonly OpenXmlPart part;
            readonly string defFont = "Calibri";
            readonly float defSize = 11f;
            /// <summary>Text boxes of the body (null in a header, whose text boxes join its text).</summary>
            public List<TxFrame> Frames;
            int anchor;

            public Reader(MainDocumentPart main, OpenXmlPart part = null)
            {
                this.main = main; this.part = part ?? main;
                var rpr = main.StyleDefinitionsPart?.Styles?.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle;
                if (rpr?.RunFonts?.Ascii?.Value != null) defFont = rpr.RunFonts.Ascii.Value;
                if (rpr?.FontSize?.Val?.Value != null) defSize = float.Parse(rpr.FontSize.Val.Value) / 2f;
                // a "Normal" paragraph style overrides the defaults
                var normal = main.StyleDefinitionsPart?.Styles?.Elements<W.Style>().FirstOrDefault(s => s.Default?.Value == true && s.Type?.Value == W.StyleValues.Paragraph);
                if (normal?.StyleRunProperties?.RunFonts?.Ascii?.Value != null) defFont = normal.StyleRunProperties.RunFonts.Ascii.Value;
                if (normal?.StyleRunProperties?.FontSize?.Val?.Value != null) defSize = float.Parse(normal.StyleRunProperties.FontSize.Val.Value) / 2f;
            }

            /// <summary>Paragraphs of a block container (body, cell, header, text box).</summary>
            public List<TxPara> Block(OpenXmlElement container)
            {
                var res = new List<TxPara>();
                foreach (OpenXmlElement e in container.ChildElements)
                {
                    if (container is W.Body) anchor = res.Count;
                    if (e is W.Paragraph p) Paragraph(p, res);
                    else if (e is W.Table t) Table(t, res);
                    else if (e is W.SdtBlock sdt && sdt.SdtContentBlock != null) res.AddRange(Block(sdt.SdtContentBlock));
                    else if (e is W.CustomXmlBlock) res.AddRange(Block(e));
                }
                return res;
            }

            void Table(W.Table t, List<TxPara> res)
            {
                foreach (W.TableRow tr in t.Elements<W.TableRow>())
                {
                    var row = new TxPara();
                    bool first = true;
                    foreach (W.TableCell tcell in tr.Elements<W.TableCell>())
                    {
                        if (!first) row.Add(new TxRun { Text = TxDoc.CellSep.ToString(), Font = defFont, Size = defSize });
                        first = false;
                        var paras = Block(tcell);
                        for (int i = 0; i < paras.Count; i++)
                        {
                            if (i > 0) row.Add(new TxRun { Text = " ", Font = defFont, Size = defSize });
                            foreach (TxRun r in paras[i].Runs) row.Add(r.Clone(r.Text.Replace(TxDoc.CellSep, ' ')));
                        }
                    }
                    // a row needs at least one separator to stay a row
                    if (row.Text.IndexOf(TxDoc.CellSep) < 0) row.Add(new TxRun { Text = TxDoc.CellSep.ToString(), Font = defFont, Size = defSize });
                    res.Add(row);
                }
            }

            void Paragraph(W.Paragraph p, List<TxPara> res)
            {
                var para = new TxPara();
                var jc = p.ParagraphProperties?.Justification?.Val;
                if (jc != null)
                {
                    if (jc.Value == W.JustificationValues.Center) para.Align = HorizontalAlignment.Center;
                    else if (jc.Value == W.JustificationValues.Right || jc.Value == W.JustificationValues.End) para.Align = HorizontalAlignment.Right;
                }
                TxRun style = StyleFormat(p.ParagraphProperties?.ParagraphStyleId?.Val?.Value);
                var frames = new List<TxPara>();
                res.Add(para);
                Inline(p, para, style, res, frames);
                res.AddRange(frames);
            }

            /// <summary>Run format of a paragraph style (with its basedOn chain).</summary>
            TxRun StyleFormat(string styleId)
            {
                var f = new TxRun { Font = defFont, Size = defSize };
                var chain = new List<W.StyleRunProperties>();
                var styles = main.StyleDefinitionsPart?.Styles;
                for (int guard = 0; styleId != null && styles != null && guard < 10; guard++)
                {
                    var st = styles.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == styleId);
                    if (st == null) break;
                    if (st.StyleRunProperties != null) chain.Insert(0, st.StyleRunProperties);
                    styleId = st.BasedOn?.Val?.Value;
                }
                foreach (var rp in chain) Apply(f, rp);
                return f;
            }

            static void Apply(TxRun f, OpenXmlElement rp)
            {
                foreach (OpenXmlElement e in rp.ChildElements)
                {
                    switch (e)
                    {
                        case W.RunFonts rf when rf.Ascii?.Value != null: f.Font = rf.Ascii.Value; break;
                        case W.FontSize fs when fs.Val?.Value != null: f.Size = float.Parse(fs.Val.Value) / 2f; break;
                        case W.Bold b: f.Style = On(b.Val) ? f.Style | FontStyle.Bold : f.Style & ~FontStyle.Bold; break;
                        case W.Italic i: f.Style = On(i.Val) ? f.Style | FontStyle.Italic : f.Style & ~FontStyle.Italic; break;
                        case W.Underline u:
                            f.Style = u.Val == null || u.Val.Value != W.UnderlineValues.None ? f.Style | FontStyle.Underline : f.Style & ~FontStyle.Underline;
                            break;
                        case W.Color c when c.Val?.Value != null && c.Val.Value != "auto":
                            try { f.Color = ColorTranslator.FromHtml("#" + c.Val.Value); } catch (Exception) { }
                            break;
                    }
                }
            }

            static bool On(OnOffValue v) => v == null || v.Value;

            void Inline(OpenXmlElement parent, TxPara para, TxRun style, List<TxPara> res, List<TxPara> frames)
            {
                foreach (OpenXmlElement e in parent.ChildElements)
                {
                    if (e is W.ParagraphProperties) continue;
                    if (e is AlternateContent ac)
                    {
                        // the first choice only, the fallback repeats it
                        OpenXmlElement choice = ac.ChildElements.FirstOrDefault();
                        if (choice != null) Inline(choice, para, style, res, frames);
                        continue;
                    }
                    if (e is W.Run run)
                    {
                        TxRun f = style.Clone("");
                        if (run.RunProperties != null) Apply(f, run.RunProperties);
                        foreach (OpenXmlElement c in run.ChildElements)
                        {
                            switch (c)
                            {
                                case W.Text t: para.Add(f.Clone(t.Text)); break;
                                case W.TabChar _: para.Add(f.Clone("\t")); break;
                                case W.NoBreakHyphen _: para.Add(f.Clone("-")); break;
                                case W.Break _:
                                case W.CarriageReturn _:
                                    var next = new TxPara { Align = para.Align };
                                    res.Add(next); para = next;
                                    break;
                                case W.Drawing d: Drawing(d, f, para, frames); break;
                                case AlternateContent ac2:
                                    OpenXmlElement ch = ac2.ChildElements.FirstOrDefault();
                                    if (ch != null) foreach (var d2 in ch.Descendants<W.Drawing>()) Drawing(d2, f, para, frames);
                                    break;
                                case W.Picture vml:
                                    foreach (var tb in vml.Descendants<W.TextBoxContent>()) frames.AddRange(Block(tb));
                                    break;
                            }
                        }
                        continue;
                    }
                    // hyperlinks, fields, content controls, insertions, smart tags: their runs
                    if (e.HasChildren && !(e is W.DeletedRun)) Inline(e, para, style, res, frames);
                }
            }

            static string Rel(string v) => v == "page" ? "page" : v == "paragraph" || v == "line" ? "paragraph" : "margin";
            static double Offset(string emu) => long.TryParse(emu, out long v) ? v / EmuPerPt : 0;

            void Drawing(W.Drawing d, TxRun f, TxPara para, List<TxPara> frames)
            {
                W.TextBoxContent box = d.Descendants<W.TextBoxContent>().FirstOrDefault();
                if (box != null)
                {
                    DW.Anchor a = d.GetFirstChild<DW.Anchor>();
                    List<TxFrame> target = Frames;
                    Frames = null;                       // a text box in a text box joins its text
                    int at = anchor;
                    List<TxPara> paras = Block(box);
                    Frames = target;
                    anchor = at;
                    if (Frames == null || a == null) { frames.AddRange(paras); return; }
                    var fr = new TxFrame { Paras = paras, Anchor = anchor };
                    if (a.Extent?.Cx != null && a.Extent.Cy != null) { fr.W = a.Extent.Cx.Value / EmuPerPt; fr.H = a.Extent.Cy.Value / EmuPerPt; }
                    fr.HRel = Rel(a.HorizontalPosition?.GetAttribute("relativeFrom", "").Value);
                    fr.VRel = Rel(a.VerticalPosition?.GetAttribute("relativeFrom", "").Value);
                    fr.X = Offset(a.HorizontalPosition?.PositionOffset?.Text);
                    fr.Y = Offset(a.VerticalPosition?.PositionOffset?.Text);
                    Frames.Add(fr);
                    return;
                }
                A.Blip blip = d.Descendants<A.Blip>().FirstOrDefault();
                if (blip == null) return;
                var pic = new TxPicture();
                var ext = d.Descendants<DW.Extent>().FirstOrDefault();
                if (ext?.Cx != null && ext.Cy != null) { pic.WidthPt = ext.Cx.Value / EmuPerPt; pic.HeightPt = ext.Cy.Value / EmuPerPt; }
                var pr = d.Descendants<DW.DocProperties>().FirstOrDefault();
                pic.Name = pr?.Description?.Value ?? pr?.Name?.Value ?? "";
                if (blip.Embed?.Value != null && part.GetPartById(blip.Embed.Value) is ImagePart ip)
                    using (Stream s = ip.GetStream())
                    using (var ms = new MemoryStream()) { s.CopyTo(ms); pic.Data = ms.ToArray(); }
                else if (blip.Link?.Value != null)
                {
                    var rel = part.ExternalRelationships.FirstOrDefault(x => x.Id == blip.Link.Value);
                    if (rel != null)
                    {
                        pic.Name = Uri.UnescapeDataString(rel.Uri.IsAbsoluteUri ? rel.Uri.LocalPath : rel.Uri.OriginalString);
                        pic.AsLink = true;
                        if (File.Exists(pic.Name)) pic.Data = File.ReadAllBytes(pic.Name);
                    }
                }
                var run = f.Clone(TxDoc.PictureChar.ToString());
                run.Pic = pic;
                para.Runs.Add(run);
            }
        }

        // ================================================================ write

        public static byte[] Write(TxDoc doc, PageSize size, PageMargins margins, bool template = false)
        {
            using (var ms = new MemoryStream())
            {
                using (WordprocessingDocument wd = WordprocessingDocument.Create(ms, template ? WordprocessingDocumentType.Template : WordprocessingDocumentType.Document))
                {
                    MainDocumentPart main = wd.AddMainDocumentPart();
                    var body = new W.Body();
                    main.Document = new W.Document(body);
                    var w = new Writer(main);
                    w.Block(doc.Paras, body);
                    foreach (TxFrame fr in doc.Frames) w.Frame(fr, body);
                    // document targets: named at the start of the text
                    int id = 0;
                    W.Paragraph first = body.Elements<W.Paragraph>().FirstOrDefault();
                    if (first == null) body.PrependChild(first = new W.Paragraph());
                    foreach (string t in doc.Targets)
                    {
                        first.InsertAt(new W.BookmarkEnd { Id = id.ToString() }, 0);
                        first.InsertAt(new W.BookmarkStart { Id = id.ToString(), Name = t }, 0);
                        id++;
                    }
                    var sect = new W.SectionProperties();
                    if (doc.Header.Count > 0)
                    {
                        HeaderPart hp = main.AddNewPart<HeaderPart>();
                        hp.Header = new W.Header();
                        new Writer(main, hp).Block(doc.Header, hp.Header);
                        hp.Header.Save();
                        sect.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(hp) });
                    }
                    sect.Append(new W.PageSize { Width = (UInt32Value)(uint)Math.Round(size.Width * Twips), Height = (UInt32Value)(uint)Math.Round(size.Height * Twips) });
                    sect.Append(new W.PageMargin
                    {
                        Left = (UInt32Value)(uint)Math.Round(margins.Left * Twips), Right = (UInt32Value)(uint)Math.Round(margins.Right * Twips),
                        Top = (int)Math.Round(margins.Top * Twips), Bottom = (int)Math.Round(margins.Bottom * Twips),
                        Header = 708U, Footer = 708U, Gutter = 0U,
                    });
                    body.Append(sect);
                    main.Document.Save();
                }
                return ms.ToArray();
            }
        }

        class Writer
        {
            readonly MainDocumentPart main;
            readonly OpenXmlPart part;
            uint picId = 1;
            public Writer(MainDocumentPart main, OpenXmlPart part = null) { this.main = main; this.part = part ?? main; }

            /// <summary>Element written for each paragraph (a table for its rows).</summary>
            readonly List<OpenXmlElement> written = new List<OpenXmlElement>();

            public void Block(List<TxPara> paras, OpenXmlElement container)
            {
                for (int i = 0; i < paras.Count; i++)
                {
                    if (!paras[i].IsRow) { written.Add(container.AppendChild(Paragraph(paras[i].Runs, paras[i].Align))); continue; }
                    var rows = new List<TxPara>();
                    while (i < paras.Count && paras[i].IsRow) rows.Add(paras[i++]);
                    i--;
                    W.Table t = container.AppendChild(Table(rows));
                    foreach (TxPara _ in rows) written.Add(t);
                    // Word needs a paragraph between a table and the end of its container
                    if (i == paras.Count - 1) container.Append(new W.Paragraph());
                }
            }

            /// <summary>Writes a text box into the paragraph it is anchored in.</summary>
            public void Frame(TxFrame fr, W.Body body)
            {
                OpenXmlElement at = written.Count == 0 ? null : written[Math.Max(0, Math.Min(fr.Anchor, written.Count - 1))];
                W.Paragraph p = at as W.Paragraph ?? at?.ElementsAfter().OfType<W.Paragraph>().FirstOrDefault();
                if (p == null) { p = new W.Paragraph(); if (at != null) at.InsertBeforeSelf(p); else body.PrependChild(p); }
                var box = new W.TextBoxContent();
                foreach (OpenXmlElement e in new Writer(main).BlockElements(fr.Paras)) box.Append(e);
                long cx = (long)(fr.W * EmuPerPt), cy = (long)(fr.H * EmuPerPt);
                uint id = picId++ + 1000;
                var hp = new DW.HorizontalPosition(new DW.PositionOffset(((long)(fr.X * EmuPerPt)).ToString()));
                hp.SetAttribute(new OpenXmlAttribute("relativeFrom", "", fr.HRel));
                var vp = new DW.VerticalPosition(new DW.PositionOffset(((long)(fr.Y * EmuPerPt)).ToString()));
                vp.SetAttribute(new OpenXmlAttribute("relativeFrom", "", fr.VRel));
                var anchor = new DW.Anchor(
                    new DW.SimplePosition { X = 0, Y = 0 }, hp, vp,
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.EffectExtent { LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0 },
                    new DW.WrapNone(),
                    new DW.DocProperties { Id = id, Name = "Textfeld " + id },
                    new DW.NonVisualGraphicFrameDrawingProperties(),
                    new A.Graphic(new A.GraphicData(
                        new WPS.WordprocessingShape(
                            new WPS.NonVisualDrawingShapeProperties { TextBox = true },
                            new WPS.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }),
                                new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }, new A.NoFill()),
                            new WPS.TextBoxInfo2(box),
                            new WPS.TextBodyProperties { LeftInset = 0, TopInset = 0, RightInset = 0, BottomInset = 0 }))
                    { Uri = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape" }))
                { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U, SimplePos = false, RelativeHeight = 1U,
                  BehindDoc = false, Locked = false, LayoutInCell = true, AllowOverlap = true };
                p.Append(new W.Run(new W.Drawing(anchor)));
            }

            List<OpenXmlElement> BlockElements(List<TxPara> paras)
            {
                var holder = new W.Body();
                Block(paras, holder);
                if (!holder.HasChildren) holder.Append(new W.Paragraph());
                var list = holder.ChildElements.ToList();
                foreach (var e in list) e.Remove();
                return list;
            }

            W.Table Table(List<TxPara> rows)
            {
                int cols = rows.Max(r => r.Text.Split(TxDoc.CellSep).Length);
                var border = new Func<W.BorderType>[] { () => new W.TopBorder(), () => new W.LeftBorder(), () => new W.BottomBorder(), () => new W.RightBorder(), () => new W.InsideHorizontalBorder(), () => new W.InsideVerticalBorder() };
                var borders = new W.TableBorders();
                foreach (var b in border) { var x = b(); x.Val = W.BorderValues.Single; x.Size = 4; borders.Append(x); }
                var t = new W.Table(new W.TableProperties(new W.TableWidth { Type = W.TableWidthUnitValues.Pct, Width = "5000" }, borders));
                var grid = new W.TableGrid();
                for (int c = 0; c < cols; c++) grid.Append(new W.GridColumn());
                t.Append(grid);
                foreach (TxPara row in rows)
                {
                    var tr = new W.TableRow();
                    var cells = new List<List<TxRun>> { new List<TxRun>() };
                    foreach (TxRun r in row.Runs)
                    {
                        string[] parts = r.Text.Split(TxDoc.CellSep);
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i > 0) cells.Add(new List<TxRun>());
                            if (parts[i].Length > 0) cells[cells.Count - 1].Add(r.Clone(parts[i]));
                        }
                    }
                    while (cells.Count < cols) cells.Add(new List<TxRun>());
                    foreach (var cell in cells) tr.Append(new W.TableCell(Paragraph(cell, row.Align)));
                    t.Append(tr);
                }
                return t;
            }

            W.Paragraph Paragraph(List<TxRun> runs, HorizontalAlignment align)
            {
                var p = new W.Paragraph();
                var ppr = new W.ParagraphProperties(new W.SpacingBetweenLines { After = "0", Line = "240", LineRule = W.LineSpacingRuleValues.Auto });
                if (align != HorizontalAlignment.Left)
                    ppr.Append(new W.Justification { Val = align == HorizontalAlignment.Center ? W.JustificationValues.Center : W.JustificationValues.Right });
                p.Append(ppr);
                foreach (TxRun r in runs)
                {
                    var rpr = new W.RunProperties(new W.RunFonts { Ascii = r.Font, HighAnsi = r.Font, ComplexScript = r.Font });
                    if ((r.Style & FontStyle.Bold) != 0) rpr.Append(new W.Bold());
                    if ((r.Style & FontStyle.Italic) != 0) rpr.Append(new W.Italic());
                    if ((r.Style & FontStyle.Underline) != 0) rpr.Append(new W.Underline { Val = W.UnderlineValues.Single });
                    if (r.Color.ToArgb() != Color.Black.ToArgb()) rpr.Append(new W.Color { Val = string.Format("{0:X2}{1:X2}{2:X2}", r.Color.R, r.Color.G, r.Color.B) });
                    rpr.Append(new W.FontSize { Val = ((int)Math.Round(r.Size * 2)).ToString() });
                    var run = new W.Run(rpr);
                    string[] tabs = r.Text.Split('\t');
                    for (int i = 0; i < tabs.Length; i++)
                    {
                        if (i > 0) run.Append(new W.TabChar());
                        string s = tabs[i];
                        int k;
                        while ((k = s.IndexOf(TxDoc.PictureChar)) >= 0)
                        {
                            if (k > 0) run.Append(new W.Text(s.Substring(0, k)) { Space = SpaceProcessingModeValues.Preserve });
                            if (r.Pic != null && (r.Pic.Data != null || r.Pic.AsLink)) run.Append(Drawing(r.Pic));
                            s = s.Substring(k + 1);
                        }
                        if (s.Length > 0) run.Append(new W.Text(s) { Space = SpaceProcessingModeValues.Preserve });
                    }
                    p.Append(run);
                }
                return p;
            }

            W.Drawing Drawing(TxPicture pic)
            {
                string relId;
                if (pic.AsLink && !string.IsNullOrEmpty(pic.Name))
                    relId = part.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/image", new Uri(Path.GetFullPath(pic.Name))).Id;
                else
                {
                    ImagePart ip = part is HeaderPart hp ? hp.AddImagePart(ImageType(pic.Data)) : main.AddImagePart(ImageType(pic.Data));
                    using (var s = new MemoryStream(pic.Data)) ip.FeedData(s);
                    relId = part.GetIdOfPart(ip);
                }
                if (pic.WidthPt <= 0 || pic.HeightPt <= 0)
                    using (var ms = new MemoryStream(pic.Data ?? new byte[0]))
                        try { using (var img = System.Drawing.Image.FromStream(ms)) { pic.WidthPt = img.Width * 72.0 / img.HorizontalResolution; pic.HeightPt = img.Height * 72.0 / img.VerticalResolution; } }
                        catch (ArgumentException) { pic.WidthPt = pic.HeightPt = 72; }
                long cx = (long)(pic.WidthPt * EmuPerPt), cy = (long)(pic.HeightPt * EmuPerPt);
                uint id = picId++;
                var blip = pic.AsLink ? new A.Blip { Link = relId } : new A.Blip { Embed = relId };
                return new W.Drawing(new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.DocProperties { Id = id, Name = "Bild " + id, Description = pic.Name },
                    new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                    new A.Graphic(new A.GraphicData(
                        new PIC.Picture(
                            new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = id, Name = "Bild " + id }, new PIC.NonVisualPictureDrawingProperties()),
                            new PIC.BlipFill(blip, new A.Stretch(new A.FillRectangle())),
                            new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }),
                                new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
                { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
            }

            static PartTypeInfo ImageType(byte[] d)
            {
                if (d != null && d.Length > 3 && d[0] == 0x89 && d[1] == 'P') return ImagePartType.Png;
                if (d != null && d.Length > 3 && d[0] == 'G' && d[1] == 'I') return ImagePartType.Gif;
                if (d != null && d.Length > 3 && d[0] == 'B' && d[1] == 'M') return ImagePartType.Bmp;
                return ImagePartType.Jpeg;
            }
        }
    }
}
