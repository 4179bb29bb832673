/*
 * Shows, for the day picked in dtpTag, every occupancy returned by BelegungenBean together with
 * its cleaning record from HousekeepingBean, and lets the user set the cleaner and a note or
 * report the room as cleaned. The constructor opens a separate database connection, loads the
 * active users into m_htUsers and fills the list. Selecting a row copies its record into the
 * bottom panel. speichern writes the panel back into that same record object, saves it and
 * rebuilds the list from the database. Closing the form closes the connection and removes the
 * form's entry from the main window list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Zimmerreinigung eines Tages: je belegter, an- oder abreisender Einheit der Reinigungsstand
  /// aus housekeeping (HousekeepingBean), Reinigungskraft, Notiz und "gereinigt" setzen.
  /// </summary>
  public class HousekeepingReinigung : Form
  {
    private database m_db;
    private MainForm m_f;
    private Hashtable m_htUsers;
    private HousekeepingBean m_hb;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private SplitContainer splitContainer1;
    private Label label1;
    private DateTimePicker dtpTag;
    private Button btnAktualisieren;
    private ListView lvZimmer;
    private ColumnHeader colZimmer;
    private ColumnHeader colGast;
    private ColumnHeader colStatus;
    private ColumnHeader colReinigungVon;
    private ColumnHeader colBeginn;
    private ColumnHeader colEnde;
    private ColumnHeader colNotiz;
    private Panel panel1;
    private Label label2;
    private ComboBox cbReinigungUser;
    private Label label3;
    private TextBox tbNotiz;
    private Button btnSpeichern;
    private Button btnGereinigt;

    public HousekeepingReinigung(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      // The form owns this connection and closes it in HousekeepingReinigung_FormClosing.
      m_db = new database(db.getConnectionString());
      m_hb = new HousekeepingBean(m_db);
      m_htUsers = getUsers();
      fillUserCombo();
      // The ValueChanged handler is already wired, so a changed date fills the list once here and
      // once more in the next line.
      dtpTag.Value = DateTime.Today;
      fillZimmerliste();
    }

    private Hashtable getUsers()
    {
      Hashtable htResult = new Hashtable();
      // Only users with status 0 are loaded, so a record whose cleaner is no longer active shows
      // an empty "Reinigung durch" cell.
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select id,logon from users where status=0"));
      if (fdh.check())
      {
        do
        {
          htResult.Add((int)fdh.get("id"), (string)fdh.get("logon"));
        }
        while (fdh.next());
      }
      return htResult;
    }

    private void fillUserCombo()
    {
      cbReinigungUser.Items.Clear();
      // The empty entry with value 0 lets the user clear the cleaner; speichern then stores 0.
      cbReinigungUser.Items.Add(new ComboValue("", 0));
      // Hashtable enumeration order is unspecified, so the combo entries are not sorted.
      foreach (DictionaryEntry de in m_htUsers)
      {
        cbReinigungUser.Items.Add(new ComboValue((string)de.Value, (int)de.Key));
      }
    }

    /// <summary>
    /// Jede Belegung des Tages (Anreise, Bleibe, Abreise) mit ihrem Reinigungssatz; fehlt er, trägt
    /// die Zeile einen neuen, noch nicht gespeicherten Satz.
    /// </summary>
    public void fillZimmerliste()
    {
      lvZimmer.Items.Clear();
      DateTime dtTag = dtpTag.Value.Date;
      LeistungseinheitBean leb = new LeistungseinheitBean(m_db);
      BuchungposBean bpb = new BuchungposBean(m_db);
      foreach (BelegungenStruct bs in new BelegungenBean(m_db).getBelegungenList(m_f.getCurrentMandant(), dtTag, dtTag, null, null, null))
      {
        // A null result means no record exists yet for this occupancy and day.
        HousekeepingStruct hs = m_hb.get(bs.Id, dtTag);
        if (hs == null)
        {
          hs = new HousekeepingStruct();
          hs.Tag = dtTag;
          hs.BelegungId = bs.Id;
          hs.LeId = bs.Leistungseinheitid;
          hs.Gastinfo = bs.Info;
          // BuchungId comes from the first booking position of the occupancy and keeps its default
          // when there is none.
          List<BuchungposStruct> lbp = bpb.getBuchungposFromBelegungid(bs.Id);
          if (lbp.Count > 0)
          {
            hs.BuchungId = lbp[0].Buchungid;
          }
        }
        ListViewItem lvi = new ListViewItem();
        lvi.Tag = hs;
        LeistungseinheitStruct les = leb.getEinheit(hs.LeId);
        lvi.Text = les != null ? les.Nummer : "";
        lvi.SubItems.Add(hs.Gastinfo);
        // Util.getMinDate() marks an unset time, and the status is derived from it: with Beginn
        // 09:10 and Ende unset the row reads "in Reinigung"; once Ende is set it reads
        // "gereinigt", whatever Beginn holds.
        if (!hs.ReinigungEnde.Equals(Util.getMinDate()))
        {
          lvi.SubItems.Add("gereinigt");
        }
        else if (!hs.ReinigungStart.Equals(Util.getMinDate()))
        {
          lvi.SubItems.Add("in Reinigung");
        }
        else
        {
          lvi.SubItems.Add("offen");
        }
        lvi.SubItems.Add(m_htUsers.ContainsKey(hs.ReinigunguserId) ? (string)m_htUsers[hs.ReinigunguserId] : "");
        lvi.SubItems.Add(hs.ReinigungStart.Equals(Util.getMinDate()) ? "" : hs.ReinigungStart.ToShortTimeString());
        lvi.SubItems.Add(hs.ReinigungEnde.Equals(Util.getMinDate()) ? "" : hs.ReinigungEnde.ToShortTimeString());
        lvi.SubItems.Add(hs.Notiz);
        lvZimmer.Items.Add(lvi);
      }
      // Rebuilding the list drops the selection, so the panel is disabled until a row is picked
      // again.
      panel1.Enabled = false;
    }

    private void lvZimmer_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lvZimmer.SelectedItems.Count == 0)
      {
        panel1.Enabled = false;
        return;
      }
      // Tag holds the record object itself, so speichern changes that object and not a copy.
      HousekeepingStruct hs = (HousekeepingStruct)lvZimmer.SelectedItems[0].Tag;
      Util.selectComboBoxValue(cbReinigungUser, hs.ReinigunguserId);
      tbNotiz.Text = hs.Notiz;
      panel1.Enabled = true;
    }

    /// <summary>
    /// Speichert Reinigungskraft und Notiz der gewählten Zeile; mit bGereinigt gilt die Reinigung
    /// jetzt als beendet (und als begonnen, wenn noch kein Beginn eingetragen war).
    /// </summary>
    private void speichern(bool bGereinigt)
    {
      if (lvZimmer.SelectedItems.Count == 0)
      {
        return;
      }
      HousekeepingStruct hs = (HousekeepingStruct)lvZimmer.SelectedItems[0].Tag;
      hs.ReinigunguserId = cbReinigungUser.SelectedItem != null ? ((ComboValue)cbReinigungUser.SelectedItem).Value : 0;
      hs.Notiz = tbNotiz.Text;
      if (bGereinigt)
      {
        // An existing start time is kept; only a record that has never been started gets both
        // times set to now.
        if (hs.ReinigungStart.Equals(Util.getMinDate()))
        {
          hs.ReinigungStart = DateTime.Now;
        }
        hs.ReinigungEnde = DateTime.Now;
      }
      hs.Status = Constants.STATUS_GUELTIG;
      hs.LastChange = DateTime.Now;
      hs.LastChangeUserId = m_f.m_userinfo.Id;
      // After a successful save the list is reloaded from the database. On failure it is not
      // reloaded, so the row text keeps its old values.
      if (m_hb.save(hs))
      {
        fillZimmerliste();
      }
      else
      {
        MessageBox.Show("Der Reinigungsstand konnte nicht gespeichert werden: " + m_hb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }

    private void btnSpeichern_Click(object sender, EventArgs e)
    {
      speichern(false);
    }

    private void btnGereinigt_Click(object sender, EventArgs e)
    {
      speichern(true);
    }

    private void dtpTag_ValueChanged(object sender, EventArgs e)
    {
      fillZimmerliste();
    }

    private void btnAktualisieren_Click(object sender, EventArgs e)
    {
      fillZimmerliste();
    }

    private void HousekeepingReinigung_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_db != null)
      {
        m_db.Close();
      }
      // Tag must hold the ToolStripItem of this form in the main window list.
      m_f.removeFromFensterliste((ToolStripItem)this.Tag);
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
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.btnAktualisieren = new System.Windows.Forms.Button();
      this.dtpTag = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.lvZimmer = new System.Windows.Forms.ListView();
      this.colZimmer = new System.Windows.Forms.ColumnHeader();
      this.colGast = new System.Windows.Forms.ColumnHeader();
      this.colStatus = new System.Windows.Forms.ColumnHeader();
      this.colReinigungVon = new System.Windows.Forms.ColumnHeader();
      this.colBeginn = new System.Windows.Forms.ColumnHeader();
      this.colEnde = new System.Windows.Forms.ColumnHeader();
      this.colNotiz = new System.Windows.Forms.ColumnHeader();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnGereinigt = new System.Windows.Forms.Button();
      this.btnSpeichern = new System.Windows.Forms.Button();
      this.tbNotiz = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.cbReinigungUser = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.btnAktualisieren);
      this.splitContainer1.Panel1.Controls.Add(this.dtpTag);
      this.splitContainer1.Panel1.Controls.Add(this.label1);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.lvZimmer);
      this.splitContainer1.Panel2.Controls.Add(this.panel1);
      this.splitContainer1.Size = new System.Drawing.Size(1237, 861);
      this.splitContainer1.SplitterDistance = 32;
      this.splitContainer1.TabIndex = 0;
      // 
      // btnAktualisieren
      // 
      this.btnAktualisieren.Location = new System.Drawing.Point(220, 4);
      this.btnAktualisieren.Name = "btnAktualisieren";
      this.btnAktualisieren.Size = new System.Drawing.Size(110, 25);
      this.btnAktualisieren.TabIndex = 2;
      this.btnAktualisieren.Text = "Aktualisieren";
      this.btnAktualisieren.UseVisualStyleBackColor = true;
      this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
      // 
      // dtpTag
      // 
      this.dtpTag.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpTag.Location = new System.Drawing.Point(60, 5);
      this.dtpTag.Name = "dtpTag";
      this.dtpTag.Size = new System.Drawing.Size(150, 22);
      this.dtpTag.TabIndex = 1;
      this.dtpTag.ValueChanged += new System.EventHandler(this.dtpTag_ValueChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(34, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Tag:";
      // 
      // lvZimmer
      // 
      this.lvZimmer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colZimmer,
            this.colGast,
            this.colStatus,
            this.colReinigungVon,
            this.colBeginn,
            this.colEnde,
            this.colNotiz});
      this.lvZimmer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvZimmer.FullRowSelect = true;
      this.lvZimmer.GridLines = true;
      this.lvZimmer.HideSelection = false;
      this.lvZimmer.Location = new System.Drawing.Point(0, 0);
      this.lvZimmer.MultiSelect = false;
      this.lvZimmer.Name = "lvZimmer";
      this.lvZimmer.Size = new System.Drawing.Size(1237, 785);
      this.lvZimmer.TabIndex = 0;
      this.lvZimmer.UseCompatibleStateImageBehavior = false;
      this.lvZimmer.View = System.Windows.Forms.View.Details;
      this.lvZimmer.SelectedIndexChanged += new System.EventHandler(this.lvZimmer_SelectedIndexChanged);
      // 
      // colZimmer
      // 
      this.colZimmer.Text = "Zimmer";
      this.colZimmer.Width = 100;
      // 
      // colGast
      // 
      this.colGast.Text = "Gast";
      this.colGast.Width = 220;
      // 
      // colStatus
      // 
      this.colStatus.Text = "Status";
      this.colStatus.Width = 110;
      // 
      // colReinigungVon
      // 
      this.colReinigungVon.Text = "Reinigung durch";
      this.colReinigungVon.Width = 130;
      // 
      // colBeginn
      // 
      this.colBeginn.Text = "Beginn";
      this.colBeginn.Width = 80;
      // 
      // colEnde
      // 
      this.colEnde.Text = "Ende";
      this.colEnde.Width = 80;
      // 
      // colNotiz
      // 
      this.colNotiz.Text = "Notiz";
      this.colNotiz.Width = 300;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnGereinigt);
      this.panel1.Controls.Add(this.btnSpeichern);
      this.panel1.Controls.Add(this.tbNotiz);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.cbReinigungUser);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Enabled = false;
      this.panel1.Location = new System.Drawing.Point(0, 785);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1237, 40);
      this.panel1.TabIndex = 1;
      // 
      // btnGereinigt
      // 
      this.btnGereinigt.Location = new System.Drawing.Point(840, 7);
      this.btnGereinigt.Name = "btnGereinigt";
      this.btnGereinigt.Size = new System.Drawing.Size(160, 25);
      this.btnGereinigt.TabIndex = 5;
      this.btnGereinigt.Text = "Als gereinigt melden";
      this.btnGereinigt.UseVisualStyleBackColor = true;
      this.btnGereinigt.Click += new System.EventHandler(this.btnGereinigt_Click);
      // 
      // btnSpeichern
      // 
      this.btnSpeichern.Location = new System.Drawing.Point(730, 7);
      this.btnSpeichern.Name = "btnSpeichern";
      this.btnSpeichern.Size = new System.Drawing.Size(100, 25);
      this.btnSpeichern.TabIndex = 4;
      this.btnSpeichern.Text = "Speichern";
      this.btnSpeichern.UseVisualStyleBackColor = true;
      this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
      // 
      // tbNotiz
      // 
      this.tbNotiz.Location = new System.Drawing.Point(370, 8);
      this.tbNotiz.MaxLength = 255;
      this.tbNotiz.Name = "tbNotiz";
      this.tbNotiz.Size = new System.Drawing.Size(350, 22);
      this.tbNotiz.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(320, 11);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(40, 16);
      this.label3.TabIndex = 2;
      this.label3.Text = "Notiz:";
      // 
      // cbReinigungUser
      // 
      this.cbReinigungUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbReinigungUser.FormattingEnabled = true;
      this.cbReinigungUser.Location = new System.Drawing.Point(130, 7);
      this.cbReinigungUser.Name = "cbReinigungUser";
      this.cbReinigungUser.Size = new System.Drawing.Size(170, 24);
      this.cbReinigungUser.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(11, 11);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(110, 16);
      this.label2.TabIndex = 0;
      this.label2.Text = "Reinigung durch:";
      // 
      // HousekeepingReinigung
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1237, 861);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "HousekeepingReinigung";
      this.Text = "Housekeeping - Zimmerreinigung";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HousekeepingReinigung_FormClosing);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
