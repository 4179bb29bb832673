/*
 * Loads the stored connection, path and option values from an XmlSetting file into the dialog's
 * controls. On Save it checks them, writes them back and runs a helper program that rewrites the
 * application config file. Separately, the module check boxes write to the database straight away
 * through ModulWorkerBean, each one matching a stored workstation IP against this workstation's
 * IP. The constructor must run before Load, which fills the fields from the XmlSetting the
 * constructor built. Closing the form by any route makes the main form recheck its worker modules.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Summary description for BasicSettings.
    /// </summary>
    public class BasicSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor from the program directory and settings file name. Load copies
        /// its einst values into the controls, and Save copies the controls back into einst and
        /// persists them with saveXML.
        /// </summary>
        private XmlSetting xml;
        /// <summary>
        /// Program directory. It gives the settings file location and is shown read-only in
        /// tbProgPfad. runConfigWrite appends the helper exe name to it directly, so it needs a
        /// trailing separator for that path to resolve.
        /// </summary>
        private string m_sAppPath = "";
        private string m_sSettingFile = "";
        private System.Windows.Forms.TextBox tbProgPfad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnEinstellungSpeichern;
        private System.Windows.Forms.TextBox editDbServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox editDbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox editDbUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox editDbPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox editData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox editWorkstationid;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox cbUseWinLogon;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbOtaModulIRS;
        private System.Windows.Forms.CheckBox cbOtaModulEvleRex;
        private Label label8;
        private CheckBox cbBetaUpdates;
        private CheckBox cbRechnungKomprimieren;
        private TextBox tbKNXIP;
        private Label labelKNXIP;
        private Label labelKNX;
        private TextBox tbDBSicherungspfad;
        private Label label9;
        private CheckBox cbTSEServermodul;
        private CheckBox cbOtaModulDRATATRA;
        private CheckBox cbAutoSicherung;
        private CheckBox cbOtaModulDorderel;
        /// <summary>
        /// Main form. It supplies the licence flags, this workstation's IP and the current user id,
        /// and it receives the reloadSettings, checkWorkerModules and Close calls.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// May be null. In that case the module group is hidden, mwb is never created, and every
        /// module handler returns at its first check without touching the database.
        /// </summary>
        private database m_db;
        private CheckBox cbBuchBestKomprimieren;
        private CheckBox cbZUGfERD;
        private CheckBox cbOtaModulDirs21;
        private CheckBox cbCompressDBSik;
        /// <summary>
        /// Created only when m_db is non-null. Every module read, save and delete in this form goes
        /// through it.
        /// </summary>
        private ModulWorkerBean mwb;
        /// <summary>
        /// Shared scratch record. The constructor and each module handler overwrite it with a fresh
        /// getModul result before reading it, so nothing carries over from one use to the next.
        /// </summary>
        private ModulWorkerStruct mws;
        /// <summary>
        /// True from construction until the end of Load. Only the cbZUGfERD handler reads it, to
        /// stay silent while Load assigns that box from the stored value.
        /// </summary>
        private bool bLoading;

        /// <summary>
        /// Container that owns errorProvider1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public BasicSettings(string sAppPath, string sSettingFile, database db, MainForm f)
        {
            // Must come first: the controls used below are created here, and their CheckedChanged
            // handlers are attached here too.
            InitializeComponent();

            bLoading = true;
            m_sAppPath = sAppPath;
            tbProgPfad.Text = m_sAppPath;
            m_sSettingFile = sSettingFile;
            // Reads the settings now, so xml.einst is already filled when Load copies it into the
            // controls.
            xml = new XmlSetting(m_sAppPath, m_sSettingFile);

            m_db = db;
            m_f = f;

            // die Arbeitsplatzbezogenen Module werden aktiviert, wenn dieser PC der Arbeitsplatzbezogene ist
            // Lizenzen werden berücksichtigt
            if (m_db == null)
            {
                // Without a database no module assignment can be read or written, so the whole
                // group is hidden. The KNX controls are left as the designer set them in this
                // case.
                groupBox1.Visible = false;
            }
            else
            {
                mwb = new ModulWorkerBean(m_db);
                // The box is ticked only if the row for this key exists and its IP string exactly
                // equals this workstation's IP. The handler is already attached, so ticking here
                // raises otaModulEvleRex_CheckedChanged. That handler finds its own IP and saves
                // the row again with a new Lastchange and this user's id.
                if (m_f.Lizenz.AnbindungEvleRex)
                {
                    mws = mwb.getModul("otawintop");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbOtaModulEvleRex.Checked = true;
                    }
                }
                else
                {
                    // The box is unticked from the designer and is now disabled, so it cannot be
                    // assigned. Changing Enabled raises no CheckedChanged, so nothing is written.
                    cbOtaModulEvleRex.Enabled = false;
                }
                if (m_f.Lizenz.AnbindungBelvoRio)
                {
                    mws = mwb.getModul("otamyirs");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbOtaModulIRS.Checked = true;
                    }
                }
                else
                {
                    cbOtaModulIRS.Enabled = false;
                }
                if (m_f.Lizenz.AnbindungDRATATRA)
                {
                    mws = mwb.getModul("otahns");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbOtaModulDRATATRA.Checked = true;
                    }
                }
                else
                {
                    cbOtaModulDRATATRA.Enabled = false;
                }
                if (m_f.Lizenz.AnbindungDorderel)
                {
                    mws = mwb.getModul("otavioma");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbOtaModulDorderel.Checked = true;
                    }
                }
                else
                {
                    cbOtaModulDorderel.Enabled = false;
                }
                if (m_f.Lizenz.AnbindungDirs21)
                {
                    mws = mwb.getModul("otadirs21");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbOtaModulDirs21.Checked = true;
                    }
                }
                else
                {
                    cbOtaModulDirs21.Enabled = false;
                }
                if (m_f.Lizenz.AnbindungTSE)
                {
                    mws = mwb.getModul("tse");
                    if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        cbTSEServermodul.Checked = true;
                    }
                }
                else
                {
                    cbTSEServermodul.Enabled = false;
                }
                // The backup module has no licence flag, so this lookup runs whenever a database
                // is present.
                mws = mwb.getModul("dbsik");
                if (mws != null && mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                {
                    cbAutoSicherung.Checked = true;
                }
                // The KNX IP controls are shown only with the StromAPI licence; without it the box
                // is also emptied. Load runs after this and sets tbKNXIP.Text again from the
                // stored baosip, so Save writes back that stored value even while the box is
                // hidden.
                if (m_f.Lizenz.StromAPI)
                {
                    labelKNXIP.Visible = true;
                    tbKNXIP.Visible = true;
                    labelKNX.Visible = true;
                }
                else
                {
                    labelKNXIP.Visible = false;
                    tbKNXIP.Visible = false;
                    tbKNXIP.Text = "";
                    labelKNX.Visible = false;
                }
            }
        }


        /// <summary>
        /// Escape also lands here, because btnCancel is the form's CancelButton. No settings are
        /// written, and BasicSettings_FormClosing still runs afterwards.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Schliessen ohne Änderungen vorzunehmen
            Close();
        }

        /// <summary>
        /// Runs after the constructor, when the form is first shown.
        /// </summary>
        private void BasicSettings_Load(object sender, System.EventArgs e)
        {
            // holt sich die aktuellen einstellungen aus der Einstellungsdatei
            if ((xml.einst.dbserver != null) && (xml.einst.dbserver.Length > 0))
            {
                // An empty or null stored value leaves the designer's preset text in place; for
                // example, an empty dbserver keeps the preset server text.
                editDbServer.Text = xml.einst.dbserver;
            }
            if ((xml.einst.dbname != null) && (xml.einst.dbname.Length > 0))
            {
                editDbName.Text = xml.einst.dbname;
            }
            // SQL logon is chosen only when both user and password are non-empty; a user with an
            // empty password, for example, ticks Windows logon. The box starts ticked, so only the
            // false assignment raises cbUseWinLogon_CheckedChanged and enables the two fields.
            if ((xml.einst.dbuser != null) && (xml.einst.dbpassword != null) && (xml.einst.dbuser.Length > 0) && (xml.einst.dbpassword.Length > 0))
            {
                cbUseWinLogon.Checked = false;
            }
            else
            {
                cbUseWinLogon.Checked = true;
            }
            // Copied whichever logon is ticked, so the disabled boxes still show any stored
            // values. A null value leaves the box empty.
            editDbUser.Text = xml.einst.dbuser;
            editDbPassword.Text = xml.einst.dbpassword;

            if ((xml.einst.data != null) && (xml.einst.data.Length > 0))
            {
                editData.Text = xml.einst.data;
            }
            // Only a positive ID replaces the preset; a stored 3 is shown as "3", while 0 keeps
            // the designer text.
            if (xml.einst.workstationid > 0)
            {
                editWorkstationid.Text = String.Format("{0}", xml.einst.workstationid);
            }
            cbBetaUpdates.Checked = xml.einst.betaUpdates;
            cbRechnungKomprimieren.Checked = xml.einst.rechnungKomprimieren;
            cbBuchBestKomprimieren.Checked = xml.einst.buchbestKomprimieren;
            // bLoading is still true here, so the CheckedChanged notice for cbZUGfERD stays
            // silent.
            cbZUGfERD.Checked = xml.einst.zugferd;
            tbKNXIP.Text = xml.einst.baosip;
            tbDBSicherungspfad.Text = xml.einst.dbsicherungspfad;
            cbCompressDBSik.Checked = xml.einst.dbsikcompression;

            // From here on, a tick on cbZUGfERD by the user shows the notice.
            bLoading = false;
        }

        /// <summary>
        /// Ruft das Programm auf die anhand der Einstellungen in der myAccomodation.exe.config eine neue Datei 
        /// myAccomodation.exe.config schreibt
        /// </summary>
        /// <returns></returns>
        private bool runConfigWrite()
        {
            try
            {
                // Plain concatenation: a program directory ending in a backslash gives that
                // directory plus the helper's file name.
                string sProgCall = m_sAppPath + "myAccomodationConfigWrite.exe";
                string sParam = m_sAppPath;  // Parameter das aktuelle Verzeichnis

                System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                p1.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                p1.StartInfo.FileName = sProgCall;
                p1.StartInfo.Arguments = sParam;
                // If Start returns false, the wait is skipped and the method still reports
                // success. Only an exception, for example a missing exe, makes it return false.
                if (p1.Start())
                {
                    // Waits at most 10 000 ms. If the helper is still running then, Close only
                    // releases this Process object, and the method returns true without knowing
                    // the helper's outcome.
                    p1.WaitForExit(10000);             // 10 Sekunden warten ob Prozess beendet, dann weiter
                    p1.Close();
                }
                return true;
            }
            catch
            {
            }
            // Reached only through the empty catch.
            return false;
        }

        private void btnEinstellungSpeichern_Click(object sender, System.EventArgs e)
        {
            // Clears the marks left by an earlier attempt, so only this click's problems are
            // shown.
            errorProvider1.Clear();            // Alle anzeigen löschen

            // Each failed check clears this flag, but checking goes on, so every missing field
            // gets its own error mark. Values that pass are copied into xml.einst even when the
            // file is not written.
            bool write = true;      // nur schreiben wenn nichts fehlt
            bool bChangedDB = false;

            // Compared before dbname is overwritten below, against the name loaded from the file.
            // A null stored name never counts as a change; stored "a" with "b" in the box sets
            // bChangedDB.
            if ((xml.einst.dbname != null) && !(xml.einst.dbname.Equals(editDbName.Text)))
            {
                bChangedDB = true;
            }

            // Datenbank Server
            if (editDbServer.Text.Length > 0)
            {
                xml.einst.dbserver = editDbServer.Text;
            }
            else
            {
                errorProvider1.SetError(editDbServer, "Muss angegeben werden!");
                write = false;
            }
            // Taken as it stands, whatever the other checks find.
            xml.einst.usewinlogon = cbUseWinLogon.Checked;

            // Datenbank Name
            if (editDbName.Text.Length > 0)
            {
                xml.einst.dbname = editDbName.Text;
            }
            else
            {
                errorProvider1.SetError(editDbName, "Muss angegeben werden!");
                write = false;
            }

            // Credentials are required only for SQL logon. With Windows logon both are blanked, so
            // the next Load ticks Windows logon again.
            if (!cbUseWinLogon.Checked)
            {
                // Datenbank Administrator
                if (editDbUser.Text.Length > 0)
                {
                    xml.einst.dbuser = editDbUser.Text;
                }
                else
                {
                    errorProvider1.SetError(editDbUser, "Muss angegeben werden!");
                    write = false;
                }

                // Datenbank Administrator
                if (editDbPassword.Text.Length > 0)
                {
                    xml.einst.dbpassword = editDbPassword.Text;
                }
                else
                {
                    errorProvider1.SetError(editDbPassword, "Muss angegeben werden!");
                    write = false;
                }
            }
            else
            {
                xml.einst.dbuser = "";
                xml.einst.dbpassword = "";
            }

            // Datenpfad
            if (editData.Text.Length > 0)
            {
                xml.einst.data = editData.Text;
            }
            else
            {
                errorProvider1.SetError(editData, "Muss angegeben werden!");
                write = false;
            }

            // myAccomodation Workstationid
            try
            {
                // "12" parses to 12. An empty box or letters throw FormatException, which marks
                // the box and blocks the write. The designer limits the box to two characters.
                xml.einst.workstationid = Int32.Parse(editWorkstationid.Text);
            }
            catch (FormatException)
            {
                errorProvider1.SetError(editWorkstationid, "Workstation ID ist falsch!");
                write = false;
            }

            // These options have no check and are copied as they stand.
            xml.einst.betaUpdates = cbBetaUpdates.Checked;
            xml.einst.rechnungKomprimieren = cbRechnungKomprimieren.Checked;
            xml.einst.buchbestKomprimieren = cbBuchBestKomprimieren.Checked;
            xml.einst.zugferd = cbZUGfERD.Checked;
            xml.einst.baosip = tbKNXIP.Text;
            xml.einst.dbsikcompression = cbCompressDBSik.Checked;
            // An empty box leaves the previously stored backup path in xml.einst unchanged.
            if (tbDBSicherungspfad.Text.Length > 0)
            {
                if (!System.IO.Directory.Exists(tbDBSicherungspfad.Text))
                {
                    if (MessageBox.Show("Der Datenpfad für die Sicherung ist nicht vorhanden, soll er angelegt werden?",
                                        "Frage",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // The path is stored only after the directory has been created.
                            System.IO.Directory.CreateDirectory(tbDBSicherungspfad.Text);
                            xml.einst.dbsicherungspfad = tbDBSicherungspfad.Text;
                        }
                        catch (Exception ex)
                        {
                            // Creation failed: the path is not stored and the settings file is not
                            // written.
                            MessageBox.Show(ex.ToString(),
                                "Fehler",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            write = false;
                        }
                    }
                    else
                    {
                        // The user declined creation, yet the missing path is still stored.
                        xml.einst.dbsicherungspfad = tbDBSicherungspfad.Text;
                    }
                }
                else
                {
                    xml.einst.dbsicherungspfad = tbDBSicherungspfad.Text;
                }
            }
            // ansonsten wird nicht gesichert !!!

            TopMost = false;
            // The settings file is touched only when every check above passed.
            if (write)
            {
                // Zusätzlichen Datenpfad anlegen falls noch nicht vorhanden
                if (!System.IO.Directory.Exists(xml.einst.data))
                {
                    try
                    {
                        // A failure here is only reported; saving the settings file goes ahead.
                        System.IO.Directory.CreateDirectory(xml.einst.data);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.ToString());
                    }
                }

                // saveXML returns an error text, which is empty on success.
                string sReturn = xml.saveXML();
                if (sReturn.Length > 0)
                {
                    MessageBox.Show(sReturn,
                        "Fehler",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    // On a form shown with ShowDialog, this closes it once the handler returns, so
                    // the code below still runs first.
                    DialogResult = DialogResult.OK;
                }
                              
            }
            // Runs even when a check failed and nothing was saved.
            if (runConfigWrite() == false)
            {
                MessageBox.Show(String.Format("Konfigurationsdatei {0} konnte nicht aktualisiert werden!", 
                                "myAccomodation.exe.config"),
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                // The restart prompt appears only when the helper call returned true and the
                // database name differs from the one loaded from the file.
                if (bChangedDB && 
                    MessageBox.Show("Der Datenbankname wurde geändert, bitt starten Sie unbedingt das Programm neu damit ggf. nötige Datenbankupdates durchgeführt werden können! Programm jetzt beenden?",
                                    "Datenbankwechsel",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Closing the main form does not end this handler; reloadSettings is still
                    // called on it next.
                    m_f.Close();
                }
                // Runs after every successful helper call, whether or not the database name
                // changed.
                m_f.reloadSettings();
            }

        }

        private void cbUseWinLogon_CheckedChanged(object sender, EventArgs e)
        {
            // Load's assignment to Checked also passes through here, so the fields' Enabled state
            // always follows the box.
            if (!cbUseWinLogon.Checked)
            {
                editDbUser.Enabled = true;
                editDbPassword.Enabled = true;
            }
            else
            {
                editDbUser.Enabled = false;
                editDbPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Module handlers take effect at once in the database; Save and Cancel don't change them.
        /// Each module key has one row holding one workstation IP. Checking a box whose row names
        /// another IP asks before taking that row over. Unchecking calls delete when the row names this IP.
        /// </summary>
        private void otaModulEvleRex_CheckedChanged(object sender, EventArgs e)
        {
            // mwb is null without a database, so this check must stay ahead of every mwb call.
            if (m_db != null)
            {
                bool bWrite = true;
                // Fetched afresh on each change, so an assignment made elsewhere since the form
                // opened is seen here.
                mws = mwb.getModul("otawintop");
                if (mws == null)
                {
                    // No row yet. This new record is filled below and then saved, or passed to
                    // delete if the box was unticked.
                    mws = new ModulWorkerStruct();
                    mws.Modul = "otawintop";
                }
                else
                {
                    // The row names another IP and the box was just ticked: ask before taking the
                    // module over.
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbOtaModulEvleRex.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das OTA-EvleRex Modul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            // Unticking re-enters this handler. The row still names the other IP,
                            // so the else-if branch below keeps that second call from writing
                            // anything.
                            cbOtaModulEvleRex.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        // Unticked while the row names another workstation: that assignment is
                        // left alone.
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    // The record is stamped with this workstation's IP, the current time and the
                    // user id before both save and delete.
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        // A non-numeric box leaves ArbeitsplatzId as the record already had it.
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbOtaModulEvleRex.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        // Reached when the box is unticked and the row names this IP or does not
                        // exist.
                        mwb.delete(mws);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "otamyirs".
        /// </summary>
        private void cbOtaModulIRS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // Same key the constructor uses to decide whether cbOtaModulIRS starts ticked.
                mws = mwb.getModul("otamyirs");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "otamyirs";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbOtaModulIRS.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das OTA-belvoRio Modul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            // The re-entered call sees another IP with the box unticked and writes
                            // nothing.
                            cbOtaModulIRS.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbOtaModulIRS.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }

        private void BasicSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close of this form, whether by Cancel or by a successful Save, so the
            // main form picks up module assignments changed here. It also runs when m_db is null.
            m_f.checkWorkerModules();
        }

        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "tse".
        /// </summary>
        private void cbTSEServermodul_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // Key "tse" is looked up here only when the box changes and in the constructor
                // under the TSE licence.
                mws = mwb.getModul("tse");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "tse";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbTSEServermodul.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das TSE-Servermodul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            cbTSEServermodul.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    // m_f.m_userinfo must be set before any module box changes, because every
                    // write path reads its Id.
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbTSEServermodul.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "otahns".
        /// </summary>
        private void cbOtaModulDRATATRA_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // Fetched afresh, as in the other module handlers, before any comparison.
                mws = mwb.getModul("otahns");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "otahns";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbOtaModulDRATATRA.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das OTA-hotelnetsolutions Modul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            cbOtaModulDRATATRA.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        // Unticked while another workstation holds the module: nothing is written.
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbOtaModulDRATATRA.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "dbsik". No licence check
        /// disables this box.
        /// </summary>
        private void cbAutoSicherung_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // No licence guards this box, so a database is the only condition for a write. A
                // tick set by the constructor also comes through here.
                mws = mwb.getModul("dbsik");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "dbsik";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbAutoSicherung.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das automatische Sicherungsmodul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            cbAutoSicherung.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbAutoSicherung.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "otavioma".
        /// </summary>
        private void cbOtaModulDorderel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // Key "otavioma" matches the constructor's lookup for cbOtaModulDorderel.
                mws = mwb.getModul("otavioma");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "otavioma";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbOtaModulDorderel.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das OTA-Dorderel Modul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            cbOtaModulDorderel.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        // The workstation ID is read from the box as it is now, not from the saved
                        // settings.
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbOtaModulDorderel.Checked)
                    {
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }

        private void cbZUGfERD_CheckedChanged(object sender, EventArgs e)
        {
            // Only a tick made after Load shows the notice; unticking shows nothing.
            if (cbZUGfERD.Checked && !bLoading)
            {
                MessageBox.Show("Für die Erstellung von E-Rechnungen ist wichtig, dass die Daten des Inhabers vollständig gepflegt sind! Bitte stellen Sie sicher das alle Inhaberdaten korrekt und vollständig vorhanden sind!",
                    "Hinweis",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same rules as otaModulEvleRex_CheckedChanged, for module key "otadirs21".
        /// </summary>
        private void cbOtaModulDirs21_CheckedChanged(object sender, EventArgs e)
        {
            if (m_db != null)
            {
                bool bWrite = true;
                // Key "otadirs21" matches the constructor's lookup for cbOtaModulDirs21.
                mws = mwb.getModul("otadirs21");
                if (mws == null)
                {
                    mws = new ModulWorkerStruct();
                    mws.Modul = "otadirs21";
                }
                else
                {
                    if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP) && cbOtaModulDirs21.Checked)
                    {
                        if (MessageBox.Show(String.Format("Momentan ist bereits der Arbeitsplatz {0} für das OTA-Dirs21 Modul zugewiesen. Soll die Einstellung überschrieben werden?", mws.IPAdresse),
                                "Hinweis",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bWrite = false;
                            cbOtaModulDirs21.Checked = false;
                        }
                    }
                    else if (!mws.IPAdresse.Equals(m_f.ArbeitsplatzIP))
                    {
                        bWrite = false;
                    }
                }
                if (bWrite)
                {
                    mws.IPAdresse = m_f.ArbeitsplatzIP;
                    mws.Lastchange = DateTime.Now;
                    mws.LastchangeUserId = m_f.m_userinfo.Id;
                    try
                    {
                        mws.ArbeitsplatzId = Int32.Parse(editWorkstationid.Text);
                    }
                    catch (FormatException)
                    {
                    }
                    if (cbOtaModulDirs21.Checked)
                    {
                        // Saving writes this workstation as the holder of the Dirs21 assignment.
                        mwb.save(mws);
                    }
                    else
                    {
                        mwb.delete(mws);
                    }
                }
            }
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components, including errorProvider1, which was created on this container,
            // are released only on explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbProgPfad = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnEinstellungSpeichern = new System.Windows.Forms.Button();
            this.editDbServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editDbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.editDbUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editDbPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.editData = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editWorkstationid = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbUseWinLogon = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbOtaModulDirs21 = new System.Windows.Forms.CheckBox();
            this.cbOtaModulDorderel = new System.Windows.Forms.CheckBox();
            this.cbAutoSicherung = new System.Windows.Forms.CheckBox();
            this.cbOtaModulDRATATRA = new System.Windows.Forms.CheckBox();
            this.cbTSEServermodul = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbOtaModulIRS = new System.Windows.Forms.CheckBox();
            this.cbOtaModulEvleRex = new System.Windows.Forms.CheckBox();
            this.cbBetaUpdates = new System.Windows.Forms.CheckBox();
            this.cbRechnungKomprimieren = new System.Windows.Forms.CheckBox();
            this.tbKNXIP = new System.Windows.Forms.TextBox();
            this.labelKNXIP = new System.Windows.Forms.Label();
            this.labelKNX = new System.Windows.Forms.Label();
            this.tbDBSicherungspfad = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbBuchBestKomprimieren = new System.Windows.Forms.CheckBox();
            this.cbZUGfERD = new System.Windows.Forms.CheckBox();
            this.cbCompressDBSik = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbProgPfad
            // 
            this.tbProgPfad.Location = new System.Drawing.Point(147, 18);
            this.tbProgPfad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbProgPfad.Name = "tbProgPfad";
            this.tbProgPfad.ReadOnly = true;
            this.tbProgPfad.Size = new System.Drawing.Size(595, 25);
            this.tbProgPfad.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "Programmpfad:";
            // 
            // btnEinstellungSpeichern
            // 
            this.btnEinstellungSpeichern.Location = new System.Drawing.Point(465, 540);
            this.btnEinstellungSpeichern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEinstellungSpeichern.Name = "btnEinstellungSpeichern";
            this.btnEinstellungSpeichern.Size = new System.Drawing.Size(170, 62);
            this.btnEinstellungSpeichern.TabIndex = 12;
            this.btnEinstellungSpeichern.Text = "Speichern";
            this.btnEinstellungSpeichern.UseVisualStyleBackColor = true;
            this.btnEinstellungSpeichern.Click += new System.EventHandler(this.btnEinstellungSpeichern_Click);
            // 
            // editDbServer
            // 
            this.editDbServer.Location = new System.Drawing.Point(147, 54);
            this.editDbServer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editDbServer.MaxLength = 50;
            this.editDbServer.Name = "editDbServer";
            this.editDbServer.Size = new System.Drawing.Size(247, 25);
            this.editDbServer.TabIndex = 0;
            this.editDbServer.Text = "localhost\\SQLEXPRESS";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Datenbank Server:";
            // 
            // editDbName
            // 
            this.editDbName.Location = new System.Drawing.Point(147, 90);
            this.editDbName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editDbName.MaxLength = 50;
            this.editDbName.Name = "editDbName";
            this.editDbName.Size = new System.Drawing.Size(247, 25);
            this.editDbName.TabIndex = 1;
            this.editDbName.Text = "myaccomodation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 17);
            this.label1.TabIndex = 15;
            this.label1.Text = "Datenbank Name:";
            // 
            // editDbUser
            // 
            this.editDbUser.Enabled = false;
            this.editDbUser.Location = new System.Drawing.Point(147, 154);
            this.editDbUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editDbUser.MaxLength = 50;
            this.editDbUser.Name = "editDbUser";
            this.editDbUser.Size = new System.Drawing.Size(247, 25);
            this.editDbUser.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "DB Admin-Kennung:";
            // 
            // editDbPassword
            // 
            this.editDbPassword.Enabled = false;
            this.editDbPassword.Location = new System.Drawing.Point(147, 187);
            this.editDbPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editDbPassword.MaxLength = 50;
            this.editDbPassword.Name = "editDbPassword";
            this.editDbPassword.PasswordChar = '*';
            this.editDbPassword.Size = new System.Drawing.Size(247, 25);
            this.editDbPassword.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 17);
            this.label3.TabIndex = 19;
            this.label3.Text = "DB Admin Passwort:";
            // 
            // editData
            // 
            this.editData.Location = new System.Drawing.Point(148, 295);
            this.editData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editData.MaxLength = 255;
            this.editData.Name = "editData";
            this.editData.Size = new System.Drawing.Size(595, 25);
            this.editData.TabIndex = 4;
            this.editData.Text = "c:\\myaccomodation\\";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 17);
            this.label4.TabIndex = 21;
            this.label4.Text = "Datenpfad:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(147, 540);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(170, 62);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // editWorkstationid
            // 
            this.editWorkstationid.Location = new System.Drawing.Point(148, 363);
            this.editWorkstationid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editWorkstationid.MaxLength = 2;
            this.editWorkstationid.Name = "editWorkstationid";
            this.editWorkstationid.Size = new System.Drawing.Size(39, 25);
            this.editWorkstationid.TabIndex = 5;
            this.editWorkstationid.Text = "1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 367);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 17);
            this.label7.TabIndex = 24;
            this.label7.Text = "Arbeitsplatz Id:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // cbUseWinLogon
            // 
            this.cbUseWinLogon.AutoSize = true;
            this.cbUseWinLogon.Checked = true;
            this.cbUseWinLogon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseWinLogon.Location = new System.Drawing.Point(147, 123);
            this.cbUseWinLogon.Name = "cbUseWinLogon";
            this.cbUseWinLogon.Size = new System.Drawing.Size(275, 21);
            this.cbUseWinLogon.TabIndex = 25;
            this.cbUseWinLogon.Text = "Windows Logon über localhost verwenden";
            this.cbUseWinLogon.UseVisualStyleBackColor = true;
            this.cbUseWinLogon.CheckedChanged += new System.EventHandler(this.cbUseWinLogon_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbOtaModulDirs21);
            this.groupBox1.Controls.Add(this.cbOtaModulDorderel);
            this.groupBox1.Controls.Add(this.cbAutoSicherung);
            this.groupBox1.Controls.Add(this.cbOtaModulDRATATRA);
            this.groupBox1.Controls.Add(this.cbTSEServermodul);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbOtaModulIRS);
            this.groupBox1.Controls.Add(this.cbOtaModulEvleRex);
            this.groupBox1.Location = new System.Drawing.Point(421, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 239);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Modulzuweisung zum Arbeitsplatz";
            // 
            // cbOtaModulDirs21
            // 
            this.cbOtaModulDirs21.AutoSize = true;
            this.cbOtaModulDirs21.Location = new System.Drawing.Point(16, 157);
            this.cbOtaModulDirs21.Name = "cbOtaModulDirs21";
            this.cbOtaModulDirs21.Size = new System.Drawing.Size(238, 21);
            this.cbOtaModulDirs21.TabIndex = 7;
            this.cbOtaModulDirs21.Text = "Übertrag OTA-Schnittstelle zu Dirs21";
            this.cbOtaModulDirs21.UseVisualStyleBackColor = true;
            this.cbOtaModulDirs21.CheckedChanged += new System.EventHandler(this.cbOtaModulDirs21_CheckedChanged);
            // 
            // cbOtaModulDorderel
            // 
            this.cbOtaModulDorderel.AutoSize = true;
            this.cbOtaModulDorderel.Location = new System.Drawing.Point(16, 136);
            this.cbOtaModulDorderel.Name = "cbOtaModulDorderel";
            this.cbOtaModulDorderel.Size = new System.Drawing.Size(238, 21);
            this.cbOtaModulDorderel.TabIndex = 6;
            this.cbOtaModulDorderel.Text = "Übertrag OTA-Schnittstelle zu Dorderel";
            this.cbOtaModulDorderel.UseVisualStyleBackColor = true;
            this.cbOtaModulDorderel.CheckedChanged += new System.EventHandler(this.cbOtaModulDorderel_CheckedChanged);
            // 
            // cbAutoSicherung
            // 
            this.cbAutoSicherung.AutoSize = true;
            this.cbAutoSicherung.Location = new System.Drawing.Point(16, 200);
            this.cbAutoSicherung.Name = "cbAutoSicherung";
            this.cbAutoSicherung.Size = new System.Drawing.Size(215, 21);
            this.cbAutoSicherung.TabIndex = 5;
            this.cbAutoSicherung.Text = "Automatisches Sicherungsmodul";
            this.cbAutoSicherung.UseVisualStyleBackColor = true;
            this.cbAutoSicherung.CheckedChanged += new System.EventHandler(this.cbAutoSicherung_CheckedChanged);
            // 
            // cbOtaModulDRATATRA
            // 
            this.cbOtaModulDRATATRA.AutoSize = true;
            this.cbOtaModulDRATATRA.Location = new System.Drawing.Point(16, 115);
            this.cbOtaModulDRATATRA.Name = "cbOtaModulDRATATRA";
            this.cbOtaModulDRATATRA.Size = new System.Drawing.Size(300, 21);
            this.cbOtaModulDRATATRA.TabIndex = 4;
            this.cbOtaModulDRATATRA.Text = "Übertrag OTA-Schnittstelle zu hotelnetsolutions";
            this.cbOtaModulDRATATRA.UseVisualStyleBackColor = true;
            this.cbOtaModulDRATATRA.CheckedChanged += new System.EventHandler(this.cbOtaModulDRATATRA_CheckedChanged);
            // 
            // cbTSEServermodul
            // 
            this.cbTSEServermodul.AutoSize = true;
            this.cbTSEServermodul.Location = new System.Drawing.Point(16, 178);
            this.cbTSEServermodul.Name = "cbTSEServermodul";
            this.cbTSEServermodul.Size = new System.Drawing.Size(127, 21);
            this.cbTSEServermodul.TabIndex = 3;
            this.cbTSEServermodul.Text = "TSE-Servermodul";
            this.cbTSEServermodul.UseVisualStyleBackColor = true;
            this.cbTSEServermodul.CheckedChanged += new System.EventHandler(this.cbTSEServermodul_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(309, 50);
            this.label8.TabIndex = 2;
            this.label8.Text = "Wenn Sie hier Module anhaken, führt dieser Arbeitsplatz die Module aus. Dies mach" +
    "t nur Sinn wenn der Arbeitsplatz nicht oder nur selten ausgeschaltet wird !";
            // 
            // cbOtaModulIRS
            // 
            this.cbOtaModulIRS.AutoSize = true;
            this.cbOtaModulIRS.Location = new System.Drawing.Point(16, 94);
            this.cbOtaModulIRS.Name = "cbOtaModulIRS";
            this.cbOtaModulIRS.Size = new System.Drawing.Size(236, 21);
            this.cbOtaModulIRS.TabIndex = 1;
            this.cbOtaModulIRS.Text = "Übertrag OTA-Schnittstelle zu belvoRio";
            this.cbOtaModulIRS.UseVisualStyleBackColor = true;
            this.cbOtaModulIRS.CheckedChanged += new System.EventHandler(this.cbOtaModulIRS_CheckedChanged);
            // 
            // cbOtaModulEvleRex
            // 
            this.cbOtaModulEvleRex.AutoSize = true;
            this.cbOtaModulEvleRex.Location = new System.Drawing.Point(16, 72);
            this.cbOtaModulEvleRex.Name = "cbOtaModulEvleRex";
            this.cbOtaModulEvleRex.Size = new System.Drawing.Size(246, 21);
            this.cbOtaModulEvleRex.TabIndex = 0;
            this.cbOtaModulEvleRex.Text = "Übertrag OTA-Schnittstelle zu EvleRex";
            this.cbOtaModulEvleRex.UseVisualStyleBackColor = true;
            this.cbOtaModulEvleRex.CheckedChanged += new System.EventHandler(this.otaModulEvleRex_CheckedChanged);
            // 
            // cbBetaUpdates
            // 
            this.cbBetaUpdates.AutoSize = true;
            this.cbBetaUpdates.Location = new System.Drawing.Point(211, 366);
            this.cbBetaUpdates.Name = "cbBetaUpdates";
            this.cbBetaUpdates.Size = new System.Drawing.Size(535, 21);
            this.cbBetaUpdates.TabIndex = 27;
            this.cbBetaUpdates.Text = "BETA Updates laden (Achtung, es werden nicht vollständig geprüfte Updates installi" +
    "ert!)";
            this.cbBetaUpdates.UseVisualStyleBackColor = true;
            // 
            // cbRechnungKomprimieren
            // 
            this.cbRechnungKomprimieren.AutoSize = true;
            this.cbRechnungKomprimieren.Location = new System.Drawing.Point(148, 429);
            this.cbRechnungKomprimieren.Name = "cbRechnungKomprimieren";
            this.cbRechnungKomprimieren.Size = new System.Drawing.Size(506, 21);
            this.cbRechnungKomprimieren.TabIndex = 28;
            this.cbRechnungKomprimieren.Text = "Rechnungen komprimiert ausgeben (gleiche Positionen werden zusammengefasst)";
            this.cbRechnungKomprimieren.UseVisualStyleBackColor = true;
            // 
            // tbKNXIP
            // 
            this.tbKNXIP.Location = new System.Drawing.Point(148, 397);
            this.tbKNXIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbKNXIP.MaxLength = 50;
            this.tbKNXIP.Name = "tbKNXIP";
            this.tbKNXIP.Size = new System.Drawing.Size(247, 25);
            this.tbKNXIP.TabIndex = 29;
            // 
            // labelKNXIP
            // 
            this.labelKNXIP.AutoSize = true;
            this.labelKNXIP.Location = new System.Drawing.Point(3, 401);
            this.labelKNXIP.Name = "labelKNXIP";
            this.labelKNXIP.Size = new System.Drawing.Size(143, 17);
            this.labelKNXIP.TabIndex = 30;
            this.labelKNXIP.Text = "IP-Adresse KNX-Modul";
            // 
            // labelKNX
            // 
            this.labelKNX.AutoSize = true;
            this.labelKNX.Location = new System.Drawing.Point(401, 401);
            this.labelKNX.Name = "labelKNX";
            this.labelKNX.Size = new System.Drawing.Size(209, 17);
            this.labelKNX.TabIndex = 31;
            this.labelKNX.Text = "(wenn nicht vorhanden leer lassen)";
            // 
            // tbDBSicherungspfad
            // 
            this.tbDBSicherungspfad.Location = new System.Drawing.Point(148, 327);
            this.tbDBSicherungspfad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbDBSicherungspfad.MaxLength = 255;
            this.tbDBSicherungspfad.Name = "tbDBSicherungspfad";
            this.tbDBSicherungspfad.Size = new System.Drawing.Size(595, 25);
            this.tbDBSicherungspfad.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 330);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(121, 17);
            this.label9.TabIndex = 33;
            this.label9.Text = "DB Sicherungspfad:";
            // 
            // cbBuchBestKomprimieren
            // 
            this.cbBuchBestKomprimieren.AutoSize = true;
            this.cbBuchBestKomprimieren.Location = new System.Drawing.Point(148, 456);
            this.cbBuchBestKomprimieren.Name = "cbBuchBestKomprimieren";
            this.cbBuchBestKomprimieren.Size = new System.Drawing.Size(559, 21);
            this.cbBuchBestKomprimieren.TabIndex = 34;
            this.cbBuchBestKomprimieren.Text = "Buchungsbestätigung komprimiert ausgeben (gleiche Positionen werden zusammengefas" +
    "st)";
            this.cbBuchBestKomprimieren.UseVisualStyleBackColor = true;
            // 
            // cbZUGfERD
            // 
            this.cbZUGfERD.AutoSize = true;
            this.cbZUGfERD.Location = new System.Drawing.Point(148, 483);
            this.cbZUGfERD.Name = "cbZUGfERD";
            this.cbZUGfERD.Size = new System.Drawing.Size(225, 21);
            this.cbZUGfERD.TabIndex = 35;
            this.cbZUGfERD.Text = "ERechnungen (ZUGFeRD) erstellen";
            this.cbZUGfERD.UseVisualStyleBackColor = true;
            this.cbZUGfERD.CheckedChanged += new System.EventHandler(this.cbZUGfERD_CheckedChanged);
            // 
            // cbCompressDBSik
            // 
            this.cbCompressDBSik.AutoSize = true;
            this.cbCompressDBSik.Location = new System.Drawing.Point(147, 511);
            this.cbCompressDBSik.Name = "cbCompressDBSik";
            this.cbCompressDBSik.Size = new System.Drawing.Size(249, 21);
            this.cbCompressDBSik.TabIndex = 36;
            this.cbCompressDBSik.Text = "Datenbank Sicherungen komprimieren";
            this.cbCompressDBSik.UseVisualStyleBackColor = true;
            // 
            // BasicSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(756, 615);
            this.ControlBox = false;
            this.Controls.Add(this.cbCompressDBSik);
            this.Controls.Add(this.cbZUGfERD);
            this.Controls.Add(this.cbBuchBestKomprimieren);
            this.Controls.Add(this.tbDBSicherungspfad);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.labelKNX);
            this.Controls.Add(this.tbKNXIP);
            this.Controls.Add(this.labelKNXIP);
            this.Controls.Add(this.cbRechnungKomprimieren);
            this.Controls.Add(this.cbBetaUpdates);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbUseWinLogon);
            this.Controls.Add(this.editWorkstationid);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.editData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.editDbPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.editDbUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.editDbName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProgPfad);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnEinstellungSpeichern);
            this.Controls.Add(this.editDbServer);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasicSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Accomodation - Grundlegende Einstellungen";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BasicSettings_FormClosing);
            this.Load += new System.EventHandler(this.BasicSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
