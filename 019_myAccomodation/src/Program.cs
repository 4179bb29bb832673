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
            // disposed here too when the start ends before the window runs (licence, settings);
            // a start that closed the window in its constructor (settings cancelled) ends here
            using (MainForm f = new MainForm())
                if (!f.IsDisposed)
                    Application.Run(f);
        }
    }
}
