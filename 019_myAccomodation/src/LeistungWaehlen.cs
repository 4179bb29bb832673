/*
 * Lets the user pick one service unit of a client and hands its id back in selectedLeid. Each row
 * shows the unit number and its service as "number - description", with the unit id kept in Tag.
 * OK, Enter or a double-click stores that id and closes with DialogResult.OK, while Abbrechen
 * leaves selectedLeid at 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Auswahl einer Leistungseinheit des Mandanten, z.B. zum Umparken einer Belegung.
    /// </summary>
    public partial class LeistungWaehlen : Form
    {
        /// <summary>
        /// Die gewählte Leistungseinheit, 0 ohne Auswahl.
        /// </summary>
        public int selectedLeid = 0;

        public LeistungWaehlen(database db, int dMandantId)
        {
            InitializeComponent();
            LeistungBean lb = new LeistungBean(db);
            LeistungseinheitBean leb = new LeistungseinheitBean(db);
            foreach (LeistungStruct ls in lb.getLeistungen(dMandantId))
            {
                foreach (LeistungseinheitStruct les in leb.getEinheiten(ls.Id))
                {
                    ListViewItem lvi = new ListViewItem(les.Nummer);
                    lvi.SubItems.Add(ls.Nummer + " - " + ls.Bezeichnung);
                    lvi.Tag = les.Id;
                    lvEinheiten.Items.Add(lvi);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selected row the dialog stays open.
            if (lvEinheiten.SelectedItems.Count == 0)
                return;
            // Tag holds the int unit id set in the constructor.
            selectedLeid = (int)lvEinheiten.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
