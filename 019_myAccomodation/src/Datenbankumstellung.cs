using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Fortschrittsfenster, solange der Schriftverkehr in die Dokumenten-Datenbank ausgelagert wird
    /// (MainForm, Service › Schriftverkehr in sep. DB auslagern).
    /// </summary>
    public partial class Datenbankumstellung : Form
    {
        public Datenbankumstellung()
        {
            InitializeComponent();
        }
    }
}
