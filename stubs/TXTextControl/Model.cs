// Replacement for TX Text Control (not the real product): the document model behind the control.
// A document is a list of paragraphs of formatted runs; a table row is a paragraph whose cells are
// separated by TxDoc.CellSep, consecutive rows form one table. The model is read from and written
// to the RichTextBox (character by character / as RTF) and converted to the file formats.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    internal class TxRun
    {
        public string Text = "";
        public string Font = "Arial";
        public float Size = 10f;
        public FontStyle Style = FontStyle.Regular;
        public Color Color = Color.Black;
        /// <summary>The picture a run of one TxDoc.PictureChar stands for.</summary>
        public TxPicture Pic;

        public TxRun Clone(string text) => new TxRun { Text = text, Font = Font, Size = Size, Style = Style, Color = Color, Pic = Pic };
        public bool SameFormat(TxRun o) => o.Pic == null && Pic == null && o.Font == Font && o.Size == Size && o.Style == Style && o.Color.ToArgb() == Color.ToArgb();
    }

    internal class TxPara
    {
        public List<TxRun> Runs = new List<TxRun>();
        public HorizontalAlignment Align = HorizontalAlignment.Left;
        public string Text => string.Concat(Runs.Select(r => r.Text));
        public bool IsRow => Text.IndexOf(TxDoc.CellSep) >= 0;

        public void Add(TxRun r)
        {
            if (r.Text.Length == 0) return;
            if (Runs.Count > 0 && Runs[Runs.Count - 1].SameFormat(r)) Runs[Runs.Count - 1].Text += r.Text;
            else Runs.Add(r);
        }
    }

    /// <summary>Embedded picture of a document, drawn where its placeholder character stands.</summary>
    internal class TxPicture
    {
        public byte[] Data;
        public string Name = "";
        public double WidthPt, HeightPt;
        public Point Location;
        /// <summary>Saved as a link to the file (Name) instead of its data.</summary>
        public bool AsLink;
    }

    /// <summary>A text box: its paragraphs, its size and its place (points; offsets from the page, the
    /// margin or the anchor paragraph as Word gives them).</summary>
    internal class TxFrame
    {
        public List<TxPara> Paras = new List<TxPara>();
        public double X, Y, W, H;
        public string HRel = "page", VRel = "page";
        /// <summary>Index of the body paragraph the frame is anchored in.</summary>
        public int Anchor;
    }

    internal class TxDoc
    {
        /// <summary>Separates the cells of a table row in the text.</summary>
        public const char CellSep = '\u2502';
        /// <summary>Stands for a picture in the text.</summary>
        public const char PictureChar = '\uFFFC';

        public List<TxPara> Paras = new List<TxPara>();
        /// <summary>Paragraphs of the page header (shown on every page), from a loaded .docx.</summary>
        public List<TxPara> Header = new List<TxPara>();
        public List<string> Targets = new List<string>();
        public List<TxPicture> Pictures = new List<TxPicture>();
        public List<TxFrame> Frames = new List<TxFrame>();
        /// <summary>Page size and margins in 1/100 inch, where a loaded file gives them.</summary>
        public double[] Page;

        public string Text => string.Join("\n", Paras.Select(p => p.Text));

        public static TxDoc FromPlainText(string text, string font, float size)
        {
            var d = new TxDoc();
            foreach (string line in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                var p = new TxPara();
                p.Add(new TxRun { Text = line.Replace('\t', CellSep), Font = font, Size = size });
                d.Paras.Add(p);
            }
            return d;
        }

        /// <summary>Rebuilds the picture list from the body's picture runs, in text order.</summary>
        public void CollectPictures()
        {
            Pictures = Paras.SelectMany(p => p.Runs).Where(r => r.Pic != null && r.Text.IndexOf(PictureChar) >= 0).Select(r => r.Pic).ToList();
        }

        /// <summary>Gives each picture character of the body (read back from the editor, where runs carry no
        /// pictures) its picture: the n-th character the n-th picture.</summary>
        public void BindPictures(List<TxPicture> pics)
        {
            int k = 0;
            foreach (TxPara p in Paras)
            {
                if (p.Text.IndexOf(PictureChar) < 0) continue;
                var runs = p.Runs; p.Runs = new List<TxRun>();
                foreach (TxRun r in runs)
                {
                    var sb = new StringBuilder();
                    foreach (char c in r.Text)
                    {
                        if (c != PictureChar) { sb.Append(c); continue; }
                        if (sb.Length > 0) { p.Add(r.Clone(sb.ToString())); sb.Clear(); }
                        var pr = r.Clone(c.ToString()); pr.Pic = k < pics.Count ? pics[k] : null; k++;
                        p.Runs.Add(pr);
                    }
                    if (sb.Length > 0) p.Add(r.Clone(sb.ToString()));
                }
            }
            CollectPictures();
        }

        // ---------------------------------------------------------------- RTF

        public string ToRtf()
        {
            var fonts = new List<string>();
            var colors = new List<Color> { Color.Black };
            foreach (TxRun r in Paras.SelectMany(p => p.Runs))
            {
                if (!fonts.Contains(r.Font)) fonts.Add(r.Font);
                if (!colors.Any(c => c.ToArgb() == r.Color.ToArgb())) colors.Add(r.Color);
            }
            if (fonts.Count == 0) fonts.Add("Arial");
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl");
            for (int i = 0; i < fonts.Count; i++) sb.Append(@"{\f").Append(i).Append(' ').Append(fonts[i]).Append(";}");
            sb.Append(@"}{\colortbl ");
            foreach (Color c in colors) sb.Append(@"\red").Append(c.R).Append(@"\green").Append(c.G).Append(@"\blue").Append(c.B).Append(';');
            sb.Append('}');
            for (int i = 0; i < Paras.Count; i++)
            {
                TxPara p = Paras[i];
                sb.Append(@"\pard").Append(p.Align == HorizontalAlignment.Center ? @"\qc" : p.Align == HorizontalAlignment.Right ? @"\qr" : @"\ql");
                foreach (TxRun r in p.Runs)
                {
                    sb.Append(@"\plain\f").Append(fonts.IndexOf(r.Font)).Append(@"\fs").Append((int)Math.Round(r.Size * 2));
                    int ci = colors.FindIndex(c => c.ToArgb() == r.Color.ToArgb());
                    if (ci > 0) sb.Append(@"\cf").Append(ci);
                    if ((r.Style & FontStyle.Bold) != 0) sb.Append(@"\b");
                    if ((r.Style & FontStyle.Italic) != 0) sb.Append(@"\i");
                    if ((r.Style & FontStyle.Underline) != 0) sb.Append(@"\ul");
                    sb.Append(' ');
                    foreach (char ch in r.Text)
                    {
                        if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                        else if (ch == '\t') sb.Append(@"\tab ");
                        else if (ch > 127) sb.Append(@"\u").Append((short)ch).Append('?');
                        else sb.Append(ch);
                    }
                }
                if (i < Paras.Count - 1) sb.Append(@"\par").Append("\r\n");
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>Reads RTF (the plain subset: fonts, colours, b/i/ul, size, alignment, par, tab, \u, \'xx,
        /// table cells and rows).</summary>
        public static TxDoc FromRtf(string rtf)
        {
            var d = new TxDoc();
            var fonts = new Dictionary<int, string>();
            var colors = new List<Color>();
            var stack = new Stack<(TxRun fmt, string dest)>();
            var cur = new TxRun();
            string dest = null;
            var para = new TxPara();
            int ucSkip = 0, fontNo = -1;
            var destText = new StringBuilder();
            int r0 = 0, g0 = 0, b0 = 0;
            Encoding ansi = Encoding.GetEncoding(1252);
            void Emit(string s) { if (dest == null) para.Add(cur.Clone(s)); else destText.Append(s); }
            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{') { stack.Push((cur.Clone(""), dest)); i++; continue; }
                if (c == '}')
                {
                    if (dest == "font" && fontNo >= 0) fonts[fontNo] = destText.ToString().TrimEnd(';').Trim();
                    destText.Clear();
                    if (stack.Count > 0) { var s = stack.Pop(); cur = s.fmt; dest = s.dest; }
                    i++; continue;
                }
                if (c == '\r' || c == '\n') { i++; continue; }
                if (c != '\\')
                {
                    if (ucSkip > 0) { ucSkip--; i++; continue; }
                    if (dest == "colortbl" && c == ';') { colors.Add(Color.FromArgb(r0, g0, b0)); r0 = g0 = b0 = 0; i++; continue; }
                    int j = i;
                    while (j < rtf.Length && rtf[j] != '\\' && rtf[j] != '{' && rtf[j] != '}' && rtf[j] != '\r' && rtf[j] != '\n' && !(dest == "colortbl" && rtf[j] == ';')) j++;
                    Emit(rtf.Substring(i, j - i));
                    i = j; continue;
                }
                // control word / symbol
                i++;
                if (i >= rtf.Length) break;
                c = rtf[i];
                if (c == '\\' || c == '{' || c == '}') { Emit(c.ToString()); i++; continue; }
                if (c == '\'')
                {
                    string hex = rtf.Substring(i + 1, Math.Min(2, rtf.Length - i - 1));
                    i += 3;
                    if (ucSkip > 0) { ucSkip--; continue; }
                    Emit(ansi.GetString(new[] { byte.Parse(hex, NumberStyles.HexNumber) }));
                    continue;
                }
                if (c == '*') { dest = "skip"; i++; continue; }
                if (!char.IsLetter(c)) { i++; continue; }
                int k = i;
                while (k < rtf.Length && char.IsLetter(rtf[k])) k++;
                string word = rtf.Substring(i, k - i);
                int n = 0; bool hasN = false;
                int m = k;
                if (m < rtf.Length && (rtf[m] == '-' || char.IsDigit(rtf[m])))
                {
                    m++;
                    while (m < rtf.Length && char.IsDigit(rtf[m])) m++;
                    n = int.Parse(rtf.Substring(k, m - k)); hasN = true;
                }
                if (m < rtf.Length && rtf[m] == ' ') m++;
                i = m;
                switch (word)
                {
                    case "fonttbl": dest = "fonttbl"; break;
                    case "colortbl": dest = "colortbl"; break;
                    case "stylesheet": case "info": case "pict": case "header": case "footer": case "generator": dest = "skip"; break;
                    case "red": r0 = n; break;
                    case "green": g0 = n; break;
                    case "blue": b0 = n; break;
                    case "f":
                        if (dest == "fonttbl" || dest == "font") { dest = "font"; fontNo = n; destText.Clear(); }
                        else if (fonts.TryGetValue(n, out string fn)) cur.Font = fn;
                        break;
                    case "fs": cur.Size = n / 2f; break;
                    case "b": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Bold : cur.Style & ~FontStyle.Bold; break;
                    case "i": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Italic : cur.Style & ~FontStyle.Italic; break;
                    case "ul": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Underline : cur.Style & ~FontStyle.Underline; break;
                    case "ulnone": cur.Style &= ~FontStyle.Underline; break;
                    case "plain": cur.Style = FontStyle.Regular; cur.Color = Color.Black; break;
                    case "cf": cur.Color = n < colors.Count ? colors[n] : Color.Black; break;
                    case "pard": para.Align = HorizontalAlignment.Left; break;
                    case "qc": para.Align = HorizontalAlignment.Center; break;
                    case "qr": para.Align = HorizontalAlignment.Right; break;
                    case "ql": case "qj": para.Align = HorizontalAlignment.Left; break;
                    case "par": case "line": case "row":
                        if (dest == null) { d.Paras.Add(para); para = new TxPara { Align = para.Align }; }
                        break;
                    case "cell":
                        if (dest == null)
                        {
                            // a row's last cell is followed by \row: no separator after it
                            string rest = rtf.Substring(i, Math.Min(12, rtf.Length - i));
                            if (!rest.TrimStart().StartsWith("\\row") && !rest.TrimStart().StartsWith("}")) Emit(CellSep.ToString());
                        }
                        break;
                    case "tab": Emit("\t"); break;
                    case "emdash": Emit("\u2014"); break;
                    case "endash": Emit("\u2013"); break;
                    case "bullet": Emit("\u2022"); break;
                    case "u":
                        Emit(((char)(short)n).ToString());
                        ucSkip = 1;
                        break;
                }
            }
            if (para.Runs.Count > 0 || d.Paras.Count == 0) d.Paras.Add(para);
            return d;
        }

        /// <summary>The format of each character of an editor's text, read from the RTF the editor writes.
        /// Mono writes a character above 127 as \' and its code in hex (two digits up to 0xFF, more above),
        /// so the escapes are read against the known text. Null when RTF and text do not agree.</summary>
        public static TxRun[] FormatsFromEditorRtf(string rtf, string text)
        {
            var res = new TxRun[text.Length];
            var fonts = new Dictionary<int, string>();
            var colors = new List<Color>();
            var stack = new Stack<(TxRun, string)>();
            var cur = new TxRun();
            string dest = null;
            var name = new StringBuilder();
            int fontNo = -1, r0 = 0, g0 = 0, b0 = 0, idx = 0, i = 0;
            bool Put(char expected)
            {
                if (idx >= text.Length || (expected != '\0' && text[idx] != expected)) return false;
                res[idx++] = cur.Clone("");
                return true;
            }
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{') { stack.Push((cur.Clone(""), dest)); i++; continue; }
                if (c == '}')
                {
                    if (dest == "font" && fontNo >= 0) fonts[fontNo] = name.ToString().TrimEnd(';').Trim();
                    name.Clear();
                    if (stack.Count > 0) (cur, dest) = stack.Pop();
                    i++; continue;
                }
                if (c == '\r' || c == '\n') { i++; continue; }
                if (c != '\\')
                {
                    if (dest == "font") name.Append(c);
                    else if (dest == "colortbl") { if (c == ';') { colors.Add(Color.FromArgb(r0, g0, b0)); r0 = g0 = b0 = 0; } }
                    else if (dest == null && !Put(c)) return null;
                    i++; continue;
                }
                i++;
                if (i >= rtf.Length) break;
                c = rtf[i];
                if (c == '\\' || c == '{' || c == '}') { if (dest == null && !Put(c)) return null; i++; continue; }
                if (c == '\'')
                {
                    i++;
                    if (dest != null) { i += 2; continue; }
                    if (idx >= text.Length) return null;
                    int code = text[idx];
                    i += code <= 0xFF ? 2 : code.ToString("x").Length;
                    Put('\0');
                    continue;
                }
                if (c == '*') { dest = "skip"; i++; continue; }
                if (!char.IsLetter(c)) { i++; continue; }
                int k = i;
                while (k < rtf.Length && char.IsLetter(rtf[k])) k++;
                string word = rtf.Substring(i, k - i);
                int n = 0, m = k; bool hasN = false;
                if (m < rtf.Length && (rtf[m] == '-' || char.IsDigit(rtf[m])))
                {
                    m++;
                    while (m < rtf.Length && char.IsDigit(rtf[m])) m++;
                    n = int.Parse(rtf.Substring(k, m - k)); hasN = true;
                }
                if (m < rtf.Length && rtf[m] == ' ') m++;
                i = m;
                switch (word)
                {
                    case "fonttbl": dest = "fonttbl"; break;
                    case "colortbl": dest = "colortbl"; break;
                    case "red": r0 = n; break;
                    case "green": g0 = n; break;
                    case "blue": b0 = n; break;
                    case "f":
                        if (dest == "fonttbl" || dest == "font") { dest = "font"; fontNo = n; name.Clear(); }
                        else if (fonts.TryGetValue(n, out string fn)) cur.Font = fn;
                        break;
                    case "fs": cur.Size = n / 2f; break;
                    case "b": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Bold : cur.Style & ~FontStyle.Bold; break;
                    case "i": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Italic : cur.Style & ~FontStyle.Italic; break;
                    case "ul": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Underline : cur.Style & ~FontStyle.Underline; break;
                    case "ulnone": cur.Style &= ~FontStyle.Underline; break;
                    case "strike": cur.Style = (!hasN || n != 0) ? cur.Style | FontStyle.Strikeout : cur.Style & ~FontStyle.Strikeout; break;
                    case "plain": cur.Style = FontStyle.Regular; break;
                    case "cf": cur.Color = n < colors.Count ? colors[n] : Color.Black; break;
                    case "par": case "line":
                        if (dest == null && idx < text.Length && text[idx] == '\n') idx++;
                        break;
                    case "tab": if (dest == null && !Put('\t')) return null; break;
                    case "u": if (dest == null && !Put('\0')) return null; if (i < rtf.Length && rtf[i] == '?') i++; break;
                }
            }
            if (idx != text.Length) return null;
            return res;
        }

        // ---------------------------------------------------------------- HTML and text

        public string ToHtml()
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\r\n");
            bool inTable = false;
            foreach (TxPara p in Paras)
            {
                if (p.IsRow && !inTable) { sb.Append("<table border=\"1\" cellspacing=\"0\">\r\n"); inTable = true; }
                if (!p.IsRow && inTable) { sb.Append("</table>\r\n"); inTable = false; }
                string align = p.Align == HorizontalAlignment.Center ? "center" : p.Align == HorizontalAlignment.Right ? "right" : "left";
                if (p.IsRow)
                {
                    sb.Append("<tr><td>");
                    foreach (TxRun r in p.Runs) sb.Append(HtmlRun(r).Replace(CellSep.ToString(), "</td><td>"));
                    sb.Append("</td></tr>\r\n");
                }
                else
                {
                    sb.Append("<p style=\"text-align:").Append(align).Append(";margin:0\">");
                    foreach (TxRun r in p.Runs) sb.Append(HtmlRun(r));
                    if (p.Runs.Count == 0) sb.Append("&nbsp;");
                    sb.Append("</p>\r\n");
                }
            }
            if (inTable) sb.Append("</table>\r\n");
            return sb.Append("</body></html>").ToString();
        }

        static string HtmlRun(TxRun r)
        {
            string t = System.Net.WebUtility.HtmlEncode(r.Text).Replace("\t", "&emsp;");
            var style = string.Format(CultureInfo.InvariantCulture, "font-family:'{0}';font-size:{1}pt", r.Font, r.Size);
            if (r.Color.ToArgb() != Color.Black.ToArgb()) style += string.Format(";color:#{0:x2}{1:x2}{2:x2}", r.Color.R, r.Color.G, r.Color.B);
            if ((r.Style & FontStyle.Bold) != 0) t = "<b>" + t + "</b>";
            if ((r.Style & FontStyle.Italic) != 0) t = "<i>" + t + "</i>";
            if ((r.Style & FontStyle.Underline) != 0) t = "<u>" + t + "</u>";
            return "<span style=\"" + style + "\">" + t + "</span>";
        }

        public string ToPlainText() => string.Join("\r\n", Paras.Select(p => p.Text.Replace(CellSep, '\t').Replace(PictureChar.ToString(), "")));
    }
}
