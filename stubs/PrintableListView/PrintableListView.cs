// Stand-in for the PrintableListView library (not the real product): prints the rows of a ListView
// (title, column headers, rows) through a PrintDocument, with page setup, print dialog and preview.
// FitToPage scales the columns down to the page width; without it, columns that do not fit go on further pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintableListView
{
    public class PrintableListView
    {
        private readonly ListView m_lv;
        private readonly string m_titel;
        private readonly Form m_owner;
        private readonly PrintDocument m_doc = new PrintDocument();

        // Print state: the column group and the next row of the page being printed.
        private List<int[]> m_gruppen;
        private int m_gruppe;
        private int m_zeile;
        private int m_seite;

        public PrintableListView(ListView lv, string titel, Form owner)
        {
            m_lv = lv;
            m_titel = titel ?? "";
            m_owner = owner;
            m_doc.DocumentName = m_titel;
            m_doc.BeginPrint += (s, e) => { m_gruppen = null; m_gruppe = 0; m_zeile = 0; m_seite = 0; };
            m_doc.PrintPage += PrintPage;
        }

        /// <summary>Scale the columns to the page width instead of spreading them over several pages.</summary>
        public bool FitToPage { get; set; }

        public void PageSetup()
        {
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.Document = m_doc;
                dlg.ShowDialog(m_owner);
            }
        }

        public void Print()
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = m_doc;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog(m_owner) == DialogResult.OK)
                    m_doc.Print();
            }
        }

        public void PrintPreview()
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = m_doc;
                dlg.Text = m_titel;
                dlg.WindowState = FormWindowState.Maximized;
                dlg.ShowDialog(m_owner);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rand = e.MarginBounds;
            int spalten = m_lv.Columns.Count;
            float breiteGesamt = 0;
            for (int i = 0; i < spalten; i++) breiteGesamt += m_lv.Columns[i].Width;
            float faktor = FitToPage && breiteGesamt > rand.Width ? rand.Width / breiteGesamt : 1f;
            if (m_gruppen == null)
            {
                // Columns in display order, grouped so that each group fits the page width.
                m_gruppen = new List<int[]>();
                List<int> aktuell = new List<int>();
                float x = 0;
                for (int i = 0; i < spalten; i++)
                {
                    float w = m_lv.Columns[i].Width * faktor;
                    if (aktuell.Count > 0 && x + w > rand.Width)
                    {
                        m_gruppen.Add(aktuell.ToArray());
                        aktuell.Clear();
                        x = 0;
                    }
                    aktuell.Add(i);
                    x += w;
                }
                if (aktuell.Count > 0) m_gruppen.Add(aktuell.ToArray());
            }
            m_seite++;
            using (Font titelFont = new Font(m_lv.Font.FontFamily, m_lv.Font.Size * 1.5f * Math.Max(faktor, 0.6f), FontStyle.Bold))
            using (Font font = new Font(m_lv.Font.FontFamily, m_lv.Font.Size * Math.Max(faktor, 0.5f)))
            using (Font kopfFont = new Font(font, FontStyle.Bold))
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                float y = rand.Top;
                g.DrawString(m_titel, titelFont, Brushes.Black, rand.Left, y);
                g.DrawString("Seite " + m_seite, font, Brushes.Black, new RectangleF(rand.Left, y, rand.Width, font.Height),
                    new StringFormat { Alignment = StringAlignment.Far });
                y += titelFont.Height + 4;
                float zeilenHoehe = font.Height + 2;
                int[] gruppe = m_gruppen.Count > 0 ? m_gruppen[m_gruppe] : new int[0];

                // Column headers
                float x = rand.Left;
                foreach (int c in gruppe)
                {
                    float w = m_lv.Columns[c].Width * faktor;
                    sf.Alignment = Ausrichtung(m_lv.Columns[c].TextAlign);
                    g.DrawString(m_lv.Columns[c].Text, kopfFont, Brushes.Black, new RectangleF(x, y, w, zeilenHoehe), sf);
                    x += w;
                }
                y += zeilenHoehe;
                g.DrawLine(Pens.Black, rand.Left, y, x, y);
                y += 2;

                // Rows
                while (m_zeile < m_lv.Items.Count && y + zeilenHoehe <= rand.Bottom)
                {
                    ListViewItem item = m_lv.Items[m_zeile];
                    x = rand.Left;
                    foreach (int c in gruppe)
                    {
                        float w = m_lv.Columns[c].Width * faktor;
                        string text = c < item.SubItems.Count ? item.SubItems[c].Text : "";
                        sf.Alignment = Ausrichtung(m_lv.Columns[c].TextAlign);
                        g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, zeilenHoehe), sf);
                        x += w;
                    }
                    y += zeilenHoehe;
                    m_zeile++;
                }
            }
            if (m_zeile >= m_lv.Items.Count && m_gruppe + 1 < m_gruppen.Count)
            {
                // Next group of columns, again from the first row.
                m_gruppe++;
                m_zeile = 0;
            }
            e.HasMorePages = m_zeile < m_lv.Items.Count;
            if (!e.HasMorePages)
            {
                m_gruppen = null; m_gruppe = 0; m_zeile = 0; m_seite = 0;
            }
        }

        private static StringAlignment Ausrichtung(HorizontalAlignment a)
        {
            return a == HorizontalAlignment.Right ? StringAlignment.Far
                : a == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
        }
    }
}
