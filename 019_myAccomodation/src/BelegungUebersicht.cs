using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Übersichtskarte: zeigt auf der Grafik des Mandanten jede Leistungseinheit an ihren
    /// Koordinaten, grün wenn sie heute frei, rot wenn sie belegt ist. Aus den Leistungen geöffnet
    /// setzt ein Klick die Koordinaten der bearbeiteten Einheit.
    /// </summary>
    public partial class BelegungUebersicht : Form
    {
        private MainForm m_f;
        private database m_db;
        private Leistungen m_leistungen;
        private Belegungsplan m_belegungsplan;
        private List<LeistungseinheitStruct> m_listEinheiten = new List<LeistungseinheitStruct>();
        private Hashtable m_htBelegt = new Hashtable();
        private Point m_ptPosition = new Point(-1, -1);

        public BelegungUebersicht(MainForm f, database db, string grafikdatei, Leistungen leistungen, Belegungsplan belegungsplan)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_leistungen = leistungen;
            m_belegungsplan = belegungsplan;
            if (grafikdatei != null && File.Exists(grafikdatei))
            {
                pbKarte.Image = Image.FromFile(grafikdatei);
            }
            aktualisieren();
        }

        /// <summary>
        /// Liest die Einheiten und die heutigen Belegungen neu und zeichnet die Karte.
        /// </summary>
        public void aktualisieren()
        {
            m_listEinheiten = new LeistungseinheitBean(m_db).getAllEinheiten(m_f.getCurrentMandant());
            m_htBelegt = new BelegungenBean(m_db).getBelegungen(m_f.getCurrentMandant(), DateTime.Today, DateTime.Today.AddDays(1));
            pbKarte.Invalidate();
        }

        /// <summary>
        /// Markiert die Position x/y (die der gerade bearbeiteten Einheit).
        /// </summary>
        public void setPosition(int x, int y)
        {
            m_ptPosition = new Point(x, y);
            pbKarte.Invalidate();
        }

        private void pbKarte_Paint(object sender, PaintEventArgs e)
        {
            foreach (LeistungseinheitStruct les in m_listEinheiten)
            {
                if (les.XCoord == 0 && les.YCoord == 0)
                    continue;
                Brush b = m_htBelegt.ContainsKey(les.Id) ? Brushes.Red : Brushes.LimeGreen;
                e.Graphics.FillEllipse(b, les.XCoord - 6, les.YCoord - 6, 12, 12);
                e.Graphics.DrawString(les.Nummer, Font, Brushes.Black, les.XCoord + 8, les.YCoord - 6);
            }
            if (m_ptPosition.X >= 0)
            {
                e.Graphics.DrawLine(Pens.Blue, m_ptPosition.X - 10, m_ptPosition.Y, m_ptPosition.X + 10, m_ptPosition.Y);
                e.Graphics.DrawLine(Pens.Blue, m_ptPosition.X, m_ptPosition.Y - 10, m_ptPosition.X, m_ptPosition.Y + 10);
            }
        }

        private void pbKarte_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_leistungen != null && !m_leistungen.IsDisposed)
            {
                m_leistungen.XCoord = e.X;
                m_leistungen.YCoord = e.Y;
                setPosition(e.X, e.Y);
            }
        }
    }
}
