/*
 * Opens the database named in the main program's settings, lists every interface file that can be
 * read as settings, and runs a worker per started interface. MainForm_Load opens the database,
 * fills the list, then starts every interface marked autostart. m_htLaufend is the shared state:
 * it is keyed by the file name that also serves as ListViewItem.Name, blocks a second start of the
 * same file and feeds the status column. An interface stops through the Stop button, through
 * closing its log window, or through closing the main form, and all three paths end in
 * stoppeSchnittstelle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using myAccomodation;

namespace myAccomodationInterface
{
    /// <summary>
    /// Hauptfenster des Schnittstellen-Programms: öffnet die Datenbank aus denselben Einstellungen
    /// wie das Hauptprogramm (myaccomodation.xml im Programmordner), listet die eingerichteten
    /// Schnittstellen (&lt;Bezeichnung&gt;.xml im Ordner Schnittstellen), richtet sie über den Dialog
    /// Schnittstelle ein und startet/stoppt ihre Worker. Schnittstellen mit Autostart laufen nach dem
    /// Öffnen sofort.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Programmordner mit abschließendem Trennzeichen; hier liegen myaccomodation.xml und der
        /// Ordner Schnittstellen.
        /// </summary>
        public static String sAppPath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
        private String sSettingFile = "myaccomodation.xml";
        /// <summary>
        /// Set in the constructor and ends with a separator, so a bare file name such as
        /// "Kasse.xml" can be appended directly.
        /// </summary>
        private String m_sKonfigPfad;
        /// <summary>
        /// One database object for the whole program; every worker and every settings dialog
        /// receives this same instance.
        /// </summary>
        private database m_db;

        /// <summary>Laufende Schnittstellen nach Dateiname.</summary>
        private Dictionary<String, LaufendeSchnittstelle> m_htLaufend = new Dictionary<String, LaufendeSchnittstelle>();

        private ListView lvSchnittstellen;
        private ColumnHeader chBezeichnung;
        private ColumnHeader chSchnittstelle;
        private ColumnHeader chStandort;
        private ColumnHeader chAutostart;
        private ColumnHeader chStatus;
        private Button btnNeu;
        private Button btnBearbeiten;
        private Button btnStarten;
        private Button btnStoppen;
        private Button btnBeenden;

        /// <summary>
        /// Worker, Protokollfenster und Taktgeber bzw. Listen-Thread einer gestarteten Schnittstelle.
        /// </summary>
        private class LaufendeSchnittstelle
        {
            public XmlKonfig konfig;
            public WorkerForm wf;
            /// <summary>
            /// Only the polling types (the two ASCII types and Strom XML) set the timer; only
            /// Vectron IP sets ipWorker and listenThread, so stoppeSchnittstelle checks each of
            /// them for null.
            /// </summary>
            public System.Windows.Forms.Timer timer;
            public VectronIPWorker ipWorker;
            public Thread listenThread;
        }

        public MainForm()
        {
            InitializeComponent();
            m_sKonfigPfad = sAppPath + "Schnittstellen" + Path.DirectorySeparatorChar;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // If the database cannot be opened, the form closes during Load, and nothing is listed
            // or started.
            if (!oeffneDatenbank())
            {
                Close();
                return;
            }
            fillSchnittstellen();

            // The names are collected first because starteSchnittstelle calls fillSchnittstellen,
            // which clears and rebuilds lvSchnittstellen.Items; starting inside the first loop
            // would change the collection while it is being enumerated.
            List<String> autostart = new List<String>();
            foreach (ListViewItem item in lvSchnittstellen.Items)
            {
                // Tag holds the XmlKonfig that fillSchnittstellen read for this row.
                if (((XmlKonfig)item.Tag).einst.autostart)
                    autostart.Add(item.Name);
            }
            foreach (String sDatei in autostart)
            {
                starteSchnittstelle(sDatei);
            }
        }

        /// <summary>
        /// Liest dbserver, dbname, dbuser, dbpassword und usewinlogon aus myaccomodation.xml und
        /// öffnet die Datenbank. Fehlt die Datei oder ist der Server nicht erreichbar, wird das
        /// gemeldet und false zurückgegeben.
        /// </summary>
        private bool oeffneDatenbank()
        {
            String sDatei = sAppPath + sSettingFile;
            if (!File.Exists(sDatei))
            {
                MessageBox.Show("Die Einstellungsdatei " + sDatei + " wurde nicht gefunden. Bitte zuerst myAccomodation einrichten!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(sDatei);
                XmlElement root = doc.DocumentElement;
                String sServer = root["dbserver"] != null ? root["dbserver"].InnerText : "";
                String sName = root["dbname"] != null ? root["dbname"].InnerText : "";
                String sUser = root["dbuser"] != null ? root["dbuser"].InnerText : "";
                String sPwd = root["dbpassword"] != null ? root["dbpassword"].InnerText : "";
                // XmlConvert accepts only "true", "false", "1" or "0"; any other text throws, and
                // the catch below reports it and returns false.
                bool bWinLogon = root["usewinlogon"] != null && XmlConvert.ToBoolean(root["usewinlogon"].InnerText);

                // With Windows logon, user and password are passed as empty strings.
                if (bWinLogon)
                    m_db = new database(sServer, "", "", sName);
                else
                    m_db = new database(sServer, sUser, sPwd, sName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            if (!m_db.checkConnectivity())
            {
                MessageBox.Show("Aktuell ist der Datenbankserver nicht erreichbar - Fehler: " + m_db.getLastError(), "Datenbank nicht erreichbar", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // After a successful check the connection is closed again; only the database object is
            // kept.
            m_db.Close();
            return true;
        }

        /// <summary>
        /// Listet alle Schnittstellen-Dateien des Ordners mit ihrem Status.
        /// </summary>
        public void fillSchnittstellen()
        {
            lvSchnittstellen.Items.Clear();
            if (!Directory.Exists(m_sKonfigPfad))
                return;

            // All files are in one folder, so sorting the full paths orders the rows by file name.
            List<String> dateien = new List<String>(Directory.GetFiles(m_sKonfigPfad, "*.xml"));
            dateien.Sort();
            foreach (String sPfad in dateien)
            {
                String sDatei = Path.GetFileName(sPfad);
                XmlKonfig konfig = new XmlKonfig(sPfad);
                try
                {
                    // A file that does not deserialize as Einstellungen throws here and gets no
                    // row, so other XML files in the folder are ignored.
                    konfig.readXML();
                }
                catch (Exception)
                {
                    // keine Schnittstellen-Datei
                    continue;
                }
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(sDatei));
                // The name with extension is the key used by m_htLaufend and by the buttons; only
                // the displayed text drops ".xml".
                item.Name = sDatei;
                item.Tag = konfig;
                item.SubItems.Add(konfig.einst.schnittstelle);
                item.SubItems.Add(konfig.einst.standort);
                item.SubItems.Add(konfig.einst.autostart ? "ja" : "nein");
                // Status is read from m_htLaufend at fill time, which is why start and stop both
                // refill the list afterwards.
                item.SubItems.Add(m_htLaufend.ContainsKey(sDatei) ? "läuft" : "gestoppt");
                lvSchnittstellen.Items.Add(item);
            }
        }

        /// <summary>
        /// Startet den Worker nach dem Typ der Schnittstelle: Vectron ASCII und POS-Protel ASCII
        /// lesen alle pollingintervall ms die Umsatzdatei und schreiben danach die Gästeliste; Strom
        /// XML liest im selben Takt die Zählerdateien; Vectron IP wartet in einem eigenen Thread auf
        /// die Kassen.
        /// </summary>
        private void starteSchnittstelle(String sDatei)
        {
            // Starting an interface that is already running does nothing.
            if (m_htLaufend.ContainsKey(sDatei))
                return;

            // The settings are read from the file again rather than taken from the row's Tag.
            XmlKonfig konfig = new XmlKonfig(m_sKonfigPfad + sDatei);
            konfig.readXML();

            LaufendeSchnittstelle ls = new LaufendeSchnittstelle();
            ls.konfig = konfig;
            ls.wf = new WorkerForm(konfig.einst.bezeichnung);
            ls.wf.Show(this);

            if (konfig.einst.schnittstelleid == Constants.INTERFACE_VECTRON_ASCII_ID)
            {
                VectronAsciiWorker worker = new VectronAsciiWorker(m_db, konfig, ls.wf);
                // A Windows Forms timer raises Tick on the UI thread, so ReadZiBuch always runs
                // before UpdateResInfo within a tick.
                ls.timer = starteTimer(konfig, delegate { worker.ReadZiBuch(); worker.UpdateResInfo(); });
            }
            else if (konfig.einst.schnittstelleid == Constants.INTERFACE_POSPROTEL_ASCII_ID)
            {
                PosProtelAsciiWorker worker = new PosProtelAsciiWorker(m_db, konfig, ls.wf);
                ls.timer = starteTimer(konfig, delegate { worker.ReadZiBuch(); worker.UpdateResInfo(); });
            }
            else if (konfig.einst.schnittstelleid == Constants.INTERFACE_STROM_XML_ID)
            {
                StromXmlWorker worker = new StromXmlWorker(m_db, konfig, ls.wf);
                ls.timer = starteTimer(konfig, delegate { worker.ReadXMLFiles(); });
            }
            else if (konfig.einst.schnittstelleid == Constants.INTERFACE_VECTRON_IP_ID)
            {
                ls.ipWorker = new VectronIPWorker(m_db, konfig, ls.wf, null);
                ls.listenThread = new Thread(ls.ipWorker.StartListening);
                ls.listenThread.Name = "listen " + konfig.einst.bezeichnung;
                // As a background thread, the listener does not keep the process alive after the
                // main form closes.
                ls.listenThread.IsBackground = true;
                ls.listenThread.Start();
            }
            else
            {
                // An unknown type gets only this log entry, yet it is still registered below, so
                // closing its window removes it again.
                ls.wf.insertInList("Unbekannte Schnittstelle " + konfig.einst.schnittstelleid, "Fehler", 1);
            }

            m_htLaufend.Add(sDatei, ls);
            // When the log window closes, the interface stops. When stoppeSchnittstelle itself
            // closes the window, this handler runs again, but the entry is already gone, so the
            // second call returns at once.
            ls.wf.FormClosed += delegate { stoppeSchnittstelle(sDatei); };
            ls.wf.insertInList("Schnittstelle " + konfig.einst.bezeichnung + " gestartet", "Hinweis", 0);
            fillSchnittstellen();
        }

        private System.Windows.Forms.Timer starteTimer(XmlKonfig konfig, EventHandler tick)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // A value of 0 or less falls back to 60000 ms, one tick per minute.
            timer.Interval = konfig.einst.pollingintervall > 0 ? konfig.einst.pollingintervall : 60000;
            timer.Tick += tick;
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Hält den Worker an und schließt sein Protokollfenster.
        /// </summary>
        private void stoppeSchnittstelle(String sDatei)
        {
            LaufendeSchnittstelle ls;
            if (!m_htLaufend.TryGetValue(sDatei, out ls))
                return;
            // The entry is removed before the window is closed, so the re-entrant call from
            // FormClosed finds nothing to do.
            m_htLaufend.Remove(sDatei);

            if (ls.timer != null)
            {
                ls.timer.Stop();
                ls.timer.Dispose();
            }
            if (ls.ipWorker != null)
            {
                ls.ipWorker.StopListening();
                // Waits at most 5 seconds for the listen thread to end and then continues
                // regardless.
                ls.listenThread.Join(5000);
            }
            if (!ls.wf.IsDisposed)
                ls.wf.Close();
            // The list is only refilled while the main form still exists.
            if (!IsDisposed)
                fillSchnittstellen();
        }

        private String getAusgewaehlteDatei()
        {
            if (lvSchnittstellen.SelectedItems.Count == 0)
            {
                MessageBox.Show("Bitte eine Schnittstelle auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return null;
            }
            return lvSchnittstellen.SelectedItems[0].Name;
        }

        private void btnNeu_Click(object sender, EventArgs e)
        {
            // An empty file name opens the dialog for a new interface; the list is refilled
            // afterwards so a newly saved file appears.
            Schnittstelle dlg = new Schnittstelle(m_db, m_sKonfigPfad, "");
            dlg.ShowDialog(this);
            fillSchnittstellen();
        }

        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            String sDatei = getAusgewaehlteDatei();
            if (sDatei == null)
                return;
            Schnittstelle dlg = new Schnittstelle(m_db, m_sKonfigPfad, sDatei);
            dlg.ShowDialog(this);
            fillSchnittstellen();
        }

        private void btnStarten_Click(object sender, EventArgs e)
        {
            String sDatei = getAusgewaehlteDatei();
            if (sDatei != null)
                starteSchnittstelle(sDatei);
        }

        private void btnStoppen_Click(object sender, EventArgs e)
        {
            String sDatei = getAusgewaehlteDatei();
            if (sDatei != null)
                stoppeSchnittstelle(sDatei);
        }

        private void btnBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The keys are copied because each stoppeSchnittstelle call removes its entry from
            // m_htLaufend during the loop.
            foreach (String sDatei in new List<String>(m_htLaufend.Keys))
            {
                stoppeSchnittstelle(sDatei);
            }
        }

        private void InitializeComponent()
        {
            this.lvSchnittstellen = new ListView();
            this.chBezeichnung = new ColumnHeader();
            this.chSchnittstelle = new ColumnHeader();
            this.chStandort = new ColumnHeader();
            this.chAutostart = new ColumnHeader();
            this.chStatus = new ColumnHeader();
            this.btnNeu = new Button();
            this.btnBearbeiten = new Button();
            this.btnStarten = new Button();
            this.btnStoppen = new Button();
            this.btnBeenden = new Button();
            this.SuspendLayout();
            // 
            // lvSchnittstellen
            // 
            this.lvSchnittstellen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSchnittstellen.Columns.AddRange(new ColumnHeader[] { this.chBezeichnung, this.chSchnittstelle, this.chStandort, this.chAutostart, this.chStatus });
            this.lvSchnittstellen.FullRowSelect = true;
            this.lvSchnittstellen.HideSelection = false;
            this.lvSchnittstellen.Location = new Point(12, 12);
            this.lvSchnittstellen.MultiSelect = false;
            this.lvSchnittstellen.Name = "lvSchnittstellen";
            this.lvSchnittstellen.Size = new Size(620, 300);
            this.lvSchnittstellen.View = View.Details;
            this.lvSchnittstellen.DoubleClick += new EventHandler(this.btnBearbeiten_Click);
            this.chBezeichnung.Text = "Bezeichnung";
            this.chBezeichnung.Width = 150;
            this.chSchnittstelle.Text = "Schnittstelle";
            this.chSchnittstelle.Width = 170;
            this.chStandort.Text = "Standort";
            this.chStandort.Width = 130;
            this.chAutostart.Text = "Autostart";
            this.chAutostart.Width = 70;
            this.chStatus.Text = "Status";
            this.chStatus.Width = 80;
            // 
            // Buttons
            // 
            this.btnNeu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNeu.Location = new Point(645, 12);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new Size(125, 32);
            this.btnNeu.Text = "Neu...";
            this.btnNeu.Click += new EventHandler(this.btnNeu_Click);
            this.btnBearbeiten.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBearbeiten.Location = new Point(645, 50);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new Size(125, 32);
            this.btnBearbeiten.Text = "Bearbeiten...";
            this.btnBearbeiten.Click += new EventHandler(this.btnBearbeiten_Click);
            this.btnStarten.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStarten.Location = new Point(645, 100);
            this.btnStarten.Name = "btnStarten";
            this.btnStarten.Size = new Size(125, 32);
            this.btnStarten.Text = "Starten";
            this.btnStarten.Click += new EventHandler(this.btnStarten_Click);
            this.btnStoppen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStoppen.Location = new Point(645, 138);
            this.btnStoppen.Name = "btnStoppen";
            this.btnStoppen.Size = new Size(125, 32);
            this.btnStoppen.Text = "Stoppen";
            this.btnStoppen.Click += new EventHandler(this.btnStoppen_Click);
            this.btnBeenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBeenden.Location = new Point(645, 280);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new Size(125, 32);
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.Click += new EventHandler(this.btnBeenden_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(784, 326);
            this.Controls.Add(this.lvSchnittstellen);
            this.Controls.Add(this.btnNeu);
            this.Controls.Add(this.btnBearbeiten);
            this.Controls.Add(this.btnStarten);
            this.Controls.Add(this.btnStoppen);
            this.Controls.Add(this.btnBeenden);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "myAccomodation Schnittstellen";
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
