/*
 * Lets staff record, edit, mark as returned and delete lost-and-found items through
 * HousekeepingLostAndFoundBean, with the item list above and an edit group below. m_dId ties the
 * edit fields to a record: selecting a row loads that record by the id kept in the row's Tag, and
 * 0 means the next save creates a new one. A successful save, and every return or delete, reloads
 * the list with fillFundsachen and then clears the fields with neueFundsache. The form works on
 * its own database object, built from the given one's connection string and closed when the form
 * closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Fundsachen (housekeepingLostAndFound): erfassen, ändern, als zurückgegeben vermerken und
  /// löschen; angezeigt werden die noch nicht zurückgegebenen, auf Wunsch alle.
  /// </summary>
  public class HousekeepingLostAndFound : Form
  {
    private database m_db;
    private MainForm m_f;
    /// <summary>
    /// Maps user id to logon and is loaded once in the constructor. Finders missing from it, such
    /// as users whose status is not 0, get an empty name column.
    /// </summary>
    private Hashtable m_htUsers;
    private HousekeepingLostAndFoundBean m_hlfb;
    /// <summary>
    /// Id der bearbeiteten Fundsache, 0 bei einer neuen.
    /// </summary>
    private int m_dId = 0;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private SplitContainer splitContainer1;
    private CheckBox cbZurueckgegebeneAnzeigen;
    private Button btnNeu;
    private ListView lvFundsachen;
    private ColumnHeader colGefundenAm;
    private ColumnHeader colFundort;
    private ColumnHeader colFinder;
    private ColumnHeader colNotiz;
    private ColumnHeader colVerwahrung;
    private ColumnHeader colGast;
    private ColumnHeader colRueckgabe;
    private GroupBox gbFundsache;
    private Label label1;
    private TextBox tbFundort;
    private Label label2;
    private TextBox tbNotiz;
    private Label label3;
    private TextBox tbVerwahrung;
    private Label label4;
    private TextBox tbGastinfo;
    private Label label5;
    private DateTimePicker dtpGefundenAm;
    private Button btnSpeichern;
    private Button btnZurueckgegeben;
    private Button btnLoeschen;

    public HousekeepingLostAndFound(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      m_db = new database(db.getConnectionString());
      m_hlfb = new HousekeepingLostAndFoundBean(m_db);
      // Must run before fillFundsachen, which looks up finder names in m_htUsers.
      m_htUsers = getUsers();
      fillFundsachen();
      neueFundsache();
    }

    private Hashtable getUsers()
    {
      Hashtable htResult = new Hashtable();
      FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select id,logon from users where status=0"));
      if (fdh.check())
      {
        // Reads the row that check positioned on before advancing with next, and Hashtable.Add
        // throws if a user id appears twice.
        do
        {
          htResult.Add((int)fdh.get("id"), (string)fdh.get("logon"));
        }
        while (fdh.next());
      }
      return htResult;
    }

    public void fillFundsachen()
    {
      lvFundsachen.Items.Clear();
      // Checked shows every record through getList, while unchecked uses getList2(true), the
      // default view.
      foreach (HousekeepingLostAndFoundStruct hs in cbZurueckgegebeneAnzeigen.Checked ? m_hlfb.getList() : m_hlfb.getList2(true))
      {
        ListViewItem lvi = new ListViewItem();
        lvi.Tag = hs.Id;
        lvi.Text = hs.FoundAt.ToShortDateString() + " " + hs.FoundAt.ToShortTimeString();
        lvi.SubItems.Add(hs.Fundort);
        lvi.SubItems.Add(m_htUsers.ContainsKey(hs.FounderUserId) ? (string)m_htUsers[hs.FounderUserId] : "");
        lvi.SubItems.Add(hs.Notiz);
        lvi.SubItems.Add(hs.Verwahrung);
        lvi.SubItems.Add(hs.Gastinfo);
        // A return date equal to Util.getMinDate() marks an item not yet returned and shows as an
        // empty cell.
        lvi.SubItems.Add(hs.Rueckgabe.Equals(Util.getMinDate()) ? "" : hs.Rueckgabe.ToShortDateString());
        lvFundsachen.Items.Add(lvi);
      }
    }

    private void neueFundsache()
    {
      // With m_dId 0 the next save creates a record, so return and delete stay disabled until a
      // row is selected.
      m_dId = 0;
      tbFundort.Text = "";
      tbNotiz.Text = "";
      tbVerwahrung.Text = "";
      tbGastinfo.Text = "";
      dtpGefundenAm.Value = DateTime.Now;
      btnZurueckgegeben.Enabled = false;
      btnLoeschen.Enabled = false;
    }

    private void lvFundsachen_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Clearing the selection, as btnNeu_Click and reloading the list do, also raises this event,
      // and the early return leaves the fields as they are.
      if (lvFundsachen.SelectedItems.Count == 0)
      {
        return;
      }
      // Reloads the record instead of reading the row, and if it is gone, m_dId and the fields
      // keep their previous values.
      HousekeepingLostAndFoundStruct hs = m_hlfb.get((int)lvFundsachen.SelectedItems[0].Tag);
      if (hs != null)
      {
        m_dId = hs.Id;
        tbFundort.Text = hs.Fundort;
        tbNotiz.Text = hs.Notiz;
        tbVerwahrung.Text = hs.Verwahrung;
        tbGastinfo.Text = hs.Gastinfo;
        dtpGefundenAm.Value = hs.FoundAt;
        // Return stays available only while the item has no return date.
        btnZurueckgegeben.Enabled = hs.Rueckgabe.Equals(Util.getMinDate());
        btnLoeschen.Enabled = true;
      }
    }

    /// <summary>
    /// Eine neue Fundsache gilt als vom angemeldeten Benutzer gefunden und noch nicht zurückgegeben.
    /// </summary>
    private void btnSpeichern_Click(object sender, EventArgs e)
    {
      // An id whose record no longer exists also yields null, so m_dId 7 after a deletion
      // elsewhere is saved as a new item.
      HousekeepingLostAndFoundStruct hs = m_dId > 0 ? m_hlfb.get(m_dId) : null;
      if (hs == null)
      {
        hs = new HousekeepingLostAndFoundStruct();
        // Date, finder and status are set only for new items, and saving an existing one keeps
        // them.
        hs.Tag = DateTime.Today;
        hs.FounderUserId = m_f.m_userinfo.Id;
        hs.Status = Constants.STATUS_GUELTIG;
      }
      hs.Fundort = tbFundort.Text;
      hs.Notiz = tbNotiz.Text;
      hs.Verwahrung = tbVerwahrung.Text;
      hs.Gastinfo = tbGastinfo.Text;
      hs.FoundAt = dtpGefundenAm.Value;
      hs.LastChange = DateTime.Now;
      hs.LastChangeUserId = m_f.m_userinfo.Id;
      if (m_hlfb.save(hs))
      {
        fillFundsachen();
        neueFundsache();
      }
      else
      {
        // On failure the fields and m_dId stay as they are, so the user can correct them and save
        // again.
        MessageBox.Show("Die Fundsache konnte nicht gespeichert werden: " + m_hlfb.getLastError(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }
    }

    private void btnZurueckgegeben_Click(object sender, EventArgs e)
    {
      HousekeepingLostAndFoundStruct hs = m_hlfb.get(m_dId);
      if (hs != null)
      {
        hs.Rueckgabe = DateTime.Now;
        hs.LastChange = DateTime.Now;
        hs.LastChangeUserId = m_f.m_userinfo.Id;
        m_hlfb.save(hs);
        fillFundsachen();
        neueFundsache();
      }
    }

    private void btnLoeschen_Click(object sender, EventArgs e)
    {
      // The question defaults to No (Button2), and m_dId 0 skips it entirely.
      if (m_dId > 0 && MessageBox.Show("Soll die Fundsache wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        m_hlfb.delete(m_dId);
        fillFundsachen();
        neueFundsache();
      }
    }

    private void btnNeu_Click(object sender, EventArgs e)
    {
      lvFundsachen.SelectedItems.Clear();
      neueFundsache();
    }

    private void cbZurueckgegebeneAnzeigen_CheckedChanged(object sender, EventArgs e)
    {
      fillFundsachen();
    }

    private void HousekeepingLostAndFound_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_db != null)
      {
        m_db.Close();
      }
      // The cast needs Tag to hold a ToolStripItem or null.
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
      this.btnNeu = new System.Windows.Forms.Button();
      this.cbZurueckgegebeneAnzeigen = new System.Windows.Forms.CheckBox();
      this.lvFundsachen = new System.Windows.Forms.ListView();
      this.colGefundenAm = new System.Windows.Forms.ColumnHeader();
      this.colFundort = new System.Windows.Forms.ColumnHeader();
      this.colFinder = new System.Windows.Forms.ColumnHeader();
      this.colNotiz = new System.Windows.Forms.ColumnHeader();
      this.colVerwahrung = new System.Windows.Forms.ColumnHeader();
      this.colGast = new System.Windows.Forms.ColumnHeader();
      this.colRueckgabe = new System.Windows.Forms.ColumnHeader();
      this.gbFundsache = new System.Windows.Forms.GroupBox();
      this.btnLoeschen = new System.Windows.Forms.Button();
      this.btnZurueckgegeben = new System.Windows.Forms.Button();
      this.btnSpeichern = new System.Windows.Forms.Button();
      this.dtpGefundenAm = new System.Windows.Forms.DateTimePicker();
      this.label5 = new System.Windows.Forms.Label();
      this.tbGastinfo = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tbVerwahrung = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbNotiz = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbFundort = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.gbFundsache.SuspendLayout();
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
      this.splitContainer1.Panel1.Controls.Add(this.btnNeu);
      this.splitContainer1.Panel1.Controls.Add(this.cbZurueckgegebeneAnzeigen);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.lvFundsachen);
      this.splitContainer1.Panel2.Controls.Add(this.gbFundsache);
      this.splitContainer1.Size = new System.Drawing.Size(1237, 861);
      this.splitContainer1.SplitterDistance = 32;
      this.splitContainer1.TabIndex = 0;
      // 
      // btnNeu
      // 
      this.btnNeu.Location = new System.Drawing.Point(11, 4);
      this.btnNeu.Name = "btnNeu";
      this.btnNeu.Size = new System.Drawing.Size(160, 25);
      this.btnNeu.TabIndex = 0;
      this.btnNeu.Text = "Neue Fundsache";
      this.btnNeu.UseVisualStyleBackColor = true;
      this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
      // 
      // cbZurueckgegebeneAnzeigen
      // 
      this.cbZurueckgegebeneAnzeigen.AutoSize = true;
      this.cbZurueckgegebeneAnzeigen.Location = new System.Drawing.Point(190, 7);
      this.cbZurueckgegebeneAnzeigen.Name = "cbZurueckgegebeneAnzeigen";
      this.cbZurueckgegebeneAnzeigen.Size = new System.Drawing.Size(240, 20);
      this.cbZurueckgegebeneAnzeigen.TabIndex = 1;
      this.cbZurueckgegebeneAnzeigen.Text = "auch bereits zurückgegebene anzeigen";
      this.cbZurueckgegebeneAnzeigen.UseVisualStyleBackColor = true;
      this.cbZurueckgegebeneAnzeigen.CheckedChanged += new System.EventHandler(this.cbZurueckgegebeneAnzeigen_CheckedChanged);
      // 
      // lvFundsachen
      // 
      this.lvFundsachen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGefundenAm,
            this.colFundort,
            this.colFinder,
            this.colNotiz,
            this.colVerwahrung,
            this.colGast,
            this.colRueckgabe});
      this.lvFundsachen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvFundsachen.FullRowSelect = true;
      this.lvFundsachen.GridLines = true;
      this.lvFundsachen.HideSelection = false;
      this.lvFundsachen.Location = new System.Drawing.Point(0, 0);
      this.lvFundsachen.MultiSelect = false;
      this.lvFundsachen.Name = "lvFundsachen";
      this.lvFundsachen.Size = new System.Drawing.Size(1237, 705);
      this.lvFundsachen.TabIndex = 0;
      this.lvFundsachen.UseCompatibleStateImageBehavior = false;
      this.lvFundsachen.View = System.Windows.Forms.View.Details;
      this.lvFundsachen.SelectedIndexChanged += new System.EventHandler(this.lvFundsachen_SelectedIndexChanged);
      // 
      // colGefundenAm
      // 
      this.colGefundenAm.Text = "gefunden am";
      this.colGefundenAm.Width = 130;
      // 
      // colFundort
      // 
      this.colFundort.Text = "Fundort";
      this.colFundort.Width = 150;
      // 
      // colFinder
      // 
      this.colFinder.Text = "gefunden von";
      this.colFinder.Width = 120;
      // 
      // colNotiz
      // 
      this.colNotiz.Text = "Beschreibung";
      this.colNotiz.Width = 250;
      // 
      // colVerwahrung
      // 
      this.colVerwahrung.Text = "Verwahrung";
      this.colVerwahrung.Width = 180;
      // 
      // colGast
      // 
      this.colGast.Text = "Gast";
      this.colGast.Width = 180;
      // 
      // colRueckgabe
      // 
      this.colRueckgabe.Text = "zurückgegeben am";
      this.colRueckgabe.Width = 130;
      // 
      // gbFundsache
      // 
      this.gbFundsache.Controls.Add(this.btnLoeschen);
      this.gbFundsache.Controls.Add(this.btnZurueckgegeben);
      this.gbFundsache.Controls.Add(this.btnSpeichern);
      this.gbFundsache.Controls.Add(this.dtpGefundenAm);
      this.gbFundsache.Controls.Add(this.label5);
      this.gbFundsache.Controls.Add(this.tbGastinfo);
      this.gbFundsache.Controls.Add(this.label4);
      this.gbFundsache.Controls.Add(this.tbVerwahrung);
      this.gbFundsache.Controls.Add(this.label3);
      this.gbFundsache.Controls.Add(this.tbNotiz);
      this.gbFundsache.Controls.Add(this.label2);
      this.gbFundsache.Controls.Add(this.tbFundort);
      this.gbFundsache.Controls.Add(this.label1);
      this.gbFundsache.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.gbFundsache.Location = new System.Drawing.Point(0, 705);
      this.gbFundsache.Name = "gbFundsache";
      this.gbFundsache.Size = new System.Drawing.Size(1237, 120);
      this.gbFundsache.TabIndex = 1;
      this.gbFundsache.TabStop = false;
      this.gbFundsache.Text = "Fundsache";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 26);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(58, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Fundort:";
      // 
      // tbFundort
      // 
      this.tbFundort.Location = new System.Drawing.Point(120, 23);
      this.tbFundort.MaxLength = 50;
      this.tbFundort.Name = "tbFundort";
      this.tbFundort.Size = new System.Drawing.Size(200, 22);
      this.tbFundort.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(340, 26);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(90, 16);
      this.label2.TabIndex = 2;
      this.label2.Text = "Beschreibung:";
      // 
      // tbNotiz
      // 
      this.tbNotiz.Location = new System.Drawing.Point(440, 23);
      this.tbNotiz.MaxLength = 255;
      this.tbNotiz.Name = "tbNotiz";
      this.tbNotiz.Size = new System.Drawing.Size(350, 22);
      this.tbNotiz.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(11, 56);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 16);
      this.label3.TabIndex = 4;
      this.label3.Text = "Verwahrung:";
      // 
      // tbVerwahrung
      // 
      this.tbVerwahrung.Location = new System.Drawing.Point(120, 53);
      this.tbVerwahrung.MaxLength = 255;
      this.tbVerwahrung.Name = "tbVerwahrung";
      this.tbVerwahrung.Size = new System.Drawing.Size(200, 22);
      this.tbVerwahrung.TabIndex = 5;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(340, 56);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(40, 16);
      this.label4.TabIndex = 6;
      this.label4.Text = "Gast:";
      // 
      // tbGastinfo
      // 
      this.tbGastinfo.Location = new System.Drawing.Point(440, 53);
      this.tbGastinfo.MaxLength = 255;
      this.tbGastinfo.Name = "tbGastinfo";
      this.tbGastinfo.Size = new System.Drawing.Size(350, 22);
      this.tbGastinfo.TabIndex = 7;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(810, 26);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(90, 16);
      this.label5.TabIndex = 8;
      this.label5.Text = "gefunden am:";
      // 
      // dtpGefundenAm
      // 
      this.dtpGefundenAm.CustomFormat = "dd.MM.yyyy HH:mm";
      this.dtpGefundenAm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpGefundenAm.Location = new System.Drawing.Point(910, 23);
      this.dtpGefundenAm.Name = "dtpGefundenAm";
      this.dtpGefundenAm.Size = new System.Drawing.Size(150, 22);
      this.dtpGefundenAm.TabIndex = 9;
      // 
      // btnSpeichern
      // 
      this.btnSpeichern.Location = new System.Drawing.Point(120, 85);
      this.btnSpeichern.Name = "btnSpeichern";
      this.btnSpeichern.Size = new System.Drawing.Size(110, 25);
      this.btnSpeichern.TabIndex = 10;
      this.btnSpeichern.Text = "Speichern";
      this.btnSpeichern.UseVisualStyleBackColor = true;
      this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
      // 
      // btnZurueckgegeben
      // 
      this.btnZurueckgegeben.Location = new System.Drawing.Point(240, 85);
      this.btnZurueckgegeben.Name = "btnZurueckgegeben";
      this.btnZurueckgegeben.Size = new System.Drawing.Size(150, 25);
      this.btnZurueckgegeben.TabIndex = 11;
      this.btnZurueckgegeben.Text = "Zurückgegeben";
      this.btnZurueckgegeben.UseVisualStyleBackColor = true;
      this.btnZurueckgegeben.Click += new System.EventHandler(this.btnZurueckgegeben_Click);
      // 
      // btnLoeschen
      // 
      this.btnLoeschen.Location = new System.Drawing.Point(400, 85);
      this.btnLoeschen.Name = "btnLoeschen";
      this.btnLoeschen.Size = new System.Drawing.Size(110, 25);
      this.btnLoeschen.TabIndex = 12;
      this.btnLoeschen.Text = "Löschen";
      this.btnLoeschen.UseVisualStyleBackColor = true;
      this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
      // 
      // HousekeepingLostAndFound
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1237, 861);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "HousekeepingLostAndFound";
      this.Text = "Housekeeping - Verloren / Gefunden";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HousekeepingLostAndFound_FormClosing);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.gbFundsache.ResumeLayout(false);
      this.gbFundsache.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
