using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Hinweisfenster "Bitte warten..." während einer längeren Aktion im Hauptthread.
    /// </summary>
    public partial class Warten : Form
    {
        private static Warten m_wd;

        public Warten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zeigt das Fenster, bis CloseWarten gerufen wird.
        /// </summary>
        public static void ShowWarten()
        {
            if (m_wd == null || m_wd.IsDisposed)
            {
                m_wd = new Warten();
            }
            m_wd.Show();
            m_wd.Refresh();
        }

        public static void CloseWarten()
        {
            if (m_wd != null)
            {
                m_wd.Close();
                m_wd = null;
            }
        }
    }
}
