using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Neues Passwort zweimal eingeben. Der Aufrufer speichert es (UserInfo.updatePassword).
    /// </summary>
    public partial class UserPasswordChange : Form
    {
        public UserPasswordChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hinweis, dass das Passwort der Kennung admin vergeben wird (erster Start).
        /// </summary>
        public void setAdminLabelVisible()
        {
            lblAdmin.Visible = true;
        }

        /// <summary>
        /// Das neue Passwort, oder null, wenn die beiden Eingaben nicht übereinstimmen.
        /// </summary>
        public string getPassword()
        {
            if (!tbPasswort.Text.Equals(tbWiederholung.Text))
            {
                return null;
            }
            return tbPasswort.Text;
        }
    }
}
