/*
 * Edits one action of a mailing profile as a row of controls. The constructor fills the two fixed
 * choice lists, lists the .dotx templates, loads the action by id or starts a new one for the
 * given profile, and copies its fields into the controls. Saving copies the controls back into the
 * same struct, stamps status, time and user, and stores it through the bean. Deleting removes a
 * stored action and then takes the row out of its container.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// One action of a mailing profile in the Mailingprofile panel of MandantenStamm: when it
    /// applies (Art, Tage to TageBis), how it is sent (Sendeart), subject and template. Action id 0
    /// is a new action of profile mailingprofilId.
    /// </summary>
    public partial class MailingprofilAktionItem : UserControl
    {
        /// <summary>
        /// Supplies the database and, through m_f, the template folder and the logged-in user.
        /// </summary>
        private MandantenStamm m_parent;
        private MailingprofilAktionenBean m_mpab;
        /// <summary>
        /// The action being edited. It is kept for the control's lifetime and reused by every save
        /// and by delete.
        /// </summary>
        private MailingprofilAktionenStruct m_aktion;

        public MailingprofilAktionItem(MandantenStamm parent, int aktionId, int mailingprofilId)
        {
            InitializeComponent();

            m_parent = parent;
            m_mpab = new MailingprofilAktionenBean(parent.m_db);

            // Reihenfolge und Werte wie Constants.MAILING_* (0 bis 7 bzw. 0 bis 3)
            cbArt.Items.Add(new ComboValue("Tage nach Buchung", Constants.MAILING_NACH_BUCHUNG));
            cbArt.Items.Add(new ComboValue("Tage vor Anreise", Constants.MAILING_VOR_ANREISE));
            cbArt.Items.Add(new ComboValue("Tage nach Abreise", Constants.MAILING_NACH_ABREISE));
            cbArt.Items.Add(new ComboValue("Tage vor Reservierungsfrist", Constants.MAILING_VOR_RESERVIERUNGSFRIST));
            cbArt.Items.Add(new ComboValue("Tage nach Reservierungsfrist", Constants.MAILING_NACH_RESERVIERUNGSFRIST));
            cbArt.Items.Add(new ComboValue("Tage vor Anzahlungsfrist", Constants.MAILING_VOR_ANZAHLUNGSFRIST));
            cbArt.Items.Add(new ComboValue("Tage nach Anzahlungsfrist", Constants.MAILING_NACH_ANZAHLUNGSFRIST));
            cbArt.Items.Add(new ComboValue("Tage nach Geburtstag", Constants.MAILING_AM_GEBURTSTAG));

            cbSendeart.Items.Add(new ComboValue("per eMail und App", Constants.MAILING_SENDEART_EMAIL_UND_APP));
            cbSendeart.Items.Add(new ComboValue("per eMail wenn keine App", Constants.MAILING_SENDEART_EMAIL_WENN_KEINE_APP));
            cbSendeart.Items.Add(new ComboValue("nur per eMail", Constants.MAILING_SENDEART_NUR_EMAIL));
            cbSendeart.Items.Add(new ComboValue("nur per App", Constants.MAILING_SENDEART_NUR_APP));

            // Vorlagen werden mit ihrem Dateinamen im Vorlagenverzeichnis gespeichert.
            DirectoryInfo di = new DirectoryInfo(parent.m_f.VorlagenVerzeichnis);
            // If the folder is missing, the list stays empty. cbVorlage is not a drop-down list,
            // so a name can still be typed, and it is saved from cbVorlage.Text.
            if (di.Exists)
            {
                // Only the top-level folder is searched, and only the bare file name is kept.
                foreach (FileInfo fi in di.GetFiles("*.dotx"))
                {
                    cbVorlage.Items.Add(fi.Name);
                }
            }

            // An id of 0 or less skips the lookup. An id that get cannot find also falls back to a
            // new action. For example, aktionId 0 with mailingprofilId 5 gives a fresh struct with
            // Mailingprofilid 5.
            m_aktion = (aktionId > 0 ? m_mpab.get(aktionId) : null);
            if (m_aktion == null)
            {
                m_aktion = new MailingprofilAktionenStruct();
                m_aktion.Mailingprofilid = mailingprofilId;
            }

            Util.selectComboBoxValue(cbArt, m_aktion.Art);
            Util.selectComboBoxValue(cbSendeart, m_aktion.Sendeart);
            // Tage and TageBis are shown as plain numbers, which is the form the save step parses
            // back.
            tbTage.Text = String.Format("{0}", m_aktion.Tage);
            tbTageBis.Text = String.Format("{0}", m_aktion.TageBis);
            tbBetreff.Text = m_aktion.Betreff;
            cbVorlage.Text = m_aktion.Vorlage;
            labelRegel.Text = m_aktion.getRegelBez();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            int iTage = 0;
            int iTageBis = 0;
            // Both texts are parsed before any field changes, so bad input leaves m_aktion as it
            // was. For example, "3" and "x" shows the notice and returns.
            if (!int.TryParse(tbTage.Text, out iTage) || !int.TryParse(tbTageBis.Text, out iTageBis))
            {
                MessageBox.Show("Bitte die Tage als Zahl angeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            m_aktion.Art = ((ComboValue)cbArt.SelectedItem).Value;
            m_aktion.Sendeart = ((ComboValue)cbSendeart.SelectedItem).Value;
            m_aktion.Tage = iTage;
            m_aktion.TageBis = iTageBis;
            m_aktion.Betreff = tbBetreff.Text;
            m_aktion.Vorlage = cbVorlage.Text;
            // Each save marks the action as valid and records the current time and the logged-in
            // user's id.
            m_aktion.Status = Constants.STATUS_GUELTIG;
            m_aktion.LastChange = DateTime.Now;
            m_aktion.LastChangeUserId = m_parent.m_f.m_userinfo.Id;

            // The rule text is refreshed only on success. On failure the struct already holds the
            // new values.
            if (m_mpab.save(m_aktion))
            {
                labelRegel.Text = m_aktion.getRegelBez();
            }
            else
            {
                MessageBox.Show("Fehler beim Speichern der Aktion: " + m_mpab.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // Eine noch nicht gespeicherte Aktion wird nur aus der Liste genommen.
            if (m_aktion.Id > 0)
            {
                m_mpab.delete(m_aktion.Id);
            }
            // The row then removes itself from its container, while the other action rows stay.
            this.Parent.Controls.Remove(this);
        }
    }
}
