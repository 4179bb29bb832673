/*
 * Lists the guests with an e-mail address whose booking's last occupancy ends in the chosen
 * departure range, and writes them to a semicolon-separated CSV file. The constructor keeps the
 * context, sets the range to the last seven days and fills the list at once. Ermitteln refills the
 * list from the database. Exportieren writes exactly what the list currently shows, so a changed
 * range only reaches the file after a refill. Closing removes the window from the main form's
 * window list.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
  /// <summary>
  /// Datenexport für Trust-You: die Gäste mit E-Mail-Adresse, deren Buchung im gewählten
  /// Zeitraum abreist, als CSV-Datei (eine Zeile je Buchung) für die Gästebefragung.
  /// </summary>
  public class TrustYouExport : Form
  {
    private MainForm m_f;
    private database m_db;
    private int m_dCurrentMandant;
    private string m_sVz;
    private int m_dUserId;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Panel panel1;
    private Label label1;
    private DateTimePicker dtpVon;
    private Label label2;
    private DateTimePicker dtpBis;
    private Button btnErmitteln;
    private Button btnExportieren;
    private ListView lvGaeste;
    private ColumnHeader colBuchung;
    private ColumnHeader colAnrede;
    private ColumnHeader colVorname;
    private ColumnHeader colNachname;
    private ColumnHeader colEMail;
    private ColumnHeader colAnreise;
    private ColumnHeader colAbreise;
    private SaveFileDialog saveFileDialog1;

    /// <summary>
    /// sVz ist das Startverzeichnis des Speichern-Dialogs; vorgeschlagen werden die Abreisen der
    /// letzten sieben Tage.
    /// </summary>
    public TrustYouExport(MainForm f, database db, int m, string sVz, int userid)
    {
      InitializeComponent();
      m_f = f;
      m_db = db;
      m_dCurrentMandant = m;
      m_sVz = sVz;
      m_dUserId = userid;
      // The range runs from seven days before today through today; the end day counts in full (see
      // fillGaeste).
      dtpVon.Value = DateTime.Today.AddDays(-7);
      dtpBis.Value = DateTime.Today;
      fillGaeste();
    }

    /// <summary>
    /// Je gültige Buchung des Mandanten mit E-Mail eine Zeile, wenn ihre letzte Belegung im Zeitraum
    /// endet.
    /// </summary>
    public void fillGaeste()
    {
      lvGaeste.Items.Clear();
      // There is one row per booking: Anreise is its earliest occupancy start and Abreise its
      // latest end. A booking qualifies only if status is 0 in all three tables and its e-mail is
      // non-empty; the having clause tests only the latest end.
      string sSQL = "select bu.id, bu.anrede, bu.vorname, bu.nachname, bu.email, min(b.von) as von, max(b.bis) as bis"
        + " from buchungpos bp inner join belegungen b on bp.belegungid = b.id inner join buchungen bu on bp.buchungid = bu.id"
        + " where b.status = 0 and bp.status = 0 and bu.status = 0 and bp.mandantid = @mandant and bu.email <> ''"
        + " group by bu.id, bu.anrede, bu.vorname, bu.nachname, bu.email"
        + " having max(b.bis) >= @von and max(b.bis) < @bis order by max(b.bis), bu.nachname";
      using (SqlConnection con = new SqlConnection(m_db.getConnectionString()))
      using (SqlCommand cmd = new SqlCommand(sSQL, con))
      {
        cmd.Parameters.AddWithValue("@mandant", m_dCurrentMandant);
        // .Date drops the time part of the picker value, so the range starts at midnight.
        cmd.Parameters.AddWithValue("@von", dtpVon.Value.Date);
        // The upper bound is exclusive and set one day after the chosen end date, so departures at
        // any time on that day still count: with bis on the 10th, max(b.bis) must be before the
        // 11th at 00:00.
        cmd.Parameters.AddWithValue("@bis", dtpBis.Value.Date.AddDays(1));
        con.Open();
        using (SqlDataReader r = cmd.ExecuteReader())
        {
          while (r.Read())
          {
            // The subitems are added in the same order as the export header line, so the CSV
            // columns match it.
            ListViewItem lvi = new ListViewItem();
            lvi.Text = string.Format("{0}", r["id"]);
            lvi.SubItems.Add(string.Format("{0}", r["anrede"]));
            lvi.SubItems.Add(string.Format("{0}", r["vorname"]));
            lvi.SubItems.Add(string.Format("{0}", r["nachname"]));
            lvi.SubItems.Add(string.Format("{0}", r["email"]));
            lvi.SubItems.Add(((DateTime)r["von"]).ToShortDateString());
            lvi.SubItems.Add(((DateTime)r["bis"]).ToShortDateString());
            lvGaeste.Items.Add(lvi);
          }
        }
      }
    }

    private void btnErmitteln_Click(object sender, EventArgs e)
    {
      fillGaeste();
    }

    /// <summary>
    /// Schreibt die Liste mit Kopfzeile, Semikolon-getrennt, in die gewählte Datei.
    /// </summary>
    private void btnExportieren_Click(object sender, EventArgs e)
    {
      saveFileDialog1.CheckFileExists = false;
      saveFileDialog1.CheckPathExists = true;
      saveFileDialog1.AddExtension = true;
      saveFileDialog1.DefaultExt = "csv";
      saveFileDialog1.InitialDirectory = m_sVz;
      // The default name carries today's date in the yyyyMMdd format.
      saveFileDialog1.FileName = string.Format("TrustYou_{0:yyyyMMdd}.csv", DateTime.Today);
      saveFileDialog1.Filter = "CSV Datei (*.csv)|*.csv";
      if (saveFileDialog1.ShowDialog() == DialogResult.OK)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append("Buchungsnummer;Anrede;Vorname;Nachname;E-Mail;Anreise;Abreise\r\n");
        foreach (ListViewItem lvi in lvGaeste.Items)
        {
          for (int i = 0; i < lvi.SubItems.Count; i++)
          {
            if (i > 0)
            {
              sb.Append(";");
            }
            // Semicolons inside values become commas, so each line keeps exactly seven fields;
            // values are not quoted.
            sb.Append(lvi.SubItems[i].Text.Replace(";", ","));
          }
          sb.Append("\r\n");
        }
        // Any existing file is overwritten; Encoding.UTF8 writes a byte order mark first.
        File.WriteAllText(saveFileDialog1.FileName, sb.ToString(), Encoding.UTF8);
      }
    }

    private void TrustYouExport_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Tag is expected to hold the ToolStripItem that stands for this window in the main form's
      // window list.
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
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnExportieren = new System.Windows.Forms.Button();
      this.btnErmitteln = new System.Windows.Forms.Button();
      this.dtpBis = new System.Windows.Forms.DateTimePicker();
      this.label2 = new System.Windows.Forms.Label();
      this.dtpVon = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.lvGaeste = new System.Windows.Forms.ListView();
      this.colBuchung = new System.Windows.Forms.ColumnHeader();
      this.colAnrede = new System.Windows.Forms.ColumnHeader();
      this.colVorname = new System.Windows.Forms.ColumnHeader();
      this.colNachname = new System.Windows.Forms.ColumnHeader();
      this.colEMail = new System.Windows.Forms.ColumnHeader();
      this.colAnreise = new System.Windows.Forms.ColumnHeader();
      this.colAbreise = new System.Windows.Forms.ColumnHeader();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnExportieren);
      this.panel1.Controls.Add(this.btnErmitteln);
      this.panel1.Controls.Add(this.dtpBis);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.dtpVon);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1008, 36);
      this.panel1.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(80, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Abreise von:";
      // 
      // dtpVon
      // 
      this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpVon.Location = new System.Drawing.Point(100, 7);
      this.dtpVon.Name = "dtpVon";
      this.dtpVon.Size = new System.Drawing.Size(120, 22);
      this.dtpVon.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(235, 10);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(30, 16);
      this.label2.TabIndex = 2;
      this.label2.Text = "bis:";
      // 
      // dtpBis
      // 
      this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpBis.Location = new System.Drawing.Point(270, 7);
      this.dtpBis.Name = "dtpBis";
      this.dtpBis.Size = new System.Drawing.Size(120, 22);
      this.dtpBis.TabIndex = 3;
      // 
      // btnErmitteln
      // 
      this.btnErmitteln.Location = new System.Drawing.Point(405, 5);
      this.btnErmitteln.Name = "btnErmitteln";
      this.btnErmitteln.Size = new System.Drawing.Size(100, 25);
      this.btnErmitteln.TabIndex = 4;
      this.btnErmitteln.Text = "Ermitteln";
      this.btnErmitteln.UseVisualStyleBackColor = true;
      this.btnErmitteln.Click += new System.EventHandler(this.btnErmitteln_Click);
      // 
      // btnExportieren
      // 
      this.btnExportieren.Location = new System.Drawing.Point(515, 5);
      this.btnExportieren.Name = "btnExportieren";
      this.btnExportieren.Size = new System.Drawing.Size(100, 25);
      this.btnExportieren.TabIndex = 5;
      this.btnExportieren.Text = "Exportieren";
      this.btnExportieren.UseVisualStyleBackColor = true;
      this.btnExportieren.Click += new System.EventHandler(this.btnExportieren_Click);
      // 
      // lvGaeste
      // 
      this.lvGaeste.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBuchung,
            this.colAnrede,
            this.colVorname,
            this.colNachname,
            this.colEMail,
            this.colAnreise,
            this.colAbreise});
      this.lvGaeste.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvGaeste.FullRowSelect = true;
      this.lvGaeste.GridLines = true;
      this.lvGaeste.HideSelection = false;
      this.lvGaeste.Location = new System.Drawing.Point(0, 36);
      this.lvGaeste.Name = "lvGaeste";
      this.lvGaeste.Size = new System.Drawing.Size(1008, 525);
      this.lvGaeste.TabIndex = 1;
      this.lvGaeste.UseCompatibleStateImageBehavior = false;
      this.lvGaeste.View = System.Windows.Forms.View.Details;
      // 
      // colBuchung
      // 
      this.colBuchung.Text = "Buchung";
      this.colBuchung.Width = 80;
      // 
      // colAnrede
      // 
      this.colAnrede.Text = "Anrede";
      this.colAnrede.Width = 80;
      // 
      // colVorname
      // 
      this.colVorname.Text = "Vorname";
      this.colVorname.Width = 150;
      // 
      // colNachname
      // 
      this.colNachname.Text = "Nachname";
      this.colNachname.Width = 150;
      // 
      // colEMail
      // 
      this.colEMail.Text = "E-Mail";
      this.colEMail.Width = 220;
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
      // TrustYouExport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 561);
      this.Controls.Add(this.lvGaeste);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "TrustYouExport";
      this.Text = "Trust-You Datenexport";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrustYouExport_FormClosing);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
