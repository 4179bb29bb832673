/*
 * Lists the current client's app-registered booking positions, one row per position, and looks up
 * the booking, stay and unit for each row. The list fills on construction and again on
 * Aktualisieren. Closing the form removes its entry from the main form's window list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Nutzer der Gäste-App: die Buchungspositionen des Mandanten, deren Buchung in der App
  /// angemeldet ist (appreg), mit Gast, Einheit, Aufenthalt und letztem App-Zugriff.
  /// </summary>
  public class GastAppUserUebersicht : Form
  {
    private database m_db;
    private MainForm m_f;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ToolStrip toolStrip1;
    private ToolStripButton tsbtnAktualisieren;
    private ListView lvNutzer;
    private ColumnHeader colBuchung;
    private ColumnHeader colGast;
    private ColumnHeader colEMail;
    private ColumnHeader colEinheit;
    private ColumnHeader colAnreise;
    private ColumnHeader colAbreise;
    private ColumnHeader colLetzterZugriff;

    public GastAppUserUebersicht(MainForm f, database db)
    {
      InitializeComponent();
      m_f = f;
      m_db = db;
      fillNutzer();
    }

    /// <summary>
    /// Clears and rebuilds the whole list. A booking, stay or unit lookup that finds nothing leaves
    /// its columns empty and still adds the row.
    /// </summary>
    public void fillNutzer()
    {
      lvNutzer.Items.Clear();
      BuchungenBean bb = new BuchungenBean(m_db);
      BelegungenBean belb = new BelegungenBean(m_db);
      LeistungseinheitBean leb = new LeistungseinheitBean(m_db);
      foreach (BuchungposStruct bps in new BuchungposBean(m_db).getAppUserBuchungen(m_f.getCurrentMandant()))
      {
        BuchungenStruct bs = bb.getBuchung(bps.Buchungid);
        BelegungenStruct bel = belb.getBelegung(bps.Belegungid);
        LeistungseinheitStruct les = leb.getEinheit(bps.Leistungseinheitid);
        ListViewItem lvi = new ListViewItem();
        // Tag and the first column both hold the booking id, so several positions of one booking
        // give rows with the same id.
        lvi.Tag = bps.Buchungid;
        lvi.Text = bps.Buchungid.ToString();
        if (bs != null)
        {
          // Gast shows the first name, a comma and the last name, or only the last name when the
          // first name is empty.
          lvi.SubItems.Add(bs.Vorname.Length > 0 ? bs.Vorname + ", " + bs.Nachname : bs.Nachname);
          lvi.SubItems.Add(bs.EMail);
        }
        else
        {
          lvi.SubItems.Add("");
          lvi.SubItems.Add("");
        }
        lvi.SubItems.Add(les != null ? les.Nummer : "");
        lvi.SubItems.Add(bel != null ? bel.Von.ToShortDateString() : "");
        lvi.SubItems.Add(bel != null ? bel.Bis.ToShortDateString() : "");
        // A last access equal to Util.getMinDate counts as never and stays blank. Otherwise the
        // short date and the short time are joined by a space.
        lvi.SubItems.Add(bs != null && !bs.AppLastPing.Equals(Util.getMinDate()) ? bs.AppLastPing.ToShortDateString() + " " + bs.AppLastPing.ToShortTimeString() : "");
        lvNutzer.Items.Add(lvi);
      }
    }

    private void tsbtnAktualisieren_Click(object sender, EventArgs e)
    {
      fillNutzer();
    }

    private void GastAppUserUebersicht_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Tag is cast to the ToolStripItem that the main form removes from its window list. A Tag of
      // another type makes the cast throw.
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
      this.tsbtnAktualisieren = new System.Windows.Forms.ToolStripButton();
      this.lvNutzer = new System.Windows.Forms.ListView();
      this.colBuchung = new System.Windows.Forms.ColumnHeader();
      this.colGast = new System.Windows.Forms.ColumnHeader();
      this.colEMail = new System.Windows.Forms.ColumnHeader();
      this.colEinheit = new System.Windows.Forms.ColumnHeader();
      this.colAnreise = new System.Windows.Forms.ColumnHeader();
      this.colAbreise = new System.Windows.Forms.ColumnHeader();
      this.colLetzterZugriff = new System.Windows.Forms.ColumnHeader();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAktualisieren});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(1237, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsbtnAktualisieren
      // 
      this.tsbtnAktualisieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
      this.tsbtnAktualisieren.Size = new System.Drawing.Size(85, 22);
      this.tsbtnAktualisieren.Text = "Aktualisieren";
      this.tsbtnAktualisieren.Click += new System.EventHandler(this.tsbtnAktualisieren_Click);
      // 
      // lvNutzer
      // 
      this.lvNutzer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBuchung,
            this.colGast,
            this.colEMail,
            this.colEinheit,
            this.colAnreise,
            this.colAbreise,
            this.colLetzterZugriff});
      this.lvNutzer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvNutzer.FullRowSelect = true;
      this.lvNutzer.GridLines = true;
      this.lvNutzer.HideSelection = false;
      this.lvNutzer.Location = new System.Drawing.Point(0, 25);
      this.lvNutzer.Name = "lvNutzer";
      this.lvNutzer.Size = new System.Drawing.Size(1237, 836);
      this.lvNutzer.TabIndex = 1;
      this.lvNutzer.UseCompatibleStateImageBehavior = false;
      this.lvNutzer.View = System.Windows.Forms.View.Details;
      // 
      // colBuchung
      // 
      this.colBuchung.Text = "Buchung";
      this.colBuchung.Width = 80;
      // 
      // colGast
      // 
      this.colGast.Text = "Gast";
      this.colGast.Width = 220;
      // 
      // colEMail
      // 
      this.colEMail.Text = "E-Mail";
      this.colEMail.Width = 220;
      // 
      // colEinheit
      // 
      this.colEinheit.Text = "Einheit";
      this.colEinheit.Width = 100;
      // 
      // colAnreise
      // 
      this.colAnreise.Text = "Anreise";
      this.colAnreise.Width = 100;
      // 
      // colAbreise
      // 
      this.colAbreise.Text = "Abreise";
      this.colAbreise.Width = 100;
      // 
      // colLetzterZugriff
      // 
      this.colLetzterZugriff.Text = "letzter Zugriff";
      this.colLetzterZugriff.Width = 140;
      // 
      // GastAppUserUebersicht
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1237, 861);
      this.Controls.Add(this.lvNutzer);
      this.Controls.Add(this.toolStrip1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "GastAppUserUebersicht";
      this.Text = "Gäste-App - Nutzer Übersicht";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GastAppUserUebersicht_FormClosing);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
