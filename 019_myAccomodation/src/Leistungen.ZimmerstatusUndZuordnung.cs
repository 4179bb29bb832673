/*
 * Handles the services dialog's actions on room units and season periods: deleting all periods of
 * the current season, setting a housekeeping status on the selected units, and opening a
 * reassignment dialog for one unit. Each handler reads integer ids from the Tag of list items,
 * calls m_zeitraum or m_leb, and then rebuilds the affected list with FillZeitraeume or
 * fillEinheiten so the view matches the stored data.
 */
using myAccomodationStatCore;
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Dialog zur Übersicht der Leistungen - Leistungszuordnung, Saisonzeiträume.
    /// </summary>
    public partial class Leistungen : System.Windows.Forms.Form
    {
        #region private Functions

        private void tsbtnDeleteZeitraeume_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Achtung, Vorgang kann nicht rückgänig gemacht werden! Wollen Sie wirklich alle Zeiträume der Saison löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The Tag of the current season item holds the season id, and each period returned
                // for that season is deleted by its Id.
                foreach (SaisonzeitraeumeStruct sz in m_zeitraum.getZeitraeume((int)lviCurrentSaisonItem.Tag))
                {
                    m_zeitraum.delete(sz.Id);
                }
                // Liste neu aufbauen
                FillZeitraeume((int)lviCurrentSaisonItem.Tag);
            }
        }

        private void btnNeuenZimmerstatusSetzen_Click(object sender, EventArgs e)
        {
            if (lvEinheiten.SelectedItems == null || lvEinheiten.SelectedItems.Count == 0)
            {
                MessageBox.Show("Für diesen Vorgang muss vorher mindestens ein Eintrag in Liste selektiert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            if (!rbOutOfOrder.Checked && !rbSauber.Checked && !rbSchmutzig.Checked)
            {
                MessageBox.Show("Bitte einen Zimmerstatus auswählen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            LeistungseinheitStruct le = null;
            // Each selected index maps to an item whose Tag holds the unit id, and units that
            // getEinheit does not return are skipped.
            for (int i = 0; i < lvEinheiten.SelectedIndices.Count; i++)
            {
                le = m_leb.getEinheit((int)lvEinheiten.Items[lvEinheiten.SelectedIndices[i]].Tag);
                if (le != null)
                {
                    le.DCOAt = DateTime.Now;
                    // The checked radio button becomes a status code: clean gives "C", dirty gives
                    // "D" and out of order gives "O".
                    le.DCOStatus = rbSauber.Checked ? "C" : rbSchmutzig.Checked ? "D" : rbOutOfOrder.Checked ? "O" : "";
                    if (m_leb.save(le))
                    {
                        // The date picker is updated only after a successful save, so it ends up
                        // showing the time of the last unit that was saved.
                        dtpDCOat.Value = le.DCOAt;
                    }
                }
            }
            fillEinheiten();
        }

        private void btnRefreshEinheitenListe_Click(object sender, EventArgs e)
        {
            fillEinheiten();
        }

        private void tsbtnAndereLeistungZuordnen_Click(object sender, EventArgs e)
        {
            // The dialog works on a single unit id, so nothing happens when no unit or several
            // units are selected.
            if (lvEinheiten.SelectedIndices.Count == 1)
            {
                // Pro Zimmereinheit einzeln Dialog aufrufen
                LeistungWechseln lw = new LeistungWechseln(m_db, (int)lvEinheiten.SelectedItems[0].Tag, m_f);
                lw.ShowDialog(this);
                fillEinheiten();
            }
        }

    #endregion

        private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillKonditionControls();
        }
        /// <summary>
        /// components is released only when disposing is true, and this happens before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
