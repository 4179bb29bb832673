/*
 * A Windows Forms dialog edits one interface configuration that is stored as an XML file in a
 * given folder. The constructor fills the interface-type, client and accumulation lists, makes
 * sure the folder exists and, when a file name is given, reads that file through XmlKonfig and
 * copies its values into the controls. Choosing a client refills the three revenue-article lists
 * by each article's tax rate. Choosing an interface type switches between the file-based and
 * network-based settings groups. Saving checks the required choices, writes every control into a
 * fresh XmlKonfig, saves it, renames the file if the name changed and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


using myAccomodation;

namespace myAccomodationInterface
{
    public class Schnittstelle : Form
    {
        /// <summary>
        /// Holds the settings being edited; save replaces it with a new instance, so values not
        /// assigned there are not carried over from the loaded file.
        /// </summary>
        private XmlKonfig konfig;
        /// <summary>
        /// Empty when a new configuration is created; save then derives it from the Bezeichnung
        /// text.
        /// </summary>
        private String m_sFilename = "";
        /// <summary>
        /// Joined straight to the file name with no separator, so it must end with one for the file
        /// to land inside the folder.
        /// </summary>
        private String m_sPfad = "";
        /// <summary>
        /// Connection owned by this form alone, built from the caller's connection string and
        /// closed in the finalizer.
        /// </summary>
        private database m_db;

        IContainer components;

        private Label label1;
        private ComboBox cbSchnittstelle;
        private GroupBox gBDateibasierend;
        private Button btnVzWaehlenExport;
        private Button btnVzWaehlenImport;
        private TextBox tbExportFile;
        private TextBox tbImportFile;
        private Label label3;
        private Label label2;
        private GroupBox groupBox2;
        private ComboBox cbUmsatzArtikelV;
        private Label label4;
        private Button btnSpeichern;
        private GroupBox groupBox3;
        private Label label8;
        private TextBox tbPollingIntervall;
        private Label label7;
        private TextBox tbStandort;
        private Label label6;
        private TextBox tbBezeichnung;
        private Label label5;
        private Label label9;
        private ComboBox cbMandant;
        private OpenFileDialog openFileDialog1;
        private CheckBox cbAutostart;
        private ComboBox cbUmsatzArtikelR;
        private Label label10;
        private ComboBox cbUmsatzArtikelX;
        private Label label11;
        private ComboBox cbKommulierung;
        private Label label12;
        private TextBox tbPort;
        private Label label13;
        private GroupBox gBIPBasierend;
        private CheckBox cbLogSchreiben;

        /// <summary>
        /// The interface types and accumulation options are filled before loadSettings runs,
        /// because loading can only select items that already exist in the lists.
        /// </summary>
        public Schnittstelle(database db, String sPath, String sFilename)
        {
            InitializeComponent();
            fillSchnittstellen();
            m_sPfad = sPath;

            // A separate database instance, so closing it here leaves the caller's connection
            // open.
            m_db = new database(db.getConnectionString());

            fillMandanten();

            // Accumulation values are 0 (single), 1 (per day) and 2 (per stay); index 1 is
            // preselected, which matches the fallback used on save.
            cbKommulierung.DisplayMember = "Bezeichnung";
            cbKommulierung.ValueMember = "Id";
            cbKommulierung.Items.Add(new ComboValue("Umsätze einzeln buchen", 0));
            cbKommulierung.Items.Add(new ComboValue("Umsätze tageweise buchen", 1));
            cbKommulierung.Items.Add(new ComboValue("Umsätze pro Aufenthalt buchen", 2));
            cbKommulierung.SelectedIndex = 1;

            // Set when the folder cannot be created; the dialog then loads nothing and can't save.
            Boolean blFehler = false;
            if (!Directory.Exists(m_sPfad))
            {
                try
                {
                    Directory.CreateDirectory(m_sPfad);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString() ,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                    blFehler = true;
                }
            }
            if (!blFehler)
            {
                m_sFilename = sFilename;
                // Both parts must be non-empty; with an empty file name the dialog opens blank for
                // a new configuration.
                if (m_sPfad.Length > 0 && m_sFilename.Length > 0)
                {
                    konfig = new XmlKonfig(m_sPfad + m_sFilename);
                    konfig.readXML();
                    loadSettings();
                }
            }
            else
            {
                btnSpeichern.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the form's own connection when the object is finalized; the time this runs is
        /// left to the garbage collector.
        /// </summary>
        ~Schnittstelle()
        {
            if (m_db != null)
            {
                m_db.Close();
            }
            
        }

        /// <summary>
        /// Adds each client as a ComboValue holding its name and Id; with no database the list
        /// stays empty.
        /// </summary>
        public void fillMandanten()
        {
            if (m_db != null)
            {
                System.Collections.Generic.List<MandantenStruct> mands = new MandantenBean(m_db, null).getMandanten();

                foreach (MandantenStruct ms in mands)
                {
                    cbMandant.Items.Add(new ComboValue(ms.Name, ms.Id));
                }
            }
        }

        /// <summary>
        /// Clears the three article lists first, so earlier selections are dropped whenever the
        /// client changes.
        /// </summary>
        public void fillZusatzleistungen(int dMandantId)
        {
            if (m_db != null)
            {
                cbUmsatzArtikelV.Items.Clear();
                cbUmsatzArtikelR.Items.Clear();
                cbUmsatzArtikelX.Items.Clear();

                ZusatzleistungenBean zlBean = new ZusatzleistungenBean(m_db);
                KontenBean kBean = new KontenBean(m_db);

                System.Collections.Generic.List<ZusatzleistungenStruct> zls = zlBean.getZusatzleistungen(dMandantId);

                foreach (ZusatzleistungenStruct zl in zls)
                {
                    // Each article is sorted by its account's tax rate. For example, an account
                    // whose rate is 0 puts the article in the tax-free list, and a rate matching
                    // neither full, reduced nor 0 leaves it out of all three lists.
                    KontenStruct kn = kBean.getKonto(zl.KontoId);
                    if (kn.Steuersatz == Constants.MWST_VOLL_1 || kn.Steuersatz == Constants.MWST_VOLL_2)
                    {
                        cbUmsatzArtikelV.Items.Add(new ComboValue(zl.Bezeichnung, zl.Id));
                    }
                    else if (kn.Steuersatz == Constants.MWST_RED_1 || kn.Steuersatz == Constants.MWST_RED_2)
                    {
                        cbUmsatzArtikelR.Items.Add(new ComboValue(zl.Bezeichnung, zl.Id));
                    }
                    else if (kn.Steuersatz == 0)
                    {
                        cbUmsatzArtikelX.Items.Add(new ComboValue(zl.Bezeichnung, zl.Id));
                    }
                }
            }
        }

        /// <summary>
        /// Adds the four interface types as ComboValues; their Value is later stored as
        /// schnittstelleid and compared against INTERFACE_VECTRON_IP_ID.
        /// </summary>
        public void fillSchnittstellen()
        {
            cbSchnittstelle.Items.Add(new ComboValue(Constants.INTERFACE_VECTRON_ASCII_BEZ, Constants.INTERFACE_VECTRON_ASCII_ID));
            cbSchnittstelle.Items.Add(new ComboValue(Constants.INTERFACE_STROM_XML_BEZ, Constants.INTERFACE_STROM_XML_ID));
            cbSchnittstelle.Items.Add(new ComboValue(Constants.INTERFACE_POSPROTEL_ASCII_BEZ, Constants.INTERFACE_POSPROTEL_ASCII_ID));
            cbSchnittstelle.Items.Add(new ComboValue(Constants.INTERFACE_VECTRON_IP_BEZ, Constants.INTERFACE_VECTRON_IP_ID));
        }

        /// <summary>
        /// Needs konfig to have been read. The client is selected first, so that if the selection
        /// raises SelectedIndexChanged, the article lists are filled before their stored IDs are
        /// selected.
        /// </summary>
        public void loadSettings()
        {
            Util.selectComboBoxValue(cbMandant, konfig.einst.mandantid);
            Util.selectComboBoxValue(cbSchnittstelle, konfig.einst.schnittstelleid);

            tbBezeichnung.Text = konfig.einst.bezeichnung;
            tbPollingIntervall.Text = String.Format("{0}",konfig.einst.pollingintervall);
            tbPort.Text = String.Format("{0}", konfig.einst.port);
            tbStandort.Text = konfig.einst.standort;
            tbExportFile.Text = konfig.einst.exportdatei;
            tbImportFile.Text = konfig.einst.importdatei;

            Util.selectComboBoxValue(cbUmsatzArtikelV, konfig.einst.umsatzartikelidv);
            Util.selectComboBoxValue(cbUmsatzArtikelR, konfig.einst.umsatzartikelidr);
            Util.selectComboBoxValue(cbUmsatzArtikelX, konfig.einst.umsatzartikelidx);
            Util.selectComboBoxValue(cbKommulierung, konfig.einst.kommulierung);

            cbAutostart.Checked = konfig.einst.autostart;
            cbLogSchreiben.Checked = konfig.einst.log;
        }

        /// <summary>
        /// Requires an interface and a client; the three article choices only produce warnings and
        /// do not stop the save.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (cbSchnittstelle.SelectedItem == null)
            {
                MessageBox.Show("Bitte die Schnittstelle auswählen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            if (cbMandant.SelectedItem == null)
            {
                MessageBox.Show("Bitte den Mandanten auswählen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // For a new configuration, Bezeichnung "Kasse1" gives the file name "Kasse1.xml"; if
            // both are empty the error in the else branch is shown.
            if (m_sFilename.Length == 0 && tbBezeichnung.Text.Length > 0)
            {
                m_sFilename = tbBezeichnung.Text + ".xml";
            }
            if (m_sFilename.Length > 0)
            {
                konfig = new XmlKonfig(m_sPfad + m_sFilename);

                konfig.einst.mandantid = ((ComboValue)cbMandant.SelectedItem).Value;
                konfig.einst.bezeichnung = tbBezeichnung.Text;
                konfig.einst.standort = tbStandort.Text;

                konfig.einst.importdatei = tbImportFile.Text;
                konfig.einst.exportdatei = tbExportFile.Text;
                konfig.einst.autostart = cbAutostart.Checked;
                konfig.einst.log = cbLogSchreiben.Checked;

                try
                {
                    // Text that is not a number, including an empty box, stores 60000, which
                    // matches the ms unit in the label.
                    konfig.einst.pollingintervall = Int32.Parse(tbPollingIntervall.Text);
                }
                catch (FormatException fe)
                {
                    konfig.einst.pollingintervall = 60000;
                }

                konfig.einst.schnittstelle = ((ComboValue)cbSchnittstelle.SelectedItem).Bezeichnung;
                konfig.einst.schnittstelleid = ((ComboValue)cbSchnittstelle.SelectedItem).Value;

                // If no article is chosen, the warning is shown and the field keeps whatever the
                // fresh XmlKonfig holds.
                if (cbUmsatzArtikelV.SelectedItem != null)
                {
                    konfig.einst.umsatzartikelidv = ((ComboValue)cbUmsatzArtikelV.SelectedItem).Value;
                }
                else
                {
                    MessageBox.Show("Achtung, es wurde keine Zusatzleistung für den vollen Mwst-Satz ausgewählt! Dies kann zu einer Fehlfunktion in der Schnittstelle führen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                if (cbUmsatzArtikelR.SelectedItem != null)
                {
                    konfig.einst.umsatzartikelidr = ((ComboValue)cbUmsatzArtikelR.SelectedItem).Value;
                }
                else
                {
                    MessageBox.Show("Achtung, es wurde keine Zusatzleistung für den reduzierten Mwst-Satz ausgewählt! Dies kann zu einer Fehlfunktion in der Schnittstelle führen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                if (cbUmsatzArtikelX.SelectedItem != null)
                {
                    konfig.einst.umsatzartikelidx = ((ComboValue)cbUmsatzArtikelX.SelectedItem).Value;
                }
                else
                {
                    MessageBox.Show("Achtung, es wurde keine Zusatzleistung für den Mwst-Satz 0% ausgewählt! Dies kann zu einer Fehlfunktion in der Schnittstelle führen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                if (cbKommulierung.SelectedItem != null)
                {
                    konfig.einst.kommulierung = ((ComboValue)cbKommulierung.SelectedItem).Value;
                }
                else
                {
                    // Same default as the constructor's preselected "per day" option.
                    konfig.einst.kommulierung = 1;
                }

                try
                {
                    // An empty or non-numeric port is stored as 0; the interface-type handler
                    // turns 0 into 5001 when the IP type is chosen.
                    konfig.einst.port = Int32.Parse(tbPort.Text);
                }
                catch (FormatException fe)
                {
                    konfig.einst.port = 0;
                }

                // An empty return string means success; on any other result the dialog stays open
                // and nothing is renamed.
                String sRueckgabe = konfig.saveXML();
                if (sRueckgabe.Length == 0)
                {
                    // If the loaded file was "Alt.xml" and Bezeichnung is now "Neu", the file is
                    // saved as Alt.xml and then moved to Neu.xml; File.Move needs the target name
                    // to be free.
                    if (!m_sFilename.Equals(tbBezeichnung.Text + ".xml"))
                    {
                        File.Move(konfig.sSettingFile, m_sPfad + tbBezeichnung.Text + ".xml");
                    }
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Es wurde keine Bezeichnung angegeben. Diese ist zwingend erforderlich!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Selecting a client reloads that client's articles into the three tax-rate lists.
        /// </summary>
        private void cbMandant_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillZusatzleistungen(((ComboValue)cbMandant.SelectedItem).Value);
        }

        /// <summary>
        /// The dialog is shared with the export button, so FileName and CheckFileExists are reset
        /// on each use; import requires an existing file.
        /// </summary>
        private void btnVzWaehlenImport_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.CheckFileExists = true;
            DialogResult rKonfig = openFileDialog1.ShowDialog();
            if (rKonfig == DialogResult.OK)
            {
                tbImportFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// CheckFileExists is false so that a new export file name can be entered.
        /// </summary>
        private void btnVzWaehlenExport_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.CheckFileExists = false;
            DialogResult rKonfig = openFileDialog1.ShowDialog();
            if (rKonfig == DialogResult.OK)
            {
                tbExportFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Until an item is selected, both settings groups stay enabled.
        /// </summary>
        private void cbSchnittstelle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSchnittstelle.SelectedItem != null)
            {
                ComboValue cv = (ComboValue)cbSchnittstelle.SelectedItem;
                if (cv != null)
                {
                    if (cv.Value == Constants.INTERFACE_VECTRON_IP_ID)
                    {
                        // Fills the default port 5001 only when the box is empty or "0", so a port
                        // the user entered is kept.
                        if (tbPort.Text.Length == 0 || tbPort.Text.Equals("0"))
                        {
                            tbPort.Text = "5001";
                        }
                        gBDateibasierend.Enabled = false;
                        gBIPBasierend.Enabled = true;
                    }
                    else
                    {
                        gBDateibasierend.Enabled = true;
                        gBIPBasierend.Enabled = false;
                    }
                }
            }
            
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the four event handlers: interface type, client, save and
        /// the two file buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbSchnittstelle = new System.Windows.Forms.ComboBox();
            this.gBDateibasierend = new System.Windows.Forms.GroupBox();
            this.btnVzWaehlenExport = new System.Windows.Forms.Button();
            this.btnVzWaehlenImport = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tbExportFile = new System.Windows.Forms.TextBox();
            this.tbPollingIntervall = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbKommulierung = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbUmsatzArtikelX = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbUmsatzArtikelR = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbUmsatzArtikelV = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbStandort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbBezeichnung = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbMandant = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cbAutostart = new System.Windows.Forms.CheckBox();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gBIPBasierend = new System.Windows.Forms.GroupBox();
            this.cbLogSchreiben = new System.Windows.Forms.CheckBox();
            this.gBDateibasierend.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gBIPBasierend.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Art der Schnittstelle:";
            // 
            // cbSchnittstelle
            // 
            this.cbSchnittstelle.FormattingEnabled = true;
            this.cbSchnittstelle.Location = new System.Drawing.Point(163, 48);
            this.cbSchnittstelle.Name = "cbSchnittstelle";
            this.cbSchnittstelle.Size = new System.Drawing.Size(278, 24);
            this.cbSchnittstelle.TabIndex = 1;
            this.cbSchnittstelle.SelectedIndexChanged += new System.EventHandler(this.cbSchnittstelle_SelectedIndexChanged);
            // 
            // gBDateibasierend
            // 
            this.gBDateibasierend.Controls.Add(this.btnVzWaehlenExport);
            this.gBDateibasierend.Controls.Add(this.btnVzWaehlenImport);
            this.gBDateibasierend.Controls.Add(this.label8);
            this.gBDateibasierend.Controls.Add(this.tbExportFile);
            this.gBDateibasierend.Controls.Add(this.tbPollingIntervall);
            this.gBDateibasierend.Controls.Add(this.label7);
            this.gBDateibasierend.Controls.Add(this.tbImportFile);
            this.gBDateibasierend.Controls.Add(this.label3);
            this.gBDateibasierend.Controls.Add(this.label2);
            this.gBDateibasierend.Location = new System.Drawing.Point(12, 198);
            this.gBDateibasierend.Name = "gBDateibasierend";
            this.gBDateibasierend.Size = new System.Drawing.Size(636, 123);
            this.gBDateibasierend.TabIndex = 2;
            this.gBDateibasierend.TabStop = false;
            this.gBDateibasierend.Text = " Einstellungen für dateibasierte Schnittstelle ";
            // 
            // btnVzWaehlenExport
            // 
            this.btnVzWaehlenExport.Location = new System.Drawing.Point(591, 60);
            this.btnVzWaehlenExport.Name = "btnVzWaehlenExport";
            this.btnVzWaehlenExport.Size = new System.Drawing.Size(36, 22);
            this.btnVzWaehlenExport.TabIndex = 5;
            this.btnVzWaehlenExport.Text = "...";
            this.btnVzWaehlenExport.UseVisualStyleBackColor = true;
            this.btnVzWaehlenExport.Click += new System.EventHandler(this.btnVzWaehlenExport_Click);
            // 
            // btnVzWaehlenImport
            // 
            this.btnVzWaehlenImport.Location = new System.Drawing.Point(591, 29);
            this.btnVzWaehlenImport.Name = "btnVzWaehlenImport";
            this.btnVzWaehlenImport.Size = new System.Drawing.Size(36, 22);
            this.btnVzWaehlenImport.TabIndex = 4;
            this.btnVzWaehlenImport.Text = "...";
            this.btnVzWaehlenImport.UseVisualStyleBackColor = true;
            this.btnVzWaehlenImport.Click += new System.EventHandler(this.btnVzWaehlenImport_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(192, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "ms";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbExportFile
            // 
            this.tbExportFile.Location = new System.Drawing.Point(115, 60);
            this.tbExportFile.Name = "tbExportFile";
            this.tbExportFile.Size = new System.Drawing.Size(471, 22);
            this.tbExportFile.TabIndex = 7;
            // 
            // tbPollingIntervall
            // 
            this.tbPollingIntervall.Location = new System.Drawing.Point(115, 88);
            this.tbPollingIntervall.Name = "tbPollingIntervall";
            this.tbPollingIntervall.Size = new System.Drawing.Size(75, 22);
            this.tbPollingIntervall.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "Polling-Intervall:";
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(115, 29);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(471, 22);
            this.tbImportFile.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Exportdatei:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Importdatei:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbKommulierung);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cbUmsatzArtikelX);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cbUmsatzArtikelR);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cbUmsatzArtikelV);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 408);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 140);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Buchungsrelevante Einstellungen ";
            // 
            // cbKommulierung
            // 
            this.cbKommulierung.FormattingEnabled = true;
            this.cbKommulierung.Location = new System.Drawing.Point(165, 108);
            this.cbKommulierung.Name = "cbKommulierung";
            this.cbKommulierung.Size = new System.Drawing.Size(287, 24);
            this.cbKommulierung.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 111);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(143, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "Umsatz Kommulierung:";
            // 
            // cbUmsatzArtikelX
            // 
            this.cbUmsatzArtikelX.FormattingEnabled = true;
            this.cbUmsatzArtikelX.Location = new System.Drawing.Point(165, 78);
            this.cbUmsatzArtikelX.Name = "cbUmsatzArtikelX";
            this.cbUmsatzArtikelX.Size = new System.Drawing.Size(287, 24);
            this.cbUmsatzArtikelX.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(147, 16);
            this.label11.TabIndex = 11;
            this.label11.Text = "Umsatz-Artikel Ust-Frei:";
            // 
            // cbUmsatzArtikelR
            // 
            this.cbUmsatzArtikelR.FormattingEnabled = true;
            this.cbUmsatzArtikelR.Location = new System.Drawing.Point(165, 50);
            this.cbUmsatzArtikelR.Name = "cbUmsatzArtikelR";
            this.cbUmsatzArtikelR.Size = new System.Drawing.Size(287, 24);
            this.cbUmsatzArtikelR.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "Umsatz-Artikel Red.:";
            // 
            // cbUmsatzArtikelV
            // 
            this.cbUmsatzArtikelV.FormattingEnabled = true;
            this.cbUmsatzArtikelV.Location = new System.Drawing.Point(165, 23);
            this.cbUmsatzArtikelV.Name = "cbUmsatzArtikelV";
            this.cbUmsatzArtikelV.Size = new System.Drawing.Size(287, 24);
            this.cbUmsatzArtikelV.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Umsatz-Artikel Voll:";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Location = new System.Drawing.Point(513, 461);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(135, 39);
            this.btnSpeichern.TabIndex = 10;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbStandort);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbBezeichnung);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(12, 95);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(636, 97);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Allgemeine Einstellungen ";
            // 
            // tbStandort
            // 
            this.tbStandort.Location = new System.Drawing.Point(115, 52);
            this.tbStandort.Name = "tbStandort";
            this.tbStandort.Size = new System.Drawing.Size(441, 22);
            this.tbStandort.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "Standort:";
            // 
            // tbBezeichnung
            // 
            this.tbBezeichnung.Location = new System.Drawing.Point(115, 24);
            this.tbBezeichnung.Name = "tbBezeichnung";
            this.tbBezeichnung.Size = new System.Drawing.Size(441, 22);
            this.tbBezeichnung.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Bezeichnung:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(95, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 16);
            this.label9.TabIndex = 10;
            this.label9.Text = "Mandant:";
            // 
            // cbMandant
            // 
            this.cbMandant.FormattingEnabled = true;
            this.cbMandant.Location = new System.Drawing.Point(163, 15);
            this.cbMandant.Name = "cbMandant";
            this.cbMandant.Size = new System.Drawing.Size(278, 24);
            this.cbMandant.TabIndex = 0;
            this.cbMandant.SelectedIndexChanged += new System.EventHandler(this.cbMandant_SelectedIndexChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cbAutostart
            // 
            this.cbAutostart.AutoSize = true;
            this.cbAutostart.Location = new System.Drawing.Point(496, 17);
            this.cbAutostart.Name = "cbAutostart";
            this.cbAutostart.Size = new System.Drawing.Size(143, 20);
            this.cbAutostart.TabIndex = 2;
            this.cbAutostart.Text = "Automatisch starten";
            this.cbAutostart.UseVisualStyleBackColor = true;
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(115, 31);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(75, 22);
            this.tbPort.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(73, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 16);
            this.label13.TabIndex = 17;
            this.label13.Text = "Port:";
            // 
            // gBIPBasierend
            // 
            this.gBIPBasierend.Controls.Add(this.tbPort);
            this.gBIPBasierend.Controls.Add(this.label13);
            this.gBIPBasierend.Location = new System.Drawing.Point(12, 327);
            this.gBIPBasierend.Name = "gBIPBasierend";
            this.gBIPBasierend.Size = new System.Drawing.Size(636, 75);
            this.gBIPBasierend.TabIndex = 12;
            this.gBIPBasierend.TabStop = false;
            this.gBIPBasierend.Text = " Einstellungen für netzwerkbasierte Schnittstelle ";
            // 
            // cbLogSchreiben
            // 
            this.cbLogSchreiben.AutoSize = true;
            this.cbLogSchreiben.Location = new System.Drawing.Point(496, 50);
            this.cbLogSchreiben.Name = "cbLogSchreiben";
            this.cbLogSchreiben.Size = new System.Drawing.Size(156, 20);
            this.cbLogSchreiben.TabIndex = 13;
            this.cbLogSchreiben.Text = "Log schreiben (c:\\tmp)";
            this.cbLogSchreiben.UseVisualStyleBackColor = true;
            // 
            // Schnittstelle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 562);
            this.Controls.Add(this.cbLogSchreiben);
            this.Controls.Add(this.gBIPBasierend);
            this.Controls.Add(this.cbAutostart);
            this.Controls.Add(this.cbMandant);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gBDateibasierend);
            this.Controls.Add(this.cbSchnittstelle);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Schnittstelle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schnittstelle einrichten";
            this.gBDateibasierend.ResumeLayout(false);
            this.gBDateibasierend.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gBIPBasierend.ResumeLayout(false);
            this.gBIPBasierend.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
