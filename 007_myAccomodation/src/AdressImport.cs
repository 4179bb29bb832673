/*
 * Manages saved CSV address-import jobs and runs them into the gastdaten table. The constructor
 * fills three lists: clients, import profiles and jobs. Choosing a job in the toolbar loads it
 * into the mask and sets m_dLoadedId, which the save, start and delete handlers then read;
 * resetMask sets it back to 0 so the next save is for a new job. Starting a job re-reads the job
 * record, picks the file and calls doImport. doImport maps each CSV line through the profile rows
 * and resolves salutation and country ids. It asks getIdenticals for similar addresses, optionally
 * through the AdressCheck dialog, then inserts or updates and attaches Merkmal rows. insertInList
 * logs each outcome in lvProtokkoll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;



namespace myAccomodation
{
    public partial class AdressImport : Form
    {
        #region Konstanten 
        /// <summary>
        /// Event codes passed to insertInList to pick the status text. NEW_INSERTED_NOT_FOUND is
        /// for an insert without any dialog, and NEW_INSERTED is for an insert the user confirmed
        /// with OK in AdressCheck.
        /// </summary>
        public const int NEW_INSERTED_NOT_FOUND = 1;
        public const int NEW_INSERTED = 2;
        public const int REPLACED = 3;
        public const int IGNORED = 4;
        public const int SAVE_ERROR = 5;
        #endregion

        #region Membervariablen
        /// <summary>
        /// All three beans are built on this same database object in the constructor.
        /// </summary>
        database m_db;
        MandantenBean m_mb;
        CSVImportSettingsBean m_cib;
        CSVImportJobsBean m_cijb;

        /// <summary>
        /// Id of the job loaded in the mask; 0 means none is loaded or a new job is being entered.
        /// Save, start and delete all compare against or pass this value.
        /// </summary>
        int m_dLoadedId;

        /// <summary>
        /// May be null; doImport then writes 0 as the last-change user.
        /// </summary>
        UserInfo m_u;
        #endregion

        /// <summary>
        /// fillJobs runs last because selecting index 0 raises SelectedIndexChanged, which loads
        /// the first job and uses Util.selectComboBoxValue on the profile and client lists, so
        /// those must already be filled.
        /// </summary>
        public AdressImport(database db, UserInfo u)
        {
            InitializeComponent();
            m_db = db;
            m_u = u;
            m_mb = new MandantenBean(m_db, u);
            m_cib = new CSVImportSettingsBean(m_db);
            m_cijb = new CSVImportJobsBean(m_db);

            fillMandanten();
            fillProfile();
            fillJobs();
        }

        /// <summary>
        /// Each item carries the client name as text and its Id as value. Selecting the first entry
        /// matters because btnJobSpeichern_Click casts SelectedItem without a null check.
        /// </summary>
        private void fillMandanten()
        {
            cbMandantauswahl.Items.Clear();
            foreach(MandantenStruct ms in m_mb.getMandanten())
            {
                cbMandantauswahl.Items.Add(new ComboValue(ms.Name, ms.Id));
            }
            if(cbMandantauswahl.Items.Count > 0)
                cbMandantauswahl.SelectedIndex = 0;
        }

        /// <summary>
        /// Profile names serve as both text and value, since jobs store the profile by name.
        /// </summary>
        private void fillProfile()
        {
            cbImportProfil.Items.Clear();
            List<string> lProfilname = m_cib.getImportSettings();
            // A blank first entry lets a job have no profile; it also makes the count below always
            // at least 1, so the blank entry is selected after every refill.
            cbImportProfil.Items.Add(new ComboValue("", ""));
            foreach(string sProfil in lProfilname)
            {
                cbImportProfil.Items.Add(new ComboValue(sProfil, sProfil));
            }
            if (cbImportProfil.Items.Count > 0)
                cbImportProfil.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilt after every save and delete. Selecting index 0 fires
        /// tscbJobAuswahl_SelectedIndexChanged, which loads that job into the mask and sets
        /// m_dLoadedId.
        /// </summary>
        private void fillJobs()
        {
            tscbJobAuswahl.Items.Clear();
            foreach (CSVImportJobsStruct cijs in m_cijb.getImportJobs())
            {
                tscbJobAuswahl.Items.Add(new ComboValue(cijs.Jobname, cijs.Id));
            }
            if (tscbJobAuswahl.Items.Count > 0)
                tscbJobAuswahl.SelectedIndex = 0;
        }
        #region Button Clicks
        /// <summary>
        /// Runs only when a job is loaded. The job is fetched again from the database, so unsaved
        /// edits in the mask do not affect the run.
        /// </summary>
        private void tsbtnJobStarten_Click(object sender, EventArgs e)
        {
            if (m_dLoadedId > 0)
            {
                CSVImportJobsStruct cis = m_cijb.getRecord(m_dLoadedId);
                if (cis != null)
                {
                    string sImportFile = "";
                    // With SelectFile 1 the stored source is a directory and serves only as the
                    // dialog's start folder. Cancelling leaves sImportFile unset, so the existence
                    // check below fails and the error box appears.
                    if (cis.SelectFile == 1)
                    {
                        openFileDialog1.InitialDirectory = cis.ImportSource;
                        openFileDialog1.FileName = "";
                        openFileDialog1.Filter = "CSV-Dateien (*.csv)|*.csv|Textdateien (*.txt)|*.txt";
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                            sImportFile = openFileDialog1.FileName;
                    }
                    else
                        sImportFile = cis.ImportSource;

                    if (System.IO.File.Exists(sImportFile))
                        doImport(cis, sImportFile);
                    else
                        MessageBox.Show("Importdatei ist nicht vorhanden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Builds the job from the mask. Id comes from m_dLoadedId, so after tsbtnJobNew_Click
        /// (which calls resetMask) it is 0, and after a job selection it is that job's id. The same
        /// id also goes to save as a second argument.
        /// </summary>
        private void btnJobSpeichern_Click(object sender, EventArgs e)
        {
            CSVImportJobsStruct cijs = new CSVImportJobsStruct();
            cijs.Id = m_dLoadedId;
            cijs.ImportSource = tbImportSource.Text;
            cijs.Jobname = tbJobName.Text;
            // The profile can be unselected after resetMask sets SelectedIndex to -1, so a missing
            // selection is stored as an empty name.
            cijs.Profilname = cbImportProfil.SelectedItem != null ? ((ComboValue)cbImportProfil.SelectedItem).sValue : "";
            cijs.MandantId = ((ComboValue)cbMandantauswahl.SelectedItem).Value;
            cijs.SelectFile = cbDateiauswahl.Checked ? 1 : 0;
            cijs.ErsteZeileUeberschrift = cbErsteZeileUeberschrift.Checked ? 1 : 0;
            // The path is checked to match the mode: with SelectFile 0 it must be a file, with 1 a
            // directory. The default button is No, and answering No returns before anything is
            // saved.
            if (cijs.SelectFile == 0)
            {
                if (!System.IO.File.Exists(tbImportSource.Text))
                {
                    if (MessageBox.Show("Achtung, die angegebene Importdatei existiert aktuell nicht! Trotzdem speichern?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;
                }
            }
            else
            {
                if (!System.IO.Directory.Exists(cijs.ImportSource))
                {
                    if (MessageBox.Show("Achtung, das angegebene Import-Verzeichnis existiert aktuell nicht! Trotzdem speichern?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;
                }
            }
            cijs.UseAddressCheck = cbUseAdressCheck.Checked ? 1 : 0;

            // fillJobs selects the first job, which loads it into the mask and sets m_dLoadedId.
            // resetMask then clears the mask and sets m_dLoadedId back to 0, so the mask ends up
            // empty and locked.
            m_cijb.save(cijs, m_dLoadedId);
            fillJobs();
            resetMask();

            gpDatenimportAnlegenAendern.Enabled = false;
        }

        /// <summary>
        /// The "select file before import" checkbox decides the kind of source. Unchecked picks one
        /// CSV or TXT file; checked picks a folder, which matches the checks in
        /// btnJobSpeichern_Click.
        /// </summary>
        private void btnSearchDir_Click(object sender, EventArgs e)
        {
            if (!cbDateiauswahl.Checked)
            {
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Filter = "CSV-Dateien (*.csv)|*.csv|Textdateien (*.txt)|*.txt";
                openFileDialog1.FileName = tbImportSource.Text;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    tbImportSource.Text = openFileDialog1.FileName;
            }
            else
            {
                folderBrowserDialog1.SelectedPath = tbImportSource.Text;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    tbImportSource.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Unlocks the mask and clears it. m_dLoadedId becomes 0, so the next save is for a new
        /// job.
        /// </summary>
        private void tsbtnJobNew_Click(object sender, EventArgs e)
        {
            gpDatenimportAnlegenAendern.Enabled = true;
            resetMask();
        }

        /// <summary>
        /// Only unlocks the mask; it already holds the selected job, because SelectedIndexChanged
        /// loaded it.
        /// </summary>
        private void tsbtnJobEdit_Click(object sender, EventArgs e)
        {
            gpDatenimportAnlegenAendern.Enabled = true;
        }

        /// <summary>
        /// The id comes from the toolbar selection, not from m_dLoadedId. A confirmation is asked
        /// with No as the default. After a successful delete the list is refilled, and the mask is
        /// cleared only if the deleted job was the loaded one.
        /// </summary>
        private void tsbtnJobDelete_Click(object sender, EventArgs e)
        {
            int iJobId = ((ComboValue)tscbJobAuswahl.SelectedItem).Value;
            if(iJobId > 0)
            {
                CSVImportJobsStruct cijs = m_cijb.getRecord(iJobId);
                if (cijs != null && MessageBox.Show("Soll der Job " + cijs.Jobname + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (m_cijb.delete(iJobId))
                    {
                        fillJobs();
                        if(iJobId == m_dLoadedId)
                        {
                            resetMask();
                            gpDatenimportAnlegenAendern.Enabled = false;
                        }
                    }
                }
            }
        }
        #endregion

        private void tscbJobAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_dLoadedId is set before the lookup. If no record is found the mask keeps its
            // previous contents, but the id still changes.
            m_dLoadedId = ((ComboValue)tscbJobAuswahl.SelectedItem).Value;

            CSVImportJobsStruct cis = m_cijb.getRecord(m_dLoadedId);
            if (cis != null)
            {
                tbJobName.Text = cis.Jobname;
                tbImportSource.Text = cis.ImportSource;
                // Flags are stored as the integers 1 and 0; any other value counts as unchecked.
                cbDateiauswahl.Checked = cis.SelectFile == 1;
                cbUseAdressCheck.Checked = cis.UseAddressCheck == 1;
                cbErsteZeileUeberschrift.Checked = (cis.ErsteZeileUeberschrift == 1);

                Util.selectComboBoxValue(cbImportProfil, cis.Profilname);
                Util.selectComboBoxValue(cbMandantauswahl, cis.MandantId);
            }
        }

        /// <summary>
        /// Reads the whole file and processes it line by line. Profile rows named "Merkmal" become
        /// feature ids attached to every imported address. All other rows map a CSV column, or a
        /// fixed value, to a database field.
        /// </summary>
        private void doImport(CSVImportJobsStruct cis, string sImportFile)
        {
            List<CSVImportSettingsStruct> lDbFelder = new List<CSVImportSettingsStruct>();
            List<int> lMerkmalItems = new List<int>();

            List<CSVImportSettingsStruct> lcis = m_cib.getImportSettings(cis.Profilname);
            Encoding enc = null;
            string sSeperator = null;
            // Encoding and separator come from the first profile row that has them. Because enc is
            // set on the first pass, it always comes from the first row.
            foreach (CSVImportSettingsStruct cisSub in lcis)
            {
                if(enc == null)
                {
                    // Only the exact strings UTF-8 and ASCII are recognised; anything else falls
                    // back to Encoding.Default.
                    if (cisSub.Codierung.Equals("UTF-8"))
                        enc = Encoding.UTF8;
                    else if (cisSub.Codierung.Equals("ASCII"))
                        enc = Encoding.ASCII;
                    else
                        enc = Encoding.Default;
                }
                if (sSeperator == null)
                    sSeperator = cisSub.Trennzeichen;
                
                // For a Merkmal row, Fixwert is looked up as a bezeichnung in merkmalstamm and the
                // first match's merkmalid is kept. A name that is not found is silently left out.
                if (cisSub.DBFeld.Equals("Merkmal"))
                {
                    keytype[] kt = new keytype[1];
                    kt[0] = new keytype();
                    kt[0].setKeyField("bezeichnung");
                    kt[0].setKeyValue(cisSub.Fixwert);
                    dbfield[] df = m_db.aSelect("merkmalstamm", new string[] { "merkmalid" }, kt);
                    if (df != null)
                        lMerkmalItems.Add((int)df[0].getValue());
                }
                else
                    lDbFelder.Add(cisSub.clone());
            }
            // enc is still null only when the profile returned no rows at all.
            if (enc == null)
            {
                MessageBox.Show("Das Importprofil enthält keine Einstellungen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // iAnzSaetze counts every line after the optional header, blank lines included, while
            // iSaetzeVerarbeitet counts only lines with content. Example: 11 lines with a header
            // and two empty lines gives "8 von 10".
            string[] sZeilen = System.IO.File.ReadAllLines(sImportFile, enc);
            int i = 0;
            if (cis.ErsteZeileUeberschrift == 1)
                i = 1;
            bool bBreak = false;
            int iAnzSaetze = sZeilen.Length - i;
            int iSaetzeVerarbeitet = 0;
            for (; i < sZeilen.Length; i++)
            {
                if (bBreak)
                    break;
                List<dbfield> values = new List<dbfield>();
                // Only the first character of the separator is used. Quotes are not interpreted
                // here; they are stripped from each value later.
                string[] sFelder = sZeilen[i].Split(sSeperator.ToCharArray()[0]);
                bool bZeileImportieren = false;
                // A line counts as data if any field is non-empty. For example, ";;;" splits into
                // four empty fields and is skipped without being counted.
                for(int cnt = 0; cnt < sFelder.Length; cnt++)
                {
                    if (sFelder[cnt].Length > 0)
                    {
                        bZeileImportieren = true;
                        break;
                    }
                }
                if (!bZeileImportieren)
                    continue;
                else
                    iSaetzeVerarbeitet++;

                string sOrt = "";
                string sPLZ = "";
                string sStrasse = "";
                string sNachname = "";
                string sVorname = "";
                string sEmail = "";
                string sAnrede = "";
                string sAnredeNr = "";

                // These four fixed fields always take indexes 0 to 3 of values. insertInList reads
                // indexes 4 to 8 as address parts, so the order of the profile rows decides what
                // the log shows.
                values.Add(new dbfield("mandantid", cis.MandantId));
                values.Add(new dbfield("lastchange", DateTime.Now));
                if (m_u != null)
                    values.Add(new dbfield("lastchangeuser", m_u.Id));
                else
                    values.Add(new dbfield("lastchangeuser", 0));
                values.Add(new dbfield("status", 0));
                for (int y = 0; y < lDbFelder.Count; y++)
                {
                    CSVImportSettingsStruct csis = lDbFelder[y];
                    // Profile rows without a target field name are ignored entirely.
                    if (csis.DBFeldBez.Length > 0)
                    {
                        string sFeldWert = "";
                        // The mapped column with quotes removed, or empty when the line is
                        // shorter. Example: CSVPosition 5 on a line with four fields gives "".
                        string sCSVWert = sFelder.Length > csis.CSVPosition ? sFelder[csis.CSVPosition].Replace("\"", "") : "";
                        // Several anredeid rows are joined with spaces, so "Herr" then "Dr."
                        // becomes "Herr Dr.". After each addition the text is looked up among
                        // German entries, first as anrede and then as kuerzel. A miss keeps an
                        // earlier hit, and the fixed fallback applies only when nothing has
                        // matched yet.
                        if(csis.DBFeldBez.Equals("anredeid"))
                        {
                            if(sAnrede.Length > 0)
                                sAnrede +=" ";
                            sAnrede += sCSVWert;
                            string query = "select id from anreden where sprache = 'de' and anrede = '" + sAnrede.Replace("'", "''") + "'";
                            dbfield[] dbAnrede = m_db.aSelectSQL(query);
                            if (dbAnrede != null)
                                sAnredeNr = dbAnrede[0].getValue().ToString();
                            else
                            {
                                query = "select id from anreden where sprache = 'de' and kuerzel = '" + sAnrede.Replace("'", "''") + "'";
                                dbAnrede = m_db.aSelectSQL(query);
                                if (dbAnrede != null)
                                    sAnredeNr = dbAnrede[0].getValue().ToString();
                                else
                                    if(sAnredeNr.Length == 0)
                                        sAnredeNr = "5";
                            }
                        }
                        else if (csis.DBFeld.Equals("Ländercode") || csis.DBFeld.Equals("Staatsangeh. Ländercode"))
                        {
                            // Codes longer than two characters are matched against Code3, shorter
                            // ones against Code2. Without a match, "D" gets its own fixed id and
                            // everything else gets "0". In these lookup branches Fixwert is not
                            // consulted.
                            string query = "";
                            if (sCSVWert.Length > 2)
                                query = "select LandId from laender where Code3 = '" + sCSVWert.Replace("'", "''") + "'";
                            else
                                query = "select LandId from laender where Code2 = '" + sCSVWert.Replace("'", "''") + "'";
                            dbfield[] dbLand = m_db.aSelectSQL(query);
                            if (dbLand != null)
                                sFeldWert = dbLand[0].getValue().ToString();
                            else
                                if (sCSVWert.Equals("D"))
                                    sFeldWert = "45";
                                else
                                    sFeldWert = "0";
                        }
                        else if (csis.DBFeld.Equals("Land") || csis.DBFeld.Equals("Staatsangehörigkeit"))
                        {
                            // Country names are matched against the Deutsch column; without a
                            // match the field is "0". After this branch, other fields take Fixwert
                            // when set, and otherwise the CSV value.
                            string query = "select LandId from laender where Deutsch = '" + sCSVWert.Replace("'", "''") + "'";
                            dbfield[] dbLand = m_db.aSelectSQL(query);
                            if (dbLand != null)
                                sFeldWert = dbLand[0].getValue().ToString();
                            else
                                sFeldWert = "0";
                        }
                        else
                        //Fixwert steht im Profil, dann dort auslesen
                        if (csis.Fixwert.Length > 0)
                            sFeldWert = csis.Fixwert;
                        //Wert entspr. Profil holen, Anführungszeichen entfernen
                        else if (sFelder.Length > csis.CSVPosition)
                            sFeldWert = sFelder[csis.CSVPosition].Replace("\"", "");
                        else
                            sFeldWert = "";
                        //Daten für Adresscheck zusammenfassen
                        if (csis.DBFeldBez.Equals("ort") && csis.Fixwert.Length == 0)
                            sOrt = sFeldWert;
                        else if (csis.DBFeldBez.Equals("plz") && csis.Fixwert.Length == 0)
                            sPLZ = sFeldWert;
                        else if (csis.DBFeldBez.Equals("nachname") && csis.Fixwert.Length == 0)
                            sNachname = sFeldWert;
                        else if (csis.DBFeldBez.Equals("vorname") && csis.Fixwert.Length == 0)
                            sVorname = sFeldWert;
                        else if (csis.DBFeldBez.Equals("strasse") && csis.Fixwert.Length == 0)
                        {
                            // Only non-fixed values feed the address check. Several strasse rows
                            // are joined, so "Hauptstr." then "12" gives "Hauptstr. 12".
                            if (sStrasse.Length > 0)
                                sStrasse = sStrasse + " " + sFeldWert;
                            else
                                sStrasse = sFeldWert;
                        }
                        else if (csis.DBFeldBez.Equals("email") && csis.Fixwert.Length == 0)
                            sEmail = sFeldWert;
                        // Only rows for the gastdaten table become fields, and anredeid is added
                        // once after the loop. The first strasse row adds the field; later strasse
                        // rows overwrite it with the joined text, so one column holds all parts.
                        if (csis.DBStamm.Equals("gastdaten") && !csis.DBFeldBez.Equals("anredeid"))
                        {
                            if (csis.DBFeldBez.Equals("strasse"))
                            {
                                bool bUpdated = false;
                                for (int iV = 0; iV < values.Count; iV++)
                                {
                                    if (values[iV].getFieldname().Equals(csis.DBFeldBez))
                                    {
                                        bUpdated = true;
                                        values[iV].setValue(sStrasse);
                                        break;
                                    }
                                }
                                if (!bUpdated)
                                    values.Add(new dbfield(csis.DBFeldBez, sFeldWert));
                            }
                            else
                                values.Add(new dbfield(csis.DBFeldBez, sFeldWert));
                        }
                    }
                }
                // Added last, so when present anredeid follows all mapped fields in values.
                if (sAnredeNr.Length > 0)
                    values.Add(new dbfield("anredeid", sAnredeNr));
                dbfield[] dbAdressenValues = values.ToArray();
                bool bResult = false;
                int dLastInesrtedId = 0;

                // Called for every line, but the result matters only when the job has the address
                // check enabled. A 0 in the first slot means no similar address was found.
                int[] identicals = getIdenticals(m_db, sOrt, sStrasse, sNachname, sEmail);
                //Wenn identische Adressen gefunden wurden
                if (identicals[0] != 0 && cis.UseAddressCheck == 1)
                {
                    string sKompletteAdresse = sNachname + " " + sVorname + ", " + sStrasse + ", " + sPLZ + " " + sOrt;

                    // The dialog's result decides the outcome. Cancel returns from doImport at
                    // once, so no summary message is shown. OK inserts a new record and logs it as
                    // a manual insert whatever the save result. Yes overwrites the chosen record.
                    // Ignore logs the line and moves to the next one.
                    AdressCheck ac = new AdressCheck(m_db, identicals, sKompletteAdresse, sEmail);
                    //wenn es identische gibt, dann einen Dialogbox aufrufen
                    if (!ac.IsDisposed)
                    {
                        DialogResult dr = ac.ShowDialog();
                        if (dr == DialogResult.Cancel)
                        {
                            bBreak = true;
                            return;
                        }
                        if (dr == DialogResult.OK)
                        {
                            bResult = m_db.save("gastdaten", dbAdressenValues);
                            dLastInesrtedId = m_db.getLastInsertedid();
                            insertInList(dbAdressenValues, bResult, NEW_INSERTED);
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            if (ac.m_dSelectedId > 0)
                            {
                                keytype[] ktGast = new keytype[1];
                                ktGast[0] = new keytype("id", Convert.ToString(ac.m_dSelectedId));
                                // The update writes the full value set by id, including mandantid,
                                // status and the last-change fields.
                                bResult = m_db.update("gastdaten", dbAdressenValues, ktGast);
                                dLastInesrtedId = ac.m_dSelectedId;
                                insertInList(dbAdressenValues, bResult, REPLACED);
                            }
                        }
                        else if (dr == DialogResult.Ignore)
                        {
                            insertInList(dbAdressenValues, bResult, IGNORED);
                            continue;
                        }
                    }
                    else
                    {
                        // When the dialog object is already disposed, no dialog is shown and any
                        // id it preselected is overwritten directly.
                        if (ac.m_dSelectedId > 0)
                        {
                            keytype[] ktGast = new keytype[1];
                            ktGast[0] = new keytype("id", Convert.ToString(ac.m_dSelectedId));
                            bResult = m_db.update("gastdaten", dbAdressenValues, ktGast);
                            dLastInesrtedId = ac.m_dSelectedId;
                            insertInList(dbAdressenValues, bResult, REPLACED);
                        }
                    }
                }
                else
                {
                    // The insert path runs when there is no similar address or the check is off. A
                    // failed save is logged with the database's last error text.
                    bResult = m_db.save("gastdaten", dbAdressenValues);
                    if (bResult)
                    {
                        dLastInesrtedId = m_db.getLastInsertedid();
                        insertInList(dbAdressenValues, bResult, NEW_INSERTED_NOT_FOUND);
                    }
                    else
                        insertInList(dbAdressenValues, bResult, SAVE_ERROR, m_db.getLastError());
                }

                // Features are attached only after a successful write with a known record id. Each
                // one is written to merkmalzuweisung keyed on merkmalid and gastid.
                if (bResult && dLastInesrtedId != 0)
                {
                    if (lMerkmalItems.Count > 0)
                    {
                        keytype[] ktMerkmal = null;
                        dbfield[] df = null;
                        for (int y = 0; y < lMerkmalItems.Count; y++)
                        {
                            ktMerkmal = new keytype[2];
                            ktMerkmal[0] = new keytype();
                            ktMerkmal[1] = new keytype();
                            ktMerkmal[0].setKeyField("merkmalid");
                            ktMerkmal[1].setKeyField("gastid");
                            df = new dbfield[6];
                            df[0] = new dbfield();
                            df[1] = new dbfield();
                            df[2] = new dbfield();
                            df[3] = new dbfield();
                            df[4] = new dbfield();
                            df[5] = new dbfield();
                            df[0].setFieldname("mandantid");
                            df[1].setFieldname("gastid");
                            df[2].setFieldname("merkmalid");
                            df[3].setFieldname("status");
                            df[4].setFieldname("lastchange");
                            df[5].setFieldname("lastchangeuserid");
                            df[0].setValue(cis.MandantId);
                            df[1].setValue(dLastInesrtedId);
                            df[2].setValue(lMerkmalItems[y]);
                            df[3].setValue(0);
                            df[4].setValue(DateTime.Now);
                            if (m_u != null)
                                df[5].setValue(m_u.Id);
                            else
                                df[5].setValue(0);
                            ktMerkmal[0].setKeyValue(lMerkmalItems[y].ToString());
                            ktMerkmal[1].setKeyValue(dLastInesrtedId.ToString());
                            m_db.update("merkmalzuweisung", df, ktMerkmal);
                        }
                    }
                }
            }

            // Reached only when the loop finishes; a Cancel in AdressCheck skips this message.
            MessageBox.Show(string.Format("Es wurden {0} von {1} Sätzen vearbeitet!", iSaetzeVerarbeitet, iAnzSaetze), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Convenience overload for outcomes without an error text.
        /// </summary>
        private ListViewItem insertInList(dbfield[] dbAdressenValues, bool bResult, int dEvent)
        {
            return insertInList(dbAdressenValues, bResult, dEvent, "");
        }

        /// <summary>
        /// The status text follows the event code. The address text joins values 4 to 8 as "a b, c,
        /// d e", where these are the first mapped fields after the four fixed ones. Example:
        /// nachname, vorname, strasse, plz, ort in the profile give "Meier Anna, Hauptstr. 12,
        /// 12345 Berlin".
        /// </summary>
        private ListViewItem insertInList(dbfield[] dbAdressenValues, bool bResult, int dEvent, string sError)
        {
            ListViewItem lviIs = null;
            if (dEvent == NEW_INSERTED_NOT_FOUND)
                lviIs = lvProtokkoll.Items.Add("Neuanlage");
            else if (dEvent == NEW_INSERTED)
                lviIs = lvProtokkoll.Items.Add("Neuanlage (man.)");
            else if (dEvent == REPLACED)
                lviIs = lvProtokkoll.Items.Add("Ersetzt");
            else if (dEvent == IGNORED)
                lviIs = lvProtokkoll.Items.Add("Ignoriert");
            else if (dEvent == SAVE_ERROR)
                lviIs = lvProtokkoll.Items.Add("Fehler beim Speichern");
            StringBuilder sbAdresse = new StringBuilder();

            if (dbAdressenValues.Length > 4)
                sbAdresse.Append(dbAdressenValues[4].getValue().ToString());
            if (dbAdressenValues.Length > 5)
            {
                sbAdresse.Append(" ");
                sbAdresse.Append(dbAdressenValues[5].getValue().ToString());
            }
            if (dbAdressenValues.Length > 6)
            {
                sbAdresse.Append(", ");
                sbAdresse.Append(dbAdressenValues[6].getValue().ToString());
            }
            if (dbAdressenValues.Length > 7)
            {
                sbAdresse.Append(", ");
                sbAdresse.Append(dbAdressenValues[7].getValue().ToString());
            }
            if (dbAdressenValues.Length > 8)
            {
                sbAdresse.Append(" ");
                sbAdresse.Append(dbAdressenValues[8].getValue().ToString());
            }
            lviIs.SubItems.Add(sbAdresse.ToString());
            lviIs.SubItems.Add(sError);
            return lviIs;
        }

        /// <summary>
        /// Returns up to 20 matching gastdaten ids, newest id first, in a fixed 20-slot array whose
        /// unused slots stay 0. The query has the form "(ort like 'O%' and (nachname like 'N%' or
        /// strasse like 'S%')) or (email = 'E')", with each part present only when its input allows
        /// it.
        /// </summary>
        public static int[] getIdenticals(database db, string ort, string strasse, string nachname, string email)
        {
            int[] value = new int[20];
            value[0] = 0;
            ort = ort.Replace("\"", "");
            strasse = strasse.Replace("\"", "");
            nachname = nachname.Replace("\"", "");
            email = email.Replace("\"", "");

            int i = 0;
            StringBuilder sbQSuche = new StringBuilder();
            StringBuilder sbQSucheOrtStrasse = new StringBuilder();
            sbQSuche.Append("select TOP(20) id from gastdaten where ");
            if (ort == null && strasse == null && nachname == null && email == null)
                return value;
            bool bOrt = false;
            // bEmailCollected stays true only when no clause comes before the email. It then
            // decides whether the email condition needs a leading " or ".
            bool bEmailCollected = true;
            if (ort != null)
            {
                sbQSucheOrtStrasse.AppendFormat("ort like '{0}%' and (", ort.Replace("'", "''"));
                bEmailCollected = false;
            }

            if (!string.IsNullOrEmpty(nachname))
            {
                sbQSucheOrtStrasse.AppendFormat("nachname like '{0}%' or  ", nachname.Replace("'", "''"));
                bOrt = true;
                bEmailCollected = false;
            }

            if (!string.IsNullOrEmpty(strasse))
            {
                sbQSucheOrtStrasse.AppendFormat("strasse like '{0}%' or  ", strasse.Replace("'", "''"));
                bOrt = true;
                bEmailCollected = false;
            }

            // Drops the last five characters, which removes the trailing " or  " of a name or
            // street clause. With only ort set it removes "and (" instead. Example: ort "Berlin"
            // alone leaves "ort like 'Berlin%' " with no bracket.
            sbQSucheOrtStrasse.Remove(sbQSucheOrtStrasse.Length - 5, 5);
            // The bracket opened after ort is closed only when a name or street clause is inside
            // it.
            if (bOrt)
                sbQSucheOrtStrasse.Append(")");

            if (sbQSucheOrtStrasse.Length > 0)
            {
                sbQSuche.Append("(");
                sbQSuche.Append(sbQSucheOrtStrasse.ToString());
                sbQSuche.Append(")");
            }
            if (email != null && email.Length > 0)
            {
                if (bEmailCollected)
                    sbQSuche.AppendFormat("(email = '{0}')", email.Replace("'", "''"));
                else
                    sbQSuche.AppendFormat(" or (email = '{0}')", email.Replace("'", "''"));
            }
            sbQSuche.Append(" order by id desc");
            // Each returned id is written to the next slot. TOP(20) keeps the rows within the
            // array's 20 slots.
            FormDataHandler fdh = new FormDataHandler(db.dtrSelectSQL(sbQSuche.ToString()));
            if (fdh.check())
            {
                do
                {
                    value[i++] = (int)fdh.get("id");
                }
                while (fdh.next());
            }
            return value;
        }

        /// <summary>
        /// Clears the job fields and m_dLoadedId, so a following save is for a new job. The client
        /// selection and the toolbar job list are left as they are.
        /// </summary>
        private void resetMask()
        {
            m_dLoadedId = 0;
            tbJobName.Text = "";
            tbImportSource.Text = "";
            cbDateiauswahl.Checked = false;
            cbImportProfil.SelectedIndex = -1;
            cbUseAdressCheck.Checked = false;
            cbErsteZeileUeberschrift.Checked = false;
        }

        /// <summary>
        /// Disposes the ToolStripItem stored in the form's Tag. Tag must hold one when the form
        /// closes, since the cast and Dispose run unconditionally.
        /// </summary>
        private void AdressImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((ToolStripItem)Tag).Dispose();
        }
    }
}
