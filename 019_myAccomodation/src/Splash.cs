using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Startbild mit Version und aktuellem Startschritt. Es läuft mit ShowDialog auf einem eigenen
    /// Thread (MainForm.DoSplash); die Setter und DoClose werden vom Hauptthread gerufen, auch
    /// bevor das Fenster steht.
    /// </summary>
    public partial class Splash : Form
    {
        private volatile bool m_bClose = false;

        public Splash()
        {
            InitializeComponent();
        }

        public void setAktion(string sAktion)
        {
            ausfuehren(delegate { lblAktion.Text = sAktion; });
        }

        public void setVersion(string sVersion)
        {
            ausfuehren(delegate { lblVersion.Text = sVersion; });
        }

        public void setBit(string sBit)
        {
            ausfuehren(delegate { lblBit.Text = sBit; });
        }

        public void DoClose()
        {
            m_bClose = true;
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Close);
            }
        }

        /// <summary>
        /// Auf dem Thread des Fensters ausführen, sobald es ein Handle hat, sonst direkt.
        /// </summary>
        private void ausfuehren(MethodInvoker m)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(m);
            }
            else
            {
                m();
            }
        }

        private void Splash_Shown(object sender, EventArgs e)
        {
            // DoClose kam, bevor das Fenster stand.
            if (m_bClose)
            {
                Close();
            }
        }
    }
}
