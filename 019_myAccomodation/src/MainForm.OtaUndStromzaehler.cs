/*
 * Covers licence renewal, two timer-driven background syncs with booking interfaces, delayed
 * killing of started processes, a password-protected one-off correction of invoice positions, and
 * meter reading and switching through the bi object. Both syncs follow the same cycle: a timer
 * tick asks tlb (a TimedLogBean) for access under its own log id, disables its timer and starts a
 * BackgroundWorker. DoWork runs the per-login transfer loop and routes status bar updates through
 * Invoke. ProgressChanged adds each percentage to a per-sync field, and RunWorkerCompleted resets
 * that field, refreshes the home dialog, removes the timed-log entry and re-enables the timer. tlb
 * is shared by both syncs and is created on first use. The meter methods read a 'first;second'
 * configuration string per Leistungseinheit and reach the device only when useBAOS is set and bi
 * is not null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
using myAccomodation;
using AccomodLicense;
using DatabaseHandling;
using VersionHandling;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace myAccomodation
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        #region Licence
        /// <summary>
        /// Loads the embedded certificate bytes, reads license.lic if it exists, then always shows
        /// the activation dialog. After any dialog result other than Cancel, the file is parsed
        /// again and passed through LicenseInfo, which sets Lizenz. With bExit set, the method
        /// reports the validity date against today and then requests application exit.
        /// </summary>
        public void LizenzErneuern(bool bExit)
        {
            byte[] certPublivKey;

            string sErrorMessage = string.Empty;
            LicenseStatus eLizenzStatus = LicenseStatus.Undefined;
            Assembly assembly = Assembly.GetExecutingAssembly();

            // The resource stream is copied into a MemoryStream so the certificate is held as a
            // byte array that both parse calls and the dialog reuse.
            using (MemoryStream ms = new MemoryStream())
            {
                assembly.GetManifestResourceStream("myAccomodation.velrivel.myaccomodation.crt").CopyTo(ms);
                certPublivKey = ms.ToArray();
            }

            // The path is relative, so the file is looked up in the process's current working
            // directory.
            if (File.Exists("license.lic"))
            {
                // The Base64 licence text is checked against the certificate, and status and error
                // text come back through out parameters. The cast requires the returned object to
                // be a myAccomodLicense.
                _lic = (myAccomodLicense)LicenseHandler.ParseLicenseFromBASE64String(typeof(myAccomodLicense), File.ReadAllText("license.lic"), certPublivKey, out eLizenzStatus, out sErrorMessage);
            }
            else
            {
                // Without a licence file no parse is attempted; status and message are set
                // directly.
                eLizenzStatus = LicenseStatus.NotActivated;
                sErrorMessage = "Ihre Lizenz ist nicht gültig oder noch nicht aktiviert!";
            }

			// The dialog gets this form as constructor argument and as Owner, and it receives the
			// certificate bytes before ShowDialog so they are available while it runs.
			using (ActivateLicense licForm = new ActivateLicense(this))
            {
                licForm.CertificatePublicKeyData = certPublivKey;
                licForm.Owner = this;
                // The file is read again after the dialog closes, so a licence written during the
                // dialog is picked up. If the file still does not exist, _lic and Lizenz keep
                // their earlier values.
                if (licForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {   
                    if (File.Exists("license.lic"))
                    {
                        _lic = (myAccomodLicense)LicenseHandler.ParseLicenseFromBASE64String(typeof(myAccomodLicense), File.ReadAllText("license.lic"), certPublivKey, out eLizenzStatus, out sErrorMessage);
						// LicenseInfo is disposed right after its nested licInfo has produced the
						// Lizenz value that the bExit branch reads.
						using (LicenseInfo licInfo = new LicenseInfo())
						    Lizenz = licInfo.licInfo.ShowLicenseInfo(_lic);                   
                    }
                }
            }

            if (bExit)
            {
                // CompareTo below zero means the validity date lies before today: validity
                // yesterday gives -1 and the expiry message, while today or later counts as valid.
                if (Lizenz.LizenzGueltigkeit.CompareTo(DateTime.Today) < 0)
                {
                    MessageBox.Show("Die am Lizenz-Server hinterlegt Lizenz ist abgelaufen. Kontaktieren Sie den Support für die Erneuerung der Lizenz!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("Die neue Lizenz wurde eingetragen. Die Anwendung wird jetzt beendet, starten Sie bitte myAccomodation neu.", "Neue Lizenz aktiviert", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }

                // Application.Exit only posts the request to close the message loops and then
                // returns, so closer.Enabled is still set on this path.
                Application.Exit();
                closer.Enabled = true;
            }
        }
        #endregion 

        #region Event-Handler

        //"OTA-Service" für die Anbindung an EvleRex
        private void otaCheck_Tick(object sender, EventArgs e)
        {
            // tlb is created on first use here and in the other tick and completion handlers, so
            // whichever handler runs first creates it.
            if( tlb == null )
            {
                tlb = new TimedLogBean(m_db);
            }

            // getAccess is called with the Evlerex log id, this machine's IP, the user id and
            // 3600. If it refuses, this tick does nothing and a later tick tries again. The entry
            // is removed in otaBackgroundWorker_RunWorkerCompleted.
            if(! tlb.getAccess(Constants.TIMED_LOG_ID_EVLEREX, Util.getIP(), m_userinfo.Id, 3600) )
            {
                return;
            }

            // The timer is turned off before the worker starts because RunWorkerAsync throws
            // InvalidOperationException while the worker is busy. The completion handler turns the
            // timer back on.
            otaCheckEvleRex.Enabled = false;
            otaBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the otaBelvoRioBackgroundWorker thread through its DoWork, which is why every
        /// status bar change goes through Invoke.
        /// </summary>
        private void doThreadOTATomas()
        {
            // Panel 3 is used by this sync and panel 2 by the Evlerex sync.
            this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[3].Text = "OTA TOMAS: Gestartet"; });

            OtaTomasLoginBean loginbean = new OtaTomasLoginBean(m_db);
            OtaTomasHotelIDsBean hotelidbean = new OtaTomasHotelIDsBean(m_db);

            List<OtaTomasLoginStruct> li = loginbean.getOtaLogins();
            // Resets the progress accumulator that otaBelvoRioBackgroundWorker_ProgressChanged
            // adds to.
            this.m_dOtaTomasProgress = 0;

            foreach (OtaTomasLoginStruct ota in li)
            {
                // Hotels are looked up by MandantId, so one login processes every hotel of its
                // Mandant, each with its own interface object.
                List<OtaTomasHotelIDsStruct> liHotelIDs = hotelidbean.getHotelsOnMandantid(ota.MandantId);

                foreach(OtaTomasHotelIDsStruct hotelid in liHotelIDs)
                {
                    // Login fields map one to one and the hotel's TomasID becomes HotelID.
                    // DebugLog is true only for the value 1, and 60000 is passed as given.
                    OTABelvoRio.OtaBelvoRioInterface ota_irs = new OTABelvoRio.OtaBelvoRioInterface(
				        new OTABelvoRio.OtaBelvoRioLoginStruct(){
					        AgentDutyCode = ota.AgentDutyCode,
					        ERSP_UserID = ota.Benutzer,
					        HotelID = hotelid.TomasID,
					        TerminalID = ota.Mandant,
					        Password = ota.Passwort,
					        DebugLog = (ota.DebugLog == 1) ? true : false,
					        LogVZ = ota.DebugVz
					    },
					    60000);


                    // The worker and li.Count are passed to each of the three calls; li.Count is
                    // the number of logins, not the number of hotels.
                    ota_irs.transferBelegungen(
                        m_db,
                        ota.MandantId,
                        this.otaBelvoRioBackgroundWorker,
                        li.Count,
                        hotelid.TomasID);

                    ota_irs.transferPreise(
                        m_db,
                        ota.MandantId,
                        this.otaBelvoRioBackgroundWorker,
                        li.Count,
                        hotelid.TomasID);

                    // The last fetch time goes into a local because getBuchungen takes it by ref
                    // and can change it. It is written back only afterwards, so if getBuchungen
                    // throws, updateLetzteAbholung is not reached and the stored time stays
                    // unchanged.
                    DateTime lastabgerufen = hotelid.LetzteAbholung;

                    ota_irs.getBuchungen(
                        m_db,
                        ota.MandantId,
                        this.otaBelvoRioBackgroundWorker,
                        li.Count,
                        ref lastabgerufen);

                    hotelidbean.updateLetzteAbholung(lastabgerufen, hotelid.TomasID);
                }

	        }
        }

        /// <summary>
        /// Runs on otaBackgroundWorker's thread. For each Evlerex login it pushes occupancy, prices
        /// and conditions, then fetches bookings and shows the outcome in panel 2 and the home
        /// dialog.
        /// </summary>
        private void doThreadOTAEvleRex()
        {
            this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[2].Text = "OTA Evlerex: Gestartet"; });

            OtaLoginEvlerexBean loginbean = new OtaLoginEvlerexBean(m_db);

            List<OtaLoginEvlerexStruct> li = loginbean.getOtaLogins();
            this.m_dOtaEvlerexProgress = 0;

            foreach (OtaLoginEvlerexStruct ota in li)
            {

                // A new interface object is built per login from the login's house id, code, house
                // name and user id.
                OTAEvleRex.OtaInterface ota_win = new OTAEvleRex.OtaInterface(
				    new OtaLoginStruct(){	
					    HausId = ota.HausId,
					    Kennung = ota.Kennung,
					    Hausname = ota.Hausname,
					    UserId = ota.UserId
				    });

                ota_win.transferBelegungen(
                    this.m_db,
                    ota.MandantId,
                    this.otaBackgroundWorker,
                    li.Count);

                ota_win.transferPreise(
                    this.m_db,
                    ota.MandantId,
                    this.otaBackgroundWorker,
                    li.Count);

                ota_win.transferKonditionen(
                    this.m_db,
                    ota.MandantId,
                    this.otaBackgroundWorker,
                    li.Count);
						
			    // A non-null array returned by getBuchungen is forwarded to the home dialog as
			    // oValue. Null selects the hide path.
			    string[] aInspectBuchung;

                aInspectBuchung = ota_win.getBuchungen(
                    this.m_db,
                    ota.MandantId,
                    this.otaBackgroundWorker,
                    li.Count);

                MyEventArgs mea = new MyEventArgs();              

                // A non-null result sends the show-error event and sets image index 2. A null
                // result sends the hide-error event and sets image 1 or 0, depending on whether
                // OtaBuchungenBean.getNew returns at least one entry.
                if (aInspectBuchung != null)
                {
                    mea.eventid = Constants.EVENT_ERROR_OTA_SHOW;
                    mea.oValue = aInspectBuchung;
                    this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[2].Image = uiStatusBar1.ImageList.Images[2]; });
                }
                else
                {
                    mea.eventid = Constants.EVENT_ERROR_OTA_HIDE;
                    mea.oValue = null;

                    List<OtaBuchungenStruct> li_buchungen = new OtaBuchungenBean(m_db).getNew();

                    // A null list and an empty list are treated alike and both select image 0.
                    if ((li_buchungen != null) && (li_buchungen.Count > 0))
                    {
                        this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[2].Image = uiStatusBar1.ImageList.Images[1]; });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate { uiStatusBar1.Panels[2].Image = uiStatusBar1.ImageList.Images[0]; });
                    }
                }

                // errorEventFunction runs once per login on the UI thread, so with several logins
                // the home dialog and panel image end up showing the last login's result.
                this.Invoke((MethodInvoker)delegate { dlgHome.errorEventFunction(null, mea); });
            }
        }

        /// <summary>
        /// The BackgroundWorker catches exceptions thrown here and hands them to RunWorkerCompleted
        /// in e.Error. The completion handler does not read e.Error, so it re-enables the timer
        /// either way.
        /// </summary>
        private void otaBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            doThreadOTAEvleRex();
        }

        public delegate void otaBackgroundWorker_RunWorkerCompletedCallback(object sender, RunWorkerCompletedEventArgs e);

        /// <summary>
        /// The InvokeRequired branch re-enters this same method on the UI thread with the original
        /// arguments, so the else branch always runs on the UI thread.
        /// </summary>
        private void otaBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaBackgroundWorker_RunWorkerCompletedCallback d = new otaBackgroundWorker_RunWorkerCompletedCallback(otaBackgroundWorker_RunWorkerCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Resets the accumulator and shows a full bar, then blocks the UI thread for 500
                // ms before switching the panel back to text.
                this.m_dOtaEvlerexProgress = 0;
                uiStatusBar1.Panels[2].ProgressBarValue = 100;
                Thread.Sleep(500);

                uiStatusBar1.Panels[2].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
				uiStatusBar1.Panels[2].Text = "OTA Evlerex: Warten";
                // The tooltip records when the run finished, as local date and time.
                uiStatusBar1.Panels[2].ToolTipText = (string.Format("Letzter Check: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString()));

                MyEventArgs mea = new MyEventArgs();
                mea.eventid = Constants.EVENT_FILLONLINEBUCHUNGEN;
                // Asks the home dialog to reload online bookings after every run.
                this.dlgHome.fillEventFunction(sender, mea);

                if (tlb == null)
                {
                    tlb = new TimedLogBean(m_db);
                }

                // Removing the timed-log entry before re-enabling the timer lets the next tick's
                // getAccess succeed again.
                tlb.removeEntry(Constants.TIMED_LOG_ID_EVLEREX);
                otaCheckEvleRex.Enabled = true;
            }
        }

        public delegate void otaBackgroundWorker_ProgressChangedCallback(object sender, ProgressChangedEventArgs e);

        /// <summary>
        /// Uses the same marshalling pattern as the completion handler.
        /// </summary>
        private void otaBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaBackgroundWorker_ProgressChangedCallback d = new otaBackgroundWorker_ProgressChangedCallback(otaBackgroundWorker_ProgressChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Reported percentages are summed, not assigned, and the sum wraps to 1 once it
                // passes 100. For example, 95 plus 10 gives 105, which is shown as 1.
                this.m_dOtaEvlerexProgress += e.ProgressPercentage;

                // The panel is switched to progress-bar mode on every report, and the completion
                // handler switches it back to text.
                uiStatusBar1.Panels[2].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
                if (this.m_dOtaEvlerexProgress > 100)
                {
                    this.m_dOtaEvlerexProgress = 1;
                }

                uiStatusBar1.Panels[2].ProgressBarValue = this.m_dOtaEvlerexProgress;
            }
        }

        //"OTA-Service" für die TOMAS-Anbindung an BelvoRio
        private void otaCheckBelvoRio_Tick(object sender, EventArgs e)
        {
            if (tlb == null)
            {
                tlb = new TimedLogBean(m_db);
            }

            // Uses the same gate as otaCheck_Tick but under the TOMAS log id, so the two syncs
            // hold separate timed-log entries.
            if(! tlb.getAccess(Constants.TIMED_LOG_ID_TOMAS, Util.getIP(), m_userinfo.Id, 3600) )
            {
                return;
            }        

            // Disabled for the same reason as in otaCheck_Tick, and re-enabled in
            // otaBelvoRioBackgroundWorker_RunWorkerCompleted.
            otaCheckBelvoRio.Enabled = false;
            otaBelvoRioBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Stores a process id with its earliest kill time, pdfTimeout seconds from now. For
        /// example, pdfTimeout 30 at 10:00:00 gives 10:00:30. timerAcrobatClose_Tick does the
        /// killing.
        /// </summary>
        public void addNewKill(int dPID, int pdfTimeout)
        {
            listKillPID.Add(new KillPIDStruct(dPID, DateTime.Now.Add(new System.TimeSpan(0, 0, pdfTimeout))));
        }

        private void timerAcrobatClose_Tick(object sender, EventArgs e)
        {
            // The timer is off while the list is scanned and is switched back on afterwards.
            timerAcrobatClose.Enabled = false;
            for (int i = 0; i < listKillPID.Count; i++)
            {
                KillPIDStruct ks = (KillPIDStruct)listKillPID[i];

                // Only entries whose time has passed are handled; later ones stay for a later
                // tick.
                if (ks.dtNotBefore.CompareTo(DateTime.Now) < 0)
                {
                    try
                    {
                        // Errors from the lookup or from Kill, such as a process that has already
                        // ended, are swallowed, and the entry is still removed.
                        Process.GetProcessById(ks.dProcessId).Kill();
                    }
                    catch (System.Exception)
                    {
                    }

                    listKillPID.RemoveAt(i);
                }
            }
            timerAcrobatClose.Enabled = true;
        }


        #endregion

        #region Public Methods

        public Home getHome()
        {
            return dlgHome;
        }

        public Belegungsplan getBelegungsplan()
        {
            return dlgBelegungsplan;
        }

        /// <summary>
        /// Forwards to the occupancy plan only while its window exists and is not disposed;
        /// otherwise the call does nothing.
        /// </summary>
        public void aktualisiereTerminplan()
        {
            if( this.dlgBelegungsplan != null && !this.dlgBelegungsplan.IsDisposed )
            {
                this.dlgBelegungsplan.aktualisiereTerminplan();
            }
        }

        #endregion

        #region Private Methods

        private void tsFenster_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // Matching uses the item's text, so only an item labelled exactly "Home" triggers the
            // front office refresh.
            if( e.ClickedItem.Text.Equals("Home") )
            {
                this.dlgHome.refreshFrontOfficePanel();
            }
        }

        private void btnChangePassword_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            UserPasswordChange userChng = new UserPasswordChange();
            if (userChng.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A null password is treated as the two entries not matching and gets the error
                // message in the else branch.
                if (userChng.getPassword() != null)
                {
                    // The user id is passed formatted as a string, together with the logon name
                    // and the new password. Nothing is shown when updatePassword returns false.
                    if (this.m_userinfo.updatePassword(string.Format("{0}", this.m_userinfo.Id), this.m_userinfo.Logon, userChng.getPassword(), this.m_db))
                    {
                        MessageBox.Show(
                            "Neue eingegebenes Passwort wurde gesetzt. Bitte künftig das neue Passwort verwenden!",
                            "Erfolg",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    MessageBox.Show(
                        "Passwörter sind nicht identisch!",
                        "Fehler",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Exceptions thrown here end up in e.Error of the completion handler, which does not check
        /// it.
        /// </summary>
        private void otaBelvoRioBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            doThreadOTATomas();
        }

        public delegate void otaBelvoRioBackgroundWorker_RunWorkerCompletedCallback(object sender, RunWorkerCompletedEventArgs e);

        /// <summary>
        /// Same steps as otaBackgroundWorker_RunWorkerCompleted, applied to panel 3 and the TOMAS
        /// log id, except that no tooltip is set.
        /// </summary>
        private void otaBelvoRioBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaBelvoRioBackgroundWorker_RunWorkerCompletedCallback d = new otaBelvoRioBackgroundWorker_RunWorkerCompletedCallback(otaBelvoRioBackgroundWorker_RunWorkerCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                this.m_dOtaTomasProgress = 0;
                this.uiStatusBar1.Panels[3].ProgressBarValue = 100;
                Thread.Sleep(500);

                this.uiStatusBar1.Panels[3].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
				this.uiStatusBar1.Panels[3].Text = "OTA TOMAS: Warten";

                MyEventArgs mea = new MyEventArgs();
                mea.eventid = Constants.EVENT_FILLONLINEBUCHUNGEN;
                this.dlgHome.fillEventFunction(sender, mea);

                if (tlb == null)
                {
                    tlb = new TimedLogBean(m_db);
                }

                // Releases the entry taken in otaCheckBelvoRio_Tick, before the timer is re-enabled.
                tlb.removeEntry(Constants.TIMED_LOG_ID_TOMAS);
                otaCheckBelvoRio.Enabled = true;
            }
        }

        public delegate void otaBelvoRioBackgroundWorker_ProgressChangedCallback(object sender, ProgressChangedEventArgs e);

        private void otaBelvoRioBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                otaBelvoRioBackgroundWorker_ProgressChangedCallback d = new otaBelvoRioBackgroundWorker_ProgressChangedCallback(otaBelvoRioBackgroundWorker_ProgressChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                // Same summing, with a wrap to 1 above 100, as the Evlerex handler, but on its own
                // field and on panel 3.
                this.m_dOtaTomasProgress += e.ProgressPercentage;

                uiStatusBar1.Panels[3].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.ProgressBar;
                if (this.m_dOtaTomasProgress > 100)
                {
                    this.m_dOtaTomasProgress = 1;
                }

                uiStatusBar1.Panels[3].ProgressBarValue = this.m_dOtaTomasProgress;
            }
        }

        /// <summary>
        /// Process.Start with an address hands it to the shell, which opens it with the default
        /// handler.
        /// </summary>
        private void btnWiki_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Process.Start("http://wiki.vendor.example");
        }

        private void btnTeamviewer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // With UseShellExecute false, the executable is started directly. sAppPath must
            // already end with a path separator, since the file name is appended by plain
            // concatenation.
            ProcessStartInfo cmsStartInfo = new ProcessStartInfo();
            cmsStartInfo.CreateNoWindow = false;
            cmsStartInfo.UseShellExecute = false;
            cmsStartInfo.FileName = sAppPath + "RsFernwartung.exe";
            cmsStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                Process.Start(cmsStartInfo);
            }
            catch (System.Exception f)
            {
                // Any start failure, for example a missing file, is shown as the full exception
                // text.
                MessageBox.Show(f.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Service-only correction run. After the service password and a Yes confirmation, it
        /// creates a log table, moves selected service positions on matching invoices to the
        /// overnight account at 7 percent, recomputes the invoice head totals and updates the
        /// linked price detail.
        /// </summary>
        private void btnKorrekturLaufDaldeTro_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            ServicePasswortAbfrage passw = new ServicePasswortAbfrage();
            if( passw.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                // A ShowDialog result of OK is not enough on its own; m_bSuccess must also be set.
                if( passw.m_bSuccess )
                {
                    // The default button is No, so pressing Enter cancels.
                    if( System.Windows.Forms.MessageBox.Show(
                        "Aktion wirklich ausführen?",
                        "Frage",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, 
                        MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No )
                    {
                        return;
                    }

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // Any ] in the database name is doubled so the name stays inside the bracketed
                    // identifier. A null name yields USE [].
                    sb.Append("USE [").Append((this.settings.einst.dbname ?? string.Empty).Replace("]", "]]")).Append("] ");
                    sb.Append("SET ANSI_NULLS ON ");
                    sb.Append("SET QUOTED_IDENTIFIER ON ");
                    // The table's primary key is rechkopfid alone, so it can hold at most one row
                    // per invoice head.
                    sb.Append("CREATE TABLE [dbo].[tmp_KorrekturDaldeTro]( ");
                    sb.Append("[rechkopfid] [int] NOT NULL, ");
                    sb.Append("[rechnr] [int] NOT NULL, ");
                    sb.Append("[rechjahr] [int] NOT NULL, ");
                    sb.Append("[rechposid] [int] NOT NULL, ");
                    sb.Append("[buchpospreisdetailid] [int] NOT NULL ");
                    sb.Append("CONSTRAINT [PK_KorrekturDaldeTro] PRIMARY KEY CLUSTERED  ");
                    sb.Append("( ");
                    sb.Append("[rechkopfid] ASC ");
                    sb.Append(")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ");
                    sb.Append(") ON [PRIMARY] ");

                    // Errors from CREATE TABLE, such as the table already existing, are swallowed.
                    // The count query below decides whether to go on.
                    try
                    {
                        this.m_db.execute(sb.ToString());
                    }
                    catch (Exception)
                    {
                    }

                    // Null or empty fields lead to the message in the else branch and an early
                    // return before any invoice is read.
                    dbfield[] fields = this.m_db.aSelectSQL("select count(*) as cnt from tmp_KorrekturDaldeTro");

                    if( fields != null && fields.Length > 0 )
                    {
                        RechkopfBean rechkopfBean = new RechkopfBean(m_db);
                        RechposBean rechposBean = new RechposBean(m_db);
                        BuchungposPreisdetailsBean bpd = new BuchungposPreisdetailsBean(m_db);

                        List<RechkopfStruct> li_rechkopf = rechkopfBean.getRechkoepfe();
                        foreach(RechkopfStruct rks in li_rechkopf)
                        {
                            // Only invoices of one fixed year, from a fixed invoice number upward,
                            // are considered.
                            if (rks.Rechjahr == 2020 && rks.Rechnr >= 1320)
                            {
                                List<RechposStruct> li_rechpos = rechposBean.getRechpositionen(rks.Id);
                                bool b_korrekturDurch = false;

                                // An invoice that already has any position on the overnight
                                // account is skipped entirely.
                                foreach(RechposStruct rps_k in li_rechpos)
                                {
                                    if( rps_k.KontoId == Constants.KONTO_UEBERNACHTUNG )
                                    {
                                        b_korrekturDurch = true;
                                        break;
                                    }
                                }

                                if( !b_korrekturDurch )
                                {
                                    System.Collections.Hashtable htKorrekturPositionen = new System.Collections.Hashtable();

                                    // Service positions on the service account are grouped by
                                    // quantity, Postext2 and Postext3. Each group counts its
                                    // members and keeps the one with the largest absolute gross
                                    // amount. Example: grosses 50, -80 and 50 under one key give
                                    // anzahl 3 and keep the -80 position.
                                    foreach (RechposStruct rps in li_rechpos)
                                    {
                                        if (rps.Posart.Equals("Serviceleistungen") && rps.KontoId == Constants.KONTO_SERVICELEISTUNGEN)
                                        {
                                            tmpWSStruct kKWSs = null;
                                            string _kKey = string.Format("{0}+{1}+{2}", rps.Menge, rps.Postext2, rps.Postext3);

                                            if (htKorrekturPositionen.ContainsKey(_kKey))
                                            {
                                                // tmpWSStruct is a reference type, since it can be
                                                // initialised with null, so incrementing anzahl
                                                // changes the object already held in the table.
                                                kKWSs = (tmpWSStruct)htKorrekturPositionen[_kKey];
                                                kKWSs.anzahl += 1;
                                            }
                                            else
                                            {
                                                // A new group object is stored only once the check
                                                // below passes, so a first position with gross 0
                                                // never creates a group and is not counted.
                                                kKWSs = new tmpWSStruct(null, 0, 0);

                                                kKWSs.anzahl = 1;
                                            }

                                            if (kKWSs.betrag < Math.Abs(rps.GBrutto))
                                            {
                                                kKWSs.betrag = Math.Abs(rps.GBrutto);
                                                kKWSs.rps = rps;

                                                if (htKorrekturPositionen.ContainsKey(_kKey))
                                                {
                                                    htKorrekturPositionen[_kKey] = kKWSs;
                                                }
                                                else
                                                {
                                                    htKorrekturPositionen.Add(_kKey, kKWSs);
                                                }
                                            }
                                        }
                                    }
                                    // Both flags start fresh for each invoice. The first says
                                    // whether the log row still has to be written; the second says
                                    // whether corrections may go ahead after that write.
                                    bool blKorrekturdurchgefuehrt = true;
                                    bool blKorrekturDurchfuehren = true;
                                    foreach(System.Collections.DictionaryEntry de in htKorrekturPositionen)
                                    {
                                        tmpWSStruct tmpWSs = (tmpWSStruct)de.Value;
                                        // Groups with more than two positions are only reported by
                                        // invoice head id and left unchanged; groups of one or two
                                        // are corrected.
                                        if (tmpWSs.anzahl > 2)
                                        {
                                            System.Windows.Forms.MessageBox.Show(
                                                string.Format("Bei Rechkopfid {0} mehr als zwei!", tmpWSs.rps.Rechkopfid),
                                                "Fehler",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);

                                        }
                                        else
                                        {
                                            // Only the first correctable group of an invoice
                                            // writes a log row, which matches the
                                            // one-row-per-rechkopfid key. The row stores the
                                            // position id and its Referenzid as the price detail
                                            // id.
                                            if (blKorrekturdurchgefuehrt)
                                            {
                                                string sql = string.Format("insert into tmp_KorrekturDaldeTro (rechkopfid,rechnr,rechjahr,rechposid,buchpospreisdetailid) values ({0},{1},{2},{3},{4})",
                                                    tmpWSs.rps.Rechkopfid, rks.Rechnr, rks.Rechjahr, tmpWSs.rps.Id, tmpWSs.rps.Referenzid);

                                                // If the insert fails, blKorrekturDurchfuehren stays
                                                // false for every remaining group of this invoice,
                                                // so nothing on it is changed.
                                                if (!m_db.execute(sql))
                                                {
                                                    System.Windows.Forms.MessageBox.Show(
                                                        "Korrektur Protokolleintrag konnte nicht geschrieben werden, Korrektur wird deshalb auch nicht durchgeführt!",
                                                        "Passwort falsch",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1);
                                                    blKorrekturDurchfuehren = false;
                                                }
                                                blKorrekturdurchgefuehrt = false;
                                            }

                                            if (blKorrekturDurchfuehren)
                                            {
                                                // The kept position is moved to 7 percent, with tax
                                                // taken out of the gross: gross 107.00 gives 107 /
                                                // 107 * 7 = 7.00 tax, and gross 53.50 gives 3.50.
                                                // Text, account and hash are updated before saving.
                                                tmpWSs.rps.Mwstsatz = 7;
                                                tmpWSs.rps.Mwstbetrag = tmpWSs.rps.GBrutto / 107 * 7;
                                                tmpWSs.rps.Posart = "Übernachtung";
                                                tmpWSs.rps.Postext2 = tmpWSs.rps.Postext2.Replace("Serviceleistungen", "Übernachtung");
                                                tmpWSs.rps.KontoId = Constants.KONTO_UEBERNACHTUNG;
                                                tmpWSs.rps.generateHash();
                                                rechposBean.save(tmpWSs.rps, tmpWSs.rps.Id);

                                                // Positions are reloaded after the save, so the head
                                                // totals below are summed from stored values,
                                                // including the changed position.
                                                List<RechposStruct> li_rechpos_2 = rechposBean.getRechpositionen(rks.Id);

                                                double d7a = 0.0;
                                                double d19a = 0.0;
                                                double d0a = 0.0;

                                                double d7n = 0.0;
                                                double d19n = 0.0;
                                                double d0n = 0.0;

                                                double d7b = 0.0;
                                                double d19b = 0.0;
                                                double d0b = 0.0;

                                                double dn_ges = 0.0;
                                                double db_ges = 0.0;

                                                // Tax, net and gross are summed per rate 7, 19 and 0
                                                // into head slots 1, 2 and 3. Positions with any
                                                // other rate count only toward the overall net and
                                                // gross totals.
                                                foreach(RechposStruct rps in li_rechpos_2)
                                                {
                                                    if( rps.Mwstsatz == 7 )
                                                    {
                                                        d7a += rps.Mwstbetrag;
                                                        d7n += rps.GBrutto - rps.Mwstbetrag;
                                                        d7b += rps.GBrutto;
                                                    }
                                                    else if( rps.Mwstsatz == 19 )
                                                    {
                                                        d19a += rps.Mwstbetrag;
                                                        d19n += rps.GBrutto - rps.Mwstbetrag;
                                                        d19b += rps.GBrutto;
                                                    }
                                                    else if( rps.Mwstsatz == 0 )
                                                    {
                                                        d0a += rps.Mwstbetrag;
                                                        d0n += rps.GBrutto - rps.Mwstbetrag;
                                                        d0b += rps.GBrutto;
                                                    }

                                                    dn_ges += rps.GBrutto - rps.Mwstbetrag;
                                                    db_ges += rps.GBrutto;
                                                }

                                                // Slots 1 and 2 get their rate only when their tax
                                                // sum is nonzero and 0 otherwise. Slot 3 gets rate 0
                                                // when its tax sum is nonzero and -1 otherwise. Net
                                                // and gross are written as summed in every case.
                                                if( d7a != 0 )
                                                {
                                                    rks.Mwstbetrag1 = d7a;
                                                    rks.Mwstsatz1 = 7;
                                                }
                                                else
                                                {
                                                    rks.Mwstbetrag1 = 0;
                                                    rks.Mwstsatz1 = 0;
                                                }

                                                if( d19a != 0 )
                                                {
                                                    rks.Mwstbetrag2 = d19a;
                                                    rks.Mwstsatz2 = 19;
                                                }
                                                else
                                                {
                                                    rks.Mwstbetrag2 = 0;
                                                    rks.Mwstsatz2 = 0;
                                                }

                                                if( d0a != 0 )
                                                {
                                                    rks.Mwstbetrag3 = d0a;
                                                    rks.Mwstsatz3 = 0;
                                                }
                                                else
                                                {
                                                    rks.Mwstbetrag3 = 0;
                                                    rks.Mwstsatz3 = -1;
                                                }

                                                rks.Nettobetrag1 = d7n;
                                                rks.Nettobetrag2 = d19n;
                                                rks.Nettobetrag3 = d0n;

                                                rks.Bruttobetrag1 = d7b;
                                                rks.Bruttobetrag2 = d19b;
                                                rks.Bruttobetrag3 = d0b;

                                                // Rechnungsbetrag gets the same gross sum as
                                                // Bruttobetrag. The hash is regenerated after all
                                                // fields are set and before saving.
                                                rks.Nettobetrag = dn_ges;
                                                rks.Bruttobetrag = db_ges;
                                                rks.Rechnungsbetrag = db_ges;

                                                rks.generateHash();
                                                rechkopfBean.save(rks, rks.Id);

                                                {
                                                    // The price detail named by the position's
                                                    // Referenzid is moved to the overnight account as
                                                    // well, matching the changed position.
                                                    BuchungposPreisdetailsStruct bpds = bpd.getBuchungposPreisdetail(tmpWSs.rps.Referenzid);
                                                    bpds.Konto = Constants.KONTO_UEBERNACHTUNG;
                                                    bpd.save(bpds, bpds.Id);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the count query returns nothing; the method ends without
                        // touching any invoice.
                        System.Windows.Forms.MessageBox.Show(
                            "Die erforderliche TMP-Tabelle ist vorhanden bzw. wurde nicht angelegt!",
                            "Passwort falsch",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Passwort ist falsch, Aktion wird nicht durchgeführt!",
                        "Passwort falsch",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnWsKorrekturListe_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Opens the correction log view modally, passing this form and the database.
            KorrekturProtokollDaldeTro korrProto = new KorrekturProtokollDaldeTro(this, this.m_db);
            korrProto.ShowDialog();
        }

        private void btnTagesabschlussDurchfuehren_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startTagesabschluss();
            
        }

        private void btnTagesabschlussArchiv_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startTagesabschlussArchiv();
        }

        private void btnKNXUebersicht_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startKNXSchalten();
        }

        private void btnZaehlerstande_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startKNXZaehlerstaende();
        }

        /// <summary>
        /// Uses the first part of the 'first;second' configuration as the meter datapoint and
        /// returns the device value divided by 1000, so raw 12345 gives 12.345. Returns -1 when the
        /// stored string is empty. Returns 0 when it does not split into exactly two parts, the
        /// number is 0, useBAOS is off or bi is null.
        /// </summary>
        public double getZaehlerwert(int dLeistungseinheitid)
        {
            double dZaehlerwert = 0.0;

            string zaehlerNr = new LeistungseinheitBean(m_db).getZaehlerNr(dLeistungseinheitid);
            if (zaehlerNr.Length > 0)
            {
                string[] zaehlerNrs = zaehlerNr.Split(';');

                if (zaehlerNrs.Length == 2)
                {
                    ushort niZaehlerNr = 0;

                    try
                    {
                        niZaehlerNr = (ushort)Int32.Parse(zaehlerNrs[0]);

                        // A datapoint of 0 is treated as not configured and skipped without a
                        // message.
                        if (niZaehlerNr > 0)
                        {
                            if (this.useBAOS && this.bi != null)
                            {
                                dZaehlerwert = this.bi.getZaehlerWert(niZaehlerNr) / 1000.0;
                                // A reading of exactly 0 is taken as a failed read and reported,
                                // but the 0 is still returned.
                                if (dZaehlerwert == 0)
                                {
                                    MessageBox.Show(
                                        string.Format("Zählerstand von Datenpunkt {0} konnte nicht ermittelt werden!", niZaehlerNr),
                                        "Fehler",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // Only FormatException from parsing is caught here; it shows this message
                        // and leaves the result at 0.
                        MessageBox.Show(
                            "Die Zählernummerkonfiguration ist falsch, der Zählerwert konnte nicht ermittelt werden!",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                dZaehlerwert = -1;
            }
            return dZaehlerwert;
        }

        /// <summary>
        /// Uses the second part of the configuration as the switching datapoint and sends bBoolVal
        /// to it through bi. A missing piece makes it do nothing silently; only a non-numeric part
        /// produces a message.
        /// </summary>
        public void stromSauleSchalten(int dLeistungseinheitid, bool bBoolVal)
        {
            string zaehlerNr = new LeistungseinheitBean(m_db).getZaehlerNr(dLeistungseinheitid);
            if (zaehlerNr.Length > 0)
            {
                string[] zaehlerNrs = zaehlerNr.Split(';');

                if (zaehlerNrs.Length == 2)
                {
                    ushort niZaehlerNr = 0;

                    try
                    {
                        niZaehlerNr = (ushort)Int32.Parse(zaehlerNrs[1]);

                        if (niZaehlerNr > 0)
                        {
                            if (this.useBAOS && this.bi != null)
                            {
                                this.bi.schalten(niZaehlerNr, bBoolVal);
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(
                            "Die Zählernummerkonfiguration ist falsch, der Zählerwert konnte nicht ermittelt werden!",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the switch state from the same second datapoint that stromSauleSchalten uses.
        /// Every case in which the device is not asked returns false, so false does not tell "off"
        /// apart from "not configured".
        /// </summary>
        public bool isStromAktiv(int dLeistungseinheitid)
        {
            bool bBoolVal = false;
            string zaehlerNr = new LeistungseinheitBean(m_db).getZaehlerNr(dLeistungseinheitid);
            if (zaehlerNr.Length > 0)
            {
                string[] zaehlerNrs = zaehlerNr.Split(';');

                if (zaehlerNrs.Length == 2)
                {
                    ushort niZaehlerNr = 0;

                    try
                    {
                        niZaehlerNr = (ushort)Int32.Parse(zaehlerNrs[1]);

                        if (niZaehlerNr > 0)
                        {
                            if (this.useBAOS && this.bi != null)
                            {
                                bBoolVal = this.bi.isAktiv(niZaehlerNr);
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show(
                            "Die Zählernummerkonfiguration ist falsch, der Zählerwert konnte nicht ermittelt werden!",
                            "Fehler",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return bBoolVal;
        }

        private void btnAdressenSelektieren_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            startAdressSelektion();
        }

        public void startAdressSelektion()
        {
            // The rights check runs before the window is created or reused.
            if (!m_userinfo.darfAdressSelektion())
            {
                System.Windows.Forms.MessageBox.Show(
                    "Sie haben für diesen Vorgang keine Berechtigung!",
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // Only one address selection window exists at a time. A missing or disposed one is
            // replaced by a new MDI child, shown maximised and without its own taskbar entry.
            if (dlgAdressSelektion == null || dlgAdressSelektion.IsDisposed)
            {
                dlgAdressSelektion = new AdressenSelektieren(this, m_db);
                dlgAdressSelektion.MdiParent = this;
                dlgAdressSelektion.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                dlgAdressSelektion.ShowInTaskbar = false;
                dlgAdressSelektion.Show();

                // The toolbar item returned by Add is kept in Tag, with ActivateAdressSelektion as
                // its click handler and image 5 from imageList1.
                dlgAdressSelektion.Tag = tsFenster.Items.Add(dlgAdressSelektion.Text, imageList1.Images[5], ActivateAdressSelektion);
            }

            // Runs for both a new and an existing window, so repeated calls just bring the window
            // to the front.
            dlgAdressSelektion.BringToFront();
        }

        private void btnVersionHinweis50108_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Versionshinweis50108 versHinw50108 = new Versionshinweis50108();
            versHinw50108.ShowDialog();
        }

        private void btnWiederherstellen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
        }

        private void timerCheckDBVersion_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while isNewDBVersion and the message box run, because the box
            // keeps processing messages and a running timer could raise more ticks and stack
            // dialogs. It is restarted afterwards, so the hint repeats on later ticks for as long
            // as a new version is detected.
            timerCheckDBVersion.Enabled = false;
            if( isNewDBVersion() )
            {
                System.Windows.Forms.MessageBox.Show(
                    "Aufgrund eines Updates ist ein Neustart des Programmes nötig, bitte Programm beenden und neu starten!",
                    "Hinweis",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

            }
            timerCheckDBVersion.Enabled = true;
        }

        #endregion
    }

}
