using System;
using System.IO;
using System.Windows.Forms;
using AccomodLicense;

namespace myAccomodation
{
    /// <summary>
    /// Lizenz aktivieren: den Lizenztext einfügen oder aus einer Datei laden und gegen das
    /// Zertifikat des Programms prüfen. Nur eine gültige Lizenz wird als license.lic (im aktuellen
    /// Verzeichnis, wo MainForm sie danach liest) gespeichert.
    /// </summary>
    public partial class ActivateLicense : Form
    {
        /// <summary>
        /// Öffentlicher Schlüssel des Zertifikats, gegen den die Lizenz geprüft wird.
        /// </summary>
        public byte[] CertificatePublicKeyData { get; set; }

        public ActivateLicense(MainForm f)
        {
            InitializeComponent();
        }

        private void btnLaden_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                tbLizenz.Text = File.ReadAllText(openFileDialog1.FileName);
            }
        }

        private void btnAktivieren_Click(object sender, EventArgs e)
        {
            LicenseStatus status;
            string sMeldung;
            LicenseHandler.ParseLicenseFromBASE64String(typeof(myAccomodLicense), tbLizenz.Text.Trim(), CertificatePublicKeyData, out status, out sMeldung);
            if (status != LicenseStatus.ValidLicense)
            {
                MessageBox.Show(sMeldung, "Lizenz ungültig", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            File.WriteAllText("license.lic", tbLizenz.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
