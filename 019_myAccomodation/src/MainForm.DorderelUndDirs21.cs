/*
 * Holds the main form's ribbon handlers and the timers and background workers behind its
 * online-travel-agency syncs. Most window buttons share one pattern: check a right or license,
 * create the MDI child only if the old one is null or disposed, list it in the tsFenster window
 * bar, and bring it to front. The backup button copies the separate correspondence database and
 * its numbered archive databases to .bak files. setCTZeitplan fills htCTZeitplan, which the
 * EvleRex timer reads each tick to queue occupancy transfers at scheduled minutes. Dorderel and
 * Dirs21 each run a timer, a timed-log lock and a BackgroundWorker, showing progress on status-bar
 * panels 5 and 6. Manual buttons copy prices, conditions and occupancy into the OTA tables, per
 * mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DatabaseHandling;
using System.Xml.Serialization;
using System.Threading;

namespace myAccomodation
{
    /// <summary>
    /// Delegate types with the same signatures as the worker's ProgressChanged and
    /// RunWorkerCompleted handlers. They let those handlers pass themselves to Control.Invoke when
    /// called off the UI thread.
    /// </summary>
    public delegate void otaDorderelBackgroundWorker_ProgressChangedCallback(object sender, ProgressChangedEventArgs e);
    public delegate void otaDorderelBackgroundWorker_RunWorkerCompletedCallback(object sender, RunWorkerCompletedEventArgs e);

    /// <summary>
    /// Same as the Dorderel callbacks, for the Dirs21 worker.
    /// </summary>
    public delegate void otaDirs21BackgroundWorker_ProgressChangedCallback(object sender, ProgressChangedEventArgs e);
    public delegate void otaDirs21BackgroundWorker_RunWorkerCompletedCallback(object sender, RunWorkerCompletedEventArgs e);

    public partial class MainForm : Form
    {
        /// <summary>
        /// Backs up the separate correspondence database and its numbered archives, one .bak file
        /// per database, to the path set in the settings. Each backup shows its own success or
        /// error message box.
        /// </summary>
        private void btnDokSichern_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The "usedokdb" parameter decides whether correspondence lives in its own database.
            // Only the exact value "ja" allows a separate backup.
            ParameterBean pBean = new ParameterBean(m_db);
            ParameterStruct parameter = pBean.get("usedokdb");
            if (parameter != null && parameter.Wert.Equals("ja"))
            {
                // If settings or settings.einst is null, the handler ends here without showing a
                // message.
                if (settings != null && settings.einst != null)
                {
                    String path = settings.einst.dbsicherungspfad;
                    if (path != null)
                    {
                        // The file name is appended directly to the path, so a trailing backslash
                        // is added first. For example, "D:\Backup" becomes "D:\Backup\".
                        if (!path.EndsWith("\\"))
                            path = path + @"\";

                        ParameterStruct parameteranz = pBean.get("lastdokdb");
                        int anz = 0;
                        if (parameteranz != null)
                            anz = Int32.Parse(parameteranz.Wert);

                        // "lastdokdb" holds the number of the newest archive database. If it is
                        // missing, anz stays 0 and only "<dbname>_Dok" is backed up.
                        for (int x = 0; x <= anz; x++)
                        {
                            // Each database has its own try block, so an exception for one number
                            // only ends that pass of the loop. The next number is still backed up.
                            try
                            {
                                // Index 7 puts the archive number right after "_Dok", then the
                                // current time follows as yyyyMMdd_HHmmss. With dbname "Hotel" and
                                // x = 2, the file is "Hotel_Dok2_<yyyyMMdd>_<HHmmss>.bak". With x
                                // = 0 the number is left out, giving "Hotel_Dok_…".
                                String datei = string.Format("{0}{7}_{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}.bak", settings.einst.dbname + "_Dok", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, x > 0 ? x.ToString() : "");
                                // The database name follows the same numbering as the file:
                                // "Hotel_Dok" for x = 0 and "Hotel_Dok2" for x = 2.
                                String name = String.Format("{0}_Dok{1}", settings.einst.dbname, x > 0 ? x.ToString() : "");
                                // doSicherung gets the database name, the full target file and the
                                // compression setting, and returns whether the backup succeeded.
                                // On false, the text from getLastError is shown.
                                if (m_db.doSicherung(name, path + datei, settings.einst.dbsikcompression))
                                    MessageBox.Show("Sicherung von " + datei + " wurde erfolgreich abgeschlossen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                else
                                    MessageBox.Show("Sicherung wurde fehlerhaft beendet: " + m_db.getLastError(), "Fehler bei Sicherung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    else
                        MessageBox.Show("Es wurde kein Sicherungspfad festgelegt. Bitte in den Einstellungen festlegen.", "Fehlender Pfad", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Reached when "usedokdb" is missing or not "ja". Correspondence is then part of
                // the main database, so there is nothing separate to back up.
                MessageBox.Show("Der Schriftverkehr ist aktuell in der Hauptdatenbank enthalten und kann deshalb nicht separat gesichert werden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only forwards to startUmsatzStatistikZL.
        /// </summary>
        private void btnUmsatzZusatzleistungen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startUmsatzStatistikZL();
        }

        private void btnZimmermaedchen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // A user without the housekeeping cleaning right gets an error box, and no window is
            // created or brought to front.
            if (!m_userinfo.darfHousekeepingZimmermaedchen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Closing an MDI child disposes it, so the window is rebuilt when the field is null or
            // disposed. Otherwise the existing instance is reused and only brought to front.
            if (dlgHousekeepingReinigung == null || dlgHousekeepingReinigung.IsDisposed)
            {
                dlgHousekeepingReinigung = new HousekeepingReinigung(this, m_db);
                dlgHousekeepingReinigung.MdiParent = this;
                dlgHousekeepingReinigung.WindowState = FormWindowState.Maximized;
                dlgHousekeepingReinigung.ShowInTaskbar = false;
                dlgHousekeepingReinigung.Show();

                // ToolStripItemCollection.Add makes the given handler the item's Click handler.
                // Clicking the entry in tsFenster therefore calls ActivateHousekeepingReinigung.
                // The returned item is kept in Tag, which ties the window to its bar entry.
                dlgHousekeepingReinigung.Tag = tsFenster.Items.Add(dlgHousekeepingReinigung.Text, imageList1.Images[5], ActivateHousekeepingReinigung);
            }
            // This runs in both cases, so a second click on the button brings the open window
            // forward instead of opening another.
            dlgHousekeepingReinigung.BringToFront();
        }

        private void btnHausmeister_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The repairs window needs the caretaker right. The create-or-reuse pattern is the
            // same as for the cleaning window.
            if (!m_userinfo.darfHousekeepingHausmeister())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            if (dlgHousekeepingReparaturen == null || dlgHousekeepingReparaturen.IsDisposed)
            {
                dlgHousekeepingReparaturen = new HousekeepingReparaturen(this, m_db);
                dlgHousekeepingReparaturen.MdiParent = this;
                dlgHousekeepingReparaturen.WindowState = FormWindowState.Maximized;
                dlgHousekeepingReparaturen.ShowInTaskbar = false;
                dlgHousekeepingReparaturen.Show();

                dlgHousekeepingReparaturen.Tag = tsFenster.Items.Add(dlgHousekeepingReparaturen.Text, imageList1.Images[5], ActivateHousekeepingReparaturen);
            }
            dlgHousekeepingReparaturen.BringToFront();
        }

        private void btnLostAndFound_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Opens the lost-and-found window with the same single-instance pattern. No right is
            // checked before it.
            if (dlgHousekeepingLostAndFound == null || dlgHousekeepingLostAndFound.IsDisposed)
            {
                dlgHousekeepingLostAndFound = new HousekeepingLostAndFound(this, m_db);
                dlgHousekeepingLostAndFound.MdiParent = this;
                dlgHousekeepingLostAndFound.WindowState = FormWindowState.Maximized;
                dlgHousekeepingLostAndFound.ShowInTaskbar = false;
                dlgHousekeepingLostAndFound.Show();

                dlgHousekeepingLostAndFound.Tag = tsFenster.Items.Add(dlgHousekeepingLostAndFound.Text, imageList1.Images[5], ActivateHousekeepingLostAndFound);
            }
            dlgHousekeepingLostAndFound.BringToFront();
        }

        private void btnNachrichten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The ribbon button has no booking context, so it passes booking ID 0.
            showNachrichten(0);
        }

        /// <summary>
        /// Opens the message window for a booking, or points an existing one at a new booking. A
        /// new window gets buchid through its constructor; a living one gets it through setBuchid.
        /// Either way the window the user sees shows the requested booking.
        /// </summary>
        public void showNachrichten(int buchid)
        {
            if (dlgNachrichten == null || dlgNachrichten.IsDisposed)
            {
                dlgNachrichten = new Nachrichten(this, m_db, buchid);
                dlgNachrichten.MdiParent = this;
                dlgNachrichten.WindowState = FormWindowState.Maximized;
                dlgNachrichten.ShowInTaskbar = false;
                dlgNachrichten.Show();

                dlgNachrichten.Tag = tsFenster.Items.Add(dlgNachrichten.Text, imageList1.Images[5], ActivateGastNachrichten);
            }
            else
            {
                // Without this call, an already open window would keep showing the booking it was
                // opened with.
                dlgNachrichten.setBuchid(buchid);
            }
            dlgNachrichten.BringToFront();
        }

        private void btnNutzerUebersicht_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Opens the guest-app user overview with the same create-or-reuse pattern, listed in
            // tsFenster with ActivateGastAppUebersicht.
            if (dlgGastAppUebersicht == null || dlgGastAppUebersicht.IsDisposed)
            {
                dlgGastAppUebersicht = new GastAppUserUebersicht(this, m_db);
                dlgGastAppUebersicht.MdiParent = this;
                dlgGastAppUebersicht.WindowState = FormWindowState.Maximized;
                dlgGastAppUebersicht.ShowInTaskbar = false;
                dlgGastAppUebersicht.Show();

                dlgGastAppUebersicht.Tag = tsFenster.Items.Add(dlgGastAppUebersicht.Text, imageList1.Images[5], ActivateGastAppUebersicht);
            }
            dlgGastAppUebersicht.BringToFront();
        }

        private void btnAngeboteErstellen2_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Each of these ribbon handlers forwards to a start method with fixed arguments. It
            // adds nothing of its own.
            startAngebot(0);
        }

        private void btnRechnungsmodul_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The ribbon passes 0, 0 and DateTime.MinValue because there is no booking or date to
            // preselect.
            RechnungErfassen(0, 0, DateTime.MinValue);
        }

        private void btnGaesteKartei_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startGastdaten();
        }

        private void btnZahlungBuchen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            ZahlungErfassen(0,0);
        }

        private void btnMailingVersenden_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startGaesteMailing();
        }

        private void btnEventplan_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The event plan is started with -1, whereas the other starters here receive 0 or no
            // argument.
            startEventplan(-1);
        }

        private void btnEventAnlegen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startEventVerwalten();
        }

        private void btnEventBuchen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startEventBuchen();
        }

        /// <summary>
        /// Builds htCTZeitplan from the "Evlerex" transfer entries as weekday → (time string →
        /// entry). otaCheckEvleRexGesamtuebertrag_Tick reads this table. If the list is null or
        /// empty, the old table is left as it was, or stays null so the tick does nothing.
        /// </summary>
        public void setCTZeitplan()
        {
            OtaCompleteTransferBean otacompleteTransferBean = new OtaCompleteTransferBean(m_db);
            List<OtaCompleteTransferStruct> list = otacompleteTransferBean.getList("Evlerex");

            if (list != null && list.Count > 0)
            {
                // Clear keeps the same Hashtable instance, so the tick handler reads the rebuilt
                // contents through the same field.
                if (htCTZeitplan != null)
                    htCTZeitplan.Clear();
                else
                    htCTZeitplan = new Hashtable();

                foreach (OtaCompleteTransferStruct ocompleteTransfer in list)
                {
                    Hashtable htTage = null;
                    // Entries are grouped by Wochentag. For example, (1,"06:00"), (1,"18:30") and
                    // (3,"06:00") give {1: {"06:00","18:30"}, 3: {"06:00"}}. The tick casts this
                    // key to int and the inner key to string, so those types must hold.
                    if (htCTZeitplan.ContainsKey(ocompleteTransfer.Wochentag))
                        htTage = (Hashtable)htCTZeitplan[ocompleteTransfer.Wochentag];
                    else
                    {
                        htTage = new Hashtable();
                        htCTZeitplan.Add(ocompleteTransfer.Wochentag, htTage);
                    }
                    // A repeated weekday and time keeps only its first entry, so one scheduled
                    // minute never queues twice from an exact duplicate.
                    if (!htTage.ContainsKey(ocompleteTransfer.Uhrzeit))
                        htTage.Add(ocompleteTransfer.Uhrzeit, ocompleteTransfer);
                }
            }
        }

        /// <summary>
        /// Fills htCTZeitplanDirs21 from the "Dirs21" transfer entries. If the list is null or
        /// empty, its contents stay as they were.
        /// </summary>
        public void setCTZeitplanDirs21()
        {
            OtaCompleteTransferBean otacompleteTransferBean = new OtaCompleteTransferBean(m_db);
            List<OtaCompleteTransferStruct> list = otacompleteTransferBean.getList("Dirs21");

            if (list != null && list.Count > 0)
            {
                if (htCTZeitplanDirs21 != null)
                    htCTZeitplanDirs21.Clear();
                else
                    htCTZeitplanDirs21 = new Hashtable();

                // Same weekday -> (time -> entry) layout as the EvleRex schedule. Duplicates after
                // the first are ignored.
                foreach (OtaCompleteTransferStruct ocompleteTransfer in list)
                {
                    Hashtable htTage = null;
                    if (htCTZeitplanDirs21.ContainsKey(ocompleteTransfer.Wochentag))
                        htTage = (Hashtable)htCTZeitplanDirs21[ocompleteTransfer.Wochentag];
                    else
                    {
                        htTage = new Hashtable();
                        htCTZeitplanDirs21.Add(ocompleteTransfer.Wochentag, htTage);
                    }
                    if (!htTage.ContainsKey(ocompleteTransfer.Uhrzeit))
                        htTage.Add(ocompleteTransfer.Uhrzeit, ocompleteTransfer);
                }
            }
        }

        /// <summary>
        /// startet den kompletten Belegungen-Übertrag
        /// diese Funktion wird mit jedem Timer-Ereignis gestartet
        /// es wird mit dem aktuellen Tag der Woche sowie der aktuellen Uhrzeit gearbeitet 
        /// wenn am aktuellen Tag belegungen zu Verarbeiten sind (auf die Minute genau getestet)
        /// wird ein Belegungssync gestartet
        /// </summary>
        private void otaCheckEvleRexGesamtuebertrag_Tick(object sender, EventArgs e)
        {
            // A null table means setCTZeitplan has not yet found any entries, so the tick leaves
            // the timer running and does nothing.
            if (htCTZeitplan != null)
            {
                // The timer is turned off while transfers are queued. The finally block turns it
                // back on even if a bean throws.
                otaCheckEvleRexGesamtuebertrag.Enabled = false;

                // The time is read once, so every scheduled entry is compared against the same
                // hour and minute.
                DateTime ourdate = DateTime.Now;
                try
                {
                //Tag der Woche -> alle
                foreach (DictionaryEntry deTage in htCTZeitplan)
                {
                    // The key is compared with System.DayOfWeek, which counts Sunday as 0 through
                    // Saturday as 6. Stored Wochentag values must use that numbering to ever
                    // match.
                    int tag = (int)deTage.Key;
                    if (tag == (int)DateTime.Today.DayOfWeek)
                    {
                        //Uhrzeit des Tages
                        foreach (DictionaryEntry deStunden in (Hashtable)deTage.Value)
                        {
                            // Time keys are "HH:mm" text. "06:05" splits into 6 and 5 and matches
                            // any tick during 06:05. A key without exactly one colon is skipped.
                            String[] sStunden = ((string)deStunden.Key).Split(':');
                            if (sStunden.Length == 2)
                            {
                                // A key part that is not a number, such as "6h:05", makes
                                // Int32.Parse throw. The FormatException is caught, so only that
                                // entry is skipped.
                                try
                                {
                                    int hour = Int32.Parse(sStunden[0]);
                                    int min = Int32.Parse(sStunden[1]);

                                    if (ourdate.Hour == hour && ourdate.Minute == min)
                                    {
                                        //es wird angenommen, dass innerhalb von einer Minute (Timer number=60000) die funktion durch diesen Timer nur einmal ausgeführt wird
                                        OtaBelegungBean otaBelegungBean = new OtaBelegungBean(m_db);

                                        // Mappings are loaded only after a match. If "6:05" and
                                        // "06:05" both exist, they are different keys that match
                                        // the same minute, and every mapping is queued twice.
                                        OtaMappingBean otaMappingBean = new OtaMappingBean(this.m_db);
                                        List<OtaMappingStruct> list = otaMappingBean.getList("Evlerex");

                                        foreach (OtaMappingStruct omapping in list)
                                        {
                                            // A full occupancy transfer is queued for every EvleRex
                                            // mapping, up to OTA_TP_ENDE, on behalf of the
                                            // logged-in user.
                                            otaBelegungBean.createBelegungen(omapping.Id, Constants.OTA_TP_ENDE, m_userinfo.Id);
                                        }
                                    }
                                }
                                catch (FormatException) { }
                            }
                        }
                    }
                }
                }
                finally
                {
                    otaCheckEvleRexGesamtuebertrag.Enabled = true;
                }
            }
        }

        private void otaCheckDorderel_Tick(object sender, EventArgs e)
        {
            // tlb is created on first use and shared with RunWorkerCompleted, which removes the
            // same entry.
            if (tlb == null) tlb = new TimedLogBean(m_db);
            // Only one station can run the Dorderel sync at a time. If the timed-log entry for this
            // ID, IP and user cannot be obtained, this tick does nothing. The entry is removed
            // again in RunWorkerCompleted.
            if (!tlb.getAccess(Constants.TIMED_LOG_ID_DORDEREL, Util.getIP(), m_userinfo.Id, 3600))
            {
                return;
            }

            // RunWorkerAsync throws InvalidOperationException while the worker is busy. Because
            // the timer stays off until RunWorkerCompleted turns it on again, no tick reaches the
            // busy worker in between.
            otaCheckDorderel.Enabled = false;
            otaDorderelBackgroundWorker.RunWorkerAsync();
        }

        private void otaDorderelBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a thread-pool thread. Everything it calls must go through Invoke to
            // touch controls, as doThreadOTADorderel does for the status text.
            doThreadOTADorderel();
        }

        private void otaDorderelBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // If the event arrives off the UI thread, the handler calls itself again through
            // Invoke with the same arguments. Only the else branch touches the status bar.
            if (this.InvokeRequired)
            {
                otaDorderelBackgroundWorker_ProgressChangedCallback d = new otaDorderelBackgroundWorker_ProgressChangedCallback(otaDorderelBackgroundWorker_ProgressChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Reported percentages add up across all logins and steps. When the sum passes 100
                // it restarts at 1: from 95, a report of 10 gives 105, which becomes 1. This keeps
                // ProgressBarValue inside the bar's range.
                m_dOtaDorderelProgress += e.ProgressPercentage;
                uiStatusBar1.Panels[5].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
                if (m_dOtaDorderelProgress > 100)
                    m_dOtaDorderelProgress = 1;
                uiStatusBar1.Panels[5].ProgressBarValue = m_dOtaDorderelProgress;
            }
        }

        private void otaDorderelBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion is marshalled to the UI thread the same way as progress.
            if (this.InvokeRequired)
            {
                otaDorderelBackgroundWorker_RunWorkerCompletedCallback d = new otaDorderelBackgroundWorker_RunWorkerCompletedCallback(otaDorderelBackgroundWorker_RunWorkerCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // The counter is reset for the next run. The full bar is shown for 500 ms on the
                // UI thread, then the panel returns to text mode with the waiting status.
                m_dOtaDorderelProgress = 0;
                uiStatusBar1.Panels[5].ProgressBarValue = 100;
                System.Threading.Thread.Sleep(500);
                uiStatusBar1.Panels[5].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
                uiStatusBar1.Panels[5].Text = "OTA Dorderel: Warten";

                // Tells the home window to reload the online bookings that this run may have
                // fetched.
                MyEventArgs args = new MyEventArgs();
                args.eventid = Constants.EVENT_FILLONLINEBUCHUNGEN;
                dlgHome.fillEventFunction(sender, args);

                if (tlb == null) tlb = new TimedLogBean(m_db);
                // Removing the timed-log entry lets this or another station get access on a later
                // tick. The timer is turned back on only after that, so the next tick finds the
                // lock free.
                tlb.removeEntry(Constants.TIMED_LOG_ID_DORDEREL);
                otaCheckDorderel.Enabled = true;
            }
        }

        /// <summary>
        /// For each stored Dorderel login, builds the login data and one interface object, then
        /// runs four steps in order: occupancy, prices, conditions, then fetching bookings. Every
        /// step gets the worker and the login count. Progress the worker reports reaches
        /// otaDorderelBackgroundWorker_ProgressChanged.
        /// </summary>
        private void doThreadOTADorderel()
        {
            // Invoke blocks this worker thread until the UI thread has set the text, so the start
            // status shows before any transfer.
            this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[5].Text = "OTA Dorderel: Gestartet"; });

            OtaLoginDorderelBean dorderelBean = new OtaLoginDorderelBean(m_db);
            List<OtaLoginDorderelStruct> list = dorderelBean.getOtaLogins();

            // The counter is reset from the worker thread before the first report of this run.
            m_dOtaDorderelProgress = 0;
            foreach (OtaLoginDorderelStruct viom in list){
                OTADorderel.OtaDorderelLoginStruct ostr = new OTADorderel.OtaDorderelLoginStruct();
                ostr.HotelName = viom.Hotelname;
                ostr.HotelCode = viom.HotelCode;
                ostr.RequestorName = viom.Login;
                ostr.RequestorPassword = viom.Passwort;
                OTADorderel.OtaDorderelInterface oi = new OTADorderel.OtaDorderelInterface(ostr, 10000);

                oi.transferBelegungen(m_db, viom.MandantId, otaDorderelBackgroundWorker, list.Count);
                oi.transferPreise(m_db, viom.MandantId, otaDorderelBackgroundWorker, list.Count);
                oi.transferKonditionen(m_db, viom.MandantId, otaDorderelBackgroundWorker, list.Count);

                // now is passed by ref. Whatever getBuchungen writes back into it is not read
                // here.
                DateTime now = DateTime.Now;
                oi.getBuchungen(m_db, viom.MandantId, otaDorderelBackgroundWorker, list.Count, ref now);
                
            }
        }

        /// <summary>
        /// Copies prices into the OTA price table for every "Dorderel" mapping. It covers each
        /// arrangement offered on OTA for the current mandant, from today to two years ahead. The
        /// arrangement list is loaded again for each mapping, so 2 mappings and 3 arrangements give
        /// 6 price queries. This all runs on the UI thread.
        /// </summary>
        private void btnPreiseSync_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            PreisBean preisBean = new PreisBean(m_db);
            OtaPreiseBean otaPreisBean = new OtaPreiseBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dorderel");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<ArrangementStruct> arrangementList = arrangementBean.getListOnOTA(getCurrentMandant());
                foreach (ArrangementStruct astr in arrangementList)
                {
                    List<PreisStruct> list = preisBean.getPreise4OTAPreisgenerierung(omapping.Leistungid, DateTime.Today,
                        DateTime.Today.AddYears(2), astr.Id);
                    foreach (PreisStruct preis in list)
                    {
                        // Every price row is saved one at a time, with the same fixed arguments
                        // for all rows.
                        otaPreisBean.save(preis, 0, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies three kinds of conditions for every "Dorderel" mapping into the OTA conditions
        /// table, each for today to two years ahead. The order is "Anreise", then "Abreise", then
        /// "Mintage". arrangementBean is created but not used in this handler.
        /// </summary>
        private void btnKonditionenSync_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            KonditionenBean konditionenBean = new KonditionenBean(m_db);
            OtaKonditionenBean otaKonditionenBean = new OtaKonditionenBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dorderel");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<KonditionenStruct> list = konditionenBean.getKonditionen(omapping.Leistungid, "Anreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                // The list variable is reused for each kind. The previous kind's rows are all
                // saved before it is replaced.
                list = konditionenBean.getKonditionen(omapping.Leistungid, "Abreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                list = konditionenBean.getKonditionen(omapping.Leistungid, "Mintage", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }
            }
        }

        /// <summary>
        /// Manual counterpart of the scheduled transfer for the "Dorderel" mappings. It runs
        /// synchronously on the UI thread with the logged-in user's ID.
        /// </summary>
        private void btnBelegungenSync_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            OtaBelegungBean otaBelegungBean = new OtaBelegungBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dorderel");
            foreach (OtaMappingStruct omapping in olist)
            {
                // Queues an occupancy transfer up to OTA_TP_ENDE for every Dorderel mapping.
                otaBelegungBean.createBelegungen(omapping.Id, Constants.OTA_TP_ENDE, m_userinfo.Id);
            }
        }

        private void btnTSEExport_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The TSE export opens as a modal dialog, so the main form waits until it is closed.
            TSEExport dlg = new TSEExport(m_db);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Öffnet das Protokoll für Precheckins
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreCheckInProtokoll_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // The pre-check-in log needs the EvleRex registration-form license. Without it no
            // window is created.
            if(Lizenz.AnbindungMeldeschein == false)
            {
                MessageBox.Show("Für diese Funktion ist die Lizenz zur EvleRex-Meldeschein-Anbindung nötig!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            // With the license present, the pre-check-in log window uses the same create-or-reuse
            // pattern, with ActivatePreCheckInProtokoll as the bar entry's click handler.
            if (dlgPreCheckInProtokoll == null || dlgPreCheckInProtokoll.IsDisposed)
            {
                dlgPreCheckInProtokoll = new PreCheckInRequests(this, m_db);
                dlgPreCheckInProtokoll.MdiParent = this;
                dlgPreCheckInProtokoll.WindowState = FormWindowState.Maximized;
                dlgPreCheckInProtokoll.ShowInTaskbar = false;
                dlgPreCheckInProtokoll.Show();

                dlgPreCheckInProtokoll.Tag = tsFenster.Items.Add(dlgPreCheckInProtokoll.Text, imageList1.Images[5], ActivatePreCheckInProtokoll);
            }
            dlgPreCheckInProtokoll.BringToFront();
            
        }

        private void otaCheckDirs21_Tick(object sender, EventArgs e)
        {
            if (tlb == null) tlb = new TimedLogBean(m_db);
            // Same single-runner rule as Dorderel, using the Dirs21 timed-log ID. The entry is
            // released in RunWorkerCompleted.
            if (!tlb.getAccess(Constants.TIMED_LOG_ID_DIRS21, Util.getIP(), m_userinfo.Id, 3600))
            {
                return;
            }

            // The timer is turned off before the worker starts, so no tick hits the busy worker.
            // otaDirs21BackgroundWorker_RunWorkerCompleted turns it back on.
            otaCheckDirs21.Enabled = false;
            otaDirs21BackgroundWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Runs on a thread-pool thread. The Dirs21 run must not touch controls except through
        /// Invoke.
        /// </summary>
        private void otaDirs21BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            doThreadOTADirs21();
        }

        /// <summary>
        /// The Dirs21 counterpart of doThreadOTADorderel. It writes its status to panel 6 and keeps
        /// its own counter, so both providers can show progress side by side.
        /// </summary>
        private void doThreadOTADirs21()
        {
            this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[6].Text = "OTA Dirs21: Gestartet"; });

            OtaLoginDirs21Bean dirs21Bean = new OtaLoginDirs21Bean(m_db);
            List<OtaLoginDirs21Struct> list = dirs21Bean.getOtaLogins();

            m_dOtaDirs21Progress = 0;
            // Dirs21 logins carry only a property ID and password. The order of transfers is the
            // same as for Dorderel.
            foreach (OtaLoginDirs21Struct dirs in list)
            {
                OTADirs21.OtaDirs21LoginStruct ostr = new OTADirs21.OtaDirs21LoginStruct();
                ostr.propertyID = dirs.PropertyId;
                ostr.propertyPassword = dirs.PropertyPasswort;

                // One interface object per login. All four steps for that login go through it.
                OTADirs21.OtaDirs21Interface oi = new OTADirs21.OtaDirs21Interface(ostr, 10000);

                oi.transferBelegungen(m_db, dirs.MandantId, otaDirs21BackgroundWorker, list.Count);
                oi.transferPreise(m_db, dirs.MandantId, otaDirs21BackgroundWorker, list.Count);
                oi.transferKonditionen(m_db, dirs.MandantId, otaDirs21BackgroundWorker, list.Count);

                // As with Dorderel, the value getBuchungen may write back into now is not used
                // afterwards.
                DateTime now = DateTime.Now;
                oi.getBuchungen(m_db, dirs.MandantId, otaDirs21BackgroundWorker, list.Count, ref now);

            }
        }

        /// <summary>
        /// Mirrors the Dorderel progress handler on panel 6 with m_dOtaDirs21Progress. From 98, a
        /// report of 5 gives 103, which restarts at 1.
        /// </summary>
        private void otaDirs21BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaDirs21BackgroundWorker_ProgressChangedCallback d = new otaDirs21BackgroundWorker_ProgressChangedCallback(otaDirs21BackgroundWorker_ProgressChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                m_dOtaDirs21Progress += e.ProgressPercentage;
                uiStatusBar1.Panels[6].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
                if (m_dOtaDirs21Progress > 100)
                    m_dOtaDirs21Progress = 1;
                uiStatusBar1.Panels[6].ProgressBarValue = m_dOtaDirs21Progress;
            }
        }

        /// <summary>
        /// Mirrors the Dorderel completion: full bar, a 500 ms pause, text mode, reload of the
        /// online bookings. Then it releases TIMED_LOG_ID_DIRS21 before turning otaCheckDirs21 back
        /// on.
        /// </summary>
        private void otaDirs21BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaDirs21BackgroundWorker_RunWorkerCompletedCallback d = new otaDirs21BackgroundWorker_RunWorkerCompletedCallback(otaDirs21BackgroundWorker_RunWorkerCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                m_dOtaDirs21Progress = 0;
                uiStatusBar1.Panels[6].ProgressBarValue = 100;
                System.Threading.Thread.Sleep(500);
                uiStatusBar1.Panels[6].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
                uiStatusBar1.Panels[6].Text = "OTA Dirs21: Warten";

                MyEventArgs args = new MyEventArgs();
                args.eventid = Constants.EVENT_FILLONLINEBUCHUNGEN;
                dlgHome.fillEventFunction(sender, args);

                if (tlb == null) tlb = new TimedLogBean(m_db);
                tlb.removeEntry(Constants.TIMED_LOG_ID_DIRS21);
                otaCheckDirs21.Enabled = true;
            }
        }

        private void btnGastFlagSetzen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Show(this) returns at once with the main form as owner. run() is then called on the
            // UI thread, so it starts as soon as the dialog is visible.
            Fortschritt dlg = new Fortschritt(m_db);
            dlg.Show(this);
            dlg.run();
        }

        private void btnSchriftverkehrDBWechseln_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            ParameterBean pBean = new ParameterBean(m_db);
            ParameterStruct parameter = pBean.get("usedokdb");
            // Switching the correspondence database is only possible when "usedokdb" is exactly
            // "ja". Otherwise a hint box explains that the correspondence database must be moved
            // out first.
            if (parameter != null && parameter.Wert.Equals("ja"))
            {
                SchriftverkehrDBAendern dlg = new SchriftverkehrDBAendern(this, m_db);
                dlg.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("Schriftverkehr-Archivierung ist erst möglich nachdem die Schriftverkehr-Datenbank ausgelagert wurde!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Copies prices for every "Dirs21" mapping, over each OTA arrangement of the current
        /// mandant for today to two years ahead. Like the Dorderel button, it runs on the UI
        /// thread.
        /// </summary>
        private void btnPreiseSyncDirs21_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            PreisBean preisBean = new PreisBean(m_db);
            OtaPreiseBean otaPreisBean = new OtaPreiseBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dirs21");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<ArrangementStruct> arrangementList = arrangementBean.getListOnOTA(getCurrentMandant());
                foreach (ArrangementStruct astr in arrangementList)
                {
                    // Same price generation as for Dorderel, applied to the Dirs21 mappings.
                    List<PreisStruct> list = preisBean.getPreise4OTAPreisgenerierung(omapping.Leistungid, DateTime.Today,
                        DateTime.Today.AddYears(2), astr.Id);
                    foreach (PreisStruct preis in list)
                    {
                        otaPreisBean.save(preis, 0, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the same three condition kinds as the Dorderel button, "Anreise", "Abreise" and
        /// "Mintage", for every "Dirs21" mapping. arrangementBean is not used here either.
        /// </summary>
        private void btnKonditionenSyncDirs21_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            KonditionenBean konditionenBean = new KonditionenBean(m_db);
            OtaKonditionenBean otaKonditionenBean = new OtaKonditionenBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dirs21");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<KonditionenStruct> list = konditionenBean.getKonditionen(omapping.Leistungid, "Anreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                list = konditionenBean.getKonditionen(omapping.Leistungid, "Abreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                list = konditionenBean.getKonditionen(omapping.Leistungid, "Mintage", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }
            }
        }

        /// <summary>
        /// Queues an occupancy transfer up to OTA_TP_ENDE for every "Dirs21" mapping, under the
        /// logged-in user's ID.
        /// </summary>
        private void btnBelegungenSyncDirs21_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            OtaBelegungBean otaBelegungBean = new OtaBelegungBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Dirs21");
            foreach (OtaMappingStruct omapping in olist)
            {
                otaBelegungBean.createBelegungen(omapping.Id, Constants.OTA_TP_ENDE, m_userinfo.Id);
            }
        }

        /// <summary>
        /// Copies prices for every "Evlerex" mapping and each OTA arrangement of the current
        /// mandant. The arrangement list is loaded again for each mapping.
        /// </summary>
        private void btnPreiseSyncEvlerex_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            PreisBean preisBean = new PreisBean(m_db);
            OtaPreiseBean otaPreisBean = new OtaPreiseBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Evlerex");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<ArrangementStruct> arrangementList = arrangementBean.getListOnOTA(getCurrentMandant());
                foreach (ArrangementStruct astr in arrangementList)
                {
                    // Same price generation as for Dorderel, applied to the EvleRex mappings.
                    List<PreisStruct> list = preisBean.getPreise4OTAPreisgenerierung(omapping.Leistungid, DateTime.Today,
                        DateTime.Today.AddYears(2), astr.Id);
                    foreach (PreisStruct preis in list)
                    {
                        otaPreisBean.save(preis, 0, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies conditions for every "Evlerex" mapping into the OTA table in the order "Anreise",
        /// "Abreise", "Mintage", "VorausFrist", each for today to two years ahead.
        /// </summary>
        private void btnKonditionenSyncEvlerex_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            KonditionenBean konditionenBean = new KonditionenBean(m_db);
            OtaKonditionenBean otaKonditionenBean = new OtaKonditionenBean(m_db);
            ArrangementBean arrangementBean = new ArrangementBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Evlerex");
            foreach (OtaMappingStruct omapping in olist)
            {
                List<KonditionenStruct> list = konditionenBean.getKonditionen(omapping.Leistungid, "Anreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                list = konditionenBean.getKonditionen(omapping.Leistungid, "Abreise", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                list = konditionenBean.getKonditionen(omapping.Leistungid, "Mintage", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }

                // Only the EvleRex sync also transfers the advance-booking condition.
                list = konditionenBean.getKonditionen(omapping.Leistungid, "VorausFrist", DateTime.Today,
                                DateTime.Today.AddYears(2), "");
                foreach (KonditionenStruct kond in list)
                {
                    otaKonditionenBean.save(kond, 0);
                }
            }
        }

        /// <summary>
        /// Manual trigger for the "Evlerex" occupancy transfer. It runs on the UI thread whenever
        /// it is clicked, whatever the schedule table holds.
        /// </summary>
        private void btnBelegungenSyncEvlerex_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            OtaMappingBean otaMappingBean = new OtaMappingBean(m_db);
            OtaBelegungBean otaBelegungBean = new OtaBelegungBean(m_db);

            List<OtaMappingStruct> olist = otaMappingBean.getList("Evlerex");
            foreach (OtaMappingStruct omapping in olist)
            {
                // Queues an occupancy transfer up to OTA_TP_ENDE for every EvleRex mapping. This is
                // the same call the schedule timer makes.
                otaBelegungBean.createBelegungen(omapping.Id, Constants.OTA_TP_ENDE, m_userinfo.Id);
            }
        }
    }
}
