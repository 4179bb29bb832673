/*
 * Manages CSV import profiles, each being the set of csvimportsettings rows that share a
 * Profilname. Every row stores one column mapping together with the encoding and separator of its
 * profile. The constructor fills the encoding and target field combos, lists the saved profile
 * names and starts with an empty profile. Picking a profile loads its rows, and selecting a row
 * loads it into the "Feld" group. Saving a row also rewrites the profile-level values on every row
 * of the loaded profile, then reloads the names and the rows. Deleting a profile deletes its rows
 * one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Importprofile für den CSV-Adressimport (csvimportsettings): je Profil Codierung und
  /// Trennzeichen und je Zeile, welche CSV-Spalte (Position ab 0) in welches Gastdatenfeld geht,
  /// oder ein fester Wert; "Merkmal" weist jedem importierten Gast das Merkmal mit dem festen Wert
  /// als Bezeichnung zu.
  /// </summary>
  public class ImportProfilCSV : Form
  {
    /// <summary>
    /// Zielfelder: angezeigter Name (dbfeld), Spalte in gastdaten (dbfeldbez), Tabelle (dbstamm).
    /// Die Namen für Länder und Staatsangehörigkeit entscheiden im Import, ob nach Ländercode oder
    /// Ländername gesucht wird.
    /// </summary>
    private static readonly string[][] DBFELDER = new string[][] {
      new string[] { "Anrede", "anredeid", "gastdaten" },
      new string[] { "Firma", "firma", "gastdaten" },
      new string[] { "Vorname", "vorname", "gastdaten" },
      new string[] { "Nachname", "nachname", "gastdaten" },
      new string[] { "Strasse", "strasse", "gastdaten" },
      new string[] { "PLZ", "plz", "gastdaten" },
      new string[] { "Ort", "ort", "gastdaten" },
      new string[] { "Land", "landid", "gastdaten" },
      new string[] { "Ländercode", "landid", "gastdaten" },
      new string[] { "Staatsangehörigkeit", "staatsangehid", "gastdaten" },
      new string[] { "Staatsangeh. Ländercode", "staatsangehid", "gastdaten" },
      new string[] { "Telefon", "telefon", "gastdaten" },
      new string[] { "Telefon alternativ", "telefonalt", "gastdaten" },
      new string[] { "Mobil", "mobil", "gastdaten" },
      new string[] { "Telefax", "telefax", "gastdaten" },
      new string[] { "E-Mail", "email", "gastdaten" },
      new string[] { "Website", "website", "gastdaten" },
      new string[] { "Geburtsdatum", "geburtsdatum", "gastdaten" },
      new string[] { "Beruf", "beruf", "gastdaten" },
      new string[] { "Bemerkung", "bemerkung", "gastdaten" },
      new string[] { "Merkmal", "", "merkmalstamm" },
    };

    /// <summary>
    /// The "Land" and "Ländercode" entries share the column landid, and the two Staatsangehörigkeit
    /// entries share staatsangehid; only the displayed name tells them apart. "Merkmal" has no
    /// column.
    /// </summary>
    private database m_db;
    private UserInfo m_u;
    private CSVImportSettingsBean m_cib;
    /// <summary>
    /// Name des geladenen Profils, "" bei einem neuen.
    /// </summary>
    private string m_sProfil = "";
    /// <summary>
    /// Id der bearbeiteten Profilzeile, 0 bei einer neuen.
    /// </summary>
    private int m_dFeldId = 0;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ToolStrip toolStrip1;
    private ToolStripLabel toolStripLabel1;
    private ToolStripComboBox tscbProfil;
    private ToolStripButton tsbtnNeu;
    private ToolStripButton tsbtnLoeschen;
    private GroupBox gbProfil;
    private Label label1;
    private TextBox tbProfilname;
    private Label label2;
    private ComboBox cbCodierung;
    private Label label3;
    private TextBox tbTrennzeichen;
    private ListView lvFelder;
    private ColumnHeader colPosition;
    private ColumnHeader colCsvFeld;
    private ColumnHeader colDbFeld;
    private ColumnHeader colFixwert;
    private GroupBox gbFeld;
    private Label label4;
    private NumericUpDown nudPosition;
    private Label label5;
    private TextBox tbCsvFeld;
    private Label label6;
    private ComboBox cbDbFeld;
    private Label label7;
    private TextBox tbFixwert;
    private Button btnFeldNeu;
    private Button btnFeldSpeichern;
    private Button btnFeldLoeschen;

    public ImportProfilCSV(database db, UserInfo u)
    {
      InitializeComponent();
      m_db = db;
      m_u = u;
      m_cib = new CSVImportSettingsBean(m_db);
      cbCodierung.Items.Add("UTF-8");
      cbCodierung.Items.Add("ASCII");
      cbCodierung.Items.Add("ANSI");
      foreach (string[] f in DBFELDER)
      {
        // The whole entry array is stored as the item value; btnFeldSpeichern_Click reads it back
        // through sMulti to fill DBFeld, DBFeldBez and DBStamm.
        cbDbFeld.Items.Add(new ComboValue(f[0], f));
      }
      // The list of names is filled first, then the editor starts on an empty profile, so no
      // profile is selected at start.
      fillProfile();
      neuesProfil();
    }

    private void fillProfile()
    {
      tscbProfil.Items.Clear();
      foreach (string sProfil in m_cib.getImportSettings())
      {
        tscbProfil.Items.Add(new ComboValue(sProfil, sProfil));
      }
    }

    private void neuesProfil()
    {
      m_sProfil = "";
      tbProfilname.Text = "";
      // Index 0 is "UTF-8"; a new profile defaults to UTF-8 and ";".
      cbCodierung.SelectedIndex = 0;
      tbTrennzeichen.Text = ";";
      lvFelder.Items.Clear();
      neuesFeld();
    }

    private void neuesFeld()
    {
      m_dFeldId = 0;
      // The proposed position equals the number of rows, so with three rows it proposes 3.
      nudPosition.Value = lvFelder.Items.Count;
      tbCsvFeld.Text = "";
      // An index of -1 clears the target field, so saving requires the user to pick one.
      cbDbFeld.SelectedIndex = -1;
      tbFixwert.Text = "";
      btnFeldLoeschen.Enabled = false;
    }

    /// <summary>
    /// Lädt die Zeilen des Profils; Codierung und Trennzeichen kommen aus der ersten, wie im Import.
    /// </summary>
    private void ladeProfil(string sProfil)
    {
      m_sProfil = sProfil;
      tbProfilname.Text = sProfil;
      lvFelder.Items.Clear();
      List<CSVImportSettingsStruct> lcis = m_cib.getImportSettings(sProfil);
      if (lcis.Count > 0)
      {
        // All rows of a profile get the same encoding and separator when saved, so the first row
        // stands for the profile.
        cbCodierung.Text = lcis[0].Codierung;
        tbTrennzeichen.Text = lcis[0].Trennzeichen;
      }
      foreach (CSVImportSettingsStruct cis in lcis)
      {
        ListViewItem lvi = new ListViewItem();
        lvi.Tag = cis;
        lvi.Text = cis.CSVPosition.ToString();
        lvi.SubItems.Add(cis.CSVFeld);
        lvi.SubItems.Add(cis.DBFeld);
        lvi.SubItems.Add(cis.Fixwert);
        lvFelder.Items.Add(lvi);
      }
      // After loading, no row is being edited and a save creates a new row.
      neuesFeld();
    }

    private void tscbProfil_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The selection is null after tsbtnNeu_Click sets the index to -1; this check skips that
      // case.
      if (tscbProfil.SelectedItem != null)
      {
        ladeProfil(((ComboValue)tscbProfil.SelectedItem).sValue);
      }
    }

    private void lvFelder_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lvFelder.SelectedItems.Count == 0)
      {
        return;
      }
      CSVImportSettingsStruct cis = (CSVImportSettingsStruct)lvFelder.SelectedItems[0].Tag;
      m_dFeldId = cis.Id;
      nudPosition.Value = cis.CSVPosition;
      tbCsvFeld.Text = cis.CSVFeld;
      // The row is matched by its displayed name, because DBFeld stores f[0].
      Util.selectComboBoxBezeichnung(cbDbFeld, cis.DBFeld);
      tbFixwert.Text = cis.Fixwert;
      btnFeldLoeschen.Enabled = true;
    }

    /// <summary>
    /// Speichert die Zeile und schreibt Profilname, Codierung und Trennzeichen in alle Zeilen des
    /// Profils, so dass auch eine Umbenennung alle Zeilen mitnimmt.
    /// </summary>
    private void btnFeldSpeichern_Click(object sender, EventArgs e)
    {
      if (tbProfilname.Text.Trim().Length == 0 || cbDbFeld.SelectedItem == null)
      {
        MessageBox.Show("Bitte Profilname und DB-Feld angeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        return;
      }
      string[] f = ((ComboValue)cbDbFeld.SelectedItem).sMulti;
      CSVImportSettingsStruct cis = new CSVImportSettingsStruct();
      cis.CSVPosition = (int)nudPosition.Value;
      cis.CSVFeld = tbCsvFeld.Text;
      cis.DBFeld = f[0];
      cis.DBFeldBez = f[1];
      cis.DBStamm = f[2];
      cis.Fixwert = tbFixwert.Text;
      cis.Profilname = tbProfilname.Text.Trim();
      cis.Codierung = cbCodierung.Text;
      cis.Trennzeichen = tbTrennzeichen.Text;
      // m_dFeldId 0 saves a new row; any other value updates the row that was selected.
      if (!m_cib.save(cis, m_dFeldId))
      {
        MessageBox.Show("Das Feld konnte nicht gespeichert werden: " + m_cib.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        return;
      }
      // m_sProfil still holds the name as loaded, so this loop finds the rows under the old name.
      // Renaming "A" to "B" saves this row as "B", then rewrites every row still named "A" to "B".
      // A new profile has no older rows and skips the loop.
      if (m_sProfil.Length > 0)
      {
        foreach (CSVImportSettingsStruct cisAlt in m_cib.getImportSettings(m_sProfil))
        {
          cisAlt.Profilname = cis.Profilname;
          cisAlt.Codierung = cis.Codierung;
          cisAlt.Trennzeichen = cis.Trennzeichen;
          m_cib.save(cisAlt, cisAlt.Id);
        }
      }
      // A new or renamed profile changes the name list; loading under the new name also sets
      // m_sProfil for the next save.
      fillProfile();
      ladeProfil(cis.Profilname);
    }

    private void btnFeldLoeschen_Click(object sender, EventArgs e)
    {
      // The id is only non-zero while a row is selected, so without a selection nothing is
      // deleted.
      if (m_dFeldId > 0)
      {
        m_cib.delete(m_dFeldId);
        ladeProfil(m_sProfil);
      }
    }

    private void btnFeldNeu_Click(object sender, EventArgs e)
    {
      // Clearing the selection raises lvFelder_SelectedIndexChanged, which returns early;
      // neuesFeld then resets the fields.
      lvFelder.SelectedItems.Clear();
      neuesFeld();
    }

    private void tsbtnNeu_Click(object sender, EventArgs e)
    {
      tscbProfil.SelectedIndex = -1;
      neuesProfil();
    }

    private void tsbtnLoeschen_Click(object sender, EventArgs e)
    {
      // The question defaults to "No", and nothing happens unless a saved profile is loaded.
      if (m_sProfil.Length > 0 && MessageBox.Show("Soll das Profil " + m_sProfil + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        // A profile has no record of its own, so deleting all its rows removes it from the name
        // list.
        foreach (CSVImportSettingsStruct cis in m_cib.getImportSettings(m_sProfil))
        {
          m_cib.delete(cis.Id);
        }
        fillProfile();
        neuesProfil();
      }
    }

    /// <summary>
    /// Tag must hold the ToolStripItem of the window list, which is disposed when this form closes.
    /// </summary>
    private void ImportProfilCSV_FormClosing(object sender, FormClosingEventArgs e)
    {
      ((ToolStripItem)Tag).Dispose();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.tscbProfil = new System.Windows.Forms.ToolStripComboBox();
      this.tsbtnNeu = new System.Windows.Forms.ToolStripButton();
      this.tsbtnLoeschen = new System.Windows.Forms.ToolStripButton();
      this.gbProfil = new System.Windows.Forms.GroupBox();
      this.tbTrennzeichen = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.cbCodierung = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbProfilname = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.lvFelder = new System.Windows.Forms.ListView();
      this.colPosition = new System.Windows.Forms.ColumnHeader();
      this.colCsvFeld = new System.Windows.Forms.ColumnHeader();
      this.colDbFeld = new System.Windows.Forms.ColumnHeader();
      this.colFixwert = new System.Windows.Forms.ColumnHeader();
      this.gbFeld = new System.Windows.Forms.GroupBox();
      this.btnFeldLoeschen = new System.Windows.Forms.Button();
      this.btnFeldSpeichern = new System.Windows.Forms.Button();
      this.btnFeldNeu = new System.Windows.Forms.Button();
      this.tbFixwert = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.cbDbFeld = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.tbCsvFeld = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.nudPosition = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.toolStrip1.SuspendLayout();
      this.gbProfil.SuspendLayout();
      this.gbFeld.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPosition)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbProfil,
            this.tsbtnNeu,
            this.tsbtnLoeschen});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(40, 22);
      this.toolStripLabel1.Text = "Profil:";
      // 
      // tscbProfil
      // 
      this.tscbProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tscbProfil.Name = "tscbProfil";
      this.tscbProfil.Size = new System.Drawing.Size(250, 25);
      this.tscbProfil.SelectedIndexChanged += new System.EventHandler(this.tscbProfil_SelectedIndexChanged);
      // 
      // tsbtnNeu
      // 
      this.tsbtnNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnNeu.Name = "tsbtnNeu";
      this.tsbtnNeu.Size = new System.Drawing.Size(80, 22);
      this.tsbtnNeu.Text = "Neues Profil";
      this.tsbtnNeu.Click += new System.EventHandler(this.tsbtnNeu_Click);
      // 
      // tsbtnLoeschen
      // 
      this.tsbtnLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnLoeschen.Name = "tsbtnLoeschen";
      this.tsbtnLoeschen.Size = new System.Drawing.Size(90, 22);
      this.tsbtnLoeschen.Text = "Profil löschen";
      this.tsbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschen_Click);
      // 
      // gbProfil
      // 
      this.gbProfil.Controls.Add(this.tbTrennzeichen);
      this.gbProfil.Controls.Add(this.label3);
      this.gbProfil.Controls.Add(this.cbCodierung);
      this.gbProfil.Controls.Add(this.label2);
      this.gbProfil.Controls.Add(this.tbProfilname);
      this.gbProfil.Controls.Add(this.label1);
      this.gbProfil.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbProfil.Location = new System.Drawing.Point(0, 25);
      this.gbProfil.Name = "gbProfil";
      this.gbProfil.Size = new System.Drawing.Size(1008, 60);
      this.gbProfil.TabIndex = 1;
      this.gbProfil.TabStop = false;
      this.gbProfil.Text = "Profil";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 27);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(70, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Profilname:";
      // 
      // tbProfilname
      // 
      this.tbProfilname.Location = new System.Drawing.Point(100, 24);
      this.tbProfilname.MaxLength = 255;
      this.tbProfilname.Name = "tbProfilname";
      this.tbProfilname.Size = new System.Drawing.Size(250, 22);
      this.tbProfilname.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(370, 27);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(70, 16);
      this.label2.TabIndex = 2;
      this.label2.Text = "Codierung:";
      // 
      // cbCodierung
      // 
      this.cbCodierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCodierung.FormattingEnabled = true;
      this.cbCodierung.Location = new System.Drawing.Point(450, 23);
      this.cbCodierung.Name = "cbCodierung";
      this.cbCodierung.Size = new System.Drawing.Size(100, 24);
      this.cbCodierung.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(570, 27);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(85, 16);
      this.label3.TabIndex = 4;
      this.label3.Text = "Trennzeichen:";
      // 
      // tbTrennzeichen
      // 
      this.tbTrennzeichen.Location = new System.Drawing.Point(665, 24);
      this.tbTrennzeichen.MaxLength = 10;
      this.tbTrennzeichen.Name = "tbTrennzeichen";
      this.tbTrennzeichen.Size = new System.Drawing.Size(40, 22);
      this.tbTrennzeichen.TabIndex = 5;
      // 
      // lvFelder
      // 
      this.lvFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPosition,
            this.colCsvFeld,
            this.colDbFeld,
            this.colFixwert});
      this.lvFelder.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvFelder.FullRowSelect = true;
      this.lvFelder.GridLines = true;
      this.lvFelder.HideSelection = false;
      this.lvFelder.Location = new System.Drawing.Point(0, 85);
      this.lvFelder.MultiSelect = false;
      this.lvFelder.Name = "lvFelder";
      this.lvFelder.Size = new System.Drawing.Size(1008, 386);
      this.lvFelder.TabIndex = 2;
      this.lvFelder.UseCompatibleStateImageBehavior = false;
      this.lvFelder.View = System.Windows.Forms.View.Details;
      this.lvFelder.SelectedIndexChanged += new System.EventHandler(this.lvFelder_SelectedIndexChanged);
      // 
      // colPosition
      // 
      this.colPosition.Text = "CSV-Position";
      this.colPosition.Width = 100;
      // 
      // colCsvFeld
      // 
      this.colCsvFeld.Text = "CSV-Feld";
      this.colCsvFeld.Width = 200;
      // 
      // colDbFeld
      // 
      this.colDbFeld.Text = "DB-Feld";
      this.colDbFeld.Width = 200;
      // 
      // colFixwert
      // 
      this.colFixwert.Text = "Fester Wert";
      this.colFixwert.Width = 200;
      // 
      // gbFeld
      // 
      this.gbFeld.Controls.Add(this.btnFeldLoeschen);
      this.gbFeld.Controls.Add(this.btnFeldSpeichern);
      this.gbFeld.Controls.Add(this.btnFeldNeu);
      this.gbFeld.Controls.Add(this.tbFixwert);
      this.gbFeld.Controls.Add(this.label7);
      this.gbFeld.Controls.Add(this.cbDbFeld);
      this.gbFeld.Controls.Add(this.label6);
      this.gbFeld.Controls.Add(this.tbCsvFeld);
      this.gbFeld.Controls.Add(this.label5);
      this.gbFeld.Controls.Add(this.nudPosition);
      this.gbFeld.Controls.Add(this.label4);
      this.gbFeld.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.gbFeld.Location = new System.Drawing.Point(0, 471);
      this.gbFeld.Name = "gbFeld";
      this.gbFeld.Size = new System.Drawing.Size(1008, 90);
      this.gbFeld.TabIndex = 3;
      this.gbFeld.TabStop = false;
      this.gbFeld.Text = "Feld";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(11, 27);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(85, 16);
      this.label4.TabIndex = 0;
      this.label4.Text = "CSV-Position:";
      // 
      // nudPosition
      // 
      this.nudPosition.Location = new System.Drawing.Point(100, 24);
      this.nudPosition.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.nudPosition.Name = "nudPosition";
      this.nudPosition.Size = new System.Drawing.Size(60, 22);
      this.nudPosition.TabIndex = 1;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(180, 27);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(65, 16);
      this.label5.TabIndex = 2;
      this.label5.Text = "CSV-Feld:";
      // 
      // tbCsvFeld
      // 
      this.tbCsvFeld.Location = new System.Drawing.Point(255, 24);
      this.tbCsvFeld.MaxLength = 255;
      this.tbCsvFeld.Name = "tbCsvFeld";
      this.tbCsvFeld.Size = new System.Drawing.Size(180, 22);
      this.tbCsvFeld.TabIndex = 3;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(455, 27);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(60, 16);
      this.label6.TabIndex = 4;
      this.label6.Text = "DB-Feld:";
      // 
      // cbDbFeld
      // 
      this.cbDbFeld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDbFeld.FormattingEnabled = true;
      this.cbDbFeld.Location = new System.Drawing.Point(525, 23);
      this.cbDbFeld.Name = "cbDbFeld";
      this.cbDbFeld.Size = new System.Drawing.Size(200, 24);
      this.cbDbFeld.TabIndex = 5;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(745, 27);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(75, 16);
      this.label7.TabIndex = 6;
      this.label7.Text = "Fester Wert:";
      // 
      // tbFixwert
      // 
      this.tbFixwert.Location = new System.Drawing.Point(830, 24);
      this.tbFixwert.MaxLength = 255;
      this.tbFixwert.Name = "tbFixwert";
      this.tbFixwert.Size = new System.Drawing.Size(160, 22);
      this.tbFixwert.TabIndex = 7;
      // 
      // btnFeldNeu
      // 
      this.btnFeldNeu.Location = new System.Drawing.Point(100, 55);
      this.btnFeldNeu.Name = "btnFeldNeu";
      this.btnFeldNeu.Size = new System.Drawing.Size(110, 25);
      this.btnFeldNeu.TabIndex = 8;
      this.btnFeldNeu.Text = "Neues Feld";
      this.btnFeldNeu.UseVisualStyleBackColor = true;
      this.btnFeldNeu.Click += new System.EventHandler(this.btnFeldNeu_Click);
      // 
      // btnFeldSpeichern
      // 
      this.btnFeldSpeichern.Location = new System.Drawing.Point(220, 55);
      this.btnFeldSpeichern.Name = "btnFeldSpeichern";
      this.btnFeldSpeichern.Size = new System.Drawing.Size(110, 25);
      this.btnFeldSpeichern.TabIndex = 9;
      this.btnFeldSpeichern.Text = "Feld speichern";
      this.btnFeldSpeichern.UseVisualStyleBackColor = true;
      this.btnFeldSpeichern.Click += new System.EventHandler(this.btnFeldSpeichern_Click);
      // 
      // btnFeldLoeschen
      // 
      this.btnFeldLoeschen.Location = new System.Drawing.Point(340, 55);
      this.btnFeldLoeschen.Name = "btnFeldLoeschen";
      this.btnFeldLoeschen.Size = new System.Drawing.Size(110, 25);
      this.btnFeldLoeschen.TabIndex = 10;
      this.btnFeldLoeschen.Text = "Feld löschen";
      this.btnFeldLoeschen.UseVisualStyleBackColor = true;
      this.btnFeldLoeschen.Click += new System.EventHandler(this.btnFeldLoeschen_Click);
      // 
      // ImportProfilCSV
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 561);
      this.Controls.Add(this.lvFelder);
      this.Controls.Add(this.gbFeld);
      this.Controls.Add(this.gbProfil);
      this.Controls.Add(this.toolStrip1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "ImportProfilCSV";
      this.Text = "Importprofile verwalten";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportProfilCSV_FormClosing);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.gbProfil.ResumeLayout(false);
      this.gbProfil.PerformLayout();
      this.gbFeld.ResumeLayout(false);
      this.gbFeld.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPosition)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
