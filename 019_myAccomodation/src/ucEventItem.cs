/*
 * Shows one event as a tile with its group, title, time span and place. Clicking the tile or any
 * of its labels (wired in the designer) calls the owning EventsVerwalten's loadEvent with false
 * and highlights the tile. Bearbeiten makes the same call with true. Löschen calls deleteEvent
 * only after the user confirms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Kachel eines Events in der Eventverwaltung: ein Klick zeigt das Event, "Bearbeiten" öffnet
    /// es zum Ändern, "Löschen" löscht es.
    /// </summary>
    public partial class ucEventItem : UserControl
    {
        private EventsVerwalten m_ev;

        public int EventId { get; set; }

        public ucEventItem(EventsVerwalten ev, int id, string gruppe, string bez, DateTime start, DateTime ende, string ort, int width)
        {
            InitializeComponent();
            m_ev = ev;
            EventId = id;
            labelGruppe.Text = gruppe;
            labelBezeichnung.Text = bez;
            // The "g" format is the current culture's short date plus short time, used for both
            // ends of the span.
            labelZeit.Text = string.Format("{0:g} - {1:g}", start, ende);
            labelOrt.Text = ort;
            // Platz für die senkrechte Bildlaufleiste des Panels
            Width = width - 25;
        }

        private void ucEventItem_Click(object sender, EventArgs e)
        {
            m_ev.loadEvent(EventId, false);
            // Nothing in this control resets the highlight colour.
            BackColor = Color.LightSteelBlue;
        }

        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            m_ev.loadEvent(EventId, true);
            BackColor = Color.LightSteelBlue;
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter answers No and nothing is deleted.
            if (MessageBox.Show("Event wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                m_ev.deleteEvent(EventId);
            }
        }
    }
}
