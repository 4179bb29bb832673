/*
 * Adds to the main MDI window the handlers for several ribbon commands, the background DRATATRA
 * sync and the database backups. Most command handlers check a permission on m_userinfo, create a
 * child window once, register it in the tsFenster window list and bring it to the front. The
 * otaCheckDRATATRA timer drives the DRATATRA sync. A tick takes a shared entry through
 * TimedLogBean, disables the timer and runs doThreadOTAHNS on a BackgroundWorker, whose progress
 * and completion handlers update status panel 4 on the UI thread, release the entry and re-enable
 * the timer. loadSikTimes fills the hour and minute lists that timerDBSik_Tick compares with the
 * clock. Once usedokdb is "ja", set by moving the schriftverkehr table into a separate document
 * database, each automatic backup also covers the document databases counted by lastdokdb, which
 * checkDokDBExists writes.
 */
using DatabaseHandling;
using OTAHNS;
using OTABelvoRio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the Buchungsraten child window for the current Mandant; the Konditionen, import,
        /// export and log windows below follow the same create-once pattern.
        /// </summary>
        private void btnBelvoRioBuchungsraten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // A user without the permission only gets a message box and no window is opened.
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // A new window is built only when none exists yet or the previous one was closed and
            // disposed; otherwise the existing instance is reused, so at most one Buchungsraten
            // window is open at a time.
            if (dlgBuchungsraten == null || dlgBuchungsraten.IsDisposed)
            {
                dlgBuchungsraten = new Buchungsraten(m_db, getCurrentMandant());
                dlgBuchungsraten.MdiParent = this;
                dlgBuchungsraten.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgBuchungsraten.ShowInTaskbar = false;
                dlgBuchungsraten.Show();
                // The Tag keeps the entry added to the tsFenster window list; clicking that entry
                // calls ActivateBuchungsraten. Every child window in this file uses image 5 of
                // imageList1 for its entry.
                dlgBuchungsraten.Tag = tsFenster.Items.Add(dlgBuchungsraten.Text, imageList1.Images[5], new EventHandler(ActivateBuchungsraten));
            }
            if (dlgBuchungsraten != null) { dlgBuchungsraten.BringToFront(); }
        }

        private void btnAktuelleAenderungen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Passing a web address to Process.Start lets the shell open it in the default
            // browser; an exception from the call is not caught here.
            Process.Start("http://wiki.hotelsoftware.example/doku.php?id=produkt:news:versionshistorie");
        }

        /// <summary>
        /// Same pattern as the Buchungsraten handler, opening the Konditionen window for the
        /// current Mandant behind the same permission check.
        /// </summary>
        private void btnKonditionenSetzen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgKonditionen == null || dlgKonditionen.IsDisposed)
            {
                dlgKonditionen = new Konditionen(m_db, getCurrentMandant());
                dlgKonditionen.MdiParent = this;
                dlgKonditionen.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgKonditionen.ShowInTaskbar = false;
                dlgKonditionen.Show();
                dlgKonditionen.Tag = tsFenster.Items.Add(dlgKonditionen.Text, imageList1.Images[5], new EventHandler(ActivateKonditionen));
            }
            if (dlgKonditionen != null) { dlgKonditionen.BringToFront(); }
        }

        private void btnDatevExport_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startDatevExport();
        }

        /// <summary>
        /// Runs on the UI thread. TimedLogBean is created lazily and kept in tlb so that
        /// RunWorkerCompleted can reuse the same instance to release the entry.
        /// </summary>
        private void otaCheckDRATATRA_Tick(object sender, EventArgs e)
        {
            if (tlb == null)
            {
                tlb = new TimedLogBean(m_db);
            }
            // Only the client that gets the DRATATRA entry from TimedLogBean runs the sync, so several
            // clients on one database do not sync at the same time. The entry is released in
            // RunWorkerCompleted.
            if (!tlb.getAccess(Constants.TIMED_LOG_ID_DRATATRA, Util.getIP(), m_userinfo.Id, 3600))
            {
                // wenn der Zugriff nicht erlaubt ist dann brechen wir ab
                return;
            }
            // The timer is disabled before the worker starts, so later ticks cannot call
            // RunWorkerAsync while the worker is still busy, which BackgroundWorker rejects with
            // an exception. Only RunWorkerCompleted turns the timer back on.
            otaCheckDRATATRA.Enabled = false;

            otaDRATATRABackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread. An exception from doThreadOTAHNS ends the work and reaches
        /// RunWorkerCompleted through e.Error; the completion handler still releases the entry and
        /// re-enables the timer.
        /// </summary>
        private void otaDRATATRABackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            doThreadOTAHNS();
        }

        /// <summary>
        /// Progress is reported as increments, not as an absolute value. Each report adds to
        /// m_dOtaDRATATRAProgress, and calls from the worker thread are sent back to the UI thread
        /// before the status bar is touched.
        /// </summary>
        private void otaDRATATRABackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // nicht im gleiche Thread aufgerufen
                otaDRATATRABackgroundWorker_ProgressChangedCallback d = new otaDRATATRABackgroundWorker_ProgressChangedCallback(otaDRATATRABackgroundWorker_ProgressChanged);
                // Invoke blocks the calling thread until the same handler has run again on the UI
                // thread, where the else branch does the work.
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                m_dOtaDRATATRAProgress += e.ProgressPercentage;
                // The panel is switched to a progress bar on every report; RunWorkerCompleted
                // switches it back to text.
                uiStatusBar1.Panels[4].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
                // Wrap example: with the sum at 95, a report of 10 gives 105, which is above 100,
                // so the value restarts at 1 instead of pushing the bar past its maximum.
                if (m_dOtaDRATATRAProgress > 100)
                {
                    m_dOtaDRATATRAProgress = 1;
                }
                uiStatusBar1.Panels[4].ProgressBarValue = m_dOtaDRATATRAProgress;
            }
        }

        /// <summary>
        /// This always finishes on the UI thread. It fills the bar, switches the panel back to
        /// text, refreshes the online bookings on the home window, frees the DRATATRA entry and starts
        /// the timer again, in that order.
        /// </summary>
        private void otaDRATATRABackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            otaDRATATRABackgroundWorker_RunWorkerCompletedCallback d;
            if (this.InvokeRequired)
            {
                // nicht im gleiche Thread aufgerufen
                d = new otaDRATATRABackgroundWorker_RunWorkerCompletedCallback(otaDRATATRABackgroundWorker_RunWorkerCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // im gleichen Thread aufgerufen
                m_dOtaDRATATRAProgress = 0;
                uiStatusBar1.Panels[4].ProgressBarValue = 100;
                // Holds the UI thread for half a second with the bar full before the panel turns
                // back into text.
                Thread.Sleep(500);
                uiStatusBar1.Panels[4].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
                uiStatusBar1.Panels[4].Text = "OTA DRATATRA: Warten";
                MyEventArgs args = new MyEventArgs();
                args.eventid = Constants.EVENT_FILLONLINEBUCHUNGEN;
                // Tells the home window to reload its online bookings, which the sync may have
                // just fetched.
                dlgHome.fillEventFunction(sender, args);
                if (tlb == null)
                {
                    tlb = new TimedLogBean(m_db);
                }
                // Until this entry is removed, getAccess refuses the DRATATRA sync to every caller. The
                // timer is re-enabled only after the removal.
                tlb.removeEntry(Constants.TIMED_LOG_ID_DRATATRA);
                otaCheckDRATATRA.Enabled = true;
            }
        }

        private void doThreadOTAHNS()
        {
            // This method runs on the worker thread, and controls belong to the UI thread, so the
            // status text is set through Invoke.
            this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[4].Text = "OTA DRATATRA: Gestartet"; });

            OtaLoginDRATATRABean oOtaLogins = new OtaLoginDRATATRABean(m_db);
            // One pass per stored DRATATRA login. Each login carries its own MandantId, so a
            // single run can serve several Mandanten.
            List<OtaLoginDRATATRAStruct> liDratatraLogins = oOtaLogins.getOtaLogins();
            m_dOtaDRATATRAProgress = 0;
            foreach (OtaLoginDRATATRAStruct oDratatraStruct in liDratatraLogins)
            {
                // Logins whose RequestorID is exactly "apitest" are skipped; string.Equals
                // compares ordinally, so other casings are not skipped.
                if (oDratatraStruct.RequestorID.Equals("apitest"))
                {
                    continue;
                }
                OtaDRATATRAInterface oOtaDRATATRA = new OtaDRATATRAInterface(new OtaDRATATRALoginStruct() { AgentDutyCode = oDratatraStruct.AgentDutyCode, AgentSine = oDratatraStruct.AgentSine, HotelCode = oDratatraStruct.HotelCode, RequestorID = oDratatraStruct.RequestorID, RequestorName = oDratatraStruct.RequestorName, RequestorPassword = oDratatraStruct.RequestorPassword }, 10000);
                // For each login the order is fixed: occupancies, prices and conditions are sent,
                // then bookings are fetched. The worker and the total login count are handed to
                // each step, and progress arrives in ProgressChanged as increments.
                oOtaDRATATRA.transferBelegungen(m_db, oDratatraStruct.MandantId, otaDRATATRABackgroundWorker, liDratatraLogins.Count);
                oOtaDRATATRA.transferPreise(m_db, oDratatraStruct.MandantId, otaDRATATRABackgroundWorker, liDratatraLogins.Count);
                oOtaDRATATRA.transferKonditionen(m_db, oDratatraStruct.MandantId, otaDRATATRABackgroundWorker, liDratatraLogins.Count);
                // The start time is taken just before getBuchungen and passed by reference, so
                // getBuchungen can read it and also change it.
                DateTime dStartZeitDerÜbertragung = DateTime.Now;
                oOtaDRATATRA.getBuchungen(m_db, oDratatraStruct.MandantId, otaDRATATRABackgroundWorker, liDratatraLogins.Count, ref dStartZeitDerÜbertragung);
            }
        }

        /// <summary>
        /// Fills dStunden and dMinuten for timerDBSik_Tick from the parameters DBSicherungZeit1 to
        /// DBSicherungZeit5, or from fixed defaults. Always returns true.
        /// </summary>
        private bool loadSikTimes()
        {
            ParameterBean oPb = new ParameterBean(m_db);
            // DBSicherungZeit1 
            ParameterStruct s1 = oPb.get("DBSicherungZeit1");
            // DBSicherungZeit2
            ParameterStruct s2 = oPb.get("DBSicherungZeit2");
            // DBSicherungZeit3
            ParameterStruct s3 = oPb.get("DBSicherungZeit3");
            // DBSicherungZeit4
            ParameterStruct s4 = oPb.get("DBSicherungZeit4");
            // DBSicherungZeit5
            ParameterStruct s5 = oPb.get("DBSicherungZeit5");
            // A parameter is kept only if it exists and its value has 4 or 5 characters: "7:30"
            // and "07:30" pass, "730" is dropped.
            List<ParameterStruct> liSikTimes = new List<ParameterStruct>();
            if (s1 != null)
            {
                if (s1.Wert.Length == 4 || s1.Wert.Length == 5)
                {
                    liSikTimes.Add(s1);
                }
            }
            if (s2 != null)
            {
                if (s2.Wert.Length == 4 || s2.Wert.Length == 5)
                {
                    liSikTimes.Add(s2);
                }
            }
            if (s3 != null)
            {
                if (s3.Wert.Length == 4 || s3.Wert.Length == 5)
                {
                    liSikTimes.Add(s3);
                }
            }
            if (s4 != null)
            {
                if (s4.Wert.Length == 4 || s4.Wert.Length == 5)
                {
                    liSikTimes.Add(s4);
                }
            }
            if (s5 != null)
            {
                if (s5.Wert.Length == 4 || s5.Wert.Length == 5)
                {
                    liSikTimes.Add(s5);
                }
            }
            // Once any value passes the length check, only the parsed values are used. For
            // example, if only "24:00" is stored, it passes the length check, but the pattern
            // rejects hour 24, so both arrays end up empty and the defaults are not applied.
            if (liSikTimes.Count > 0)
            {
                List<int> tmpStunden = new List<int>();
                List<int> tmpMinuten = new List<int>();
                // Hours 0 to 23 with one or two digits, minutes always two digits: "7:30" and
                // "23:59" match, "7:5" and "24:00" do not.
                string sPattern = @"^([01]?[0-9]|2[0-3]):([0-5][0-9])$";
                foreach (ParameterStruct st in liSikTimes)
                {
                    if (st != null)
                    {
                        if (Regex.IsMatch(st.Wert, sPattern))
                        {
                            Match m = Regex.Match(st.Wert, sPattern);
                            // Both groups are non-empty whenever the pattern matches, so each
                            // accepted value adds one hour and one minute at the same index. The
                            // two arrays stay the same length, and timerDBSik_Tick relies on that
                            // when it indexes dMinuten by the position in dStunden.
                            if (m.Groups[1].Value.Length > 0 && m.Groups[2].Value.Length > 0)
                            {
                                tmpStunden.Add(int.Parse(m.Groups[1].Value));
                                tmpMinuten.Add(int.Parse(m.Groups[2].Value));
                            }
                        }
                    }
                }
                dStunden = tmpStunden.ToArray();
                dMinuten = tmpMinuten.ToArray();
            }
            else
            {
                // Standardsicherungszeitpunkte
                dStunden = new int[3] { 8, 12, 16 };
                dMinuten = new int[3] { 0, 0, 0 };
            }
            return true;
        }

        /// <summary>
        /// Checks only when m_bAutoSIK is set and both arrays exist. A backup starts when the
        /// current hour and minute equal any configured pair; with hour 12 and minute 0, any tick
        /// from 12:00:00 to 12:00:59 qualifies.
        /// </summary>
        private void timerDBSik_Tick(object sender, EventArgs e)
        {
            if (m_bAutoSIK && dStunden != null && dMinuten != null)
            {
                // nur wenn Stunden und Minuten gesetzt wurden soll die Prüfung stattfinden
                bool bStart = false;
                for (int i = 0; i < dStunden.Length; i++)
                {
                    if (DateTime.Now.Hour == dStunden[i])
                    {
                        // Stunden passen
                        if (DateTime.Now.Minute == dMinuten[i])
                        {
                            // und auch die Minuten passen
                            bStart = true;
                            break;
                        }
                    }
                }
                if (bStart && settings != null && settings.einst != null)
                {
                    // automatische Sicherung starten
                    string sPfad = settings.einst.dbsicherungspfad;
                    if (sPfad != null)
                    {
                        // sicherstellen dass am Ende ein Backslash ist
                        if (!sPfad.EndsWith("\\"))
                        {
                            sPfad = sPfad + "\\";
                        }
                        // prefix gegen wochentag austauschen
                        String wt = Util.getWochentag((int)DateTime.Now.DayOfWeek);
                        // The name is made of the database name, the weekday text from
                        // Util.getWochentag and the two-digit hour, for example
                        // "Hotel_<weekday>_08.bak". The same slot therefore repeats every week,
                        // and the file from the previous week is replaced.
                        string sDatei = string.Format("{0}_{1}_{2:00}.bak", settings.einst.dbname, wt, DateTime.Now.Hour);
                        uiStatusBar1.Panels[8].Text = "Automatische Sicherung gestartet";
                        // Update repaints the status bar at once, because the backup below runs on
                        // the UI thread and blocks painting until it ends.
                        uiStatusBar1.Update();
                        // Vorher die alte löschen
                        try
                        {
                            // The old file is deleted first. A missing file or a failed delete is
                            // ignored, and the backup still runs.
                            File.Delete(sPfad + sDatei);
                            Thread.Sleep(2000);  // wait for system to detect file changes
                        }
                        catch (Exception)
                        {
                        }
                        // On failure, panel 8 shows the error text from getLastError as its
                        // tooltip together with image 1; on success it uses image 0.
                        if (m_db.doSicherung(settings.einst.dbname, sPfad + sDatei, settings.einst.dbsikcompression) == false)
                        {
                            uiStatusBar1.Panels[8].Text = "Automatische Sicherung fehlerhaft " + System.DateTime.Today.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
                            uiStatusBar1.Panels[8].ToolTipText = m_db.getLastError();
                            uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[1];
                        }
                        else
                        {
                            uiStatusBar1.Panels[8].Text = "Automatische Sicherung erfolgreich " + System.DateTime.Today.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
                            uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[0];
                        }
                        ParameterBean pBean = new ParameterBean(m_db);
                        // usedokdb becomes "ja" once the schriftverkehr table has been moved out
                        // in btnSchriftverkehrAuslagern_Click.
                        ParameterStruct pUse = pBean.get("usedokdb");
                        if (pUse != null)
                        {
                            if (pUse.Wert.Equals("ja"))
                            {
                                // auch die Dokumenten-DB sichern
                                ParameterStruct pLast = pBean.get("lastdokdb");
                                int iCount = 0;
                                if (pLast != null)
                                {
                                    // lastdokdb must hold an integer, because int.Parse throws on
                                    // any other text. It is the number of the newest archive
                                    // database; when it is missing, only "<db>_Dok" is backed up.
                                    iCount = int.Parse(pLast.Wert);
                                }
                                // Backs up iCount + 1 document databases. With lastdokdb = 2,
                                // these are "<db>_Dok", "<db>_Dok1" and "<db>_Dok2", written to
                                // files ending "_Dok.bak", "_Dok1.bak" and "_Dok2.bak", with the
                                // same weekday and hour as the main file.
                                for (int i = 0; i <= iCount; i++)
                                {
                                    sDatei = string.Format("{0}_{1}_{2:00}_Dok{3}.bak", settings.einst.dbname, wt, DateTime.Now.Hour, (i > 0 ? i.ToString() : ""));
                                    string sName = string.Format("{0}_Dok{1}", settings.einst.dbname, (i > 0 ? i.ToString() : ""));
                                    // Vorher die alte löschen
                                    try
                                    {
                                        File.Delete(sPfad + sDatei);
                                        Thread.Sleep(2000);  // wait for system to detect file changes
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Each result overwrites panel 8, so after the loop the panel
                                    // shows only the result for the last database backed up.
                                    if (m_db.doSicherung(sName, sPfad + sDatei, settings.einst.dbsikcompression) == false)
                                    {
                                        uiStatusBar1.Panels[8].Text = "Automatische Sicherung fehlerhaft " + System.DateTime.Today.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
                                        uiStatusBar1.Panels[8].ToolTipText = m_db.getLastError();
                                        uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[1];
                                    }
                                    else
                                    {
                                        uiStatusBar1.Panels[8].Text = "Automatische Sicherung erfolgreich " + System.DateTime.Today.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
                                        uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[0];
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btnImportProfile_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startImportProfile();
        }



        /// <summary>
        /// Opens the CSV import profile window. Unlike the Buchungsraten window, it receives
        /// m_userinfo rather than the current Mandant.
        /// </summary>
        public void startImportProfile()
        {
            if (!m_userinfo.darfImportProfileVerwalten())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgImportProfil == null || dlgImportProfil.IsDisposed)
            {
                dlgImportProfil = new ImportProfilCSV(m_db, m_userinfo);
                dlgImportProfil.MdiParent = this;
                dlgImportProfil.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgImportProfil.ShowInTaskbar = false;
                dlgImportProfil.Show();
                dlgImportProfil.Tag = tsFenster.Items.Add(dlgImportProfil.Text, imageList1.Images[5], new EventHandler(ActivateImportProfil));
            }
            // Reached on both branches; if the window already existed, it is only brought to the
            // front.
            dlgImportProfil.BringToFront();
        }

        private void btnImportieren_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startAdressImport();
        }

        public void startAdressImport()
        {
            if (!m_userinfo.darfAdressenImportieren())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgAdressImport == null || dlgAdressImport.IsDisposed)
            {
                dlgAdressImport = new AdressImport(m_db, m_userinfo);
                dlgAdressImport.MdiParent = this;
                dlgAdressImport.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgAdressImport.ShowInTaskbar = false;
                dlgAdressImport.Show();
                dlgAdressImport.Tag = tsFenster.Items.Add(dlgAdressImport.Text, imageList1.Images[5], new EventHandler(ActivateAdressImport));
            }
            dlgAdressImport.BringToFront();
        }



        /// <summary>
        /// Starts the helper program myAccomodationVersionsbereinigung.exe from the application
        /// folder and passes that folder as its only argument. It requires the service permission.
        /// </summary>
        private void btnAlteVersionenLoeschen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfServicetaetigkeitenDurchfuehren())
            {
                System.Windows.Forms.MessageBox.Show("Sie benötigen für diesen Vorgang die Berechtigung Servicetätigkeiten durchzuführen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo();
            // A backslash is inserted only when sAppPath does not already end with one.
            psi.FileName = sAppPath + (sAppPath.EndsWith("\\") ? "" : "\\") + "myAccomodationVersionsbereinigung.exe";
            psi.Arguments = sAppPath;
            try
            {
                // A launch failure, such as a missing helper executable, is swallowed without any
                // message.
                Process.Start(psi);
            }
            catch (Exception)
            {
            }
        }

        private void btnMsExport_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startMsExport();
        }

        public void startMsExport()
        {
            if (!m_userinfo.darfMeldescheineExportieren())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgMsExport == null || dlgMsExport.IsDisposed)
            {
                dlgMsExport = new MsExport(settings.einst.data, m_db, getCurrentMandant(), settings.einst.data, m_userinfo.Id);
                dlgMsExport.MdiParent = this;
                dlgMsExport.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgMsExport.ShowInTaskbar = false;
                dlgMsExport.Show();
                dlgMsExport.Tag = tsFenster.Items.Add(dlgMsExport.Text, imageList1.Images[5], new EventHandler(ActivateMSExport));
            }
            dlgMsExport.BringToFront();
        }

        public void startTrustYouExport()
        {
            if (!m_userinfo.darfTrustYouExport())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgTrustYouExport == null || dlgTrustYouExport.IsDisposed)
            {
                // Unlike the other export windows, this one also receives the main form itself.
                dlgTrustYouExport = new TrustYouExport(this, m_db, getCurrentMandant(), settings.einst.data, m_userinfo.Id);
                dlgTrustYouExport.MdiParent = this;
                dlgTrustYouExport.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgTrustYouExport.ShowInTaskbar = false;
                dlgTrustYouExport.Show();
                dlgTrustYouExport.Tag = tsFenster.Items.Add(dlgTrustYouExport.Text, imageList1.Images[5], new EventHandler(ActivateTrustYouExport));
            }
            dlgTrustYouExport.BringToFront();
        }

        private void btnTrustYouExport_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startTrustYouExport();
        }

        private void btnOtaTranslog_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfSchnittstellenVerwalten())
            {
                System.Windows.Forms.MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgOtaTransLogAuswertung == null || dlgOtaTransLogAuswertung.IsDisposed)
            {
                // This window also receives the main form in addition to the database.
                dlgOtaTransLogAuswertung = new OtaTransLogAuswertung(this, m_db);
                dlgOtaTransLogAuswertung.MdiParent = this;
                dlgOtaTransLogAuswertung.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgOtaTransLogAuswertung.ShowInTaskbar = false;
                dlgOtaTransLogAuswertung.Show();
                dlgOtaTransLogAuswertung.Tag = tsFenster.Items.Add(dlgOtaTransLogAuswertung.Text, imageList1.Images[5], new EventHandler(ActivateOtaTransLogAuswertung));
            }
            dlgOtaTransLogAuswertung.BringToFront();
        }

        private void btnUmsatzStatistik_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startUmsatzStatistik();
        }

        private void btnUebernachtungStatstik_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startAufenthaltStatistik2();
        }

        private void btnLandesamtStatistik_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startEStatistik();
        }

        /// <summary>
        /// Moves the schriftverkehr table from the main database into "&lt;db&gt;_Dok" and sets
        /// usedokdb to "ja". Other instances read that flag, and it also stops the move from
        /// running a second time.
        /// </summary>
        private void btnSchriftverkehrAuslagern_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfServicetaetigkeitenDurchfuehren())
            {
                System.Windows.Forms.MessageBox.Show("Sie benötigen die Berechtigung Servicetätigkeiten durchzuführen um die Vorgang auszuführen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The default button is No (Button2), so pressing Enter cancels the move.
            if (System.Windows.Forms.MessageBox.Show("Dieser Vorgang kann je nach Datenvolumen längere Zeit in Anspruch nehmen. Der Vorgang kann nicht abgebrochen werden. Während des Vorganges ist es nicht empfohlen mit dem System zu arbeiten. Wollen Sie wirklich fortfahren?", "Achtung", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            ParameterBean pBean = new ParameterBean(m_db);
            ParameterStruct pUse = pBean.get("usedokdb");
            if (pUse != null)
            {
                // Once usedokdb is "ja", the move is refused, so it runs at most once per
                // database.
                if (pUse.Wert.Equals("ja"))
                {
                    System.Windows.Forms.MessageBox.Show("Umstellung wurde bereits durchgeführt!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // A status window stays open during the long synchronous work; Refresh paints it
            // before the UI thread is blocked.
            Datenbankumstellung datenbankumstellung = new Datenbankumstellung();
            datenbankumstellung.Show();
            datenbankumstellung.Refresh();
            // checkDokDBExists(0) creates "<db>_Dok" when it cannot connect to it. If creation
            // fails, it returns false and nothing is moved.
            if (checkDokDBExists(0))
            {
                Thread.Sleep(5000);
                string sDok = settings.einst.dbname + "_Dok";
                // The names go inside [ ] in the SQL, so each "]" is doubled to keep the name a
                // single identifier; for example, "a]b" becomes [a]]b].
                string sDokSql = sDok.Replace("]", "]]");
                string sDbSql = settings.einst.dbname.Replace("]", "]]");
                database tmp_db = null;
                database tmp_db2 = null;
                try
                {
                    tmp_db = new database(settings.einst.dbserver, settings.einst.dbuser, settings.einst.dbpassword, sDok);
                    tmp_db2 = new database(settings.einst.dbserver, settings.einst.dbuser, settings.einst.dbpassword, settings.einst.dbname);
                    // SELECT INTO creates the target table with the rows but without defaults or
                    // keys, so the next four statements add the three defaults and the primary key
                    // on id.
                    tmp_db.executeEndless(string.Format("select * into [{0}].dbo.schriftverkehr from [{1}].dbo.schriftverkehr", sDokSql, sDbSql));
                    tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD CONSTRAINT [DF_schriftverkehr_refid2] DEFAULT ((0)) FOR [refid2]", sDokSql));
                    tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD CONSTRAINT [DF_schriftverkehr_status] DEFAULT ((0)) FOR [status]", sDokSql));
                    tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD DEFAULT ((0)) FOR [prevdocid]", sDokSql));
                    tmp_db.execute(string.Format("ALTER TABLE [{0}].dbo.schriftverkehr ADD CONSTRAINT PK_schriftverkehr PRIMARY KEY (id)", sDokSql));
                    // Anzahl der Datensätze in den beiden DB prüfen
                    dbfield[] dAlt = tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", sDbSql));
                    // Both counts are read through tmp_db with three-part names, so the database
                    // that connection points to does not affect which tables are counted.
                    dbfield[] dNeu = tmp_db.aSelectSQL(string.Format("select count(*) as cnt from [{0}].dbo.schriftverkehr", sDokSql));
                    if ((int)dAlt[0].getValue() == (int)dNeu[0].getValue())
                    {
                        // Parameterwert setzen um andere Instanzen auf Dok-DB umzustellen
                        pUse = new ParameterStruct();
                        pUse.Schluessel = "usedokdb";
                        pUse.Wert = "ja";
                        // The flag is saved before the drop. If saving fails, the original table
                        // stays in place and the copy remains in the Dok database.
                        if (pBean.save(pUse, "usedokdb"))
                        {
                            // Originaldaten löschen
                            tmp_db2.execute(string.Format("drop table [{0}].dbo.schriftverkehr", sDbSql));
                            System.Windows.Forms.MessageBox.Show(string.Format("Auslagerung des Schriftverkehrs auf Datenbank {0} erfolgreich abgeschlossen!", sDok), "Abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Parameterwert zur Aktivierung der Dok-DB konnte nicht gespeichert werden!", "Übernahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Differenz bei der Anzahl der Datensätze nach Übernahme - alt:{0} <> neu:{1}", (int)dAlt[0].getValue(), (int)dNeu[0].getValue()), "Übernahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed count read, is shown as its full text;
                    // both connections are closed in finally either way.
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                finally
                {
                    if (tmp_db != null)
                    {
                        tmp_db.Close();
                    }
                    if (tmp_db2 != null)
                    {
                        tmp_db2.Close();
                    }
                }
                datenbankumstellung.Close();
            }
        }

        /// <summary>
        /// Checks whether "&lt;db&gt;_Dok" (nr 0) or "&lt;db&gt;_Dok&lt;nr&gt;" (nr 2 gives
        /// "&lt;db&gt;_Dok2") can be reached and creates it if not. Returns false only when
        /// creation fails.
        /// </summary>
        public bool checkDokDBExists(int nr)
        {
            bool bReturn = true;
            database tmp_db = null;
            bool bCreateDB = false;
            string sDok = "";
            if (nr == 0)
            {
                sDok = settings.einst.dbname + "_Dok";
            }
            else
            {
                sDok = string.Format(settings.einst.dbname + "_Dok{0}", nr); ;
            }

            try
            {
                tmp_db = new database(settings.einst.dbserver, settings.einst.dbuser, settings.einst.dbpassword, sDok);
                // Only a false result from checkConnectivity leads to creation; an exception while
                // connecting is swallowed.
                if (!tmp_db.checkConnectivity())
                {
                    bCreateDB = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (tmp_db != null)
                {
                    tmp_db.Close();
                }
            }

            if (bCreateDB)
            {
                VersionHandling.VersionHandling vh = new VersionHandling.VersionHandling(settings.einst.dbserver, sDok, settings.einst.dbuser, settings.einst.dbpassword, settings.einst.usewinlogon, true);
                if (!vh.createDatabase(sDok))
                {
                    // Datenbankanlage fehlgeschlagen
                    bReturn = false;
                }
                else
                {
                    Thread.Sleep(5000);
                    // Tabellen zusätzlich anlegen
                    if (nr > 0)
                    {
                        // nur bei weiteren Umstellungen benötigt
                        database tmp_db2 = null;
                        try
                        {
                            // For archive databases (nr > 0), the archive table is created here
                            // and lastdokdb is set to nr; timerDBSik_Tick reads that value to know
                            // how many document databases to back up. For nr 0 no table is made
                            // here, because btnSchriftverkehrAuslagern_Click fills it by SELECT
                            // INTO.
                            vh.RunCmd(TabellenDefinitionen.getTabDef_SchriftverkehrArchivAnlegen(sDok));
                            // Nummer der letzten gefüllten Archiv-DB speichern
                            ParameterBean pBean = new ParameterBean(m_db);
                            ParameterStruct pLast = new ParameterStruct();
                            pLast.Schluessel = "lastdokdb";
                            pLast.Wert = nr.ToString();
                            pBean.save(pLast, "lastdokdb");
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.ToString());
                        }
                        finally
                        {
                            if (tmp_db != null)
                            {
                                tmp_db.Close();
                            }
                            if (tmp_db2 != null)
                            {
                                tmp_db2.Close();
                            }
                        }
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Manual backup of the main database only; the document databases are not included.
        /// </summary>
        private void btnSichern_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // If settings or settings.einst is null, the click does nothing.
            if (settings != null && settings.einst != null)
            {
                string sPfad = settings.einst.dbsicherungspfad;
                if (sPfad != null)
                {
                    // sicherstellen dass am Ende ein Backslash ist
                    if (!sPfad.EndsWith("\\"))
                    {
                        sPfad = sPfad + "\\";
                    }
                    // The name is the database name, then a four-digit year and two-digit month
                    // and day, then two-digit hour, minute and second, as in
                    // "Hotel_YYYYMMDD_HHMMSS.bak". Manual backups therefore do not replace one
                    // another unless two start within the same second.
                    string sDatei = string.Format("{0}_{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}.bak", settings.einst.dbname, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    if (m_db.doSicherung(settings.einst.dbname, sPfad + sDatei, settings.einst.dbsikcompression))
                    {
                        System.Windows.Forms.MessageBox.Show("Sicherung wurde erfolgreich abgeschlossen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Sicherung wurde fehlerhaft beendet: " + m_db.getLastError(), "Fehler bei Sicherung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Shown only when the backup path setting is null.
                    System.Windows.Forms.MessageBox.Show("Es wurde kein Sicherungspfad festgelegt. Bitte in den Einstellungen festlegen.", "Fehlender Pfad", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
