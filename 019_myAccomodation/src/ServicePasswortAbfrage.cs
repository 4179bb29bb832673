using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Fragt das Service-Passwort vor einer Servicetätigkeit ab. m_bSuccess sagt nach OK, ob es
    /// stimmt.
    /// </summary>
    public partial class ServicePasswortAbfrage : Form
    {
        /// <summary>
        /// Das Service-Passwort steht nicht im Programm; ohne gesetztes Passwort wird keine
        /// Servicetätigkeit freigegeben.
        /// </summary>
        public static string Servicepasswort = "";

        public bool m_bSuccess = false;

        public ServicePasswortAbfrage()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_bSuccess = Servicepasswort.Length > 0 && tbPasswort.Text.Equals(Servicepasswort);
        }
    }
}
