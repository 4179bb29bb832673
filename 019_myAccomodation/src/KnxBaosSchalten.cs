/*
 * Lists the current client's power units that have a switching data point and switches them on or
 * off through the main form. A unit is listed only when its ZaehlerNr splits into exactly two
 * parts on ';'; the second part is shown as the data point, and the state comes from the main
 * form's isStromAktiv. The constructor, the refresh button and client changes all rebuild the list
 * through Mandantwechsel. Switching runs only for the selected rows, and closing removes this
 * window's entry from the main form's window list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Schaltübersicht der Stromsäulen über das KNX-LAN-Gateway des Hauptfensters: je
  /// Leistungseinheit mit Schalt-Datenpunkt (ZaehlerNr "Messen;Schalten") der Zustand, ein- und
  /// ausschalten.
  /// </summary>
  public class KnxBaosSchalten : Form
  {
    private database m_db;
    /// <summary>
    /// Main form that supplies the current client, the on/off state, the switching call and the
    /// window list.
    /// </summary>
    private MainForm m_f;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ToolStrip toolStrip1;
    private ToolStripButton tsbtnNeuEinlesen;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbtnEinschalten;
    private ToolStripButton tsbtnAusschalten;
    private ListView lvEinheiten;
    private ColumnHeader colNummer;
    private ColumnHeader colBezeichnung;
    private ColumnHeader colDatenpunkt;
    private ColumnHeader colZustand;

    public KnxBaosSchalten(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      m_db = db;
      // InitializeComponent must run first because it creates lvEinheiten, and both fields must be
      // set because Mandantwechsel reads them.
      Mandantwechsel();
    }

    /// <summary>
    /// Liest die Einheiten des aktuellen Mandanten und ihren Schaltzustand neu ein.
    /// </summary>
    public void Mandantwechsel()
    {
      lvEinheiten.Items.Clear();
      foreach (LeistungseinheitStruct l in new LeistungseinheitBean(m_db).getAllEinheiten(m_f.getCurrentMandant()))
      {
        string[] adr = l.ZaehlerNr.Split(';');
        // For example "A;B" gives two parts and shows "B"; a value without ';' or with three parts
        // is skipped.
        if (adr.Length == 2)
        {
          ListViewItem lvi = new ListViewItem();
          // The unit Id is kept as an int, and schalten casts it back to address the unit.
          lvi.Tag = l.Id;
          lvi.Text = l.Nummer;
          lvi.SubItems.Add(l.Bezeichnung);
          lvi.SubItems.Add(adr[1]);
          lvi.SubItems.Add(m_f.isStromAktiv(l.Id) ? "ein" : "aus");
          lvEinheiten.Items.Add(lvi);
        }
      }
    }

    /// <summary>
    /// Schaltet die gewählten Säulen und zeigt danach den vom Gateway gemeldeten Zustand.
    /// </summary>
    private void schalten(bool bEin)
    {
      foreach (ListViewItem lvi in lvEinheiten.SelectedItems)
      {
        m_f.stromSauleSchalten((int)lvi.Tag, bEin);
        // Index 3 is the Zustand column. The state is read back after switching, not taken from
        // bEin, so the row shows what the main form reports. With nothing selected, nothing
        // happens.
        lvi.SubItems[3].Text = m_f.isStromAktiv((int)lvi.Tag) ? "ein" : "aus";
      }
    }

    private void tsbtnEinschalten_Click(object sender, EventArgs e)
    {
      schalten(true);
    }

    private void tsbtnAusschalten_Click(object sender, EventArgs e)
    {
      schalten(false);
    }

    private void tsbtnNeuEinlesen_Click(object sender, EventArgs e)
    {
      Mandantwechsel();
    }

    private void KnxBaosSchalten_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Tag must hold a ToolStripItem or null when the form closes; any other value makes the cast
      // throw.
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
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsbtnNeuEinlesen = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbtnEinschalten = new System.Windows.Forms.ToolStripButton();
      this.tsbtnAusschalten = new System.Windows.Forms.ToolStripButton();
      this.lvEinheiten = new System.Windows.Forms.ListView();
      this.colNummer = new System.Windows.Forms.ColumnHeader();
      this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
      this.colDatenpunkt = new System.Windows.Forms.ColumnHeader();
      this.colZustand = new System.Windows.Forms.ColumnHeader();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuEinlesen,
            this.toolStripSeparator1,
            this.tsbtnEinschalten,
            this.tsbtnAusschalten});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsbtnNeuEinlesen
      // 
      this.tsbtnNeuEinlesen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnNeuEinlesen.Name = "tsbtnNeuEinlesen";
      this.tsbtnNeuEinlesen.Size = new System.Drawing.Size(120, 22);
      this.tsbtnNeuEinlesen.Text = "Zustände neu einlesen";
      this.tsbtnNeuEinlesen.Click += new System.EventHandler(this.tsbtnNeuEinlesen_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbtnEinschalten
      // 
      this.tsbtnEinschalten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnEinschalten.Name = "tsbtnEinschalten";
      this.tsbtnEinschalten.Size = new System.Drawing.Size(70, 22);
      this.tsbtnEinschalten.Text = "Einschalten";
      this.tsbtnEinschalten.Click += new System.EventHandler(this.tsbtnEinschalten_Click);
      // 
      // tsbtnAusschalten
      // 
      this.tsbtnAusschalten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnAusschalten.Name = "tsbtnAusschalten";
      this.tsbtnAusschalten.Size = new System.Drawing.Size(70, 22);
      this.tsbtnAusschalten.Text = "Ausschalten";
      this.tsbtnAusschalten.Click += new System.EventHandler(this.tsbtnAusschalten_Click);
      // 
      // lvEinheiten
      // 
      this.lvEinheiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNummer,
            this.colBezeichnung,
            this.colDatenpunkt,
            this.colZustand});
      this.lvEinheiten.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvEinheiten.FullRowSelect = true;
      this.lvEinheiten.GridLines = true;
      this.lvEinheiten.HideSelection = false;
      this.lvEinheiten.Location = new System.Drawing.Point(0, 25);
      this.lvEinheiten.Name = "lvEinheiten";
      this.lvEinheiten.Size = new System.Drawing.Size(1008, 536);
      this.lvEinheiten.TabIndex = 1;
      this.lvEinheiten.UseCompatibleStateImageBehavior = false;
      this.lvEinheiten.View = System.Windows.Forms.View.Details;
      // 
      // colNummer
      // 
      this.colNummer.Text = "Nummer";
      this.colNummer.Width = 100;
      // 
      // colBezeichnung
      // 
      this.colBezeichnung.Text = "Bezeichnung";
      this.colBezeichnung.Width = 250;
      // 
      // colDatenpunkt
      // 
      this.colDatenpunkt.Text = "Schalt-Datenpunkt";
      this.colDatenpunkt.Width = 130;
      // 
      // colZustand
      // 
      this.colZustand.Text = "Zustand";
      this.colZustand.Width = 80;
      // 
      // KnxBaosSchalten
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 561);
      this.Controls.Add(this.lvEinheiten);
      this.Controls.Add(this.toolStrip1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "KnxBaosSchalten";
      this.Text = "Stromsäulen schalten";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KnxBaosSchalten_FormClosing);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
