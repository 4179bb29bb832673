/*
 * Shows the archived daily closings of the current client in a list and lets the user print one as
 * a Crystal Report. The list is filtered by the date in m_dt. That date comes from the date
 * picker, or from Util.getMinDate() while "alle" is checked. Each filter change calls doFill,
 * which rebuilds the list through fillAbschluesse. Selecting a row moves two hidden buttons over
 * that row's two empty last cells and gives both buttons the row's id in Tag. Each button's click
 * handler reads that id and opens a report filtered to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  public class TagesabschlussArchiv : System.Windows.Forms.Form
  {
    private MainForm m_f;
    private database m_db;
     TagesabschlussBean m_tab;
    /// <summary>
    /// Filter date passed to getAbschluesse. It starts as the same value that checking "alle"
    /// assigns.
    /// </summary>
    private DateTime m_dt = Util.getMinDate();

    private IContainer components;
    private SplitContainer splitContainer1;
    private DateTimePicker dtpDatum;
    private ListView lvAbschluesse;
    private ColumnHeader colTasId;
    private ColumnHeader colTasDatum;
    private ColumnHeader colTasABestand;
    private ColumnHeader colTasNBestand;
    private ColumnHeader colTasBarUmsatz;
    private ColumnHeader colTasUnbarUmsatz;
    private ColumnHeader colTasAktion;
    private CheckBox cbAlle;
    private Button btnDrucken;
    private Button btnKBDrucken;
    private ColumnHeader colKBDruck;

    public TagesabschlussArchiv(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      m_db = db;
      m_tab = new TagesabschlussBean(m_db);
      dtpDatum.Value = System.DateTime.Today;

      // Loads the list once at startup, using whatever m_dt holds at this point.
      Mandantwechsel();
    }
    /// <summary>
    /// Reloads the list. fillAbschluesse asks m_f for the current client on every call, so a
    /// refresh picks up a changed client.
    /// </summary>
    public void Mandantwechsel()
    {
      doFill();
    }
    public void doFill()
    {
      fillAbschluesse();
    }
    public void fillAbschluesse()
    {
      // Rebuilds the list from scratch, so rows from the previous filter never remain.
      lvAbschluesse.Items.Clear();
      ListViewItem  li = null;   
      ListViewItem.ListViewSubItem lvsi = null;
      foreach (TagesabschlussStruct s in m_tab.getAbschluesse(m_f.getCurrentMandant(), m_dt))
      {
        li = new ListViewItem();
        li.Text = String.Format("{0}", s.Id);
        // The id is stored in Tag because the selection handler copies it to the buttons, and the
        // click handlers cast it back to int.
        li.Tag = s.Id;
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = String.Format("{0} {1}", s.Datum.ToShortDateString(), s.Datum.ToLongTimeString());
        li.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = String.Format("{0:0.00}", s.AnfangBestandBar  );
        li.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = String.Format("{0:0.00}", s.NeubestandBar  );
        li.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = String.Format("{0:0.00}", s.UmsatzBar );
        li.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = String.Format("{0:0.00}", s.UmsatzUnBar);
        li.SubItems.Add(lvsi);
        // These two empty cells, indices 6 and 7, are the spots the selection handler covers with
        // btnDrucken and btnKBDrucken.
        lvsi = new ListViewItem.ListViewSubItem();        
        lvsi.Text ="";
        li.SubItems.Add(lvsi);
        lvsi = new ListViewItem.ListViewSubItem();
        lvsi.Text = "";
        li.SubItems.Add(lvsi);
        lvAbschluesse.Items.Add(li);
      }
    }
    private void TagesabschlussArchiv_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Casts this.Tag, so the form's Tag must hold the ToolStripItem that MainForm uses for this
      // window.
      m_f.removeFromFensterliste((ToolStripItem)this.Tag);
    }

    private void cbAlle_CheckedChanged(object sender, EventArgs e)
    {
      if (cbAlle.Checked)
      {
        dtpDatum.Enabled = false;
        // Disabling the picker makes the date unused while "alle" is checked. Unchecking takes the
        // picker's current value back into m_dt.
        m_dt = Util.getMinDate();
      }
      else
      {
        dtpDatum.Enabled = true;
        m_dt = dtpDatum.Value;
      }
      doFill();
    }

    private void dtpDatum_ValueChanged(object sender, EventArgs e)
    {
      m_dt = dtpDatum.Value;
      doFill();
    }

    private void lvAbschluesse_SelectedIndexChanged(object sender, EventArgs e)
    {
      // When the selection is cleared, the buttons are hidden so they don't float over a row that
      // is no longer selected.
      if (lvAbschluesse.SelectedItems.Count > 0)
      {
        ListViewItem lvi = lvAbschluesse.SelectedItems[0];
        if (lvi != null)
        {

          ListViewItem.ListViewSubItem lvsi = null;
          int w = btnDrucken.Width;  // Button is actual width
          // SubItems[0] is the item text, so index 6 is the first blank cell added in
          // fillAbschluesse. Its Bounds are relative to the list, so adding the list's Left and
          // Top places the button in Panel2 coordinates. For example, a cell at x 900 gives a
          // button at x 902 plus the list's Left.
          lvsi = lvi.SubItems[6];
          int leftOffSet = lvsi.Bounds.Left + 2;
          // Calc new position and size
          btnDrucken.SetBounds(leftOffSet + lvAbschluesse.Left, lvsi.Bounds.Top + lvAbschluesse.Top,
                w, lvsi.Bounds.Height + 2);  // Use items's properties
          btnDrucken.Tag = lvi.Tag; 
          btnDrucken.Show();
          w = btnKBDrucken.Width;  // Button is actual width
          lvsi = lvi.SubItems[7];
          leftOffSet = lvsi.Bounds.Left + 2;
          // Calc new position and size
          btnKBDrucken.SetBounds(leftOffSet + lvAbschluesse.Left, lvsi.Bounds.Top + lvAbschluesse.Top,
                w, lvsi.Bounds.Height + 2);  // Use items's properties
          btnKBDrucken.Tag = lvi.Tag;
          btnKBDrucken.Show();
        }
      }
      else
      {
        btnDrucken.Hide();
        btnKBDrucken.Hide();
      }
    }

    private void btnDrucken_Click(object sender, EventArgs e)
    {
      if (btnDrucken.Tag != null)
      {
        int id = (int)btnDrucken.Tag;
        CrystalReport cr = new CrystalReport(m_f, "tagesabschluss.rpt");
        // Doubled braces in String.Format produce literal braces. An id of 42 gives the selection
        // formula {tagesabschluss.id} = 42.
        cr.loadData(String.Format("{{tagesabschluss.id}} = {0}", id));        
        cr.Show();
        cr.BringToFront();
      }
    }
    private void btnKBDrucken_Click(object sender, EventArgs e)
    {
      if (btnDrucken.Tag != null)
      {
        int id = (int)btnDrucken.Tag;
        CrystalReport cr = new CrystalReport(m_f, "abschlussmitkassenbuch.rpt");
        // Same id filter as the plain report, with an added condition on the cash book rows:
        // {kassbuch.status}=0.
        cr.loadData(String.Format("{{tagesabschluss.id}} = {0} and {{kassbuch.status}}=0",  id));
        cr.Show();
        cr.BringToFront();
      }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TagesabschlussArchiv));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.cbAlle = new System.Windows.Forms.CheckBox();
      this.dtpDatum = new System.Windows.Forms.DateTimePicker();
      this.btnKBDrucken = new System.Windows.Forms.Button();
      this.btnDrucken = new System.Windows.Forms.Button();
      this.lvAbschluesse = new System.Windows.Forms.ListView();
      this.colTasId = new System.Windows.Forms.ColumnHeader();
      this.colTasDatum = new System.Windows.Forms.ColumnHeader();
      this.colTasABestand = new System.Windows.Forms.ColumnHeader();
      this.colTasNBestand = new System.Windows.Forms.ColumnHeader();
      this.colTasBarUmsatz = new System.Windows.Forms.ColumnHeader();
      this.colTasUnbarUmsatz = new System.Windows.Forms.ColumnHeader();
      this.colTasAktion = new System.Windows.Forms.ColumnHeader();
      this.colKBDruck = new System.Windows.Forms.ColumnHeader();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.IsSplitterFixed = true;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.cbAlle);
      this.splitContainer1.Panel1.Controls.Add(this.dtpDatum);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.btnKBDrucken);
      this.splitContainer1.Panel2.Controls.Add(this.btnDrucken);
      this.splitContainer1.Panel2.Controls.Add(this.lvAbschluesse);
      this.splitContainer1.Size = new System.Drawing.Size(1179, 947);
      this.splitContainer1.SplitterDistance = 30;
      this.splitContainer1.SplitterWidth = 7;
      this.splitContainer1.TabIndex = 0;
      // 
      // cbAlle
      // 
      this.cbAlle.AutoSize = true;
      this.cbAlle.Location = new System.Drawing.Point(66, 7);
      this.cbAlle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.cbAlle.Name = "cbAlle";
      this.cbAlle.Size = new System.Drawing.Size(53, 25);
      this.cbAlle.TabIndex = 2;
      this.cbAlle.Text = "alle";
      this.cbAlle.UseVisualStyleBackColor = true;
      this.cbAlle.CheckedChanged += new System.EventHandler(this.cbAlle_CheckedChanged);
      // 
      // dtpDatum
      // 
      this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpDatum.Location = new System.Drawing.Point(123, 5);
      this.dtpDatum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.dtpDatum.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
      this.dtpDatum.Name = "dtpDatum";
      this.dtpDatum.Size = new System.Drawing.Size(117, 29);
      this.dtpDatum.TabIndex = 1;
      this.dtpDatum.ValueChanged += new System.EventHandler(this.dtpDatum_ValueChanged);
      // 
      // btnKBDrucken
      // 
      this.btnKBDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnKBDrucken.Image")));
      this.btnKBDrucken.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnKBDrucken.Location = new System.Drawing.Point(884, 52);
      this.btnKBDrucken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnKBDrucken.Name = "btnKBDrucken";
      this.btnKBDrucken.Size = new System.Drawing.Size(124, 31);
      this.btnKBDrucken.TabIndex = 4;
      this.btnKBDrucken.Text = "Kassenbuch";
      this.btnKBDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnKBDrucken.UseVisualStyleBackColor = true;
      this.btnKBDrucken.Visible = false;
      this.btnKBDrucken.Click += new System.EventHandler(this.btnKBDrucken_Click);
      // 
      // btnDrucken
      // 
      this.btnDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnDrucken.Image")));
      this.btnDrucken.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDrucken.Location = new System.Drawing.Point(765, 52);
      this.btnDrucken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.btnDrucken.Name = "btnDrucken";
      this.btnDrucken.Size = new System.Drawing.Size(111, 31);
      this.btnDrucken.TabIndex = 3;
      this.btnDrucken.Text = "Abschluss";
      this.btnDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnDrucken.UseVisualStyleBackColor = true;
      this.btnDrucken.Visible = false;
      this.btnDrucken.Click += new System.EventHandler(this.btnDrucken_Click);
      // 
      // lvAbschluesse
      // 
      this.lvAbschluesse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTasId,
            this.colTasDatum,
            this.colTasABestand,
            this.colTasNBestand,
            this.colTasBarUmsatz,
            this.colTasUnbarUmsatz,
            this.colTasAktion,
            this.colKBDruck});
      this.lvAbschluesse.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvAbschluesse.FullRowSelect = true;
      this.lvAbschluesse.GridLines = true;
      this.lvAbschluesse.HideSelection = false;
      this.lvAbschluesse.Location = new System.Drawing.Point(0, 0);
      this.lvAbschluesse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.lvAbschluesse.Name = "lvAbschluesse";
      this.lvAbschluesse.Size = new System.Drawing.Size(1179, 910);
      this.lvAbschluesse.TabIndex = 2;
      this.lvAbschluesse.UseCompatibleStateImageBehavior = false;
      this.lvAbschluesse.View = System.Windows.Forms.View.Details;
      this.lvAbschluesse.SelectedIndexChanged += new System.EventHandler(this.lvAbschluesse_SelectedIndexChanged);
      // 
      // colTasId
      // 
      this.colTasId.Text = "Id";
      // 
      // colTasDatum
      // 
      this.colTasDatum.Text = "Datum";
      this.colTasDatum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colTasDatum.Width = 180;
      // 
      // colTasABestand
      // 
      this.colTasABestand.Text = "Anfangsbestand";
      this.colTasABestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.colTasABestand.Width = 130;
      // 
      // colTasNBestand
      // 
      this.colTasNBestand.Text = "Neuer Bestand";
      this.colTasNBestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.colTasNBestand.Width = 130;
      // 
      // colTasBarUmsatz
      // 
      this.colTasBarUmsatz.Text = "Umsatz Bar";
      this.colTasBarUmsatz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.colTasBarUmsatz.Width = 130;
      // 
      // colTasUnbarUmsatz
      // 
      this.colTasUnbarUmsatz.Text = "Umsatz UnBar";
      this.colTasUnbarUmsatz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.colTasUnbarUmsatz.Width = 130;
      // 
      // colTasAktion
      // 
      this.colTasAktion.Text = "";
      this.colTasAktion.Width = 119;
      // 
      // colKBDruck
      // 
      this.colKBDruck.Text = "";
      this.colKBDruck.Width = 130;
      // 
      // TagesabschlussArchiv
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1179, 947);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "TagesabschlussArchiv";
      this.Text = "Tagesabschluss - Archiv";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagesabschlussArchiv_FormClosing);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
