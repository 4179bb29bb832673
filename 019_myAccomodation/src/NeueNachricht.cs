using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Writes a new message from the landlord ("Vermieter") to the guest of a booking; the dialog
    /// ends with OK once the message is stored in table nachrichten.
    /// </summary>
    public partial class NeueNachricht : Form
    {
        private database m_db;
        private int m_userId;

        public NeueNachricht(database db, int buchungid, int userId)
        {
            InitializeComponent();

            m_db = db;
            m_userId = userId;
            // Without a booking (list of all messages) the booking number is entered here.
            if (buchungid > 0)
                tbBuchid.Text = String.Format("{0}", buchungid);
        }

        private void btnSenden_Click(object sender, EventArgs e)
        {
            int buchungid = 0;
            int.TryParse(tbBuchid.Text, out buchungid);
            BuchungenStruct bs = new BuchungenBean(m_db).getBuchung(buchungid);
            if (bs == null)
            {
                MessageBox.Show("Bitte eine gültige Buchungsnummer angeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            NachrichtenStruct ns = new NachrichtenStruct();
            ns.Id = 0;
            ns.MandantId = new GastdatenBean(m_db).getGast(bs.GastId).MandantId;
            ns.BuchungId = buchungid;
            ns.Sender = "Vermieter";
            ns.SenderUserId = m_userId;
            ns.Betreff = tbBetreff.Text;
            ns.Nachricht = tbNachricht.Text;
            ns.Gelesen = 0;
            ns.Status = Constants.STATUS_GUELTIG;
            ns.Lastchange = DateTime.Now;
            ns.LastchangeUserId = m_userId;

            NachrichtenBean nb = new NachrichtenBean(m_db);
            if (nb.save(ns))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Fehler beim Speichern der Nachricht: " + nb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
