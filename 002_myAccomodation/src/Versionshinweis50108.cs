/*
 * Fixed-size notice dialog: a label and an OK button whose DialogResult.OK, also set as
 * AcceptButton, ends ShowDialog on click or Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VersionHandling
{
    /// <summary>
    /// Hinweis zur Version 5.01.08, gezeigt beim Aktualisieren einer Datenbank älter als Version 116
    /// (dort kommen die Farben je Buchungsstatus dazu) und über das Menüband.
    /// </summary>
    public class Versionshinweis50108 : Form
    {
        private Label lblHinweis;
        private Button btnOK;

        public Versionshinweis50108()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblHinweis = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new Point(12, 12);
            this.lblHinweis.Size = new Size(416, 120);
            this.lblHinweis.Text = "Hinweis zur Version 5.01.08\r\n\r\n" +
                "Belegungen werden im Belegungsplan jetzt in der Farbe ihres Buchungsstatus angezeigt. " +
                "Die Farben sind voreingestellt und können in den Grundeinstellungen geändert werden.\r\n\r\n" +
                "Neu sind außerdem die Bundesländer der Gäste (aus der Postleitzahl ermittelt) und die Statistik der Umsätze nach Konten.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(353, 140);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // Versionshinweis50108
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(440, 175);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Versionshinweis 5.01.08";
            this.ResumeLayout(false);
        }
    }
}
