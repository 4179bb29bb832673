// Stand-in for the Crystal Reports runtime (not the real product): page layout of a report (title, column
// heads, rows, totals, page numbers on A4) and its output as PDF (PDFsharp) or with GDI+ (screen, printer).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>One page; all positions in points (1/72 inch).</summary>
    internal class BerichtSeite
    {
        internal class Text
        {
            internal float X, Y, Breite, Hoehe, Groesse;
            internal bool Fett;
            internal string Inhalt;
            internal char Ausrichtung; // 'l', 'c', 'r'
        }

        internal float Breite, Hoehe;
        internal readonly List<Text> Texte = new List<Text>();
        internal readonly List<RectangleF> Linien = new List<RectangleF>(); // from (X,Y) to (Right,Bottom)

        private const float Rand = 36f, Zeile = 12f, Schrift = 8.5f;

        private void Schreiben(float x, float y, float breite, string inhalt, float groesse, bool fett, char ausrichtung)
        {
            Texte.Add(new Text { X = x, Y = y, Breite = breite, Hoehe = groesse * 1.4f, Groesse = groesse, Fett = fett, Inhalt = inhalt ?? "", Ausrichtung = ausrichtung });
        }

        private static char Ausrichtung(ReportSpalte s)
        {
            return s.Ausrichtung == "right" ? 'r' : s.Ausrichtung == "center" ? 'c' : 'l';
        }

        internal static List<BerichtSeite> Layout(ReportDefinition def, string titel, List<object[]> zeilen)
        {
            // Only A4 is laid out, portrait or landscape, with fixed half-inch margins (Rand, 36
            // points), whereas the Crystal runtime takes paper size and margins from the report's
            // own page setup.
            float breite = def.Querformat ? 842f : 595f, hoehe = def.Querformat ? 595f : 842f;
            float nutzbar = breite - 2 * Rand, summeBreiten = 0;
            foreach (ReportSpalte s in def.Spalten) summeBreiten += s.Breite;
            float[] x = new float[def.Spalten.Count], w = new float[def.Spalten.Count];
            float pos = Rand;
            for (int i = 0; i < def.Spalten.Count; i++)
            {
                x[i] = pos;
                w[i] = def.Spalten[i].Breite / summeBreiten * nutzbar;
                pos += w[i];
            }
            string gedruckt = "Gedruckt: " + DateTime.Now.ToString("g");
            List<BerichtSeite> seiten = new List<BerichtSeite>();
            BerichtSeite seite = null;
            float y = 0;
            Action neueSeite = () =>
            {
                seite = new BerichtSeite { Breite = breite, Hoehe = hoehe };
                seiten.Add(seite);
                seite.Schreiben(Rand, Rand, nutzbar * 0.75f, titel, 14f, true, 'l');
                seite.Schreiben(Rand, Rand + 4, nutzbar, gedruckt, Schrift, false, 'r');
                y = Rand + 28;
                for (int i = 0; i < def.Spalten.Count; i++)
                    seite.Schreiben(x[i], y, w[i] - 3, def.Spalten[i].Titel, Schrift, true, Ausrichtung(def.Spalten[i]));
                y += Zeile + 2;
                seite.Linien.Add(RectangleF.FromLTRB(Rand, y - 2, breite - Rand, y - 2));
            };
            neueSeite();
            decimal[] summen = new decimal[def.Spalten.Count];
            bool mitSumme = false;
            foreach (object[] z in zeilen)
            {
                if (y + Zeile > hoehe - Rand - Zeile)
                    neueSeite();
                for (int i = 0; i < def.Spalten.Count; i++)
                {
                    seite.Schreiben(x[i], y, w[i] - 3, def.Spalten[i].Text(z[i]), Schrift, false, Ausrichtung(def.Spalten[i]));
                    if (def.Spalten[i].Summe && z[i] != null && !(z[i] is DBNull))
                    {
                        summen[i] += Convert.ToDecimal(z[i]);
                        mitSumme = true;
                    }
                }
                y += Zeile;
            }
            if (zeilen.Count == 0)
                seite.Schreiben(Rand, y, nutzbar, "Keine Datensätze gefunden.", Schrift, false, 'l');
            else if (mitSumme)
            {
                if (y + 2 * Zeile > hoehe - Rand - Zeile) neueSeite();
                seite.Linien.Add(RectangleF.FromLTRB(Rand, y + 1, breite - Rand, y + 1));
                y += 3;
                for (int i = 0; i < def.Spalten.Count; i++)
                    if (def.Spalten[i].Summe)
                        seite.Schreiben(x[i], y, w[i] - 3, def.Spalten[i].Text(summen[i]), Schrift, true, Ausrichtung(def.Spalten[i]));
                seite.Schreiben(Rand, y, w[0] - 3, def.Spalten[0].Summe ? "" : "Summe", Schrift, true, 'l');
            }
            for (int i = 0; i < seiten.Count; i++)
                seiten[i].Schreiben(Rand, hoehe - Rand, nutzbar, "Seite " + (i + 1) + " von " + seiten.Count, Schrift, false, 'c');
            return seiten;
        }

        /// <summary>Draws the page into ziel (in the units of g) with GDI+.</summary>
        internal static void ZeichnenGdi(BerichtSeite s, Graphics g, RectangleF ziel)
        {
            System.Drawing.Drawing2D.GraphicsState st = g.Save();
            g.TranslateTransform(ziel.X, ziel.Y);
            g.ScaleTransform(ziel.Width / s.Breite, ziel.Width / s.Breite);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            using (Pen pen = new Pen(Color.Black, 0.5f))
                foreach (RectangleF l in s.Linien)
                    g.DrawLine(pen, l.Left, l.Top, l.Right, l.Bottom);
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                foreach (Text t in s.Texte)
                {
                    sf.Alignment = t.Ausrichtung == 'r' ? StringAlignment.Far : t.Ausrichtung == 'c' ? StringAlignment.Center : StringAlignment.Near;
                    // Every text is drawn in Arial, with only the size and boldness from the
                    // layout; the fonts and colours set in a Crystal report are not used by this
                    // stub.
                    using (Font f = new Font("Arial", t.Groesse, t.Fett ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World))
                        g.DrawString(t.Inhalt, f, Brushes.Black, new RectangleF(t.X, t.Y, t.Breite, t.Hoehe), sf);
                }
            g.Restore(st);
        }

        internal static void SpeichernPdf(List<BerichtSeite> seiten, string pfad)
        {
            Schriften.Einrichten();
            using (PdfDocument doc = new PdfDocument())
            {
                foreach (BerichtSeite s in seiten)
                {
                    PdfPage page = doc.AddPage();
                    page.Size = PageSize.A4;
                    if (s.Breite > s.Hoehe) page.Orientation = PageOrientation.Landscape;
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        XPen pen = new XPen(XColors.Black, 0.5);
                        foreach (RectangleF l in s.Linien)
                            g.DrawLine(pen, l.Left, l.Top, l.Right, l.Bottom);
                        foreach (Text t in s.Texte)
                        {
                            XFont f = new XFont(Schriften.Familie, t.Groesse, t.Fett ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                            string inhalt = t.Inhalt;
                            // Cut texts that do not fit their column.
                            if (g.MeasureString(inhalt, f).Width > t.Breite)
                            {
                                while (inhalt.Length > 0 && g.MeasureString(inhalt + "…", f).Width > t.Breite)
                                    inhalt = inhalt.Substring(0, inhalt.Length - 1);
                                inhalt += "…";
                            }
                            XStringFormat sf = t.Ausrichtung == 'r' ? XStringFormats.TopRight : t.Ausrichtung == 'c' ? XStringFormats.TopCenter : XStringFormats.TopLeft;
                            g.DrawString(inhalt, f, XBrushes.Black, new XRect(t.X, t.Y, t.Breite, t.Hoehe), sf);
                        }
                    }
                }
                doc.Save(pfad);
            }
        }
    }

    /// <summary>
    /// Font resolver for PDFsharp (it finds no system fonts by itself outside Windows): every family is drawn with
    /// Arial from the Windows font folder or, on Linux, with DejaVu Sans (Debian package fonts-dejavu-core).
    /// Set (as fallback, like the other PDF writers of the program) only when no resolver is set yet:
    /// PDFsharp refuses a new resolver once fonts were used.
    /// </summary>
    internal class Schriften : IFontResolver
    {
        internal const string Familie = "Arial";
        private static readonly object s_lock = new object();
        private static bool s_eingerichtet;

        private static readonly string s_windows = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
        private static readonly string[] s_normal =
        {
            s_windows.Length > 0 ? Path.Combine(s_windows, "arial.ttf") : "",
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf"
        };
        private static readonly string[] s_fett =
        {
            s_windows.Length > 0 ? Path.Combine(s_windows, "arialbd.ttf") : "",
            "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf",
            "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf"
        };

        internal static void Einrichten()
        {
            lock (s_lock)
            {
                if (!s_eingerichtet && GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
                    GlobalFontSettings.FallbackFontResolver = new Schriften();
                s_eingerichtet = true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "Bericht#fett" : "Bericht#normal");
        }

        public byte[] GetFont(string faceName)
        {
            foreach (string pfad in faceName == "Bericht#fett" ? s_fett : s_normal)
                if (!string.IsNullOrEmpty(pfad) && File.Exists(pfad))
                    return File.ReadAllBytes(pfad);
            throw new FileNotFoundException("Keine Schriftart für den PDF-Bericht gefunden (unter Linux: Paket fonts-dejavu-core).");
        }
    }
}
