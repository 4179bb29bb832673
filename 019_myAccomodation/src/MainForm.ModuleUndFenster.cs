/*
 * Sets up the main window from the database and the license, and runs its login flow and MDI child
 * windows. checkWorkerModules looks up one worker record per licensed channel. It enables a
 * channel's check command only when that record's IP matches this workstation, then shows the
 * outcome in status bar panels 2 to 8. checkLizenz checks a license file against an embedded
 * certificate and falls back to an activation dialog. DoLogin runs the login dialog and, on
 * success, fills the status bar through updateStatusBar and the shared variable store through
 * setAblageWert. Child windows exist one per kind: each is created only when missing or disposed,
 * listed in tsFenster with the list item kept in its Tag, and brought forward by a matching
 * Activate handler.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.StatusBar;

using AccomodLicense;

namespace myAccomodation
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Works out which workstation runs each background module and which modules exist at all,
        /// then shows the result in the ribbon commands and status panels. The per-channel flags it
        /// sets (m_bOTAEvleRex, m_bOTABelvoRio, m_bOTAHNS, m_bOTADorderel, m_bOTADirs21, m_bTSE,
        /// m_bTSEServer, m_bAutoSIK) are fields of the form.
        /// </summary>
        public void checkWorkerModules()
        {
            // Panels 2 to 8 become plain text panels first, so the text and image set below are
            // shown. This happens even when m_db is null.
            uiStatusBar1.Panels[2].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[3].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[4].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[5].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[6].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[7].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            uiStatusBar1.Panels[8].PanelType = Janus.Windows.UI.StatusBar.StatusBarPanelType.Text;
            // With no database, nothing past this point runs. Every flag, command state and panel
            // visibility then keeps its earlier value.
            if (m_db != null)
            {
                // One bean serves every getModul lookup below. Each lookup is keyed by a fixed
                // module name and yields null when no worker record exists.
                ModulWorkerBean modulBean = new ModulWorkerBean(m_db);
                // Evlerex
                ModulWorkerStruct wstEvleRex = null;
                // Three outcomes per channel. License off, or license on but no record: the flag
                // is false and the check command is disabled. Record present: the flag is true,
                // and the check command is enabled only if the record's IP equals ArbeitsplatzIP.
                // For example, a record whose IP belongs to another workstation leaves
                // m_bOTAEvleRex true but otaCheckEvleRex disabled, which the panel below shows as
                // SLAVE.
                if (Lizenz.AnbindungEvleRex)
                {
                    wstEvleRex = modulBean.getModul("otawintop");
                    if (wstEvleRex != null)
                    {
                        m_bOTAEvleRex = true;
                        // Equals is called on the stored IPAdresse, so the record must carry a
                        // non-null address.
                        if (wstEvleRex.IPAdresse.Equals(ArbeitsplatzIP))
                        {
                            otaCheckEvleRex.Enabled = true;
                            // Only the owning workstation builds the schedule through
                            // setCTZeitplan and turns on the full-transfer command. This method
                            // never disables otaCheckEvleRexGesamtuebertrag.
                            setCTZeitplan();
                            otaCheckEvleRexGesamtuebertrag.Enabled = true;
                        }
                        else
                        {
                            otaCheckEvleRex.Enabled = false;
                        }
                    }
                    else
                    {
                        m_bOTAEvleRex = false;
                        otaCheckEvleRex.Enabled = false;
                    }
                }
                else
                {
                    m_bOTAEvleRex = false;
                    otaCheckEvleRex.Enabled = false;
                }
                // The full-sync command is only ever disabled here, never enabled. When the module
                // runs on another workstation, m_bOTAEvleRex is true and the command keeps its
                // existing state.
                if (!m_bOTAEvleRex)
                {
                    EvlerexKomplettSynchronisierung.Enabled = false;
                }

                // belvoRio
                ModulWorkerStruct wstBelvoRio = null;
                // Same three-way rule as EvleRex, using the otamyirs record, with no schedule and
                // no full-sync command.
                if (Lizenz.AnbindungBelvoRio)
                {
                    wstBelvoRio = modulBean.getModul("otamyirs");
                    if (wstBelvoRio != null)
                    {
                        m_bOTABelvoRio = true;
                        if (wstBelvoRio.IPAdresse.Equals(ArbeitsplatzIP))
                        {
                            otaCheckBelvoRio.Enabled = true;
                        }
                        else
                        {
                            otaCheckBelvoRio.Enabled = false;
                        }
                    }
                    else
                    {
                        m_bOTABelvoRio = false;
                        otaCheckBelvoRio.Enabled = false;
                    }
                }
                else
                {
                    m_bOTABelvoRio = false;
                    otaCheckBelvoRio.Enabled = false;
                }

                // DRATATRA
                ModulWorkerStruct wstDRATATRA = null;
                // Same rule with the otahns record. The flag for this channel is stored in
                // m_bOTAHNS.
                if (Lizenz.AnbindungDRATATRA)
                {
                    wstDRATATRA = modulBean.getModul("otahns");
                    if (wstDRATATRA != null)
                    {
                        m_bOTAHNS = true;
                        if (wstDRATATRA.IPAdresse.Equals(ArbeitsplatzIP))
                        {
                            otaCheckDRATATRA.Enabled = true;
                        }
                        else
                        {
                            otaCheckDRATATRA.Enabled = false;
                        }
                    }
                    else
                    {
                        m_bOTAHNS = false;
                        otaCheckDRATATRA.Enabled = false;
                    }
                }
                else
                {
                    m_bOTAHNS = false;
                    otaCheckDRATATRA.Enabled = false;
                }

                // Dorderel
                ModulWorkerStruct wstDorderel = null;
                // Same rule with the otavioma record.
                if (Lizenz.AnbindungDorderel)
                {
                    wstDorderel = modulBean.getModul("otavioma");
                    if (wstDorderel != null)
                    {
                        m_bOTADorderel = true;
                        if (wstDorderel.IPAdresse.Equals(ArbeitsplatzIP))
                        {
                            otaCheckDorderel.Enabled = true;
                        }
                        else
                        {
                            otaCheckDorderel.Enabled = false;
                        }
                    }
                    else
                    {
                        m_bOTADorderel = false;
                        otaCheckDorderel.Enabled = false;
                    }
                }
                else
                {
                    m_bOTADorderel = false;
                    otaCheckDorderel.Enabled = false;
                }
                // Like the EvleRex full sync, KomplettSynchronisierung is only switched off here,
                // when no Dorderel worker record applies. Otherwise it keeps its current state.
                if (!m_bOTADorderel)
                {
                    KomplettSynchronisierung.Enabled = false;
                }

                // Dirs21
                ModulWorkerStruct wstDirs21 = null;
                // Mirrors EvleRex with the otadirs21 record. The owning workstation also calls
                // setCTZeitplanDirs21 and enables the Dirs21 full-transfer command.
                if (Lizenz.AnbindungDirs21)
                {
                    wstDirs21 = modulBean.getModul("otadirs21");
                    if (wstDirs21 != null)
                    {
                        m_bOTADirs21 = true;
                        if (wstDirs21.IPAdresse.Equals(ArbeitsplatzIP))
                        {
                            otaCheckDirs21.Enabled = true;
                            setCTZeitplanDirs21();
                            otaCheckDirs21Gesamtuebertrag.Enabled = true;
                        }
                        else
                        {
                            otaCheckDirs21.Enabled = false;
                        }
                    }
                    else
                    {
                        m_bOTADirs21 = false;
                        otaCheckDirs21.Enabled = false;
                    }
                }
                else
                {
                    m_bOTADirs21 = false;
                    otaCheckDirs21.Enabled = false;
                }
                // Dirs21KomplettSynchronisierung follows the same disable-only rule as the other
                // full-sync commands.
                if (!m_bOTADirs21)
                {
                    Dirs21KomplettSynchronisierung.Enabled = false;
                }

                // A channel's panel is shown whenever its worker record exists, so other
                // workstations see it too, with the SLAVE text.
                if (wstEvleRex == null)
                {
                    uiStatusBar1.Panels[2].Visible = false;
                }
                else
                {
                    uiStatusBar1.Panels[2].Visible = true;
                    // The text comes from the check command's state set above. Disabled means
                    // another workstation owns the channel (SLAVE); enabled means this one waits
                    // for its next run.
                    if (!otaCheckEvleRex.Enabled)
                    {
                        uiStatusBar1.Panels[2].Text = "OTA EvleRex: SLAVE";
                    }
                    else
                    {
                        uiStatusBar1.Panels[2].Text = "OTA EvleRex: Warten";
                        // Only the EvleRex panel gets a tooltip, holding the current date and time
                        // as the last check.
                        uiStatusBar1.Panels[2].ToolTipText = String.Format("Letzter Check: {0} {1}", new object[] { DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString() });
                    }
                    // Images[1] marks at least one row from getNew; a null or empty list uses
                    // Images[0]. With the count guards, a one-image list and pending rows leave
                    // the panel image unchanged.
                    List<OtaBuchungenStruct> lobs = new OtaBuchungenBean(m_db).getNew();
                    if (lobs != null && lobs.Count > 0)
                    {
                        if (uiStatusBar1.ImageList.Images.Count > 1)
                        {
                            uiStatusBar1.Panels[2].Image = uiStatusBar1.ImageList.Images[1];
                        }
                    }
                    else
                    {
                        if (uiStatusBar1.ImageList.Images.Count > 0)
                        {
                            uiStatusBar1.Panels[2].Image = uiStatusBar1.ImageList.Images[0];
                        }
                    }
                }

                // Panel 3 shows the BelvoRio channel under the label TOMAS. It uses the same
                // visibility and SLAVE/Warten rule, without a tooltip.
                if (wstBelvoRio == null)
                {
                    uiStatusBar1.Panels[3].Visible = false;
                }
                else
                {
                    uiStatusBar1.Panels[3].Visible = true;
                    if (!otaCheckBelvoRio.Enabled)
                    {
                        uiStatusBar1.Panels[3].Text = "OTA TOMAS: SLAVE";
                    }
                    else
                    {
                        uiStatusBar1.Panels[3].Text = "OTA TOMAS: Warten";
                    }

                    // This is the same getNew query used for EvleRex, with no channel filter in
                    // this call.
                    List<OtaBuchungenStruct> lobsBelvoRio = new OtaBuchungenBean(m_db).getNew();

                    if (lobsBelvoRio != null && lobsBelvoRio.Count > 0)
                    {
                        // Unlike the EvleRex panel, this indexes Images[1] and Images[0] without a
                        // count check, so the image list needs at least two entries.
                        uiStatusBar1.Panels[3].Image = uiStatusBar1.ImageList.Images[1];
                    }
                    else
                    {
                        uiStatusBar1.Panels[3].Image = uiStatusBar1.ImageList.Images[0];
                    }
                }

                // Panel 4 repeats the rule for DRATATRA.
                if (wstDRATATRA == null)
                {
                    uiStatusBar1.Panels[4].Visible = false;
                }
                else
                {
                    uiStatusBar1.Panels[4].Visible = true;
                    if (!otaCheckDRATATRA.Enabled)
                    {
                        uiStatusBar1.Panels[4].Text = "OTA DRATATRA: SLAVE";
                    }
                    else
                    {
                        uiStatusBar1.Panels[4].Text = "OTA DRATATRA: Warten";
                    }

                    // Same unfiltered getNew query as the other panels, so panels 2 to 6 show the
                    // same image for the same data.
                    List<OtaBuchungenStruct> lobsDRATATRA = new OtaBuchungenBean(m_db).getNew();

                    if (lobsDRATATRA != null && lobsDRATATRA.Count > 0)
                    {
                        uiStatusBar1.Panels[4].Image = uiStatusBar1.ImageList.Images[1];
                    }
                    else
                    {
                        uiStatusBar1.Panels[4].Image = uiStatusBar1.ImageList.Images[0];
                    }
                }

                // Panel 5 repeats the rule for Dorderel.
                if (wstDorderel == null)
                {
                    uiStatusBar1.Panels[5].Visible = false;
                }
                else
                {
                    uiStatusBar1.Panels[5].Visible = true;
                    if (!otaCheckDorderel.Enabled)
                    {
                        uiStatusBar1.Panels[5].Text = "OTA Dorderel: SLAVE";
                    }
                    else
                    {
                        uiStatusBar1.Panels[5].Text = "OTA Dorderel: Warten";
                    }

                    List<OtaBuchungenStruct> lobsDorderel = new OtaBuchungenBean(m_db).getNew();

                    if (lobsDorderel != null && lobsDorderel.Count > 0)
                    {
                        uiStatusBar1.Panels[5].Image = uiStatusBar1.ImageList.Images[1];
                    }
                    else
                    {
                        uiStatusBar1.Panels[5].Image = uiStatusBar1.ImageList.Images[0];
                    }
                }

                // Panel 6 repeats the rule for Dirs21.
                if (wstDirs21 == null)
                {
                    uiStatusBar1.Panels[6].Visible = false;
                }
                else
                {
                    uiStatusBar1.Panels[6].Visible = true;
                    if (!otaCheckDirs21.Enabled)
                    {
                        uiStatusBar1.Panels[6].Text = "OTA Dirs21: SLAVE";
                    }
                    else
                    {
                        uiStatusBar1.Panels[6].Text = "OTA Dirs21: Warten";
                    }

                    List<OtaBuchungenStruct> lobsDirs21 = new OtaBuchungenBean(m_db).getNew();

                    if (lobsDirs21 != null && lobsDirs21.Count > 0)
                    {
                        uiStatusBar1.Panels[6].Image = uiStatusBar1.ImageList.Images[1];
                    }
                    else
                    {
                        uiStatusBar1.Panels[6].Image = uiStatusBar1.ImageList.Images[0];
                    }
                }
                // TSE
                btnTSEExport.Enabled = false;
                // btnTSEExport has just been disabled. It is enabled again only when a tse worker
                // record exists, on every workstation and not just the owning one.
                if (Lizenz.AnbindungTSE)
                {
                    ModulWorkerStruct wstTSE = modulBean.getModul("tse");
                    if (wstTSE != null)
                    {
                        m_bTSE = true;
                        btnTSEExport.Enabled = true;
                        // Server versus client is decided by Util.getIP(), not by ArbeitsplatzIP
                        // as the channels above are. When no record exists, m_bTSEServer keeps its
                        // earlier value.
                        if (wstTSE.IPAdresse.Equals(Util.getIP()))
                        {
                            m_bTSEServer = true;
                            uiStatusBar1.Panels[7].Text = "TSE-Servermodul aktiv";
                            // Server and client both use Images[0]. A missing record uses
                            // Images[2], and a missing TSE license uses Images[1].
                            uiStatusBar1.Panels[7].Image = uiStatusBar1.ImageList.Images[0];
                        }
                        else
                        {
                            m_bTSEServer = false;
                            uiStatusBar1.Panels[7].Text = "TSE-Clientmodul aktiv";
                            uiStatusBar1.Panels[7].Image = uiStatusBar1.ImageList.Images[0];
                        }
                    }
                    else
                    {
                        uiStatusBar1.Panels[7].Text = "TSE nicht aktiviert";
                        uiStatusBar1.Panels[7].Image = uiStatusBar1.ImageList.Images[2];
                        m_bTSE = false;
                    }
                }
                else
                {
                    m_bTSE = false;
                    uiStatusBar1.Panels[7].Text = "TSE-Lizenz nicht aktiv";
                    uiStatusBar1.Panels[7].Image = uiStatusBar1.ImageList.Images[1];
                }

                // DB Sicherungen
                ModulWorkerStruct wstDbSik = modulBean.getModul("dbsik");
                // The dbsik lookup runs without a license check. When no record exists, panel 8,
                // m_bAutoSIK and timerDBSik all keep their earlier state.
                if (wstDbSik != null)
                {
                    if (wstDbSik.IPAdresse.Equals(Util.getIP()))
                    {
                        // The panel starts with the not-configured text and Images[2]. That is
                        // replaced only when settings, settings.einst and dbsicherungspfad are all
                        // non-null; the nested checks test each level before reading the next.
                        uiStatusBar1.Panels[8].Visible = true;
                        uiStatusBar1.Panels[8].Text = "Automatische Sicherung nicht konfiguriert";
                        uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[2];

                        if (settings != null)
                        {
                            if (settings.einst != null)
                            {
                                if (settings.einst.dbsicherungspfad != null)
                                {
                                    m_bAutoSIK = true;
                                    // The timer runs only when loadSikTimes returns true. The
                                    // panel switches to the active text and Images[0] either way.
                                    timerDBSik.Enabled = loadSikTimes();
                                    uiStatusBar1.Panels[8].Text = "Automatische Sicherung aktiv";
                                    uiStatusBar1.Panels[8].Image = uiStatusBar1.ImageList.Images[0];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Another workstation owns the backups here, so this one turns its
                        // automatic backup off and hides panel 8.
                        m_bAutoSIK = false;
                        timerDBSik.Enabled = false;
                        uiStatusBar1.Panels[8].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// bValue switches commands 1 to 3 of the first group on the first ribbon tab, and tabs 1
        /// to 3. Command 0 and tab 0 are left as they are, so with false only those stay usable.
        /// </summary>
        public void setMandantExists(bool bValue)
        {
            ribbon1.Tabs[0].Groups[0].Commands[1].Enabled = bValue;
            ribbon1.Tabs[0].Groups[0].Commands[2].Enabled = bValue;
            ribbon1.Tabs[0].Groups[0].Commands[3].Enabled = bValue;

            ribbon1.Tabs[1].Enabled = bValue;
            ribbon1.Tabs[2].Enabled = bValue;
            ribbon1.Tabs[3].Enabled = bValue;
        }

        /// <summary>
        /// Compared by checkWorkerModules against each channel worker's IPAdresse. Whoever sets it
        /// decides which channel checks this workstation owns.
        /// </summary>
        public string ArbeitsplatzIP
        {
            get { return arbeitsplatzIP; }
            set { arbeitsplatzIP = value; }
        }
        /// <summary>
        /// Wraps _lic, which checkLizenz also assigns directly. checkWorkerModules reads its
        /// Anbindung flags once m_db is set, so a license object must be in place by then.
        /// </summary>
        public myAccomodLicense Lizenz
        {
            get { return _lic; }
            set { _lic = value; }
        }

        /// <summary>
        /// Returns the license object from ShowLicenseInfo. Returns null when activation is
        /// cancelled or no license.lic exists afterwards. _lic is updated along the way, so Lizenz
        /// can change even when the result is null.
        /// </summary>
        public myAccomodLicense checkLizenz()
        {
            myAccomodLicense tLic = null;
            // Get certificate public key data
            byte[] certificatePublicKeyData;

            string reason = string.Empty;
            LicenseStatus status;

            Assembly assembly = Assembly.GetExecutingAssembly();
            using (MemoryStream ms = new MemoryStream())
            {
                // The certificate must be embedded under exactly this resource name.
                // GetManifestResourceStream returns null otherwise, and the CopyTo call then
                // throws.
                assembly.GetManifestResourceStream("myAccomodation.velrivel.myaccomodation.crt").CopyTo(ms);
                certificatePublicKeyData = ms.ToArray();
            }
            // A separator is added only when needed: sAppPath C:\App and C:\App\ both give
            // C:\App\license.lic.
            string sLicensePath = sAppPath + ((!sAppPath.EndsWith("\\")) ? "\\" : "") + "license.lic";

            if (File.Exists(sLicensePath))
            {
                try
                {
                    // status and reason come back as out parameters. The as cast makes _lic null
                    // if the parsed object is not a myAccomodLicense.
                    _lic = LicenseHandler.ParseLicenseFromBASE64String(typeof(myAccomodLicense), File.ReadAllText(sLicensePath),
                                certificatePublicKeyData, out status, out reason) as myAccomodLicense;
                }
                catch (Exception e)
                {
                    // A read or parse failure becomes an invalid status, with the exception text
                    // as the reason, so the activation path below runs.
                    status = LicenseStatus.InvalidLicense;
                    reason = @"Lizenzdatei konnte nicht gelesen werden: " + e.ToString();
                }
            }
            else
            {
                status = LicenseStatus.InvalidLicense;
                reason = "Ihre Lizenz ist nicht gültig oder noch nicht aktiviert!";
            }

            // On a valid license the info dialog shows it, and tLic takes what ShowLicenseInfo
            // returns.
            if (status == LicenseStatus.ValidLicense)
            {
                using (LicenseInfo licInfo = new LicenseInfo())
                {
                    tLic = licInfo.licInfo.ShowLicenseInfo(_lic) as myAccomodLicense;
                }
            }
            else
            {
                // The reason is shown first. Then the activation dialog opens modally, owned by
                // this form and given the same certificate bytes, so the license it handles is
                // checked against the same key.
                MessageBox.Show(reason, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                using (ActivateLicense actL = new ActivateLicense(this as MainForm))
                {
                    actL.Owner = this;
                    actL.CertificatePublicKeyData = certificatePublicKeyData;

                    DialogResult res = actL.ShowDialog();
                    // Any result other than Cancel, plus an existing license.lic, leads to a
                    // second parse. Here the bare file name resolves against the process's current
                    // directory, not sAppPath.
                    if (res != DialogResult.Cancel && File.Exists("license.lic"))
                    {
                        _lic = LicenseHandler.ParseLicenseFromBASE64String(typeof(myAccomodLicense),
                            File.ReadAllText("license.lic"),
                            certificatePublicKeyData, out status, out reason) as myAccomodLicense;
                        using (LicenseInfo licInfo = new LicenseInfo())
                        {
                            tLic = licInfo.licInfo.ShowLicenseInfo(_lic) as myAccomodLicense;
                        }
                    }
                }
            }
            return tLic;
        }
        /// <summary>
        /// Recreates the home window when it has never been made or was disposed, as a maximized
        /// MDI child. Its list entry uses imageList1.Images[0], where the other windows here use
        /// Images[5].
        /// </summary>
        private void ShowHome()
        {
            if (dlgHome == null || dlgHome.IsDisposed)
            {
                // Any exception while building the window is swallowed, so ShowHome never throws.
                // dlgHome may then hold a form that was never shown.
                try
                {
                    dlgHome = new Home(this, m_db);
                    dlgHome.MdiParent = this;
                    dlgHome.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    dlgHome.ShowInTaskbar = false;
                    dlgHome.Show();
                    dlgHome.Tag = tsFenster.Items.Add(dlgHome.Text, imageList1.Images[0], ActivateHome);
                }
                catch (Exception ex)
                {


                }
            }
            // Runs on both paths, so a home window that already exists is simply brought forward.
            if (dlgHome != null)
            {
                dlgHome.BringToFront();
            }
        }
        public string VorlagenVerzeichnis
        {
            // settings.einst.data must be non-null. A backslash is added only if missing, so both
            // D:\daten and D:\daten\ give D:\daten\vorlagen.
            get
            {
                string sVerzeichnis = settings.einst.data;
                if (!settings.einst.data.EndsWith(@"\"))
                {
                    sVerzeichnis += @"\";
                }
                sVerzeichnis += "vorlagen";
                return sVerzeichnis;
            }
            // Assigning to this property has no effect; the path is always derived from settings.
            set
            {
            }
        }

        /// <summary>
        /// Refills tscbMandanten and preselects the client whose Id is 0, if one exists.
        /// </summary>
        private void fillMandanten()
        {
            fillMandanten(null, 0);
        }
        /// <summary>
        /// A null combo box falls back to tscbMandanten. The list is cleared and refilled, so each
        /// client shows once under its saved name. The client whose Id equals dSelectedValue is
        /// selected; if none match, none is selected.
        /// </summary>
        public void fillMandanten(ToolStripComboBox tscb, int dSelectedValue)
        {
            // Only this local variable is swapped for tscbMandanten, so a caller's own combo box
            // is used whenever one is passed.
            ToolStripComboBox tscbTemp = tscb;
            if (tscbTemp == null)
            {
                tscbTemp = tscbMandanten;
            }
            if (tscbTemp != null)
            {
                try
                {
                    if (tscbTemp.ComboBox != null)
                    {
                        if (tscbTemp.Items != null)
                        {
                            // The list is fetched before Clear, so the old items are dropped only
                            // after getMandanten has returned. Each entry is a ComboValue pairing
                            // the client's name with its Id.
                            List<MandantenStruct> l = m_bean.getMandanten();
                            tscbTemp.Items.Clear();
                            for (int i = 0; i < l.Count; i++)
                            {
                                int tmpIndex = tscbTemp.Items.Add(new ComboValue(l[i].Name, l[i].Id));

                                // If two clients share the matching Id, the later one wins, since
                                // each match overwrites SelectedIndex.
                                if (l[i].Id == dSelectedValue)
                                {
                                    tscbTemp.SelectedIndex = tmpIndex;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {


                }
            }
        }

        /// <summary>
        /// Does nothing until a user is logged in. Then it writes the user name to panel 0 and
        /// sVersion to panel 1, and enables three admin commands from that user's permissions.
        /// </summary>
        private void updateStatusBar()
        {
            if (m_userinfo != null)
            {
                uiStatusBar1.Panels[0].Text = String.Format("Angemeldeter Benutzer: {0}", new object[] { m_userinfo.Username });
                uiStatusBar1.Panels[1].Text = sVersion;

                btnEinstellungen.Enabled = m_userinfo.darfEinstellungenAendern();
                btnMandantenVerwalten.Enabled = m_userinfo.darfMandantenVerwalten();
                btnBenutzerVerwaltung.Enabled = m_userinfo.darfBenutzerVerwalten();
            }
        }
        /// <summary>
        /// Hands out the same status bar that checkWorkerModules and updateStatusBar write to.
        /// </summary>
        public UIStatusBar getStatusBar()
        {
            return uiStatusBar1;
        }
        private void btnBeenden_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// ShowDialog blocks the calling thread until the splash form closes, and m_sp must already
        /// exist.
        /// </summary>
        private void DoSplash()
        {
            m_sp.ShowDialog();
        }
        /// <summary>
        /// Same blocking behaviour for the wait dialog m_wd.
        /// </summary>
        private void DoWarten()
        {
            m_wd.ShowDialog();
        }
        /// <summary>
        /// Used for the first login and, through btnLogout_Click, for changing the user.
        /// </summary>
        private void DoLogin()
        {
            // Closes the client and user windows, which depend on the previous user's rights,
            // before a new login.
            if (dlgMandanten != null)
            {
                dlgMandanten.Close();
            }
            if (dlgUserProfile != null)
            {
                dlgUserProfile.Close();
            }

            m_login = new Login(this, m_db);
            DialogResult dr = m_login.ShowDialog();
            // The screen is read from the login dialog's handle, so a successful login can move
            // the main form to the monitor it was shown on.
            Screen scr = Screen.FromHandle(m_login.Handle);

            // Ignore is the forced password change path. It neither moves the form nor calls
            // registerLogon, unlike the OK path.
            if (dr == DialogResult.Ignore)
            {
                UserProfile up = new UserProfile(this, m_db);
                // The profile asks for the new password in its constructor and closes itself
                // when it was set.
                if (!up.IsDisposed)
                {
                    up.ShowDialog();
                }
                // The password change flag is reset whether or not the profile dialog was shown.
                m_userinfo.NeedsPwdChange = 0;
                WindowState = System.Windows.Forms.FormWindowState.Normal;
                ShowInTaskbar = true;
                updateStatusBar();
                // Stores the session values under CURRENTUSER and CURRENTLOGIN for getAblageWert.
                setAblageWert("CURRENTUSER", m_userinfo.Username);
                setAblageWert("CURRENTLOGIN", m_userinfo.Logon);
            }
            else if (dr == DialogResult.OK)
            {
                WindowState = System.Windows.Forms.FormWindowState.Normal;
                ShowInTaskbar = true;
                if (scr != null)
                {
                    // Puts the form's top-left corner at the top-left of that screen.
                    Location = scr.Bounds.Location;
                }
                updateStatusBar();
                setAblageWert("CURRENTUSER", m_userinfo.Username);
                setAblageWert("CURRENTLOGIN", m_userinfo.Logon);
                // Logs this workstation's IP as logged on. MainForm_FormClosing registers the
                // matching logoff.
                logonBean.registerLogon(Util.getIP());
            }
            else
            {
                // Any other result, such as a cancelled login, starts the closer timer. Its tick
                // closes the form and exits, so shutdown happens after DoLogin returns.
                closer.Enabled = true;
            }
        }
        /// <summary>
        /// Inserts or overwrites. Repeated logins therefore replace CURRENTUSER and CURRENTLOGIN
        /// instead of failing on an existing key.
        /// </summary>
        public void setAblageWert(string sKey, string sVal)
        {
            if (m_VariablenAblage.ContainsKey(sKey))
            {
                m_VariablenAblage[sKey] = sVal;
            }
            else
            {
                m_VariablenAblage.Add(sKey, sVal);
            }
        }
        /// <summary>
        /// Returns the value stored by setAblageWert, cast to String.
        /// </summary>
        public string getAblageWert(string sKey)
        {
            return (String)m_VariablenAblage[sKey];
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
        }
        private void btnEinstellungen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Permission is checked again at click time, since the ribbon state set by
            // updateStatusBar may be out of date.
            if (m_userinfo.darfEinstellungenAendern())
            {
                BasicSettings dlg = new BasicSettings(sAppPath, sSettingFile, m_db, this);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // baosip must be non-null. An empty address hides the BAOS ribbon and clears
                    // m_bUseBAOS, and any non-empty one shows it.
                    if (settings.einst.baosip.Length > 0)
                    {
                        ribbonBAOS.Visible = true;
                        m_bUseBAOS = true;
                    }
                    else
                    {
                        ribbonBAOS.Visible = false;
                        m_bUseBAOS = false;
                    }
                }
            }
            else
            {
                Constants.showNoUserRights();
            }
        }
        /// <summary>
        /// Opens the user profile window with no permission check of its own; it relies on the
        /// command's enabled state from updateStatusBar.
        /// </summary>
        private void btnBenutzerVerwaltung_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (dlgUserProfile == null || dlgUserProfile.IsDisposed)
            {
                dlgUserProfile = new UserProfile(this, m_db);
                dlgUserProfile.MdiParent = this;
                dlgUserProfile.ShowInTaskbar = false;
                dlgUserProfile.Show();
                dlgUserProfile.Tag = tsFenster.Items.Add(dlgUserProfile.Text, imageList1.Images[5], ActivateUserProfile);
                // Shrinking and restoring the width by one pixel leaves the size unchanged but
                // raises two resizes, so the layout is redone with the new child present.
                this.Width = this.Width - 1;
                this.Width = this.Width + 1;
            }
            dlgUserProfile.BringToFront();
        }
        /// <summary>
        /// The window is created only with permission. Afterwards, a user without the right has any
        /// open client window closed. With the right, the window exists at this point and is
        /// brought forward.
        /// </summary>
        private void btnMandantenVerwalten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (dlgMandanten == null || dlgMandanten.IsDisposed)
            {
                if (m_userinfo.darfMandantenVerwalten())
                {
                    dlgMandanten = new MandantenStamm(this, m_db);
                    dlgMandanten.MdiParent = this;
                    dlgMandanten.ShowInTaskbar = false;
                    dlgMandanten.Show();
                    dlgMandanten.Tag = tsFenster.Items.Add(dlgMandanten.Text, imageList1.Images[5], ActivateMandatenStamm);
                    this.Width = this.Width - 1;
                    this.Width = this.Width + 1;
                }
            }
            if (!m_userinfo.darfMandantenVerwalten())
            {
                if (dlgMandanten != null)
                    dlgMandanten.Close();
            }
            else
            {
                dlgMandanten.BringToFront();
            }
        }

        /// <summary>
        /// Click handler for the user profile entry in tsFenster. Like every Activate handler
        /// below, it brings its stored form forward and needs that field to be set.
        /// </summary>
        public void ActivateUserProfile(Object sender, EventArgs e)
        {
            dlgUserProfile.BringToFront();
        }
        /// <summary>
        /// Wired to the client window's list entry in btnMandantenVerwalten_Click.
        /// </summary>
        public void ActivateMandatenStamm(Object sender, EventArgs e)
        {
            dlgMandanten.BringToFront();
        }
        public void ActivateGrundstamm(Object sender, EventArgs e)
        {
            dlgGrundstamm.BringToFront();
        }
        public void ActivateBelegungsplan(Object sender, EventArgs e)
        {
            dlgBelegungsplan.BringToFront();
        }
        public void ActivateLeistungen(Object sender, EventArgs e)
        {
            dlgLeistungen.BringToFront();
        }
        public void ActivateGastdaten(object sender, System.EventArgs e)
        {
            dlgGastdaten.BringToFront();
        }
        public void ActivateEditorMulti(object sender, System.EventArgs e)
        {
            dlgEditorMulti.BringToFront();
        }
        public void ActivateVorlagen(object sender, System.EventArgs e)
        {
            dlgVorlagen.BringToFront();
        }
        public void ActivateAngebote(object sender, System.EventArgs e)
        {
            dlgAngebote.BringToFront();
        }
        public void ActivateTagAbschl(object sender, System.EventArgs e)
        {
            dlgTagAbschl.BringToFront();
        }
        public void ActivateTagAbschlArchiv(object sender, System.EventArgs e)
        {
            dlgTagAbschlArchiv.BringToFront();
        }
        public void ActivateKBS(object sender, System.EventArgs e)
        {
            dlgKBS.BringToFront();
        }
        public void ActivateKBZ(object sender, System.EventArgs e)
        {
            dlgKBZ.BringToFront();
        }
        public void ActivateKontenUndSalden(object sender, System.EventArgs e)
        {
            dlgKontenUndSalden.BringToFront();
        }
        public void ActivateStatistik(object sender, System.EventArgs e)
        {
            dlgStatistik.BringToFront();
        }
        public void ActivateStatistikAufenthalt(object sender, System.EventArgs e)
        {
            dlgStatistikAufenthalt.BringToFront();
        }
        public void ActivateStatistikUmsatz(object sender, System.EventArgs e)
        {
            dlgStatistikUmsatz.BringToFront();
        }
        public void ActivateStatistikUmsatzZL(object sender, System.EventArgs e)
        {
            dlgStatistikUmsatzZL.BringToFront();
        }
        public void ActivateEStatistik(object sender, System.EventArgs e)
        {
            dlgEStatistik.BringToFront();
        }
        public void ActivateDatevExport(object sender, System.EventArgs e)
        {
            dlgDatevExport.BringToFront();
        }
        public void ActivateAdressSelektion(object sender, System.EventArgs e)
        {
            dlgAdressSelektion.BringToFront();
        }
        public void ActivateBuchungsraten(object sender, System.EventArgs e)
        {
            dlgBuchungsraten.BringToFront();
        }
        public void ActivateKonditionen(object sender, System.EventArgs e)
        {
            dlgKonditionen.BringToFront();
        }
        public void ActivateRechnungErfassen(object sender, System.EventArgs e)
        {
            dlgRechnungErfassen.BringToFront();
        }
        public void ActivateZahlungErfassen(object sender, System.EventArgs e)
        {
            dlgZahlungErfassen.BringToFront();
        }
        public void ActivateZusatzleistungen(object sender, System.EventArgs e)
        {
            dlgZusatzleistungen.BringToFront();
        }
        public void ActivateImportProfil(object sender, System.EventArgs e)
        {
            dlgImportProfil.BringToFront();
        }
        public void ActivateMSExport(object sender, System.EventArgs e)
        {
            dlgMsExport.BringToFront();
        }
        public void ActivateTrustYouExport(object sender, System.EventArgs e)
        {
            dlgTrustYouExport.BringToFront();
        }
        public void ActivateOtaTransLogAuswertung(object sender, System.EventArgs e)
        {
            dlgOtaTransLogAuswertung.BringToFront();
        }
        public void ActivateAdressImport(object sender, System.EventArgs e)
        {
            dlgAdressImport.BringToFront();
        }
        /// <summary>
        /// Wired to the home window's list entry in ShowHome.
        /// </summary>
        public void ActivateHome(object sender, System.EventArgs e)
        {
            dlgHome.BringToFront();
        }

        public void ActivateHousekeepingReinigung(object sender, System.EventArgs e)
        {
            dlgHousekeepingReinigung.BringToFront();
        }

        public void ActivateHousekeepingReparaturen(object sender, System.EventArgs e)
        {
            dlgHousekeepingReparaturen.BringToFront();
        }

        public void ActivateHousekeepingLostAndFound(object sender, System.EventArgs e)
        {
            dlgHousekeepingLostAndFound.BringToFront();
        }

        public void ActivateGastAppUebersicht(object sender, System.EventArgs e)
        {
            dlgGastAppUebersicht.BringToFront();
        }

        public void ActivateGastNachrichten(object sender, System.EventArgs e)
        {
            dlgNachrichten.BringToFront();
        }

        public void ActivateGastinfoMailSenden(object sender, System.EventArgs e)
        {
            dlgGastinfoMailSenden.BringToFront();
        }

        public void ActivateEventplan(object sender, System.EventArgs e)
        {
            dlgEventplan.BringToFront();
        }

        public void ActivateEventstamm(object sender, System.EventArgs e)
        {
            dlgEventstamm.BringToFront();
        }

        public void ActivateEventBuchen(object sender, System.EventArgs e)
        {
            dlgEventBuchen.BringToFront();
        }

        public void ActivatePreCheckInProtokoll(object sender, System.EventArgs e)
        {
            dlgPreCheckInProtokoll.BringToFront();
        }

        /// <summary>
        /// Removes a window's entry from the window list; the item to pass is the one kept in that
        /// window's Tag.
        /// </summary>
        public void removeFromFensterliste(ToolStripItem tsi)
        {
            tsFenster.Items.Remove(tsi);
        }
        /// <summary>
        /// Close runs FormClosing, which closes the TSE services and logs off, before
        /// Application.Exit ends the message loop.
        /// </summary>
        private void closer_Tick(object sender, EventArgs e)
        {
            Close();
            Application.Exit();
        }
        private void btnLogout_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            DoLogin();
        }
        /// <summary>
        /// Each TSE service in listTSE is closed before the logoff is recorded. logonBean may still
        /// be null here, so one is created on demand to register the logoff for this IP.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (KeyValuePair<string, TSEService> kvp in listTSE)
            {
                kvp.Value.Close();
            }
            if (logonBean == null)
            {
                logonBean = new LogonBean(m_db);
            }
            logonBean.registerLogoff(Util.getIP());
        }
        /// <summary>
        /// Opens the services window only for users allowed to manage services. Others get a
        /// warning and nothing opens.
        /// </summary>
        private void btnKategorienVerwalten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfLeistungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Same single-instance pattern as the other windows: create and list it only when
            // missing or disposed, then always bring it forward.
            if (dlgLeistungen == null || dlgLeistungen.IsDisposed)
            {
                dlgLeistungen = new Leistungen(this, m_db);
                dlgLeistungen.MdiParent = this;
                dlgLeistungen.ShowInTaskbar = false;
                dlgLeistungen.Show();
                dlgLeistungen.Tag = tsFenster.Items.Add(dlgLeistungen.Text, imageList1.Images[5], ActivateLeistungen);
                this.Width = this.Width - 1;
                this.Width = this.Width + 1;
            }
            dlgLeistungen.BringToFront();
        }
        /// <summary>
        /// Same pattern for the base data window, gated by the general-parameters permission.
        /// </summary>
        private void btnGrundstammdaten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!m_userinfo.darfAllgemeineParameterAendern())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dlgGrundstamm == null || dlgGrundstamm.IsDisposed)
            {
                dlgGrundstamm = new GrundStamm(this, m_db);
                dlgGrundstamm.MdiParent = this;
                dlgGrundstamm.ShowInTaskbar = false;
                dlgGrundstamm.Show();
                dlgGrundstamm.Tag = tsFenster.Items.Add(dlgGrundstamm.Text, imageList1.Images[5], ActivateGrundstamm);
                this.Width = this.Width - 1;
                this.Width = this.Width + 1;
            }
            dlgGrundstamm.BringToFront();
        }
        private void btnBelegungsplan_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            starteBelegungsplan();
        }
        /// <summary>
        /// Public so code outside the ribbon can open the occupancy plan. It applies the same
        /// permission check as the button.
        /// </summary>
        public void starteBelegungsplan()
        {
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dlgBelegungsplan == null || dlgBelegungsplan.IsDisposed)
            {
                dlgBelegungsplan = new Belegungsplan(this, m_db);
                dlgBelegungsplan.MdiParent = this;
                dlgBelegungsplan.ShowInTaskbar = false;
                dlgBelegungsplan.Show();
                dlgBelegungsplan.Tag = tsFenster.Items.Add(dlgBelegungsplan.Text, imageList1.Images[5], ActivateBelegungsplan);
                this.Width = this.Width - 1;
                this.Width = this.Width + 1;
                // Maximizing only after the window is listed and the width nudged means it fills
                // the final MDI client area; an existing window keeps its current state.
                dlgBelegungsplan.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            dlgBelegungsplan.BringToFront();
        }
        private void btnGastdatenVerwalten_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Delegates to startGastdaten, which opens the guest data window.
            startGastdaten();
        }
    }
}
