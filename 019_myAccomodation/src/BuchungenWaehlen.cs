/*
 * A dialog for choosing one stay from a guest's bookings. insertBuchungen fills the list, so
 * without it the list stays empty: it follows each booking to its positions, each position to its
 * Belegung, and that to its unit, and adds one row per distinct Belegung. Choosing a row with OK
 * or a double-click stores its id in m_dSelectedBelegungId and closes the dialog with OK;
 * cancelling leaves the id at 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Auswahl eines Aufenthalts (Belegung) aus den Buchungen eines Gastes.
    /// </summary>
    public partial class BuchungenWaehlen : Form
    {
        private database m_db;
        /// <summary>
        /// Die gewählte Belegung, 0 ohne Auswahl.
        /// </summary>
        public int m_dSelectedBelegungId = 0;

        public BuchungenWaehlen(database db)
        {
            InitializeComponent();
            m_db = db;
        }

        /// <summary>
        /// Listet je Buchung ihre Aufenthalte; gibt es nur einen, wird seine Belegung zurückgegeben,
        /// sonst 0.
        /// </summary>
        public int insertBuchungen(List<BuchungenStruct> l)
        {
            BuchungposBean bpb = new BuchungposBean(m_db);
            BelegungenBean bb = new BelegungenBean(m_db);
            LeistungseinheitBean leb = new LeistungseinheitBean(m_db);
            // Holds the ids already listed across all bookings, so a Belegung reached from two
            // bookings appears once, under the first of them.
            List<int> belegungen = new List<int>();
            lvBelegungen.Items.Clear();
            foreach (BuchungenStruct bs in l)
            {
                foreach (BuchungposStruct bp in bpb.getBuchungposFromBuchungid(bs.Id))
                {
                    BelegungenStruct bel = bb.getBelegung(bp.Belegungid);
                    if (bel == null || belegungen.Contains(bel.Id))
                        continue;
                    belegungen.Add(bel.Id);
                    LeistungseinheitStruct les = leb.getEinheit(bel.Leistungseinheitid);
                    ListViewItem lvi = new ListViewItem(bel.Von.ToShortDateString());
                    lvi.SubItems.Add(bel.Bis.ToShortDateString());
                    lvi.SubItems.Add(les != null ? les.Nummer : "");
                    lvi.SubItems.Add(bs.Id.ToString());
                    // btnOK_Click reads the Belegung id back from Tag.
                    lvi.Tag = bel.Id;
                    lvBelegungen.Items.Add(lvi);
                }
            }
            // For example, two positions pointing to the same Belegung count once and return its
            // id; no Belegung, or two distinct ones, return 0.
            return belegungen.Count == 1 ? belegungen[0] : 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open.
            if (lvBelegungen.SelectedItems.Count == 0)
                return;
            m_dSelectedBelegungId = (int)lvBelegungen.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
