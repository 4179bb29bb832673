/*
 * Shows a running interface's log messages as rows in a WinForms list and closes on request.
 * insertInList takes the time stamp at the call and, when called off the UI thread, hands the row
 * to einfuegen via BeginInvoke. einfuegen builds the row with the level icon and scrolls to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodationInterface
{
    /// <summary>
    /// Protokollfenster einer laufenden Schnittstelle: Zeit, Meldung und Level je Zeile, Bild 0 =
    /// Hinweis, 1 = Fehler. Mit "Beenden" wird das Fenster geschlossen und die Schnittstelle
    /// angehalten.
    /// </summary>
    public class WorkerForm : Form
    {
        private ListView lvMeldungen;
        private ColumnHeader chZeit;
        private ColumnHeader chMeldung;
        private ColumnHeader chLevel;
        private ImageList ilLevel;
        private Button btnBeenden;

        public WorkerForm(String sTitel)
        {
            InitializeComponent();
            Text = "Schnittstelle " + sTitel;
        }

        /// <summary>
        /// Hängt eine Meldung an die Liste an. Darf aus jedem Thread gerufen werden (die Worker der
        /// IP-Schnittstelle melden aus den Socket-Threads); die Zeile wird dann im Thread des
        /// Fensters eingefügt.
        /// </summary>
        public void insertInList(String sEvent, String sLevel, int dImageIdx)
        {
            // Taken before marshaling, so the row shows when the event happened, not when the UI
            // thread got round to it.
            DateTime zeit = DateTime.Now;
            if (IsDisposed)
            {
                // Fenster schon geschlossen: die Meldung geht nur noch in die Logdatei des Workers.
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke returns without waiting, so the calling socket thread carries on
                // while the row is queued for the window's thread.
                BeginInvoke(new Action(() => einfuegen(zeit, sEvent, sLevel, dImageIdx)));
            }
            else
            {
                einfuegen(zeit, sEvent, sLevel, dImageIdx);
            }
        }

        private void einfuegen(DateTime zeit, String sEvent, String sLevel, int dImageIdx)
        {
            lock (lvMeldungen)
            {
                // Time is formatted as day.month.year with a 24-hour clock; dImageIdx picks the
                // icon from ilLevel.
                ListViewItem item = new ListViewItem(zeit.ToString("dd.MM.yyyy HH:mm:ss"), dImageIdx);
                item.SubItems.Add(sEvent);
                item.SubItems.Add(sLevel);
                lvMeldungen.Items.Add(item);
                // Scrolls the list so the newest row stays in view.
                item.EnsureVisible();
            }
        }

        private void btnBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lvMeldungen = new ListView();
            this.chZeit = new ColumnHeader();
            this.chMeldung = new ColumnHeader();
            this.chLevel = new ColumnHeader();
            this.ilLevel = new ImageList();
            this.btnBeenden = new Button();
            this.SuspendLayout();
            // 
            // ilLevel
            // 
            this.ilLevel.ImageSize = new Size(16, 16);
            this.ilLevel.Images.Add(SystemIcons.Information.ToBitmap());
            this.ilLevel.Images.Add(SystemIcons.Error.ToBitmap());
            // 
            // lvMeldungen
            // 
            this.lvMeldungen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvMeldungen.Columns.AddRange(new ColumnHeader[] { this.chZeit, this.chMeldung, this.chLevel });
            this.lvMeldungen.FullRowSelect = true;
            this.lvMeldungen.Location = new Point(12, 12);
            this.lvMeldungen.Name = "lvMeldungen";
            this.lvMeldungen.Size = new Size(760, 390);
            this.lvMeldungen.SmallImageList = this.ilLevel;
            this.lvMeldungen.View = View.Details;
            this.chZeit.Text = "Zeit";
            this.chZeit.Width = 150;
            this.chMeldung.Text = "Meldung";
            this.chMeldung.Width = 470;
            this.chLevel.Text = "Level";
            this.chLevel.Width = 120;
            // 
            // btnBeenden
            // 
            this.btnBeenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBeenden.Location = new Point(652, 412);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new Size(120, 32);
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.UseVisualStyleBackColor = true;
            this.btnBeenden.Click += new EventHandler(this.btnBeenden_Click);
            // 
            // WorkerForm
            // 
            this.ClientSize = new Size(784, 456);
            this.Controls.Add(this.lvMeldungen);
            this.Controls.Add(this.btnBeenden);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WorkerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
