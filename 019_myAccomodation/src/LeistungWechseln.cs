/*
 * Moves one service unit to another service of the current client. The constructor loads the unit
 * by id, shows its number and description, and fills the list with the client's services,
 * preselecting the current one. OK saves the unit with the new service id and a change stamp. It
 * then gives each booking that checkExistingLeistungeinheitenInFuture returns for the unit the
 * same service id and saves it.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Ordnet eine Leistungseinheit einer anderen Leistung zu; ihre künftigen Belegungen gehen mit.
    /// </summary>
    public partial class LeistungWechseln : Form
    {
        private database m_db;
        private MainForm m_f;
        private LeistungseinheitStruct m_les;

        public LeistungWechseln(database db, int leid, MainForm f)
        {
            InitializeComponent();
            m_db = db;
            m_f = f;
            m_les = new LeistungseinheitBean(m_db).getEinheit(leid);
            labelEinheit.Text = m_les.Nummer + " " + m_les.Bezeichnung;
            foreach (LeistungStruct ls in new LeistungBean(m_db).getLeistungen(m_f.getCurrentMandant()))
                cbLeistung.Items.Add(new ComboValue(ls.Nummer + " - " + ls.Bezeichnung, ls.Id));
            Util.selectComboBoxValue(cbLeistung, m_les.LeistungId);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbLeistung.SelectedItem == null)
                return;
            // Value is the service id stored with each entry in the constructor.
            m_les.LeistungId = ((ComboValue)cbLeistung.SelectedItem).Value;
            m_les.Lastchange = DateTime.Now;
            m_les.LastchangeUserid = m_f.m_userinfo.Id;
            new LeistungseinheitBean(m_db).save(m_les);
            BelegungenBean bb = new BelegungenBean(m_db);
            foreach (BelegungenStruct bel in bb.checkExistingLeistungeinheitenInFuture(m_les.Id))
            {
                // Each booking is saved under its own id and its unchanged period.
                DateTime von = bel.Von, bis = bel.Bis;
                bel.Leistungid = m_les.LeistungId;
                bb.save(bel, bel.Id, von, bis);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
