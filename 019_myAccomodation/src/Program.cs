using System;
using System.Windows.Forms;

namespace myAccomodation
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // disposed here too when the start ends before the window runs (licence, settings)
            using (MainForm f = new MainForm())
                Application.Run(f);
        }
    }
}
