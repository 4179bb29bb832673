/*
 * Runs the whole startup sequence of the main window before the user sees it. It first loads or
 * creates the settings XML next to the executable and offers a program update. It then checks the
 * license, shows a splash on a separate thread and verifies the server and the application
 * database, creating the database, version table and user table when they are missing before
 * upgrading the tables. After that it opens the shared connection m_db, sets ribbon areas from
 * license flags and database parameters, starts TSE services for matching USB drives, enforces
 * workstation count and license expiry, and finally runs the login. Later stages rely on fields
 * set by earlier ones, chiefly settings, Lizenz, m_sp and m_db, and many failure branches close
 * and null the splash, which is why later stages call it through m_sp?. The remaining members
 * reload settings, expose the BAOS flag, test the schema version and read or set the selected
 * client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BAOSInterface;
using myAccomodation.Properties;
using VersionHandling;
using static System.Int16;
using static System.Windows.Forms.Cursors;
using static System.Windows.Forms.FormWindowState;
using static System.Windows.Forms.HorizontalAlignment;
using static System.Windows.Forms.MessageBox;
using static System.Windows.Forms.MessageBoxButtons;
using static System.Windows.Forms.MessageBoxDefaultButton;
using static System.Windows.Forms.MessageBoxIcon;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;

namespace myAccomodation
{
    public partial class MainForm : Form
    {
        private readonly Hashtable m_VariablenAblage = new Hashtable();
        /// <summary>
        /// sDatei and sDatum are combined into sVersion in the constructor, so the initial value of
        /// sVersion is always overwritten before it is shown on the splash.
        /// </summary>
        public string sDatei = "5.4.001";
        public string sDatum = "05.10.2026";
        public string sVersion = "echt";
        /// <summary>
        /// Gets the install folder by cutting the executable file name off the full path, e.g.
        /// "C:\App\myAccomodation.exe" becomes "C:\App\". This relies on the executable's file name
        /// having exactly the length of "myAccomodation.exe".
        /// </summary>
        public string sAppPath = Application.ExecutablePath
            .Substring(0, Application.ExecutablePath.Length - "myAccomodation.exe".Length);
        /// <summary>
        /// Joined with sAppPath to give the full settings path; whether that file exists decides if
        /// the first-run dialogs are shown.
        /// </summary>
        private string sSettingFile = "myaccomodation.xml";
        public ArrayList listKillPID = new ArrayList();
        /// <summary>
        /// Keyed by the USB serial number of each TSE drive and filled only in the TSE stage of the
        /// constructor, one service per plugged-in drive whose serial matches its configured entry.
        /// </summary>
        public SortedDictionary<string, TSEService> listTSE = new SortedDictionary<string, TSEService>();

        public MainForm()
        {
            #region Allgemein

            // Must run first, because every later stage sets properties on designer controls such
            // as the ribbons, buttons and the client combo box.
            InitializeComponent();
            // For example, sDatei "1.2" and sDatum "01.01.2000" give "Version 1.2 vom 01.01.2000".
            sVersion = $@"Version {sDatei} vom {sDatum}";

            // A missing or broken icon resource is ignored, so it can never stop startup.
            try
            {
                Icon = Resources.accomodNeu;
            }
            catch (Exception)
            {
            }

            // Stored once here and used after login to initialise DirtyValsBean for this
            // workstation.
            ArbeitsplatzIP = Util.getIP();

            #endregion
           
            #region Ersteinstellungen

            // A missing settings file counts as first run: the user may install the database
            // server, then must fill in BasicSettings, which is expected to write the file.
            if (!System.IO.File.Exists(sAppPath + sSettingFile))
            {
                if (MessageBox.Show("Dies ist der erste Aufruf von myAccomodation, sofern noch keine Datenbank installiert wurde kann dies jetzt erfolgen. Datenbankinstallation jetzt starten?", "Datenbankinstallation",
                        YesNo, MessageBoxIcon.Question, Button1) == DialogResult.Yes)
                {
                    Util.InstallSQLServer(sAppPath);
                }

                // Cancelling this dialog leaves no usable settings, so the constructor closes the
                // form and stops.
                BasicSettings bt = new BasicSettings(sAppPath, sSettingFile,null, this);
                var dr = bt.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    Close();
                    return;
                }
            }

            // Checked again because the dialog can end without Cancel and still not write the
            // file; in that case startup stops without a message.
            if (System.IO.File.Exists(sAppPath + sSettingFile))
            {
                settings = new XmlSetting(sAppPath, sSettingFile);

                if (settings == null)
                {
                    MessageBox.Show("Einstellungen konnten nicht geladen werden!", "Fehler", OK, Error, Button1);
                    Close();
                    return;
                }
            }
            else
            {
                Close();
                return;
            }

            #endregion

            // Set to false when the user accepts a program update, which skips every later stage
            // so the updater can take over.
            var f_start = true;

            #region 0. Programm-Update-Prüfung & Update

            // A false result from checkProgrammUpdate is treated as "newer program available" and
            // leads to the update prompt.
            if (!checkProgrammUpdate())
            {
                //Update von myAccomodation durchführen
                if (MessageBox.Show("Es ist ein neues Programm-Update vorhanden, soll es jetzt installiert werden?", "Update", YesNo, Question, Button1) == DialogResult.Yes)
                {
                    // The data path is passed with every space replaced by %20, e.g. "C:\My Data"
                    // becomes "C:\My%20Data"; an empty string is passed when no settings are
                    // loaded.
                    runUpdateVersionCheck(sAppPath, settings == null? "" : settings.einst.data.Replace(" ", "%20"));
                    // closer.Enabled acts as the shutdown marker in this constructor; the
                    // post-login block checks it before finishing setup.
                    closer.Enabled = true;
                    f_start = false;
                }
            }
            #endregion

            if (f_start)
            {

                #region 1. Lizenz-Prüfung

                // A null result means no usable license, so the application exits before the
                // splash or any database work.
                Lizenz = checkLizenz();
                if (Lizenz == null)
                {
                    closer.Enabled = true;
                    Application.Exit();
                    return;
                }

                #endregion

                #region 2. Splash starten

                // DoSplash is started on its own thread while this constructor keeps feeding
                // status texts through setAktion.
                m_sp = new Splash();
                ThreadStart ts = DoSplash;
                Thread t = new Thread(ts);
                t.Start();
                m_sp.setAktion("Lizenz wird geprüft...");
                m_sp.setVersion(sVersion);
                m_sp.setBit(Util.is64BitOperatingSystem ? "64bit" : "32bit");
                // The license was already checked by checkLizenz above; these two status texts
                // only report that result.
                m_sp.setAktion("Lizenz wird geprüft - gültig");

                #endregion
                m_sp.setAktion("Datenbankverbindung wird geprüft...");

                #region 3. Datenbankverbindung vorhanden, bzw. Datenbankeinstellungen korrekt ?
                if (settings != null)
                {
                    // Stage 3 connects to the "master" database first, so server reachability is
                    // tested apart from whether the application database exists yet.
                    database db = null;
                    var bCancel = false;
                    try
                    {
                        // With Windows logon the master check passes empty user and password, but
                        // the application database checks below always pass dbuser and dbpassword.
                        if (settings.einst.usewinlogon)
                        {
                            db = new database(settings.einst.dbserver, "", "", "master");
                        }
                        else
                        {
                            db = new database(settings.einst.dbserver, settings.einst.dbuser, settings.einst.dbpassword,
                                "master");
                        }
                        var bReturn = true;
                        // When the server is unreachable, Yes starts the server installation and
                        // ends the program, while No reopens BasicSettings and tests the
                        // connection once more with the reloaded settings.
                        if (!db.checkConnectivity())
                        {

                            if (MessageBox.Show($"Aktuell ist der Datenbankserver nicht erreichbar - Fehler: {db.getLastError()}. Soll die Installation des SQL-Server gestartet werden?",
                                    "Datenbank nicht erreichbar", YesNo, Question, Button1) ==
                                DialogResult.Yes)
                            {
                                m_sp.DoClose();
                                m_sp = null;

                                // There is no return in this branch, so execution falls through to
                                // the final else, which also shows the cannot-start message and
                                // calls Application.Exit.
                                bReturn = false;
                                Util.InstallSQLServer(sAppPath);
                                MessageBox.Show("Accomodation wird jetzt beendet, bitte starten Sie es dann erneut!", "Hinweis", OK, Asterisk, Button1);
                                bCancel = true;
                                Close();
                            }
                            else
                            {
                                // The user can correct the server data here; settings is reloaded
                                // right after so the new values are used for the second test.
                                BasicSettings bt = new BasicSettings(sAppPath, sSettingFile,null, this);
                                var dr = bt.ShowDialog();
                                if (dr == DialogResult.Cancel)
                                {
                                    m_sp.DoClose();
                                    m_sp = null;

                                    bReturn = false;
                                    bCancel = true;
                                    Close();
                                    return;
                                }
                                settings = new XmlSetting(sAppPath, sSettingFile);

                                if (settings.einst.usewinlogon)
                                {
                                    db = new database(settings.einst.dbserver, "", "", "master");
                                }
                                else
                                {
                                    db = new database(settings.einst.dbserver, settings.einst.dbuser,
                                        settings.einst.dbpassword, "master");
                                }

                                // A second failure sets bCancel, which skips all later stages and
                                // leads to the cannot-start message.
                                if (!db.checkConnectivity())
                                {
                                    bReturn = false;
                                    bCancel = true;
                                }
                                else bReturn = true;
                            }
                        }
                        else bReturn = true;

                        // The server answers, so now the application database dbname is probed; a
                        // failed connection is taken to mean it does not exist yet and sets
                        // bUnbekannt.
                        if (bReturn)
                        {
                            database dbeigen = null;
                            var bUnbekannt = false;
                            try
                            {
                                dbeigen = new database(settings.einst.dbserver, settings.einst.dbuser,
                                    settings.einst.dbpassword, settings.einst.dbname);
                                if (!dbeigen.checkConnectivity())
                                {
                                    bUnbekannt = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception here closes the splash and leaves bUnbekannt false,
                                // so no database creation is attempted.
                                m_sp.DoClose();
                                m_sp = null;
                                MessageBox.Show(ex.ToString());
                            }
                            finally
                            {
                                // This connection is only a probe and is closed whether or not it
                                // succeeded.
                                dbeigen?.Close();
                            }

                            if (bUnbekannt)
                            {
                                m_sp.setAktion("SQL-Server erreichbar, Datenbank wird erzeugt...");
                                // This instance is built with the final flag true, unlike the
                                // instance used for the update check in stage 4.
                                var vers = new VersionHandling.VersionHandling(settings.einst.dbserver,
                                    settings.einst.dbname, settings.einst.dbuser,
                                    settings.einst.dbpassword, settings.einst.usewinlogon, true);

                                // Failure ends startup with a rights hint; success waits one
                                // second before going on to query the new database.
                                if (!vers.createDatabase(settings.einst.dbname))
                                {
                                    m_sp.DoClose();
                                    m_sp = null;
                                    MessageBox.Show("Die Datenbank konnte nicht angelegt werden, stellen Sie sicher dass der Benutzer die nötigen Rechte hat!",
                                        "Fehler", OK, Exclamation, Button1);
                                    Close();
                                    return;
                                    
                                }
                                else Thread.Sleep(1000);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in stage 3 is shown as full text, but bCancel keeps its
                        // value, so stage 4 still runs if it was not set before.
                        m_sp.DoClose();
                        m_sp = null;
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        db?.Close();
                    }

                #endregion

                    // Stages 4 onward run only if stage 3 did not set bCancel.
                    if (!bCancel)
                    {

                        #region 4. Prüfung auf Datenbankupdates

                        // m_sp may already be null here because several branches above close the
                        // splash.
                        m_sp?.setAktion("Prüfe Datenbank-Updates...");
                    
                        var cvers = new VersionHandling.VersionHandling(settings.einst.dbserver,
                            settings.einst.dbname, settings.einst.dbuser,
                            settings.einst.dbpassword, settings.einst.usewinlogon, false);

                        database cdbeigen = null;
                        cdbeigen = new database(settings.einst.dbserver, settings.einst.dbuser,
                                    settings.einst.dbpassword, settings.einst.dbname);
                        if (cdbeigen != null)
                        {
                            try
                            {
                                // A null result from the version query is treated as a missing
                                // schema.
                                var cv = cdbeigen.aSelectSQL("select * from version");
                                if (cv == null)
                                {
                                    m_sp?.DoClose();
                                    m_sp = null;

                                    // DefaultDesktopOnly shows the box on the default desktop;
                                    // answering No opens BasicSettings and then always closes,
                                    // whatever that dialog returns.
                                    if (MessageBox.Show("Aktuell ist noch keine Datenbank angelegt, soll diese jetzt angelegt werden?", "Datenbank anlegen", YesNo, Question, Button1,MessageBoxOptions.DefaultDesktopOnly) ==
                                        DialogResult.No)
                                    {
                                        BasicSettings bt = new BasicSettings(sAppPath, sSettingFile,null, this);
                                        bt.ShowDialog();
                                        m_sp?.DoClose();
                                        m_sp = null;
                                        Close();
                                        return;
                                    }
                                
                                    // On failure the error text is shown and Close is called
                                    // without return, so the code still re-reads the version
                                    // below.
                                    if (!cvers.createVersionTable(settings.einst.dbname))
                                    {
                                        m_sp?.DoClose();
                                        m_sp = null;
                                        MessageBox.Show(cvers.LastError);
                                        Close();
                                    }
                                    else Thread.Sleep(1000);
                                }

                                // Read again so a table created just above is picked up.
                                cv = cdbeigen.aSelectSQL("select * from version");

                                //Problem: manchmal nach frisch anlegen der Datenbanktabellen ist evtl. noch nicht Version aufrufbar
                                //Damit einiges nicht passt, wird versucht die Datenbank erneut zu öffnen!!!
                                if (cv == null)
                                {
                                    // Only one reopen is tried; if the query still returns null,
                                    // Close is called below.
                                    cdbeigen.Close();
                                    Thread.Sleep(1000);
                                    cdbeigen = new database(settings.einst.dbserver, settings.einst.dbuser,
                                        settings.einst.dbpassword, settings.einst.dbname);
                                    cv = cdbeigen.aSelectSQL("select * from version");
                                }

                                if (cv == null)
                                {
                                    Close();
                                }
                                else
                                {
                                    // Passes the number in the first field of the first version
                                    // row, which must hold a boxed int for the cast; a result of 1
                                    // or 2 means user-table work was done, and 2 means the admin
                                    // entry is new and still needs a password.
                                    var bWasInsert = cvers.createUserTable(settings.einst.dbname, (int) cv[0].getValue());
                                    if (bWasInsert == 1 || bWasInsert == 2)
                                    {
                                        if (cvers.LastError.Length > 0)
                                        {
                                            m_sp?.DoClose();
                                            m_sp = null;
                                            MessageBox.Show("Achtung Fehler beim Erzeugen der User-Table: " + cvers.LastError, "Fehler", OK, Exclamation, Button1);
                                        }
                                        else if (bWasInsert == 2) //Neu eintragen
                                        {
                                            // The password dialog opens only when the result was 2
                                            // and LastError is empty; OK with a non-null password
                                            // stores it for id "1" (the interpolated {1}) and
                                            // login "admin" over a fresh connection.
                                            UserPasswordChange upw = new UserPasswordChange();
                                            upw.setAdminLabelVisible();
                                            if (upw.ShowDialog() == DialogResult.OK)
                                            {
                                                if (upw.getPassword() != null)
                                                {
                                                    UserInfo st = new UserInfo();

                                                    // Any exception while setting the password is
                                                    // swallowed without a message, and the connection is
                                                    // still closed in finally.
                                                    database dbupdate = null;
                                                    try
                                                    {
                                                        dbupdate = new database(settings.einst.dbserver,settings.einst.dbuser,settings.einst.dbpassword,settings.einst.dbname);
                                                        if (dbupdate.checkConnectivity())
                                                        {
                                                            if (!st.updatePassword($"{1}", "admin",
                                                                upw.getPassword(), dbupdate))
                                                            {
                                                                m_sp?.DoClose();
                                                                m_sp = null;
                                                                MessageBox.Show("Passwort für Admin-Kennung konnte nicht gesetzt werden! Bitte geben Sie beim ersten Login admin in Kennung und lassen Sie das Passwort leer. Sie werden dann erneut nach einem Passwort gefragt.",
                                                                    "Fehler",OK,Exclamation,Button1);
                                                            }                                         
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }
                                                    finally
                                                    {
                                                        dbupdate?.Close();
                                                    }
                                                    
                                                }
                                            }
                                            else
                                            {
                                                // Cancelling the password dialog only shows how to
                                                // set the admin password at first login; startup
                                                // continues.
                                                m_sp?.DoClose();
                                                m_sp = null;
                                                MessageBox.Show("Bitte geben Sie beim ersten Login admin in Kennung und lassen Sie das Passwort leer. Sie werden dann erneut nach einem Passwort gefragt.",
                                                "Fehler", OK, Exclamation, Button1);
                                            }
                                        }
                                    }

                                    // The version is read again after the user-table step and its
                                    // first value is passed to checkTables with the database name.
                                    cv = cdbeigen.aSelectSQL("select * from version");
                                    cvers.checkTables((int) cv[0].getValue(), settings.einst.dbname);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions in stage 4 are shown as full text, but startup
                                // continues to stage 5.
                                m_sp?.DoClose();
                                m_sp = null;
                                MessageBox.Show(ex.ToString());
                            }
                            finally
                            {
                                // This connection serves only the version and table checks; the
                                // program connection m_db is opened separately in stage 5.
                                cdbeigen.Close();
                            }
                        }

                        #endregion

                    
                        #region 5. Datenbankverbindung öffnen

                        m_sp?.setAktion("Datenbankverbindung öffnen...");
                        var bCancel2 = false;
                        try
                        {
                            // m_db is the connection kept for the rest of the program; the beans
                            // created below and after login all receive it.
                            m_db = new database(settings.einst.dbserver, settings.einst.dbuser,
                                settings.einst.dbpassword, settings.einst.dbname);

                            // One retry after one second; a second failure shows the error, opens
                            // BasicSettings, sets bCancel2 and exits.
                            if (!m_db.checkConnectivity())
                            {
                                Thread.Sleep(1000);
                                if (!m_db.checkConnectivity())
                                {

                                    m_sp?.DoClose();
                                    m_sp = null;
                                    MessageBox.Show($"Aktuell ist der Datenbankserver nicht erreichbar - Fehler: {m_db.getLastError()}",
                                        "Datenbank nicht erreichbar", OK, Error, Button1);
                                    BasicSettings bt = new BasicSettings(sAppPath, sSettingFile,null, this);
                                    bt.ShowDialog();
                                    bCancel2 = true;
                                    Close();
                                    Application.Exit();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // After an exception bCancel2 stays false, so stage 6 still runs, but
                            // m_db may be null or unconnected, which is why the next stages check
                            // it for null.
                            m_sp?.DoClose(); 
                            m_sp = null;
                            MessageBox.Show(ex.ToString());
                            Close();
                        }

                        #endregion

                        if (!bCancel2)
                        {

                            #region 6. Mandanten-Betreiber Settings

                            m_sp?.setAktion("Fast fertig...");
                            if (m_db != null)
                            {
                                m_bean = new MandantenBean(m_db, m_userinfo);
                                fillMandanten();

                                // With no clients in the list, setMandantExists(false) is called;
                                // otherwise the first client is selected.
                                if (tscbMandanten.ComboBox != null)
                                {
                                    if (tscbMandanten.Items.Count > 0)
                                    {
                                        tscbMandanten.SelectedIndex = 0;
                                    }
                                    else setMandantExists(false);
                                }
                            }

                            //Hauptfenster minimieren!
                            WindowState = Minimized;
                            // The window is minimized and hidden from the taskbar during the
                            // remaining checks; after login it is made visible and maximized
                            // again.
                            ShowInTaskbar = false;

                            #endregion

                            #region 7. BAOS-Anbindung

                            // BAOS is used only when the license flag StromAPI is set and baosip
                            // is non-empty; m_bUseBAOS is what useBAOS returns after login.
                            if (Lizenz.StromAPI && settings.einst.baosip != null && settings.einst.baosip.Length > 0)
                            {
                                ribbonBAOS.Visible = true;
                                m_bUseBAOS = true;
                            }
                            else
                            {
                                ribbonBAOS.Visible = false;
                                m_bUseBAOS = false;
                            }

                            #endregion

                            #region 8. DATEV-Anbindung

                            // The export button simply follows the license flag.
                            if (Lizenz.DatevSchnittstelle)
                            {
                                btnDatevExport.Enabled = true;
                            }
                            else
                            {
                                btnDatevExport.Enabled = false;
                            }

                            #endregion

                            #region 9. Schnittstellen DRATATRA/AvvaWare, Hoicom-Sachsen, belvoRio, Bedarfserhebung, Dirs21

                            // The interfaces tab shows for any of the five licences, but
                            // ribbonGroup10 inside it shows only for belvoRio.
                            if (Lizenz.AnbindungDRATATRA || Lizenz.AnbindungBelvoRio || Lizenz.AnbindungEvleRex || Lizenz.AnbindungDorderel || Lizenz.AnbindungDirs21)
                            {
                                this.ribbonSchnittstellen.Visible = true;

                                if (Lizenz.AnbindungBelvoRio)
                                {
                                    ribbonGroup10.Visible = true;
                                }
                                else
                                {
                                    ribbonGroup10.Visible = false;
                                }
                            }
                            else
                            {
                                this.ribbonSchnittstellen.Visible = false;
                            }

                            #endregion


                            // The splash is closed here, before the parameter checks, the TSE
                            // checks and the license dialogs.
                            m_sp?.DoClose();
                            m_sp = null;

                            #region 10. App-Anbindung

                            if (m_db != null)
                            {
                                // The ribbon tab is shown only when the parameter value is exactly
                                // "Ja", since Equals is case-sensitive; a missing parameter leaves
                                // the designer visibility unchanged.
                                ParameterStruct parameter = new ParameterBean(m_db).get("APP-Anbindung");
                                if (parameter != null)
                                {
                                    if (parameter.Wert.Equals("Ja"))
                                    {
                                        ribbonTab4.Visible = true;
                                    }
                                    else
                                    {
                                        ribbonTab4.Visible = false;
                                    }

                                }
                            }

                            #endregion

                            #region 10b. Eventmanagement

                            if (m_db != null)
                            {
                                // Same pattern as above: "Ja" shows ribbonGroup2, any other value
                                // hides it, and a missing parameter changes nothing.
                                ParameterStruct parameter = new ParameterBean(m_db).get("Eventmanagement");
                                if (parameter != null)
                                {
                                    if (parameter.Wert.Equals("Ja"))
                                    {
                                        ribbonGroup2.Visible = true;
                                    }
                                    else
                                    {
                                        ribbonGroup2.Visible = false;
                                    }

                                }
                            }

                            #endregion

                            #region 11. TSE-Services starten

                            // TSE services start only on the machine whose IP matches the IP
                            // stored for the "tse" worker module, so other workstations skip this
                            // block.
                            if (Lizenz.AnbindungTSE)
                            {
                                mwb = new ModulWorkerBean(m_db);
                                mwsTSE = mwb.getModul("tse");
                                if (mwsTSE != null && mwsTSE.IPAdresse.Equals(Util.getIP()))
                                {

                                    tseSettBean = new TSESettingsBean(m_db);
                                    var tseSettings = tseSettBean.getAll();
                                    Hashtable htPorts = new Hashtable();
                                    foreach (var tSeSettingsStruct in tseSettings)
                                    {
                                        // The drive letter plus a colon, e.g. "E:", is used to
                                        // read the USB serial; only a setting whose stored serial
                                        // matches the drive that is actually present starts a
                                        // service.
                                        var tsestatus = Util.getUSBSerialNr($"{tSeSettingsStruct.Laufwerk}" + ":");

                                        if (tSeSettingsStruct.USBSerNr.Equals(tsestatus))
                                        {
                                            // htPorts maps each port to the serial that claimed it
                                            // first; a later setting with the same port but a
                                            // different serial is reported and skipped, and one
                                            // with the same serial is skipped silently.
                                            if (!htPorts.ContainsKey(tSeSettingsStruct.IPPort))
                                            {
                                                // The log folder is the data path plus "tselog",
                                                // adding a backslash only when it is missing, e.g.
                                                // "D:\daten" becomes "D:\daten\tselog"; the service
                                                // gets the first character of Laufwerk as its drive
                                                // letter.
                                                listTSE.Add(tSeSettingsStruct.USBSerNr, new TSEService(tSeSettingsStruct.Laufwerk.ToCharArray()[0], settings.einst.data + (settings.einst.data.EndsWith("\\") ? "" : "\\") + "tselog",tSeSettingsStruct.TimePIN,tSeSettingsStruct.IPPort));

                                                htPorts.Add(tSeSettingsStruct.IPPort,tSeSettingsStruct.USBSerNr);
                                            }
                                            else
                                            {
                                                if (!((string)htPorts[tSeSettingsStruct.IPPort]).Equals(tSeSettingsStruct.USBSerNr))
                                                {
                                                    MessageBox.Show("Fehlerhafte TSE-Konfiguration, IP-Port wurde doppelt vergeben! Mindestens ein TSE-Service wurde nicht gestartet!",
                                                        "Fehler", OK, Error, Button1);
                                                }
                                            }
                                            
                                        }
                                    }
                                }
                           
                            }

                            #endregion


                            // This only disables the button; when the flag is set, the button
                            // keeps its designer state.
                            if (!Lizenz.MeldescheinExport)
                            {
                                btnMsExport.Enabled = false;
                            }


                            // Volume licenses with a positive seat count refuse to start when the
                            // count is below current stations plus one; e.g. 3 seats with 3
                            // stations gives 3 < 4 and refuses, while 2 stations gives 3 < 3 and
                            // is allowed. A count of 0 is never limited.
                            logonBean = new LogonBean(m_db);
                            var littype = Lizenz.Type;
                            //Pro-Server heißt: volume und 0 Arbeitsplätze
                            //gekaufte Arbeitsplätzzahl heißt: wenn Lizenz < anzahl arbeitsplätze starten                  
                            if (littype.Equals("Volume") && Lizenz.AnzahlArbeitsplaetze > 0 &&
                                Lizenz.AnzahlArbeitsplaetze < logonBean.getCurrentStationsCount() + 1)
                            {
                                MessageBox.Show("Die maximal erlaubte Anzahl an Arbeitsplätzen ist bereits erreicht!",
                                        "Fehler", OK, Asterisk, Button1);
                                Application.Exit();
                                closer.Enabled = true;
                                return;
                            }

                            // A validity date before today counts as expired: LizenzErneuern(true)
                            // runs and startup stops before login.
                            DateTime tGueltigkeit = Lizenz.LizenzGueltigkeit;
                            if (tGueltigkeit.CompareTo(DateTime.Today) < 0)
                            {
                                MessageBox.Show("Ihre Lizenz ist abgelaufen, bitte erneuern Sie die Lizenz!",
                                        "Fehler", OK, Asterisk, Button1);
                                LizenzErneuern(true);
                                return;
                            }

                            tGueltigkeit = Lizenz.LizenzGueltigkeit;
                            // Warns when fewer than 30 days remain; e.g. 5 days left gives "5
                            // Tagen" and 1 day gives "1 Tag".
                            if (tGueltigkeit.CompareTo(DateTime.Today.AddDays(30)) < 0)
                            {

                                tGueltigkeit = Lizenz.LizenzGueltigkeit;
                                var iDiff = tGueltigkeit.Subtract(DateTime.Today).Days;
                                MessageBox.Show($"Achtung Ihre läuft in {iDiff} Tag{(iDiff > 1 ? "en" : "")} ab. Es ist dann keine Nutzung der Software mehr möglich. Erneuern Sie bitte ihre Lizenz!",
                                        "Fehler", OK, Asterisk, Button1);
                            }

                        

                            
                            // The window stays hidden during DoLogin; if the login enables closer,
                            // the rest of the setup is skipped.
                            this.Visible = false;
                            DoLogin();
                            if (!closer.Enabled)
                            { 
                            // Initialised after login with the workstation IP taken at the start
                            // of the constructor.
                            m_DirtyVal = new DirtyValsBean(m_db);
                            m_DirtyVal.init(ArbeitsplatzIP);

                            // The home view is built before the window is shown maximized and the
                            // worker modules are checked.
                            ShowHome();
                            this.Visible = true;
                            WindowState = Maximized;
                            checkWorkerModules();

                            // A BAOS init failure is only reported; the program keeps running
                            // without a working handler.
                            if (useBAOS)
                            {
                                bi = new BAOSInterfaceHandler(settings.einst.baosip);
                                if (!bi.m_bInitOk)
                                {
                                    MessageBox.Show(bi.m_sLastError, "Fehler", OK, Exclamation, Button1);
                                }
                            }

                            if (Lizenz.AnbindungMeldeschein)
                            {
                                timerAcrobatClose.Enabled = true;
                            }
                            // Started after every successful login, whatever the license flags.
                            timerCheckDBVersion.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // Reached when settings is null or stage 3 set bCancel; both the form and
                        // the application are shut down.
                        MessageBox.Show("Programm kann nicht gestartet werden, da keine Datenbankverbindung möglich ist!", "Fehler", OK, Error, Button1);
                        Close();
                        //zugleich Programmabbruch                      
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the XML file so changes written by BasicSettings apply to later code that reads
        /// settings.einst.
        /// </summary>
        public void reloadSettings()
        {
            settings = new XmlSetting(sAppPath, sSettingFile);
        }

        /// <summary>
        /// Wraps m_bUseBAOS, which stage 7 sets from the license flag and the configured BAOS IP.
        /// </summary>
        public bool useBAOS
        {
            get => m_bUseBAOS;
            set => m_bUseBAOS = value;
        }

        /// <summary>
        /// Compares the highest version nr with 277, e.g. 278 returns true and 277 returns false; a
        /// null or empty result also returns false, and m_db must already be open.
        /// </summary>
        public bool isNewDBVersion()
        {
            var r = false;
            //letzter Block eingebaut 277, also 278 ist kritisch: neue Datenbankversion eingezogen!
            dbfield[] m = m_db.aSelectSQL("select max(nr) from version");
            if (m != null && m.Length > 0 && (int) m[0].getValue() > 277)
            {
                r = true;
            }

            return r;
        }



        /// <summary>
        /// Returns the Value of the selected ComboValue, and 0 when nothing is selected or the item
        /// cannot be read, e.g. an InvalidCastException for another item type, so 0 stands for no
        /// client.
        /// </summary>
        public int getCurrentMandant()
        {
            try
            {
                if (tscbMandanten.SelectedItem != null)
                {
                    return ((ComboValue) tscbMandanten.SelectedItem).Value;
                }
                return 0;
            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Passes the inner ComboBox of the toolstrip combo to Util.selectComboBoxValue together
        /// with the client id to select.
        /// </summary>
        public void setCurrentMandant(int dCurrentMandantId)
        {
            Util.selectComboBoxValue(tscbMandanten.ComboBox, dCurrentMandantId);
        }
    }
}
