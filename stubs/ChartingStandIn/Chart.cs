// Replacement of System.Windows.Forms.DataVisualization.Charting (not the framework's assembly): the Chart
// control. Draws its series with GDI+ (column, bar, line, spline, point, area, pie, doughnut), the titles on
// top and a legend at the right; binds data tables (DataBindTable, DataBindCrossTable) and prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] s_brightPastel =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129)
        };
        private static readonly Color[] s_earthTones =
        {
            Color.FromArgb(255, 128, 0), Color.DarkGoldenrod, Color.FromArgb(192, 64, 0), Color.OliveDrab,
            Color.Peru, Color.FromArgb(192, 192, 0), Color.ForestGreen, Color.Chocolate, Color.Olive,
            Color.LightSeaGreen, Color.SandyBrown, Color.FromArgb(0, 192, 0), Color.DarkSeaGreen,
            Color.Firebrick, Color.SaddleBrown, Color.FromArgb(192, 0, 0)
        };

        private int m_init;
        private object m_dataSource;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea> { m_chart = this };
            Legends = new ChartElementCollection<Legend> { m_chart = this };
            Series = new SeriesCollection { m_chart = this };
            Titles = new TitleCollection { m_chart = this };
            Printing = new PrintingManager(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public TitleCollection Titles { get; private set; }
        public PrintingManager Printing { get; private set; }

        private ChartColorPalette m_palette = ChartColorPalette.BrightPastel;
        public ChartColorPalette Palette { get { return m_palette; } set { m_palette = value; Invalidate(); } }

        /// <summary>Data source for DataBind (kept; the statistics windows bind through DataBindTable/CrossTable).</summary>
        [Bindable(true)]
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; } }

        public void BeginInit() { m_init++; }

        public void EndInit() { if (m_init > 0) m_init--; Invalidate(); }

        /// <summary>Forgets automatically computed values (axis ranges); they are computed again when drawn.</summary>
        public void ResetAutoValues() { Invalidate(); }

        /// <summary>One series per column of the rows except xField (only columns with numbers); X from xField.</summary>
        public void DataBindTable(IEnumerable dataSource, string xField)
        {
            List<object> zeilen = dataSource.Cast<object>().ToList();
            if (zeilen.Count == 0) return;
            foreach (string feld in Felder(zeilen[0]))
            {
                if (string.Equals(feld, xField, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (!zeilen.All(z => IstZahl(Wert(z, feld))))
                    continue;
                Series s = Series.Add(feld);
                foreach (object z in zeilen)
                {
                    object y = Wert(z, feld);
                    s.Points.AddXY(string.IsNullOrEmpty(xField) ? (object)(s.Points.Count + 1) : Wert(z, xField), y == null || y is DBNull ? 0 : y);
                }
            }
        }

        /// <summary>One series per distinct value of seriesGroupByField; X from xField, Y from yFields (first field).</summary>
        public void DataBindCrossTable(IEnumerable dataSource, string seriesGroupByField, string xField, string yFields, string otherFields)
        {
            // Only the first name in yFields is used, so each point gets a single Y value, and
            // otherFields is ignored. The framework's DataBindCrossTable binds every listed Y
            // field. It also binds otherFields to point properties such as labels.
            string yFeld = (yFields ?? "").Split(',')[0].Trim();
            Dictionary<string, Series> gruppen = new Dictionary<string, Series>();
            foreach (object z in dataSource)
            {
                object g = Wert(z, seriesGroupByField);
                string name = g == null || g is DBNull ? "" : g.ToString();
                if (!gruppen.TryGetValue(name, out Series s))
                {
                    s = Series.Add(name);
                    gruppen.Add(name, s);
                }
                object y = Wert(z, yFeld);
                s.Points.AddXY(Wert(z, xField), y == null || y is DBNull ? 0 : y);
            }
        }

        private static IEnumerable<string> Felder(object zeile)
        {
            if (zeile is DataRowView drv)
                return drv.Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            if (zeile is DataRow dr)
                return dr.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            return TypeDescriptor.GetProperties(zeile).Cast<PropertyDescriptor>().Select(p => p.Name);
        }

        private static object Wert(object zeile, string feld)
        {
            if (string.IsNullOrEmpty(feld)) return null;
            if (zeile is DataRowView drv) return drv.Row[feld];
            if (zeile is DataRow dr) return dr[feld];
            PropertyDescriptor pd = TypeDescriptor.GetProperties(zeile).Find(feld, true);
            if (pd == null) throw new ArgumentException("Feld nicht gefunden: " + feld);
            return pd.GetValue(zeile);
        }

        private static bool IstZahl(object o)
        {
            return o == null || o is DBNull || o is byte || o is short || o is int || o is long || o is float
                || o is double || o is decimal;
        }

        private Color Farbe(int i)
        {
            Color[] p = m_palette == ChartColorPalette.EarthTones ? s_earthTones : s_brightPastel;
            return p[i % p.Length];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_init == 0)
                Zeichnen(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws the whole chart into rect (screen or printer page).</summary>
        internal void Zeichnen(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush hg = new SolidBrush(BackColor)) g.FillRectangle(hg, rect);
            Font font = Font;
            float y = rect.Top + 4;
            using (Font titelFont = new Font(font.FontFamily, font.Size * 1.4f, FontStyle.Bold))
            {
                foreach (Title t in Titles)
                {
                    SizeF sz = g.MeasureString(t.Text, titelFont, rect.Width);
                    g.DrawString(t.Text, titelFont, Brushes.Black, new RectangleF(rect.Left, y, rect.Width, sz.Height),
                        new StringFormat { Alignment = StringAlignment.Center });
                    y += sz.Height + 2;
                }
            }
            List<Series> serien = Series.Where(s => s.Points.Count > 0).ToList();
            if (serien.Count == 0) return;
            bool kreis = serien[0].ChartType == SeriesChartType.Pie || serien[0].ChartType == SeriesChartType.Doughnut;

            // Legend: series names, or for a pie the points of its series.
            List<KeyValuePair<string, Color>> legende = new List<KeyValuePair<string, Color>>();
            if (kreis)
                for (int i = 0; i < serien[0].Points.Count; i++)
                    legende.Add(new KeyValuePair<string, Color>(Beschriftung(serien[0], i), Farbe(i)));
            else
                for (int i = 0; i < serien.Count; i++)
                    legende.Add(new KeyValuePair<string, Color>(serien[i].Name, Farbe(i)));
            float legendeBreite = 0;
            if (Legends.Count > 0)
            {
                foreach (var kv in legende)
                    legendeBreite = Math.Max(legendeBreite, g.MeasureString(kv.Key, font).Width);
                legendeBreite = Math.Min(legendeBreite + 24, rect.Width / 3f);
                float ly = y + 4;
                foreach (var kv in legende)
                {
                    if (ly + font.Height > rect.Bottom) break;
                    float lx = rect.Right - legendeBreite;
                    using (SolidBrush b = new SolidBrush(kv.Value)) g.FillRectangle(b, lx, ly + 2, 10, font.Height - 4);
                    g.DrawString(kv.Key, font, Brushes.Black, new RectangleF(lx + 14, ly, legendeBreite - 14, font.Height),
                        new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                    ly += font.Height + 2;
                }
            }
            RectangleF flaeche = new RectangleF(rect.Left + 8, y + 4, rect.Width - legendeBreite - 20, rect.Bottom - y - 12);
            if (flaeche.Width < 20 || flaeche.Height < 20) return;
            if (kreis)
                ZeichnenKreis(g, serien[0], flaeche, font);
            else
                ZeichnenAchsen(g, serien, flaeche, font);
        }

        private static string Beschriftung(Series s, int i)
        {
            DataPoint p = s.Points[i];
            if (!string.IsNullOrEmpty(p.AxisLabel)) return p.AxisLabel;
            return p.XValue.ToString(CultureInfo.CurrentCulture);
        }

        private static string Zahl(double v)
        {
            return Math.Abs(v - Math.Round(v)) < 1e-9 ? v.ToString("N0") : v.ToString("N2");
        }

        private void ZeichnenKreis(Graphics g, Series s, RectangleF f, Font font)
        {
            double summe = s.Points.Sum(p => Math.Abs(p.YValues.Length > 0 ? p.YValues[0] : 0));
            if (summe <= 0) return;
            float d = Math.Min(f.Width, f.Height) - 20;
            RectangleF kreis = new RectangleF(f.Left + (f.Width - d) / 2, f.Top + (f.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < s.Points.Count; i++)
            {
                double v = Math.Abs(s.Points[i].YValues[0]);
                float winkel = (float)(v / summe * 360);
                using (SolidBrush b = new SolidBrush(Farbe(i))) g.FillPie(b, kreis.X, kreis.Y, kreis.Width, kreis.Height, start, winkel);
                g.DrawPie(Pens.White, kreis.X, kreis.Y, kreis.Width, kreis.Height, start, winkel);
                if (s.IsValueShownAsLabel && winkel > 0)
                {
                    double rad = (start + winkel / 2) * Math.PI / 180;
                    float r = s.ChartType == SeriesChartType.Doughnut ? d * 0.37f : d * 0.33f;
                    string text = Zahl(s.Points[i].YValues[0]);
                    SizeF sz = g.MeasureString(text, font);
                    g.DrawString(text, font, Brushes.Black, kreis.X + d / 2 + r * (float)Math.Cos(rad) - sz.Width / 2,
                        kreis.Y + d / 2 + r * (float)Math.Sin(rad) - sz.Height / 2);
                }
                start += winkel;
            }
            if (s.ChartType == SeriesChartType.Doughnut)
            {
                float innen = d * 0.45f;
                using (SolidBrush b = new SolidBrush(BackColor))
                    g.FillEllipse(b, kreis.X + (d - innen) / 2, kreis.Y + (d - innen) / 2, innen, innen);
            }
        }

        private void ZeichnenAchsen(Graphics g, List<Series> serien, RectangleF f, Font font)
        {
            int anzahl = serien.Max(s => s.Points.Count);
            bool indiziert = serien.Any(s => s.IsXValueIndexed || s.Points.Any(p => !string.IsNullOrEmpty(p.AxisLabel)));
            // Categories: by index, or by distinct X values when the series are not indexed.
            List<double> xWerte = indiziert ? null : serien.SelectMany(s => s.Points.Select(p => p.XValue)).Distinct().OrderBy(x => x).ToList();
            int kategorien = indiziert ? anzahl : xWerte.Count;
            string[] labels = new string[kategorien];
            for (int k = 0; k < kategorien; k++)
            {
                if (indiziert)
                {
                    Series mit = serien.FirstOrDefault(s => k < s.Points.Count);
                    labels[k] = mit == null ? "" : Beschriftung(mit, k);
                }
                else
                    labels[k] = xWerte[k].ToString(CultureInfo.CurrentCulture);
            }
            double min = 0, max = 0;
            foreach (Series s in serien)
                foreach (DataPoint p in s.Points)
                {
                    double v = p.YValues.Length > 0 ? p.YValues[0] : 0;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            if (max - min < 1e-9) max = min + 1;
            double schritt = Schritt((max - min) / 5);
            max = Math.Ceiling(max / schritt) * schritt;
            min = Math.Floor(min / schritt) * schritt;
            bool horizontal = serien.All(s => s.ChartType == SeriesChartType.Bar);

            // Room for the value labels along the value axis and the category labels along the other.
            float wertBreite = Math.Max(g.MeasureString(Zahl(max), font).Width, g.MeasureString(Zahl(min), font).Width) + 6;
            float katBreite = labels.Length == 0 ? 0 : labels.Max(l => g.MeasureString(l, font).Width) + 6;
            RectangleF plot;
            if (horizontal)
                plot = new RectangleF(f.Left + Math.Min(katBreite, f.Width / 3), f.Top, f.Width - Math.Min(katBreite, f.Width / 3), f.Height - font.Height - 4);
            else
            {
                bool schraeg = kategorien > 0 && katBreite > (f.Width - wertBreite) / kategorien;
                float unten = schraeg ? Math.Min(katBreite * 0.75f, f.Height / 3) : font.Height + 4;
                plot = new RectangleF(f.Left + wertBreite, f.Top, f.Width - wertBreite, f.Height - unten);
            }
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

            Func<double, float> wertPos = v => horizontal
                ? plot.Left + (float)((v - min) / (max - min)) * plot.Width
                : plot.Bottom - (float)((v - min) / (max - min)) * plot.Height;
            float katSchritt = (horizontal ? plot.Height : plot.Width) / Math.Max(1, kategorien);
            Func<int, float> katPos = k => horizontal ? plot.Top + katSchritt * (k + 0.5f) : plot.Left + katSchritt * (k + 0.5f);

            // Grid and value axis labels
            for (double v = min; v <= max + schritt / 2; v += schritt)
            {
                float p = wertPos(v);
                string text = Zahl(v);
                SizeF sz = g.MeasureString(text, font);
                if (horizontal)
                {
                    g.DrawLine(Pens.LightGray, p, plot.Top, p, plot.Bottom);
                    g.DrawString(text, font, Brushes.Black, p - sz.Width / 2, plot.Bottom + 2);
                }
                else
                {
                    g.DrawLine(Pens.LightGray, plot.Left, p, plot.Right, p);
                    g.DrawString(text, font, Brushes.Black, plot.Left - sz.Width - 2, p - sz.Height / 2);
                }
            }
            // Category labels (thinned out when they would overlap)
            int jede = Math.Max(1, (int)Math.Ceiling((horizontal ? font.Height : font.Height * 1.2f) / Math.Max(1f, katSchritt)));
            for (int k = 0; k < kategorien; k += jede)
            {
                float p = katPos(k);
                SizeF sz = g.MeasureString(labels[k], font);
                if (horizontal)
                    g.DrawString(labels[k], font, Brushes.Black, new RectangleF(f.Left, p - sz.Height / 2, plot.Left - f.Left - 2, sz.Height),
                        new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Far, Trimming = StringTrimming.EllipsisCharacter });
                else if (sz.Width <= katSchritt * jede)
                    g.DrawString(labels[k], font, Brushes.Black, p - sz.Width / 2, plot.Bottom + 2);
                else
                {
                    GraphicsState st = g.Save();
                    g.TranslateTransform(p, plot.Bottom + 2);
                    g.RotateTransform(45);
                    g.DrawString(labels[k], font, Brushes.Black, 0, -sz.Height / 2);
                    g.Restore(st);
                }
            }

            // Series
            List<Series> balken = serien.Where(s => s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar).ToList();
            float balkenBreite = katSchritt * 0.8f / Math.Max(1, balken.Count);
            Region alt = g.Clip;
            g.SetClip(plot);
            for (int si = 0; si < serien.Count; si++)
            {
                Series s = serien[si];
                Color farbe = Farbe(si);
                List<PointF> punkte = new List<PointF>();
                List<double> werte = new List<double>();
                for (int i = 0; i < s.Points.Count; i++)
                {
                    int k = indiziert ? i : xWerte.IndexOf(s.Points[i].XValue);
                    double v = s.Points[i].YValues.Length > 0 ? s.Points[i].YValues[0] : 0;
                    float kp = katPos(k), wp = wertPos(v);
                    werte.Add(v);
                    if (balken.Contains(s))
                    {
                        float versatz = -katSchritt * 0.4f + balkenBreite * balken.IndexOf(s);
                        float null0 = wertPos(Math.Max(min, 0));
                        RectangleF r = horizontal
                            ? RectangleF.FromLTRB(Math.Min(null0, wp), kp + versatz, Math.Max(null0, wp), kp + versatz + balkenBreite)
                            : RectangleF.FromLTRB(kp + versatz, Math.Min(null0, wp), kp + versatz + balkenBreite, Math.Max(null0, wp));
                        using (SolidBrush b = new SolidBrush(farbe)) g.FillRectangle(b, r);
                        punkte.Add(horizontal ? new PointF(r.Right, r.Top + r.Height / 2) : new PointF(r.Left + r.Width / 2, r.Top));
                    }
                    else
                        punkte.Add(horizontal ? new PointF(wp, kp) : new PointF(kp, wp));
                }
                using (Pen pen = new Pen(farbe, 2))
                using (SolidBrush b = new SolidBrush(farbe))
                {
                    switch (s.ChartType)
                    {
                        case SeriesChartType.Line:
                            if (punkte.Count > 1) g.DrawLines(pen, punkte.ToArray());
                            break;
                        case SeriesChartType.Spline:
                            if (punkte.Count > 1) g.DrawCurve(pen, punkte.ToArray());
                            break;
                        case SeriesChartType.Point:
                            foreach (PointF p in punkte) g.FillEllipse(b, p.X - 4, p.Y - 4, 8, 8);
                            break;
                        case SeriesChartType.Area:
                            if (punkte.Count > 1)
                            {
                                float basis = wertPos(Math.Max(min, 0));
                                List<PointF> poly = new List<PointF>(punkte);
                                poly.Add(new PointF(punkte[punkte.Count - 1].X, basis));
                                poly.Add(new PointF(punkte[0].X, basis));
                                using (SolidBrush ab = new SolidBrush(Color.FromArgb(180, farbe))) g.FillPolygon(ab, poly.ToArray());
                            }
                            break;
                    }
                }
                if (s.IsValueShownAsLabel)
                    for (int i = 0; i < punkte.Count; i++)
                    {
                        string text = Zahl(werte[i]);
                        SizeF sz = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, horizontal ? punkte[i].X + 2 : punkte[i].X - sz.Width / 2,
                            horizontal ? punkte[i].Y - sz.Height / 2 : punkte[i].Y - sz.Height - 1);
                    }
            }
            g.Clip = alt;
        }

        /// <summary>A round step (1, 2 or 5 times a power of ten) of at least roh.</summary>
        private static double Schritt(double roh)
        {
            double p = Math.Pow(10, Math.Floor(Math.Log10(roh)));
            foreach (double m in new[] { 1.0, 2.0, 5.0, 10.0 })
                if (m * p >= roh) return m * p;
            return 10 * p;
        }
    }
}
