using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Anmeldung mit Kennung und Passwort. Setzt MainForm.m_userinfo und endet mit OK, oder mit
    /// Ignore, wenn der Benutzer sein Passwort ändern muss; Abbrechen beendet das Programm.
    /// </summary>
    public partial class Login : Form
    {
        private MainForm m_f;
        private database m_db;

        public Login(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
        }

        private void btnAnmelden_Click(object sender, EventArgs e)
        {
            UserInfo ui = new UserInfo();
            if (!ui.loadUser(m_db, tbKennung.Text))
            {
                MessageBox.Show("Die Kennung ist nicht bekannt!", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (ui.bLocked)
            {
                MessageBox.Show("Die Kennung ist gesperrt!", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            bool bOk = ui.checkPassword(tbPasswort.Text);
            // Ein noch nicht vergebenes Passwort (neue Kennung, erste Anmeldung von admin) wird leer
            // eingegeben; danach wird ein neues verlangt.
            if (!bOk && ui.bNeedsPwdChange && tbPasswort.Text.Length == 0)
            {
                dbfield[] pw = m_db.aSelect("users", new string[] { "password" }, new string[] { "id" }, new string[] { ui.Id.ToString() });
                bOk = pw != null && pw[0].getValue().ToString().Length == 0;
            }
            if (!bOk)
            {
                MessageBox.Show("Das Passwort ist falsch!", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                tbPasswort.Text = "";
                tbPasswort.Focus();
                return;
            }

            m_f.m_userinfo = ui;
            DialogResult = ui.bNeedsPwdChange ? DialogResult.Ignore : DialogResult.OK;
        }
    }
}
