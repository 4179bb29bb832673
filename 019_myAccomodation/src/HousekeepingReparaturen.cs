/*
 * Shows repair entries in a Windows Forms window and lets the user edit one row in place. The
 * constructor builds its own database object from the caller's connection string and loads active
 * users into a Hashtable keyed by id. It then fills the list and the repairer combo. The filter
 * controls rerun fillReparaturenliste, and a double-click moves hidden editor controls over the
 * clicked row's cells. Save or Delete writes through the bean, hides the editors and reloads the
 * list, and the clicked entry's id travels from the double-click to those handlers in tbNotiz.Tag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  public class HousekeepingReparaturen : Form
  {
    private database m_db;
    private MainForm m_f;
    /// <summary>
    /// Maps user id (int) to logon (string), filled once in the constructor, so users added later
    /// appear only after the form is reopened.
    /// </summary>
    private Hashtable m_htUsers;
    private HousekeepingReparaturenBean m_hkrb;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ListView lvReparaturen;
    private ColumnHeader colOrt;
    private ColumnHeader colEingetragen;
    private ColumnHeader colEintragenUser;
    private ColumnHeader colEingetragenNotiz;
    private ColumnHeader colReparatur;
    private ColumnHeader colReparaturVon;
    private ColumnHeader colReparaturNotiz;
    private ImageList imageList2;
    private TextBox tbOrt;
    private Label label5;
    private CheckBox cbErledigteAnzeigen;
    private Button button1;
    private Button btnDelete;
    private Button btnSave;
    private TextBox tbNotiz;
    private ComboBox cbRepairedUser;
    private DateTimePicker dtpRepaired;
    private TextBox tbRepairedNotiz;
    private ColumnHeader colAction;

    public HousekeepingReparaturen(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      // The form works on its own database object, which FormClosing closes.
      m_db = new database(db.getConnectionString());
      m_hkrb = new HousekeepingReparaturenBean(m_db);
      // Users must be loaded before the list is filled, because fillReparaturenliste resolves
      // creator and repairer ids through m_htUsers.
      m_htUsers = getUsers();
      fillReparaturenliste();
      fillUserCombo();
    }

    private void fillUserCombo()
    {
      cbRepairedUser.Items.Clear();
      // The empty entry carries value 0, which btnSave_Click takes as "no repairer" and which
      // clears the repair time.
      cbRepairedUser.Items.Add(new ComboValue("", 0));
      foreach (DictionaryEntry de in m_htUsers)
      {
        cbRepairedUser.Items.Add(new ComboValue((string)de.Value, (int)de.Key));
      }
    }

    private void btnFiltern_Click(object sender, EventArgs e)
    {
      fillReparaturenliste();
    }

    private Hashtable getUsers()
    {
      Hashtable htResult = new Hashtable();
      // Only users with status 0 are read; fdh.check() guards the do/while, so an empty result
      // leaves the table empty, and a repeated id would make Hashtable.Add throw.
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

    public void fillReparaturenliste()
    {
      lvReparaturen.Items.Clear();
      ListViewItem lvi = null;
      ListViewItem.ListViewSubItem lvsi = null;
      LeistungseinheitBean leb = new LeistungseinheitBean(m_db);

      // The location text and the "show done entries" box feed the query, so each keystroke in
      // tbOrt reloads the whole list.
      foreach (HousekeepingReparaturenStruct hkrs in m_hkrb.getList(tbOrt.Text, true, cbErledigteAnzeigen.Checked))
      {
        lvi = new ListViewItem();
        // The entry id kept in Tag is read back as int by the double-click handler.
        lvi.Tag = hkrs.Id;
        lvi.Text = hkrs.Ort;
        // Image 0 (gruenerpunkt) marks entries with a repairer, image 1 (roterpunkt) those
        // without.
        if (hkrs.RepairUserId > 0)
        {
          lvi.ImageIndex = 0;
        }
        else
        {
          lvi.ImageIndex = 1;
        }
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = hkrs.CreatedAt.ToShortDateString() + " " + hkrs.CreatedAt.ToLongTimeString();
        lvi.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        // Ids missing from m_htUsers, such as users whose status is not 0, show as an empty cell.
        if (m_htUsers.ContainsKey(hkrs.CreatorUserId))
        {
          lvsi.Text = (string)m_htUsers[hkrs.CreatorUserId];
        }
        else
        {
          lvsi.Text = "";
        }
        lvi.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = hkrs.CreatorNotiz;
        lvi.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        // Util.getMinDate() marks an entry as not yet repaired, so the cell stays empty.
        if (!hkrs.RepairedAt.Equals(Util.getMinDate()))
        {
          lvsi.Text = hkrs.RepairedAt.ToShortDateString() + " " + hkrs.RepairedAt.ToLongTimeString();
        }
        else
        {
          lvsi.Text = "";
        }
        lvi.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        if (m_htUsers.ContainsKey(hkrs.RepairUserId))
        {
          lvsi.Text = (string)m_htUsers[hkrs.RepairUserId];
        }
        else
        {
          lvsi.Text = "";
        }
        lvi.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = hkrs.RepairNotiz;
        lvi.SubItems.Add(lvsi);
        // This eighth, empty cell belongs to colAction, where the double-click places the Save and
        // Delete buttons.
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = "";
        lvi.SubItems.Add(lvsi);
        lvReparaturen.Items.Add(lvi);
      }
    }

    private void HousekeepingReparaturen_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (m_db != null)
      {
        m_db.Close();
      }
      // The form's Tag is cast to ToolStripItem and handed to the main form so its window-list
      // entry is removed.
      m_f.removeFromFensterliste((ToolStripItem)this.Tag);
    }

    private void tbOrt_TextChanged(object sender, EventArgs e)
    {
      fillReparaturenliste();
    }

    private void cbErledigteAnzeigen_CheckedChanged(object sender, EventArgs e)
    {
      fillReparaturenliste();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      fillReparaturenliste();
    }

    private void lvReparaturen_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      ListViewHitTestInfo lvhti = lvReparaturen.HitTest(e.X, e.Y);
      // Clicks that hit no item or no subitem open no editors.
      if (lvhti.Item == null)
      {
        return;
      }
      if (lvhti.SubItem == null)
      {
        return;
      }
      int iWidth = 0;
      int x = 0;
      ListViewItem.ListViewSubItem lvsi = null;
      iWidth = tbNotiz.Width;
      // Subitem indices follow column order: 3 note, 4 repair time, 5 repairer, 6 repair note, 7
      // actions.
      lvsi = lvhti.Item.SubItems[3];
      x = lvsi.Bounds.Left + 2;
      // Subitem bounds are relative to the list view, so its Left/Top are added to place the
      // editor in Panel2; a cell at Left 370 puts the box at 372 while the list sits at 0,0.
      tbNotiz.SetBounds(x + lvReparaturen.Left, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height);
      tbNotiz.Text = lvsi.Text;
      // This Tag is the only link from the editors to the entry that Save and Delete act on.
      tbNotiz.Tag = (int)(lvhti.Item.Tag);
      tbNotiz.Show();

      iWidth = dtpRepaired.Width;
      lvsi = lvhti.Item.SubItems[4];
      x = lvsi.Bounds.Left + 2;
      dtpRepaired.SetBounds(x + lvReparaturen.Left, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height);
      // Mono's DateTimePicker takes Text only in its CustomFormat, so the cell's seconds are dropped.
      dtpRepaired.Text = lvsi.Text == "" ? "" : DateTime.Parse(lvsi.Text).ToString(dtpRepaired.CustomFormat);
      dtpRepaired.Show();
      
      iWidth = cbRepairedUser.Width;
      lvsi = lvhti.Item.SubItems[5];
      x = lvsi.Bounds.Left + 2;
      cbRepairedUser.SetBounds(x + lvReparaturen.Left, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height + 2);
      cbRepairedUser.Tag = lvhti.Item.Text;
      // The box shows the clicked row's repairer, not the one chosen on the previous row.
      Util.selectComboBoxValue(cbRepairedUser, m_hkrb.get((int)lvhti.Item.Tag).RepairUserId);
      cbRepairedUser.Show();

      iWidth = tbRepairedNotiz.Width;
      lvsi = lvhti.Item.SubItems[6];
      x = lvsi.Bounds.Left + 2;
      tbRepairedNotiz.SetBounds(x + lvReparaturen.Left, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height + 2);
      tbRepairedNotiz.Text = lvsi.Text;
      tbRepairedNotiz.Tag = lvhti.Item.Text;
      tbRepairedNotiz.Show();

      iWidth = btnSave.Width;
      lvsi = lvhti.Item.SubItems[7];
      // Delete sits one button width right of Save; with width 28, Save starts at x and Delete at
      // x+28.
      x = lvsi.Bounds.Left + 4;
      btnSave.SetBounds(x + lvReparaturen.Left, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height + 2);
      btnSave.Show();
      btnDelete.SetBounds(x + lvReparaturen.Left + iWidth, lvsi.Bounds.Top + lvReparaturen.Top, iWidth, lvsi.Bounds.Height + 2);
      btnDelete.Show();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // The entry is reloaded by its id and only the edited fields are overwritten, so other
      // stored fields keep their values.
      HousekeepingReparaturenStruct hrs = m_hkrb.get((int)tbNotiz.Tag);
      hrs.CreatorNotiz = tbNotiz.Text;
      if (cbRepairedUser.SelectedItem != null)
      {
        hrs.RepairUserId = ((ComboValue)cbRepairedUser.SelectedItem).Value;
        // Choosing the empty entry clears the repair time; a chosen repairer takes the picker's
        // value unless it equals Util.getMinDate().
        if (hrs.RepairUserId == 0)
        {
          hrs.RepairedAt = Util.getMinDate();
        }
        else if (dtpRepaired.Value != Util.getMinDate())
        {
          hrs.RepairedAt = dtpRepaired.Value;
        }
        else
        {
          hrs.RepairedAt = Util.getMinDate();
        }
      }
      else if (hrs.RepairUserId == 0)
      {
        // Nothing is chosen in the box when the entry's repairer is no longer a listed user; such
        // an entry keeps its repairer and its repair time, only one without a repairer is cleared.
        hrs.RepairedAt = Util.getMinDate();
      }
      hrs.RepairNotiz = tbRepairedNotiz.Text;
      // Only when save returns true are the editors hidden and the list reloaded; otherwise they
      // stay open with the typed values.
      if (m_hkrb.save(hrs))
      {
        setInvisible();
      }
    }

    /// <summary>
    /// Hides every in-place editor and rebuilds the list, so the row shows the stored state.
    /// </summary>
    private void setInvisible()
    {
      tbNotiz.Visible = false;
      dtpRepaired.Visible = false;
      cbRepairedUser.Visible = false;
      tbRepairedNotiz.Visible = false;
      btnDelete.Visible = false;
      btnSave.Visible = false;
      fillReparaturenliste();

    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      // Deletes by the id kept in tbNotiz.Tag, then closes the editors the same way as a save.
      HousekeepingReparaturenStruct hrs = m_hkrb.get((int)tbNotiz.Tag);
      m_hkrb.delete(hrs.Id);
      setInvisible();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created ImageList; m_db is closed in FormClosing, not here.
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HousekeepingReparaturen));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.button1 = new System.Windows.Forms.Button();
      this.cbErledigteAnzeigen = new System.Windows.Forms.CheckBox();
      this.tbOrt = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.lvReparaturen = new System.Windows.Forms.ListView();
      this.colOrt = new System.Windows.Forms.ColumnHeader();
      this.colEingetragen = new System.Windows.Forms.ColumnHeader();
      this.colEintragenUser = new System.Windows.Forms.ColumnHeader();
      this.colEingetragenNotiz = new System.Windows.Forms.ColumnHeader();
      this.colReparatur = new System.Windows.Forms.ColumnHeader();
      this.colReparaturVon = new System.Windows.Forms.ColumnHeader();
      this.colReparaturNotiz = new System.Windows.Forms.ColumnHeader();
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.tbRepairedNotiz = new System.Windows.Forms.TextBox();
      this.colAction = new System.Windows.Forms.ColumnHeader();
      this.dtpRepaired = new System.Windows.Forms.DateTimePicker();
      this.cbRepairedUser = new System.Windows.Forms.ComboBox();
      this.tbNotiz = new System.Windows.Forms.TextBox();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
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
      this.splitContainer1.Panel1.Controls.Add(this.button1);
      this.splitContainer1.Panel1.Controls.Add(this.cbErledigteAnzeigen);
      this.splitContainer1.Panel1.Controls.Add(this.tbOrt);
      this.splitContainer1.Panel1.Controls.Add(this.label5);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.btnDelete);
      this.splitContainer1.Panel2.Controls.Add(this.btnSave);
      this.splitContainer1.Panel2.Controls.Add(this.tbNotiz);
      this.splitContainer1.Panel2.Controls.Add(this.cbRepairedUser);
      this.splitContainer1.Panel2.Controls.Add(this.dtpRepaired);
      this.splitContainer1.Panel2.Controls.Add(this.tbRepairedNotiz);
      this.splitContainer1.Panel2.Controls.Add(this.lvReparaturen);
      this.splitContainer1.Size = new System.Drawing.Size(1237, 861);
      this.splitContainer1.SplitterDistance = 32;
      this.splitContainer1.TabIndex = 0;
      // 
      // button1
      // 
      this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
      this.button1.Location = new System.Drawing.Point(11, 4);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(46, 25);
      this.button1.TabIndex = 12;
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // cbErledigteAnzeigen
      // 
      this.cbErledigteAnzeigen.AutoSize = true;
      this.cbErledigteAnzeigen.Location = new System.Drawing.Point(344, 7);
      this.cbErledigteAnzeigen.Name = "cbErledigteAnzeigen";
      this.cbErledigteAnzeigen.Size = new System.Drawing.Size(207, 20);
      this.cbErledigteAnzeigen.TabIndex = 11;
      this.cbErledigteAnzeigen.Text = "auch bereits erledigte anzeigen";
      this.cbErledigteAnzeigen.UseVisualStyleBackColor = true;
      this.cbErledigteAnzeigen.CheckedChanged += new System.EventHandler(this.cbErledigteAnzeigen_CheckedChanged);
      // 
      // tbOrt
      // 
      this.tbOrt.Location = new System.Drawing.Point(172, 5);
      this.tbOrt.Name = "tbOrt";
      this.tbOrt.Size = new System.Drawing.Size(161, 22);
      this.tbOrt.TabIndex = 10;
      this.tbOrt.TextChanged += new System.EventHandler(this.tbOrt_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(63, 8);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(103, 16);
      this.label5.TabIndex = 9;
      this.label5.Text = "Ort des Defekts:";
      // 
      // lvReparaturen
      // 
      this.lvReparaturen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOrt,
            this.colEingetragen,
            this.colEintragenUser,
            this.colEingetragenNotiz,
            this.colReparatur,
            this.colReparaturVon,
            this.colReparaturNotiz,
            this.colAction});
      this.lvReparaturen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvReparaturen.FullRowSelect = true;
      this.lvReparaturen.GridLines = true;
      this.lvReparaturen.HideSelection = false;
      this.lvReparaturen.Location = new System.Drawing.Point(0, 0);
      this.lvReparaturen.Name = "lvReparaturen";
      this.lvReparaturen.Size = new System.Drawing.Size(1237, 825);
      this.lvReparaturen.SmallImageList = this.imageList2;
      this.lvReparaturen.TabIndex = 0;
      this.lvReparaturen.UseCompatibleStateImageBehavior = false;
      this.lvReparaturen.View = System.Windows.Forms.View.Details;
      this.lvReparaturen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvReparaturen_MouseDoubleClick);
      // 
      // colOrt
      // 
      this.colOrt.Text = "Ort des Defekts";
      this.colOrt.Width = 120;
      // 
      // colEingetragen
      // 
      this.colEingetragen.Text = "eingetragen am";
      this.colEingetragen.Width = 130;
      // 
      // colEintragenUser
      // 
      this.colEintragenUser.Text = "eingetragen von";
      this.colEintragenUser.Width = 120;
      // 
      // colEingetragenNotiz
      // 
      this.colEingetragenNotiz.Text = "Notiz";
      this.colEingetragenNotiz.Width = 250;
      // 
      // colReparatur
      // 
      this.colReparatur.Text = "Repariert";
      this.colReparatur.Width = 140;
      // 
      // colReparaturVon
      // 
      this.colReparaturVon.Text = "repariert von";
      this.colReparaturVon.Width = 120;
      // 
      // colReparaturNotiz
      // 
      this.colReparaturNotiz.Text = "Reparaturnotiz";
      this.colReparaturNotiz.Width = 250;
      // 
      // imageList2
      // 
      this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
      this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList2.Images.SetKeyName(0, "gruenerpunkt.png");
      this.imageList2.Images.SetKeyName(1, "roterpunkt.png");
      // 
      // tbRepairedNotiz
      // 
      this.tbRepairedNotiz.Location = new System.Drawing.Point(882, 46);
      this.tbRepairedNotiz.Name = "tbRepairedNotiz";
      this.tbRepairedNotiz.Size = new System.Drawing.Size(248, 22);
      this.tbRepairedNotiz.TabIndex = 1;
      this.tbRepairedNotiz.Visible = false;
      // 
      // colAction
      // 
      this.colAction.Text = "";
      // 
      // dtpRepaired
      // 
      this.dtpRepaired.CustomFormat = "dd.MM.yyyy HH:mm";
      this.dtpRepaired.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpRepaired.Location = new System.Drawing.Point(623, 46);
      this.dtpRepaired.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
      this.dtpRepaired.Name = "dtpRepaired";
      this.dtpRepaired.Size = new System.Drawing.Size(136, 22);
      this.dtpRepaired.TabIndex = 2;
      this.dtpRepaired.Visible = false;
      // 
      // cbRepairedUser
      // 
      this.cbRepairedUser.FormattingEnabled = true;
      this.cbRepairedUser.Location = new System.Drawing.Point(764, 44);
      this.cbRepairedUser.Name = "cbRepairedUser";
      this.cbRepairedUser.Size = new System.Drawing.Size(114, 24);
      this.cbRepairedUser.TabIndex = 3;
      this.cbRepairedUser.Visible = false;
      // 
      // tbNotiz
      // 
      this.tbNotiz.Location = new System.Drawing.Point(373, 46);
      this.tbNotiz.Name = "tbNotiz";
      this.tbNotiz.Size = new System.Drawing.Size(248, 22);
      this.tbNotiz.TabIndex = 4;
      this.tbNotiz.Visible = false;
      // 
      // btnSave
      // 
      this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
      this.btnSave.Location = new System.Drawing.Point(1131, 44);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(28, 24);
      this.btnSave.TabIndex = 5;
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Visible = false;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.BackColor = System.Drawing.Color.Red;
      this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
      this.btnDelete.Location = new System.Drawing.Point(1158, 44);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(28, 24);
      this.btnDelete.TabIndex = 6;
      this.btnDelete.UseVisualStyleBackColor = false;
      this.btnDelete.Visible = false;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // HousekeepingReparaturen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1237, 861);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "HousekeepingReparaturen";
      this.Text = "Housekeeping - Reparaturen";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HousekeepingReparaturen_FormClosing);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
