using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Asks what to do with an imported address for which the duplicate check found guests: new
    /// guest (OK), replace the selected guest (Yes), skip the line (Ignore) or stop the import
    /// (Cancel). When one found guest has exactly this address and email, the dialog is not
    /// needed: the constructor selects that guest and disposes the form, and the caller replaces
    /// it without asking.
    /// </summary>
    public partial class AdressCheck : Form
    {
        /// <summary>
        /// Id of the guest chosen for replacement, 0 when none is chosen.
        /// </summary>
        public int m_dSelectedId = 0;

        database m_db;

        public AdressCheck(database db, int[] ids, string sAdresse, string sEmail)
        {
            InitializeComponent();
            m_db = db;
            lblAdresse.Text = sAdresse;
            lblEmail.Text = sEmail;

            GastdatenBean gb = new GastdatenBean(m_db);
            foreach (int dId in ids)
            {
                // Unused slots of the id array are 0.
                if (dId == 0)
                    continue;
                GastdatenStruct gs = gb.getGast(dId);
                if (gs == null)
                    continue;
                // Built like the import builds its address, so an identical guest compares equal.
                string sGastAdresse = gs.Nachname + " " + gs.Vorname + ", " + gs.Strasse + ", " + gs.Plz + " " + gs.Ort;
                if (sGastAdresse.Equals(sAdresse, StringComparison.CurrentCultureIgnoreCase)
                    && gs.EMail.Equals(sEmail, StringComparison.CurrentCultureIgnoreCase))
                {
                    m_dSelectedId = gs.Id;
                    Dispose();
                    return;
                }
                ListViewItem lvi = new ListViewItem(gs.Id.ToString());
                lvi.Tag = gs.Id;
                lvi.SubItems.Add(gs.Vorname.Length > 0 ? gs.Nachname + ", " + gs.Vorname : gs.Nachname);
                lvi.SubItems.Add(gs.Strasse + ", " + gs.Plz + " " + gs.Ort);
                lvi.SubItems.Add(gs.EMail);
                lvGefunden.Items.Add(lvi);
            }
            if (lvGefunden.Items.Count > 0)
                lvGefunden.Items[0].Selected = true;
        }

        private void lvGefunden_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnErsetzen.Enabled = lvGefunden.SelectedItems.Count > 0;
        }

        private void btnErsetzen_Click(object sender, EventArgs e)
        {
            if (lvGefunden.SelectedItems.Count > 0)
            {
                m_dSelectedId = (int)lvGefunden.SelectedItems[0].Tag;
                DialogResult = DialogResult.Yes;
            }
        }
    }
}
