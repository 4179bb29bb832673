// Stand-in for the Crystal Reports runtime (not the real product): the report viewer control. When it is shown
// it writes the report as a PDF into the temp folder and shows its pages; the tool bar prints the report, saves
// the PDF elsewhere, opens it in the system's PDF viewer and pages through it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// The Crystal enum also has GroupTree and ParameterPanel; this stub defines only None, so no
    /// side panel is ever shown here.
    /// </summary>
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : Control
    {
        private readonly ToolStrip m_leiste = new ToolStrip();
        private readonly ToolStripLabel m_lblSeite = new ToolStripLabel();
        private readonly ToolStripLabel m_lblPdf = new ToolStripLabel();
        private readonly Panel m_rahmen = new Panel();
        private readonly SeitenFlaeche m_flaeche = new SeitenFlaeche();
        private object m_source;
        private List<BerichtSeite> m_seiten;
        private string m_fehler;
        private string m_pdf;
        private int m_seite;

        public CrystalReportViewer()
        {
            m_leiste.Items.Add(new ToolStripButton("Drucken", null, (s, e) => Drucken()));
            m_leiste.Items.Add(new ToolStripButton("PDF speichern unter …", null, (s, e) => PdfSpeichern()));
            m_leiste.Items.Add(new ToolStripButton("PDF öffnen", null, (s, e) => { if (m_pdf != null) Process.Start(m_pdf); }));
            m_leiste.Items.Add(new ToolStripSeparator());
            m_leiste.Items.Add(new ToolStripButton("<", null, (s, e) => Blaettern(-1)));
            m_leiste.Items.Add(m_lblSeite);
            m_leiste.Items.Add(new ToolStripButton(">", null, (s, e) => Blaettern(1)));
            m_leiste.Items.Add(new ToolStripSeparator());
            m_leiste.Items.Add(m_lblPdf);
            m_rahmen.Dock = DockStyle.Fill;
            m_rahmen.AutoScroll = true;
            m_rahmen.BackColor = Color.DimGray;
            m_rahmen.Controls.Add(m_flaeche);
            m_rahmen.Resize += (s, e) => FlaecheAnpassen();
            m_flaeche.Paint += Flaeche_Paint;
            Controls.Add(m_rahmen);
            Controls.Add(m_leiste);
        }

        /// <summary>
        /// ActiveViewIndex, ReuseParameterValuesOnRefresh and ToolPanelView are only stored in this
        /// stub and nothing here reads them, while the Crystal viewer uses them to pick the view
        /// shown, to keep parameter values on refresh and to open a side panel.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public BorderStyle BorderStyle { get { return m_rahmen.BorderStyle; } set { m_rahmen.BorderStyle = value; } }
        public bool ReuseParameterValuesOnRefresh { get; set; }
        public string SelectionFormula { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>The report shown (a ReportDocument).</summary>
        public object ReportSource
        {
            get { return m_source; }
            set
            {
                m_source = value;
                m_seiten = null;
                m_pdf = null;
                if (Visible && IsHandleCreated) Anzeigen();
            }
        }

        /// <summary>
        /// Only a ReportDocument is shown: a report file path, which the Crystal viewer also
        /// accepts as ReportSource, gives null here, so Anzeigen returns early and the viewer stays
        /// blank without an error message.
        /// </summary>
        private ReportDocument Bericht { get { return m_source as ReportDocument; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Anzeigen();
        }

        /// <summary>Reads the report, writes it as PDF and shows its first page; errors are shown in the viewer.</summary>
        private void Anzeigen()
        {
            m_seiten = null;
            m_fehler = null;
            m_seite = 0;
            if (Bericht == null) return;
            try
            {
                if (!string.IsNullOrEmpty(SelectionFormula))
                    Bericht.RecordSelectionFormula = SelectionFormula;
                m_seiten = Bericht.Seiten();
                string ordner = Path.Combine(Path.GetTempPath(), "Berichte");
                Directory.CreateDirectory(ordner);
                m_pdf = Path.Combine(ordner, Path.GetFileNameWithoutExtension(Bericht.FileName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".pdf");
                BerichtSeite.SpeichernPdf(m_seiten, m_pdf);
                m_lblPdf.Text = m_pdf;
            }
            catch (Exception ex)
            {
                m_fehler = "Der Bericht konnte nicht erstellt werden:\r\n" + ex.Message;
                m_lblPdf.Text = "";
            }
            FlaecheAnpassen();
        }

        private void Blaettern(int richtung)
        {
            if (m_seiten == null) return;
            m_seite = Math.Max(0, Math.Min(m_seiten.Count - 1, m_seite + richtung));
            FlaecheAnpassen();
        }

        private void FlaecheAnpassen()
        {
            m_lblSeite.Text = m_seiten == null ? "" : "Seite " + (m_seite + 1) + " von " + m_seiten.Count;
            int breite = Math.Max(200, m_rahmen.ClientSize.Width - 40);
            float verhaeltnis = m_seiten != null && m_seiten.Count > 0 ? m_seiten[m_seite].Hoehe / m_seiten[m_seite].Breite : 1.414f;
            m_flaeche.Bounds = new Rectangle(20 + m_rahmen.AutoScrollPosition.X, 20 + m_rahmen.AutoScrollPosition.Y, breite, (int)(breite * verhaeltnis));
            m_flaeche.Invalidate();
        }

        private void Flaeche_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            if (m_fehler != null)
                e.Graphics.DrawString(m_fehler, Font, Brushes.DarkRed, new RectangleF(10, 10, m_flaeche.Width - 20, m_flaeche.Height - 20));
            else if (m_seiten != null && m_seiten.Count > 0)
                BerichtSeite.ZeichnenGdi(m_seiten[m_seite], e.Graphics, new RectangleF(0, 0, m_flaeche.Width, m_flaeche.Height));
        }

        private void Drucken()
        {
            if (Bericht == null || m_seiten == null) return;
            using (PrintDialog dlg = new PrintDialog { UseEXDialog = true, PrinterSettings = new PrinterSettings() })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                try
                {
                    Bericht.PrintToPrinter(dlg.PrinterSettings, new PageSettings(dlg.PrinterSettings), false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Drucken", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void PdfSpeichern()
        {
            if (m_pdf == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF-Dateien (*.pdf)|*.pdf", FileName = Path.GetFileName(m_pdf) })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    File.Copy(m_pdf, dlg.FileName, true);
            }
        }

        /// <summary>Double-buffered surface for one page.</summary>
        private class SeitenFlaeche : Control
        {
            public SeitenFlaeche()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            }
        }
    }
}
