/*
 * Builds a price offer for one guest and renders it as a document. The user picks a guest through
 * the address link, then adds stay rows in lvBuchungen and extra-service rows in lvLeistungen.
 * Editing works by laying edit controls over the double-clicked list row, and saving writes the
 * row through the bean objects created in the constructor. Prices are recalculated on every field
 * change: calcGesamtPreis plus getLogiePreis for stays, calcZLGesamtPreis for extras.
 * replaceValues reloads the chosen template into txAngebot and fills its $Rubrik.Variable$
 * placeholders, cloning a table row per position. Save stores that document as a correspondence
 * record, which printing, PDF and mail build on. The methods share CurrentAngebotId,
 * m_dCurrentGastId, the edit-mode flags, the row being edited, and the flags that track when the
 * additional text is loaded and changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
        
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using TXTextControl;
using SollaVio;
using System.Threading;
using DatabaseHandling;

namespace myAccomodation
{
    /// <summary>
    /// AngebotErstellen
    /// </summary>
    public class AngebotErstellen : System.Windows.Forms.Form
    {
        #region class globals
        /// <summary>
        /// Main form: supplies the selected mandant via tscbMandanten, the user info, the template
        /// directory, the settings and the window list this form removes itself from on close.
        /// </summary>
        private MainForm m_f = null;
        private database m_db = null;
        private ArrangementBean m_arr = null;
        private LogieBean m_logie = null;
        /// <summary>
        /// Stay row currently being edited; set by editFields and read by every stay change handler
        /// through currentItem.Index, so those handlers need it to be non-null when they fire.
        /// </summary>
        private ListViewItem currentItem = null;
        /// <summary>
        /// Extra-service row currently being edited; set by editLeistungenFields and used the same
        /// way by the extra-service handlers.
        /// </summary>
        private ListViewItem currentZLItem = null;
        private PreisgruppenBean m_pg = null;
        private LeistungBean m_lb = null;
        /// <summary>
        /// True while the overlay editors of a stay row are shown; calcPreis then reads the values
        /// from the editors instead of from the list row's cells.
        /// </summary>
        private bool bEditMode = false;
        /// <summary>
        /// True while an extra-service row is being edited; NewZL refuses to add another row until
        /// hideZLFields clears it.
        /// </summary>
        private bool bZLEditMode = false;
        private GastdatenBean m_gb = null;
        /// <summary>
        /// Id of the selected guest, 0 while none is chosen; most actions that create rows are
        /// enabled only once it is positive.
        /// </summary>
        private int m_dCurrentGastId = 0;
        private GastdatenStruct gast = null;
        private AngeboteBean m_ab = null;
        private AngebotPosBean m_abpos = null;
        /// <summary>
        /// Backing field of CurrentAngebotId; it is written only through the property, so the label
        /// and buttons stay in step, but several methods read it directly.
        /// </summary>
        private int m_dCurrentAngebotid = 0;
        private AngeboteStruct m_astruct = null;
        private ZusatzleistungenBean m_zlBean = null;
        private AngebotposZusatzleistungenBean m_zl = null;
        private AngebotZusatztexteBean m_azsBean = null;
        /// <summary>
        /// Set by loadAngebot and consumed by timer1_Tick; while it is true, changes in
        /// txZusatztext are not counted as user edits, so loading stored text does not mark it
        /// dirty.
        /// </summary>
        private bool m_bLoadZusatztext = false;
        /// <summary>
        /// Marks unsaved edits in txZusatztext; checked before closing, switching or starting an
        /// offer, so the user can be asked to save first.
        /// </summary>
        private bool m_bZusatzTextDirty = false;
        /// <summary>
        /// True during the constructor and Mandantwechsel; calcZLPreis returns at once while it is
        /// set, so refilling the combo boxes does not trigger price calculations.
        /// </summary>
        private bool bLoading = true;
        #endregion // class globals

        #region controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.LinkLabel labelAdresse;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ComboBox cbVorlage;
        private System.Windows.Forms.Label label1;
        private TXTextControl.StatusBar statusBar1;
        private TXTextControl.RulerBar rulerBar2;
        private TXTextControl.RulerBar rulerBar1;
        private TXTextControl.TextControl txAngebot;
        private TXTextControl.ButtonBar buttonBar1;
        private System.Windows.Forms.Button btnNeueZeile;
        private System.Windows.Forms.Button btnNeuesAngebot;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanel uiPanel0;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel0Container;
        private System.Windows.Forms.Button btnSpeichernUndDrucken;
        private System.Windows.Forms.Label labelAktuellesAngebot;
        private System.Windows.Forms.Button btnAngebotLoeschen;
        private System.Windows.Forms.ListView lvGespeicherteAngebote;
        private System.Windows.Forms.ColumnHeader colGAVon;
        private System.Windows.Forms.ColumnHeader colGABis;
        private System.Windows.Forms.ColumnHeader colGAUeb;
        private System.Windows.Forms.ColumnHeader colGAPreis;
        private System.Windows.Forms.ColumnHeader colGALtztAend;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnAngebotelisteAktualisieren;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpAufenthalt;
        private System.Windows.Forms.ComboBox cbLeistung;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbPreisgruppe;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.CheckBox checkManuell;
        private System.Windows.Forms.TextBox tbPreis;
        private System.Windows.Forms.ComboBox cbLogie;
        private System.Windows.Forms.ComboBox cbArrangement;
        private System.Windows.Forms.TextBox tbAnzahl;
        private System.Windows.Forms.DateTimePicker dtpBis;
        private System.Windows.Forms.DateTimePicker dtpVon;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lvBuchungen;
        private System.Windows.Forms.ColumnHeader colLeistung;
        private System.Windows.Forms.ColumnHeader colVon;
        private System.Windows.Forms.ColumnHeader colBis;
        private System.Windows.Forms.ColumnHeader colAnzPers;
        private System.Windows.Forms.ColumnHeader colArrangement;
        private System.Windows.Forms.ColumnHeader colVerpflegung;
        private System.Windows.Forms.ColumnHeader colPreisgruppe;
        private System.Windows.Forms.ColumnHeader colPreis;
        private System.Windows.Forms.ColumnHeader colManPreis;
        private System.Windows.Forms.ColumnHeader colSave;
        private System.Windows.Forms.ColumnHeader colDel;
        private System.Windows.Forms.ColumnHeader colDup;
        private System.Windows.Forms.TabPage tpZusatzleistung;
        private System.Windows.Forms.Button btnZLCancel;
        private System.Windows.Forms.Button btnZLDelete;
        private System.Windows.Forms.Button btnZLSave;
        private System.Windows.Forms.CheckBox checkZLManuell;
        private System.Windows.Forms.TextBox tbZLGesamt;
        private System.Windows.Forms.TextBox tbZLEinzel;
        private System.Windows.Forms.TextBox tbZLAnzahl;
        private System.Windows.Forms.TextBox tbZLBez2;
        private System.Windows.Forms.TextBox tbZLBez1;
        private System.Windows.Forms.ComboBox cbZLeistung;
        private System.Windows.Forms.DateTimePicker dtpZLBis;
        private System.Windows.Forms.DateTimePicker dtpZLVon;
        private System.Windows.Forms.ListView lvLeistungen;
        private System.Windows.Forms.ColumnHeader colZLVon;
        private System.Windows.Forms.ColumnHeader colZLBis;
        private System.Windows.Forms.ColumnHeader colZLeistung;
        private System.Windows.Forms.ColumnHeader colZLBeschreibung;
        private System.Windows.Forms.ColumnHeader volZLAnz;
        private System.Windows.Forms.ColumnHeader colZLEPreis;
        private System.Windows.Forms.ColumnHeader colZLGPreis;
        private System.Windows.Forms.ColumnHeader colZLMan;
        private System.Windows.Forms.ColumnHeader colZLAktion1;
        private System.Windows.Forms.ColumnHeader colZLAktion2;
        private System.Windows.Forms.Button btnPDFPerMail;
        private System.Windows.Forms.Button btnPDFErstellen;
        private System.Windows.Forms.TabPage tpZusatztext;
        private TXTextControl.TextControl txZusatztext;
        private TXTextControl.ButtonBar buttonBar2;
        private System.Windows.Forms.Button btnZusatztextSpeichern;
        private System.Windows.Forms.Timer timer1;
        #endregion // controls

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="f">Reference to main form</param>
        /// <param name="db">Reference to database instance</param>
        public AngebotErstellen(MainForm f, database db)
        {
            // Must run first: every fill method below and the bar assignments use controls that
            // only exist after InitializeComponent.
            InitializeComponent();
            m_f = f;
            m_db = db;
            // Each bean is built on the same database instance and kept for the lifetime of the
            // form; later methods only use these instances, except a few that create short-lived
            // ones.
            m_arr = new ArrangementBean(m_db);
            m_logie = new LogieBean(m_db);
            m_pg = new PreisgruppenBean(m_db);
            m_lb = new LeistungBean(m_db);
            m_gb = new GastdatenBean(m_db);
            m_ab = new AngeboteBean(m_db);
            m_abpos = new AngebotPosBean(m_db);
            m_zlBean = new ZusatzleistungenBean(m_db);
            m_zl = new AngebotposZusatzleistungenBean(m_db);
            m_azsBean = new AngebotZusatztexteBean(m_db);

            // Connects the offer editor to its status bar and horizontal and vertical rulers.
            txAngebot.StatusBar = statusBar1;
            txAngebot.RulerBar = rulerBar1;
            txAngebot.VerticalRulerBar = rulerBar2;

            // All lookup lists are filtered by the mandant selected in the main form; the casts of
            // tscbMandanten.SelectedItem to ComboValue require a mandant to be selected before the
            // form is built.
            fillArrangementAuswahl();
            fillLogieAuswahl();
            fillLeistungAuswahl(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            fillPreisgruppe();
            fillZusatzleistungen();

            // Selecting the first template raises cbVorlage_SelectedValueChanged; replaceValues
            // then only clears the document, because no offer id is set yet.
            fillVorlagen();

            // Output actions stay disabled until an offer id exists and a template is selected;
            // the CurrentAngebotId setter turns them on.
            btnNeueZeile.Enabled = false;
            btnSpeichernUndDrucken.Enabled = false;
            btnPDFErstellen.Enabled = false;
            btnPDFPerMail.Enabled = false;

            bLoading = false;
        }

        /// <summary>
        /// Rebuilds every mandant-dependent list after the mandant changes in the main form and
        /// starts a fresh offer; bLoading is raised for the duration so extra-service price
        /// recalculation stays quiet.
        /// </summary>
        public void Mandantwechsel()
        {
            bLoading = true;
            fillArrangementAuswahl();
            fillLogieAuswahl();
            fillLeistungAuswahl(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            fillPreisgruppe();
            fillZusatzleistungen();
            fillVorlagen();
            btnNeueZeile.Enabled = false;
            btnSpeichernUndDrucken.Enabled = false;
            btnPDFErstellen.Enabled = false;
            btnPDFPerMail.Enabled = false;
            // NeuesAngebot may ask to save a changed additional text before resetting the offer id
            // to 0.
            NeuesAngebot();
            bLoading = false;
        }

        /// <summary>
        /// Changing the offer id also updates the header: a positive id shows "Angebot: n", enables
        /// delete and the new-offer button, and, when a template is selected, enables print, PDF
        /// and mail and renders the document at once.
        /// </summary>
        private int CurrentAngebotId
        {
          get { return m_dCurrentAngebotid; }
          set
          {
            m_dCurrentAngebotid = value;
            if (m_dCurrentAngebotid > 0)
            {
              labelAktuellesAngebot.Text = string.Format("Angebot: {0}", m_dCurrentAngebotid);
              btnAngebotLoeschen.Enabled = true;
              btnNeuesAngebot.Visible = true;
              // Without a selected template (SelectedIndex -1) the output buttons stay as they
              // were and nothing is rendered.
              if (cbVorlage.SelectedIndex != -1)
              {
                btnSpeichernUndDrucken.Enabled = true;
                btnPDFErstellen.Enabled = true;
                btnPDFPerMail.Enabled = true;
                this.replaceValues();
              }
          }
            else
            {
              // An id of 0 marks an offer not yet stored; saveZeile creates the header record the
              // first time a stay row is saved.
              labelAktuellesAngebot.Text = "Angebot: <neu>";
            }
          }
        }

        /// <summary>
        /// Fills the extra-service combo with ComboValue(label, id) pairs for the current mandant;
        /// cbZLeistung_SelectedIndexChanged later uses the Value to fetch the master record.
        /// </summary>
        private void fillZusatzleistungen()
        {
            cbZLeistung.Items.Clear();
            List<ZusatzleistungenStruct> lst = m_zlBean.getZusatzleistungen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < lst.Count; i++)
            {
                cbZLeistung.Items.Add(new ComboValue(lst[i].Bezeichnung, lst[i].Id));
            }
        }

        /// <summary>
        /// Lists the offer templates from the main form's template directory; each entry keeps the
        /// file name as label and the full path in sValue, which replaceValues loads.
        /// </summary>
        private void fillVorlagen()
        {
            cbVorlage.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(m_f.VorlagenVerzeichnis);
            FileInfo[] aFi = di.GetFiles();
            foreach (FileInfo fi in aFi)
            {
                // Both checks are case-sensitive: "ang_standard.dotx" is listed, while
                // "Ang_standard.dotx" or "ang_standard.DOTX" is not.
                if (fi.Extension.ToString().Equals(".dotx") && fi.Name.StartsWith("ang_"))
                {
                    cbVorlage.Items.Add(new ComboValue(fi.Name, fi.FullName));
                }
            }
            // Preselecting the first entry means a template is active whenever at least one
            // matching file exists; with no matches the combo stays empty and no document is
            // rendered.
            if (cbVorlage.Items.Count > 0)
            {
                cbVorlage.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the price-group combo; its Value is the price group id that saveZeile stores and
        /// calcGesamtPreis passes to the price lookup.
        /// </summary>
        private void fillPreisgruppe()
        {
            cbPreisgruppe.Items.Clear();
            List<PreisgruppeStruct> lst = m_pg.getPreisgruppen(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < lst.Count; i++)
            {
                cbPreisgruppe.Items.Add(new ComboValue(lst[i].Bezeichnung, lst[i].Id));
            }
        }

        /// <summary>
        /// Arrangement entries use the long form as label, the same text that New and
        /// loadAngebotPos write into column 4 of a stay row.
        /// </summary>
        private void fillArrangementAuswahl()
        {
            cbArrangement.Items.Clear();
            List<ArrangementStruct> lst = m_arr.getList(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            for(int i=0; i<lst.Count; i++)
            {
                cbArrangement.Items.Add(new ComboValue(lst[i].Langform, lst[i].Id));
            }
        }

        /// <summary>
        /// Board entries use the short code as label, matching the text in column 5 of a stay row.
        /// </summary>
        private void fillLogieAuswahl()
        {
            cbLogie.Items.Clear();
            List<LogieStruct> lst = m_logie.getList(((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
            for (int i = 0; i < lst.Count; i++)
            {
                cbLogie.Items.Add(new ComboValue(lst[i].Kuerzel, lst[i].Id));
            }
        }

        /// <summary>
        /// Takes the mandant id as a parameter, unlike the other fill methods that read the main
        /// form's selection themselves.
        /// </summary>
        private void fillLeistungAuswahl(int dMandantId)
        {
            cbLeistung.Items.Clear();
            List<LeistungStruct> lst = m_lb.getLeistungen(dMandantId);
            for (int i = 0; i < lst.Count; i++)
            {
                cbLeistung.Items.Add(new ComboValue(lst[i].Bezeichnung, lst[i].Id));
            }
        }

        /// <summary>
        /// Asks to save only when an offer exists and the additional text was changed; in every
        /// case the form then removes its entry from the main form's window list, which requires
        /// Tag to hold that ToolStripItem.
        /// </summary>
        private void AngebotErstellen_FormClosing(object sender, FormClosingEventArgs e)
        {
          if(CurrentAngebotId>0 && m_bZusatzTextDirty ==true)
          {
            if (MessageBox.Show("Achtung, die letzte Änderung vom Zusatztext wurde noch nicht gespeichert! Jetzt speichern?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                == DialogResult.Yes)
            {
              saveZusatztext();
              m_bZusatzTextDirty = false;
            }
          }
         m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }
        
        /// <summary>
        /// Hit-testing the double-click point ignores clicks below the last row or outside any
        /// cell, so only a real row opens the editors.
        /// </summary>
        private void lvBuchungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvBuchungen.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            if (info.SubItem == null) return;

            editFields(info.Item);
        }

        /// <summary>
        /// Opens inline editing of a stay row by placing each hidden editor over its cell. Column
        /// layout: 0 Leistung, 1 Von, 2 Bis, 3 persons, 4 arrangement, 5 board, 6 price group, 7
        /// price, 8 manual J/N, 9 save, 10 delete or cancel, 11 duplicate. Each editor gets x =
        /// cell left + 2 (+4 for price and buttons) + list left and y = cell top + list top. For
        /// example, a cell starting at 395 in a list at Left 3 puts dtpVon at x 400.
        /// </summary>
        private void editFields(ListViewItem item)
        {
            // Edit mode and currentItem are set before any editor is filled, because filling the
            // combos and pickers raises change events that call calcPreis with currentItem.Index.
            this.bEditMode = true;
            this.currentItem = item;
            int nWidth = 0;
            int dX = 0;
            ListViewItem.ListViewSubItem si = null;

            nWidth = cbLeistung.Width;

            si = item.SubItems[0];
            dX = si.Bounds.Left + 2;
            cbLeistung.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            cbLeistung.Text = si.Text;
            AngebotBuchenTagData tag1 = null;
            // Only a Tag of type AngebotBuchenTagData counts as a stored position; new rows carry
            // the int 0 instead, so they get tag1 == null.
            if (item.Tag != null && item.Tag.GetType().Name.Equals("AngebotBuchenTagData"))
            {
                tag1 = (AngebotBuchenTagData)item.Tag;
            }
            // Keeps the row's tag on the combo so the stored ids travel with the editor.
            cbLeistung.Tag = tag1;
            cbLeistung.Show();
            cbLeistung.Focus();

            nWidth = dtpVon.Width;

            si = item.SubItems[1];
            dX = si.Bounds.Left + 2;
            dtpVon.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            dtpVon.Text = si.Text;
            dtpVon.Show();

            nWidth = dtpBis.Width;

            si = item.SubItems[2];
            dX = si.Bounds.Left + 2;
            dtpBis.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            dtpBis.Text = si.Text;
            dtpBis.Show();

            nWidth = tbAnzahl.Width;

            si = item.SubItems[3];
            dX = si.Bounds.Left + 2;
            tbAnzahl.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            tbAnzahl.Text = si.Text;
            tbAnzahl.Show();

            nWidth = cbArrangement.Width;

            si = item.SubItems[4];
            dX = si.Bounds.Left + 2;
            cbArrangement.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            cbArrangement.Text = si.Text;
            // Arrangement, board and price group editors take over the cell Tag, which holds the
            // stored id where the row has one.
            cbArrangement.Tag = si.Tag;
            cbArrangement.Show();

            nWidth = cbLogie.Width;

            si = item.SubItems[5];
            dX = si.Bounds.Left + 2;
            cbLogie.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            cbLogie.Text = si.Text;
            cbLogie.Tag = si.Tag;
            cbLogie.Show();

            nWidth = cbPreisgruppe.Width;

            si = item.SubItems[6];
            dX = si.Bounds.Left + 2;
            cbPreisgruppe.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height);
            cbPreisgruppe.Text = si.Text;
            cbPreisgruppe.Tag = si.Tag;
            cbPreisgruppe.Show();

            nWidth = tbPreis.Width;

            si = item.SubItems[7];
            // Price, save and button columns are shifted 4 px instead of 2 and made 2 px taller to
            // line up with the boxed controls.
            dX = si.Bounds.Left + 4;
            tbPreis.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height + 2);
            tbPreis.Text = si.Text;
            tbPreis.Show();

            nWidth = checkManuell.Width;

            si = item.SubItems[8];
            dX = si.Bounds.Left + 2;
            // The extra 19 px and 6 px place the small checkbox roughly in the middle of the
            // manual-price cell.
            checkManuell.SetBounds(dX + lvBuchungen.Left + 19, si.Bounds.Top + lvBuchungen.Top + 6, nWidth, si.Bounds.Height);
            // Only the exact text "J" checks the box; "N", an empty cell or anything else leaves
            // it unchecked.
            checkManuell.Checked = si.Text.Equals("J");
            checkManuell.Show();

            nWidth = btnSave.Width;

            si = item.SubItems[9];
            dX = si.Bounds.Left + 4;
            btnSave.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height + 2);
            btnSave.Show();

            // A stored position (Id > 0) gets delete and duplicate buttons; an unsaved row gets
            // only cancel, placed in column 10 where delete would be.
            if (tag1 != null && tag1.Id > 0)
            {
                nWidth = btnDelete.Width;

                si = item.SubItems[10];
                dX = si.Bounds.Left + 4;
                btnDelete.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height + 2);
                btnDelete.Show();

                nWidth = btnDuplicate.Width;

                si = item.SubItems[11];
                dX = si.Bounds.Left + 4;
                btnDuplicate.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height + 2);
                btnDuplicate.Show();
            }
            else
            {
                nWidth = btnCancel.Width;

                si = item.SubItems[10];
                dX = si.Bounds.Left + 4;
                btnCancel.SetBounds(dX + lvBuchungen.Left, si.Bounds.Top + lvBuchungen.Top, nWidth, si.Bounds.Height + 2);
                btnCancel.Show();
            }
        }

        /// <summary>
        /// Writes the editor values back into the list row, but only after saveZeile has stored
        /// them; without a selected Leistung nothing happens and the editors stay open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (currentItem != null && cbLeistung.SelectedItem != null &&
                saveZeile() == true)
            {
                // Column 0 shows the label of the chosen Leistung, not its id.
                currentItem.Text = ((ComboValue)cbLeistung.SelectedItem).Bezeichnung;
                if (currentItem.Tag == null)
                {
                    // Reached only if saveZeile left the Tag null; a newly inserted position
                    // already carries an AngebotBuchenTagData.
                    currentItem.Tag = new LeistungBuchenTagData(((ComboValue)cbLeistung.SelectedItem).Value);
                }
                currentItem.SubItems[1].Text = dtpVon.Text;
                currentItem.SubItems[2].Text = dtpBis.Text;
                currentItem.SubItems[3].Text = tbAnzahl.Text;
                // For each of arrangement, board and price group, a missing selection clears both
                // the cell text and its id in Tag.
                if (cbArrangement.SelectedItem != null)
                {
                    currentItem.SubItems[4].Text = ((ComboValue)cbArrangement.SelectedItem).Bezeichnung;
                    currentItem.SubItems[4].Tag = ((ComboValue)cbArrangement.SelectedItem).Value;
                }
                else
                {
                    currentItem.SubItems[4].Text = "";
                    currentItem.SubItems[4].Tag = null;
                }
                if (cbLogie.SelectedItem != null)
                {
                    currentItem.SubItems[5].Text = ((ComboValue)cbLogie.SelectedItem).Bezeichnung;
                    currentItem.SubItems[5].Tag = ((ComboValue)cbLogie.SelectedItem).Value;
                }
                else
                {
                    currentItem.SubItems[5].Text = "";
                    currentItem.SubItems[5].Tag = null;
                }
                if (cbPreisgruppe.SelectedItem != null)
                {
                    currentItem.SubItems[6].Text = ((ComboValue)cbPreisgruppe.SelectedItem).Bezeichnung;
                    currentItem.SubItems[6].Tag = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
                }
                else
                {
                    currentItem.SubItems[6].Text = "";
                    currentItem.SubItems[6].Tag = null;
                }

                try
                {
                    // The price is normalized before parsing: "." becomes ",", "€" is removed and
                    // the rest goes through double.Parse with the current culture. For example,
                    // "120.5" becomes "120,5", which a comma-decimal culture reads as 120.5 and
                    // shows as "120,50 €".
                    if (tbPreis.Text.Length > 0)
                    {
                        currentItem.SubItems[7].Text = string.Format("{0:0.00} €", 
                          double.Parse(tbPreis.Text.Trim().Replace(".", ",").Replace("€", "")));
                    }
                    else
                    {
                        currentItem.SubItems[7].Text = "";
                    }
                }
                catch (FormatException)
                {
                }
                // The manual flag is stored as the text "J" or "N", the same form editFields and
                // loadAngebotPos use.
                currentItem.SubItems[8].Text = checkManuell.Checked ? "J" : "N";

                // Hiding the editors also re-renders the document, so the saved row appears in the
                // offer at once.
                hideFields();
            }
        }

        /// <summary>
        /// Stores the row being edited as an offer position, creating the offer header first when
        /// none exists yet. Count and price come from the text boxes; the ids come from the four
        /// combo boxes, so all of them need a selection. It returns the value of bReturn.
        /// </summary>
        private bool saveZeile()
        {
            int nAnz = 0;
            double dPreis = 0.00;
            try
            {
                // A count that is not an integer (empty or "2,5") is replaced by 1 in both the box
                // and the stored value.
                nAnz = int.Parse(tbAnzahl.Text);
            }
            catch (FormatException)
            {
              tbAnzahl.Text = "1";
                nAnz = 1;
            }
            try
            {
                // Only "€" and spaces are removed here; an unreadable price becomes 0 and the box
                // shows "0,00 €".
                dPreis = Double.Parse(tbPreis.Text.Replace("€", "").Trim());
            }
            catch (FormatException)
            {
              tbPreis.Text = "0,00 €";
              dPreis = 0;
            }
            bool bReturn = true;            
            AngebotBuchenTagData tag1 = null;
            if (currentItem.Tag != null && currentItem.Tag.GetType().Name.Equals("AngebotBuchenTagData"))
            {
                tag1 = (AngebotBuchenTagData)currentItem.Tag;
            }
            // A missing tag or an Id of 0 means the row has not been stored yet, so a new position
            // is inserted; otherwise the existing position is updated.
            if (tag1 == null || tag1.Id == 0)
            {
              // The first stored row of a new offer creates the header record with guest data,
              // mandant and change stamp.
              if (CurrentAngebotId == 0)
                {
                    m_astruct = new AngeboteStruct();
                    if(m_dCurrentGastId > 0)
                    {
                        // Guest data is copied into the header only when a guest is selected;
                        // without one the header is saved with the mandant only.
                        this.gast = m_gb.getGast(m_dCurrentGastId);
                        m_astruct.GastId = m_dCurrentGastId;
                        m_astruct.fillGastdaten(this.gast);
                    }
                    m_astruct.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                    m_astruct.Lastchange = System.DateTime.Now;
                    m_astruct.Lastchangeuser = m_f.m_userinfo.Id;
                    if (m_ab.save(m_astruct) == true)
                    {
                      // The code relies on m_ab.save filling m_astruct.Id; assigning it through
                      // the property updates the header controls and renders the document.
                      CurrentAngebotId = m_astruct.Id;
                    
                        if (m_dCurrentGastId > 0)
                        {
                            // A history entry for the new offer is written only when it belongs to
                            // a guest.
                            HistorieBean.fireNeuesAngebot(this.m_db, m_f.getCurrentMandant(), m_dCurrentGastId, m_dCurrentAngebotid, this.m_f.m_userinfo.Id);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Angebot konnte nicht angelegt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                // Also reached right after the header was created above; if creating it failed,
                // the id is still 0 and no position is written.
                if (CurrentAngebotId > 0)
                {
                    try
                    {
                        AngebotposStruct abPos = new AngebotposStruct();
                        abPos.Angebotid = CurrentAngebotId;
                        abPos.Anzpers = nAnz;
                        // Nights are the whole days between Von and Bis; the daily price divides
                        // the total by them, so 300 € over 3 nights gives Tagespreis 100 €.
                        abPos.AnzNaechte = dtpBis.Value.Subtract(dtpVon.Value).Days;
                        abPos.Von = dtpVon.Value;
                        abPos.Bis = dtpBis.Value;
                        abPos.Arrangementid = ((ComboValue)cbArrangement.SelectedItem).Value;
                        abPos.Leistungid = ((ComboValue)cbLeistung.SelectedItem).Value;
                        abPos.Logieid = ((ComboValue)cbLogie.SelectedItem).Value;
                        abPos.ManuellerPreis = checkManuell.Checked;
                        abPos.Preisgruppe = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
                        abPos.Tagespreis = dPreis / abPos.AnzNaechte;
                        abPos.Status = Constants.STATUS_GUELTIG;
                        abPos.Gesamtpreis = dPreis;
                        // A tourism-style fee is added only when the arrangement has an account
                        // and a positive fee: total = fee × persons × nights, per day = fee ×
                        // persons. For example, 2.50 × 2 persons × 3 nights = 15.00, per day 5.00.
                        if (abPos.Arrangementid > 0)
                        {
                            ArrangementStruct arr = m_arr.getArrangement(abPos.Arrangementid);
                            if (arr != null && arr.KontoId > 0 && arr.FVAbgabe > 0)
                            {
                                abPos.FVAbgabe = arr.FVAbgabe * abPos.Anzpers * abPos.AnzNaechte;
                                abPos.FVAbgabeTag = arr.FVAbgabe * abPos.Anzpers;
                            }
                        }
                        // After insert, abPos.Id is read back into a new tag on the row, so the
                        // next save of this row goes to the update branch instead of inserting
                        // again.
                        m_abpos.save(abPos);
                        tag1 = new AngebotBuchenTagData();
                        tag1.AngebotId = CurrentAngebotId;
                        tag1.Id = abPos.Id;
                        tag1.LeistungId = abPos.Leistungid;
                        currentItem.Tag = tag1;
                    }
                    catch (Exception e)
                    {
                        // Any failure, such as an empty combo selection, is shown as the raw
                        // exception text, and the row keeps its old tag.
                        MessageBox.Show(e.ToString());
                    }
                }
            }
            else
            {
                // Update path: loads the stored position by id, overwrites the editable fields
                // with the same rules as the insert path and saves it under its own id.
                AngebotposStruct abPos = m_abpos.getAngebotpos(tag1.Id);
                abPos.Anzpers = nAnz;
                abPos.AnzNaechte = dtpBis.Value.Subtract(dtpVon.Value).Days;
                abPos.Von = dtpVon.Value;
                abPos.Bis = dtpBis.Value;
                abPos.Arrangementid = ((ComboValue)cbArrangement.SelectedItem).Value;
                abPos.Leistungid = ((ComboValue)cbLeistung.SelectedItem).Value;
                abPos.Logieid = ((ComboValue)cbLogie.SelectedItem).Value;
                abPos.ManuellerPreis = checkManuell.Checked;
                abPos.Preisgruppe = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
                abPos.Tagespreis = dPreis / abPos.AnzNaechte;
                abPos.Status = Constants.STATUS_GUELTIG;
                abPos.Gesamtpreis = dPreis;
                if (abPos.Arrangementid > 0)
                {
                    ArrangementStruct arr = m_arr.getArrangement(abPos.Arrangementid);
                    if (arr != null && arr.KontoId > 0 && arr.FVAbgabe > 0)
                    {
                        abPos.FVAbgabe = arr.FVAbgabe * abPos.Anzpers * abPos.AnzNaechte;
                        abPos.FVAbgabeTag = arr.FVAbgabe * abPos.Anzpers;
                    }
                }
                m_abpos.save(abPos, abPos.Id);
            }
            return bReturn;
        }
        
         /// <summary>
         /// Ends stay-row editing: hides all overlay editors and buttons, clears edit mode, shows
         /// the new-offer button only when an offer exists, and re-renders the document from the
         /// database.
         /// </summary>
         private void hideFields()
        {
            cbLeistung.Visible = false;
            dtpVon.Visible = false;
            dtpBis.Visible = false;
            tbAnzahl.Visible = false;
            cbArrangement.Visible = false;
            cbLogie.Visible = false;
            tbPreis.Visible = false;
            checkManuell.Visible = false;
            btnSave.Visible = false;
            btnDelete.Visible = false;
            btnDuplicate.Visible = false;
            btnCancel.Visible = false;
            cbPreisgruppe.Visible = false;
            this.bEditMode = false;
            if (CurrentAngebotId > 0)
            {
                btnNeuesAngebot.Visible = true;
            }
            else
            {
                btnNeuesAngebot.Visible = false;
            }
            replaceValues();
        }

        /// <summary>
        /// Deletes a stored position by setting its status to deleted rather than removing the
        /// record; the row is removed from the list either way. The cast requires the row to carry
        /// an AngebotBuchenTagData, which is the only case in which editFields shows this button.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            AngebotBuchenTagData tag1 = (AngebotBuchenTagData)currentItem.Tag;
            if (tag1.Id > 0)
            {
              AngebotposStruct aPos = m_abpos.getAngebotpos(tag1.Id);
              aPos.Status = Constants.STATUS_GELOESCHT;
              m_abpos.save(aPos, aPos.Id);
            }
          lvBuchungen.Items.Remove(currentItem);
          hideFields();
        }
        
        /// <summary>
        /// Clone copies the cell texts and their tags; clearing the row Tag makes the copy an
        /// unsaved row, so editFields shows cancel for it and its first save inserts a new
        /// position. The copy is placed directly below the original.
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            ListViewItem dup = new ListViewItem();
            dup = (ListViewItem)currentItem.Clone();
            dup.Tag = null;
            lvBuchungen.Items.Insert(currentItem.Index + 1, dup);
            hideFields();
            this.editFields(dup);
        }

        /// <summary>
        /// Cancel discards the edited row from the list only; nothing is written, which fits the
        /// unsaved rows it is shown for.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            lvBuchungen.Items.Remove(currentItem);
            hideFields();
        }

        /// <summary>
        /// On the extra-service tab a new extra row is prefilled with the dates of the first stay
        /// row, or with today and tomorrow when there is none; on any other tab a new stay row is
        /// added.
        /// </summary>
        private void btnNeueZeile_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Name.Equals("tpZusatzleistung"))
            {
                if (lvBuchungen.Items.Count > 0)
                {
                    NewZL(lvBuchungen.Items[0].SubItems[1].Text, lvBuchungen.Items[0].SubItems[2].Text);
                }
                else
                {
                    NewZL();
                }
            }
            else
            {
                New();
            }
        }

        /// <summary>
        /// Appends a stay row with defaults and opens it for editing. Tag is the int 0 to mark it
        /// unsaved. Dates run from today to tomorrow, the count is empty, and arrangement, board
        /// and price group start at the mandant's standard entries. The price is "0,00 €" and the
        /// manual flag is "N". Twelve cells are created to match the column layout editFields
        /// expects.
        /// </summary>
        private void New()
        {
            ListViewItem lvi = new ListViewItem();
            ListViewItem.ListViewSubItem si = null;

            lvi.Text = "<Neu>";
            lvi.Tag = 0;

            si = new ListViewItem.ListViewSubItem();
            si.Text = System.DateTime.Today.ToShortDateString();
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = System.DateTime.Today.AddDays(1).ToShortDateString();
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = this.m_arr.getStd(this.m_f.getCurrentMandant()).Langform;
            // getStd is queried a second time for the id stored in the Tag.
            si.Tag = m_arr.getStd(this.m_f.getCurrentMandant()).Id;
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = m_logie.getStdLogie(((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value).Kuerzel;
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = PreisgruppenBean.getStandard(m_db, ((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value);
            // The price-group cell's Tag receives the selected mandant's ComboValue.Value.
            si.Tag = ((ComboValue)this.m_f.tscbMandanten.SelectedItem).Value;
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "0,00 €";
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "N";
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);

            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);
            lvBuchungen.Items.Add(lvi);
            // Opening the editors raises their change events, which run the first price
            // calculation for the default values.
            editFields(lvi);
        }

        private void NewZL()
        {
            NewZL(null, null);
        }

        /// <summary>
        /// Adds an extra-service row only when no other extra row is being edited, then opens it.
        /// Cells: 0 Von, 1 Bis, 2 service, 3 description, 4 count (default "1"), 5 unit price, 6
        /// total, 7 manual "N", and 8 and 9 for buttons. A null date falls back to today or
        /// tomorrow.
        /// </summary>
        private void NewZL(string von, string bis)
        {
            if (bZLEditMode == false)
            {
                ListViewItem lvi = new ListViewItem();
                ListViewItem.ListViewSubItem si = null;

                lvi = new ListViewItem();
                if (von == null)
                {
                    lvi.Text = System.DateTime.Today.ToShortDateString();
                }
                else
                {
                    lvi.Text = von;
                }
                // The int 0 in Tag marks the row as unsaved; btnZLSave_Click replaces it with a
                // ZLeistungAngebotTagData.
                lvi.Tag = 0;

                si = new ListViewItem.ListViewSubItem();
                if (bis == null)
                {
                    si.Text = System.DateTime.Today.AddDays(1).ToShortDateString();
                }
                else
                {
                    si.Text = bis;
                }
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "1";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "N";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);

                lvLeistungen.Items.Add(lvi);
                editLeistungenFields(lvi);
            }
        }

        /// <summary>
        /// Opens the guest dialog in address-takeover mode, preloaded with the current guest if
        /// there is one. Confirming a guest switches the form to that guest: the offer id is reset,
        /// the name is shown in the link, the saved offers are listed and a new offer is started.
        /// </summary>
        private void labelAdresse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
          Gastdaten adressAuswahl = new Gastdaten(this.m_f, this.m_db);
          adressAuswahl.setAdressUebernahme();
          if (m_dCurrentGastId > 0)
          {
             adressAuswahl.CurrentGastId = m_dCurrentGastId;
             adressAuswahl.loadData();
             btnNeueZeile.Enabled = true;
          }
          if (adressAuswahl.ShowDialog() == DialogResult.Cancel)
          {
            
            // Cancelling the guest dialog sets this form's own DialogResult to Cancel.
            DialogResult = DialogResult.Cancel;
          }
          else
          {
            m_dCurrentGastId = adressAuswahl.CurrentGastId;
            // Resetting to 0 before NeuesAngebot means the new guest never inherits the previous
            // guest's offer.
            this.CurrentAngebotId = 0;
            this.labelAdresse.Text = m_gb.getGast(m_dCurrentGastId).getGastname();
            adressAuswahl.loadData();
            btnNeueZeile.Enabled = true;
            FillGespeicherteAngebote();
            NeuesAngebot();
          }
        }

      /// <summary>
      /// Lists the offers of the current guest, one row per offer, with the offer id in Tag for
      /// lvGespeicherteAngebote_SelectedIndexChanged. Arrival, departure and nights come from the
      /// first position only. The price column is the sum of all position totals; the change column
      /// is the latest of the header's and the positions' change stamps. For example, positions of
      /// 200 € and 150 € show "350,00 €".
      /// </summary>
      private void FillGespeicherteAngebote()
      {
          lvGespeicherteAngebote.Items.Clear();
          if (this.m_dCurrentGastId > 0)
          {
              List<AngeboteStruct> lst = m_ab.getAngebotFromGastId(m_dCurrentGastId);
              foreach (AngeboteStruct a in lst)
              {
                  ListViewItem lvi = new ListViewItem();
                  ListViewItem.ListViewSubItem si = null;
                  List<AngebotposStruct> lstp = this.m_abpos.getAngebotposFromAngebotid(a.Id);
                  if (lstp.Count > 0)
                  {
                      bool first = true;
                      double dSum = 0;
                      DateTime dtLastChange = a.Lastchange;
                      foreach (AngebotposStruct l in lstp)
                      {                          
                          if (first == true)
                          {
                              lvi.Text = string.Format("{0}", l.Von.ToShortDateString());
                              lvi.Tag = a.Id;
                              si = new ListViewItem.ListViewSubItem();
                              si.Text = string.Format("{0}", l.Bis.ToShortDateString());
                              lvi.SubItems.Add(si);
                              si = new ListViewItem.ListViewSubItem();
                              si.Text = string.Format("{0}", l.AnzNaechte);
                              lvi.SubItems.Add(si);
                          }
                          dSum += l.Gesamtpreis;
                          if (dtLastChange.CompareTo(l.Lastchange) < 0)
                          {
                              dtLastChange = l.Lastchange;
                          }
                          first = false;
                      }
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = string.Format("{0:0.00} €", dSum);
                      lvi.SubItems.Add(si);
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = string.Format("{0} {1}", dtLastChange.ToShortDateString(), dtLastChange.ToLongTimeString());
                      lvi.SubItems.Add(si);
                  }
                  else
                  {
                      lvi.Text = "--.--.----";
                      lvi.Tag = a.Id;
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = "--.--.----";
                      lvi.SubItems.Add(si);
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = "-";
                      lvi.SubItems.Add(si);
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = "------";
                      lvi.SubItems.Add(si);
                      si = new ListViewItem.ListViewSubItem();
                      si.Text = "------";
                      lvi.SubItems.Add(si);
                  }
                  this.lvGespeicherteAngebote.Items.Add(lvi);
              }
          }
      }


        /// <summary>
        /// Splits a stay into price periods when the stored prices change inside it; callers only
        /// check whether more than one segment comes back. A single matching price for the full
        /// night count returns an empty list. For every matching period: if it contains Von, the
        /// segment runs from Von to the day after the period's end, priced at Betrag × (days to
        /// period end + 1). If it contains Bis, the segment runs from the period start to Bis,
        /// priced at Betrag × days. A period containing neither still adds an empty segment.
        /// </summary>
        public List<ZeitraumwechselStruct> isZeitraumwechsel(int dLeistungId, int dPreisgruppeId, int dAnzPers, int dArrangementId,int dLogieId, DateTime dtV, DateTime dtB)
        {
            List<ZeitraumwechselStruct> lstret = new List<ZeitraumwechselStruct>();
            ZeitraumwechselStruct zws = null;
            // Times of day are dropped, so the night count is the plain difference of calendar
            // days.
            DateTime von = new DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
            DateTime bis = new DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
            int dTage = 0;
            TimeSpan ts = bis.Subtract(von);
            dTage = ts.Days;

            PreisBean b = new PreisBean(m_db);
            List<PreisStruct> lp = b.getPreise(dPreisgruppeId, dLeistungId, dTage, von, bis, dAnzPers, dArrangementId);
            if (lp.Count == 0)
            {
                // With no price for the exact night count, prices for every shorter night count
                // down to 2 are queried and their periods all added as segments.
                if (dTage > 1) //Tage
                {
                  // b2Wechsel stays false, so the 1-day lookup below always follows the loop.
                  bool b2Wechsel = false;
                    //für jeden Tag einmal ermitteln
                    for (int i = dTage; i > 1;i-- ) 
                    {
                      lp = b.getPreise(dPreisgruppeId, dLeistungId, i, von, bis, dAnzPers, dArrangementId);
                      foreach (PreisStruct p in lp)
                      {
                        zws = new ZeitraumwechselStruct();
                        // Worked example: stay 30.06 to 03.07, period A 01.06–30.06 at 80, period
                        // B 01.07–31.08 at 90. A contains Von: 0 days + 1 gives segment
                        // 30.06–01.07 at 80. B contains Bis: 2 days gives segment 01.07–03.07 at
                        // 180.
                        if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                        {
                          ts = p.Bis.Subtract(von);
                          double dTl = ts.TotalDays + 1;
                          zws.von = von;
                          zws.bis = p.Bis.AddDays(1);
                          zws.preis += (p.Betrag * dTl);
                        }
                        else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                        {
                          ts = bis.Subtract(p.Von);
                          double dTl = ts.TotalDays;
                          zws.von = p.Von;
                          zws.bis = bis;
                          zws.preis += (p.Betrag * dTl);
                        }
                        lstret.Add(zws);
                      }
                    }
                    if (b2Wechsel == false)
                    {
                        // Falls back to the 1-night price for the given persons, and if that is
                        // missing, to the full-night price for a single person.
                        lp = b.getPreise(dPreisgruppeId, dLeistungId, 1, von, bis, dAnzPers, dArrangementId);
                        if (lp.Count == 0)
                        {
                            lp = b.getPreise(dPreisgruppeId, dLeistungId, dTage, von, bis, 1, dArrangementId);
                            foreach (PreisStruct p in lp)
                            {
                                zws = new ZeitraumwechselStruct();
                                if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                                {
                                    ts = p.Bis.Subtract(von);
                                    double dTl = ts.TotalDays + 1;
                                    zws.von = von;
                                    zws.bis = p.Bis.AddDays(1);
                                    zws.preis += (p.Betrag * dTl);
                                }
                                else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                                {
                                    ts = bis.Subtract(p.Von);
                                    double dTl = ts.TotalDays;
                                    zws.von = p.Von;
                                    zws.bis = bis;
                                    zws.preis += (p.Betrag * dTl);
                                }
                                lstret.Add(zws);
                            }
                        }
                        else
                        {
                            foreach (PreisStruct p in lp)
                            {
                                zws = new ZeitraumwechselStruct();
                                if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                                {
                                    ts = p.Bis.Subtract(von);
                                    double dTl = ts.TotalDays + 1;
                                    zws.von = von;
                                    zws.bis = p.Bis.AddDays(1);
                                    zws.preis += (p.Betrag * dTl);
                                }
                                else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                                {
                                    ts = bis.Subtract(p.Von);
                                    double dTl = ts.TotalDays;
                                    zws.von = p.Von;
                                    zws.bis = bis;
                                    zws.preis += (p.Betrag * dTl);
                                }
                                lstret.Add(zws);
                            }
                        }
                    }
                }
                else //1 Tag
                {//bei 1 Tag und keinem Eintrag gibt es noch die Möglichkeit "1 Tag" nachzufragen
                    // For stays of at most one night without a direct match, the 1-night price for
                    // one person is tried.
                    lp = b.getPreise(dPreisgruppeId, dLeistungId, 1, von, bis, 1, dArrangementId);
                    foreach (PreisStruct p in lp)
                    {
                        zws = new ZeitraumwechselStruct();
                        if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                        {
                            ts = p.Bis.Subtract(von);
                            double dTl = ts.TotalDays + 1;
                            zws.von = von;
                            zws.bis = p.Bis.AddDays(1);
                            zws.preis += (p.Betrag * dTl);
                        }
                        else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                        {
                            ts = bis.Subtract(p.Von);
                            double dTl = ts.TotalDays;
                            zws.von = p.Von;
                            zws.bis = bis;
                            zws.preis += (p.Betrag * dTl);
                        }
                        lstret.Add(zws);
                    }
                }
            }
            else if(lp.Count > 1)
            {
                foreach (PreisStruct p in lp)
                {
                    zws = new ZeitraumwechselStruct();
                    if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                    {
                        ts = p.Bis.Subtract(von);
                        double dTl = ts.TotalDays + 1;
                        zws.von = von;
                        zws.bis = p.Bis.AddDays(1);
                        zws.preis += (p.Betrag * dTl);
                    }
                    else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                    {
                        ts = bis.Subtract(p.Von);
                        double dTl = ts.TotalDays;
                        zws.von = p.Von;
                        zws.bis = bis;
                        zws.preis += (p.Betrag * dTl);
                    }
                    lstret.Add(zws);
                }
            }
            return lstret;
        }

        /// <summary>
        /// Recalculates the price of one stay row. In edit mode it reads the editors; otherwise it
        /// reads row dRow of lvBuchungen, whose cells must carry the ids in their Tags. Every
        /// exception is swallowed, so an empty count, a missing selection or a missing Tag just
        /// leaves the price unchanged.
        /// </summary>
        private void calcPreis(int dRow)
        {
            try
            {
                if (bEditMode == true)
                {
                    // The editor path needs Bis after Von and all four combos selected; until then
                    // the price box is not touched.
                    if (dtpBis.Value.CompareTo(dtpVon.Value) > 0 && cbArrangement.SelectedItem != null &&
                        cbLogie.SelectedItem != null && cbPreisgruppe.SelectedItem != null && cbLeistung.SelectedItem!=null)
                    {
                        if (isZeitraumwechsel(((ComboValue)cbLeistung.SelectedItem).Value, ((ComboValue)cbPreisgruppe.SelectedItem).Value,
                            int.Parse(tbAnzahl.Text), ((ComboValue)cbArrangement.SelectedItem).Value, ((ComboValue)cbLogie.SelectedItem).Value,
                            dtpVon.Value, dtpBis.Value).Count > 1)
                        {
                            // A stay that crosses price periods forces the manual-price flag, and
                            // the box still receives the computed total.
                            checkManuell.Checked = true;
                        }
                        tbPreis.Text = string.Format("{0:0.00} €", calcGesamtPreis(((ComboValue)cbLeistung.SelectedItem).Value, ((ComboValue)cbPreisgruppe.SelectedItem).Value,
                            int.Parse(tbAnzahl.Text), ((ComboValue)cbArrangement.SelectedItem).Value, ((ComboValue)cbLogie.SelectedItem).Value,
                            dtpVon.Value, dtpBis.Value));
                    }
                }
                else 
                {
                    // Outside edit mode the ids come from the cell Tags written by loadAngebotPos
                    // or btnSave_Click; a cell without a Tag makes the cast throw and ends the
                    // calculation.
                    int dLeistungId = (int)lvBuchungen.Items[dRow].SubItems[0].Tag;
                    int dPreisgruppeId = (int)lvBuchungen.Items[dRow].SubItems[6].Tag;
                    int dAnzPers = int.Parse(lvBuchungen.Items[dRow].SubItems[3].Text);
                    int dArrangementId = (int)lvBuchungen.Items[dRow].SubItems[4].Tag;
                    int dLogieId = (int)lvBuchungen.Items[dRow].SubItems[5].Tag;
                    DateTime dtV = System.DateTime.Parse(lvBuchungen.Items[dRow].SubItems[1].Text);
                    DateTime dtB = System.DateTime.Parse(lvBuchungen.Items[dRow].SubItems[2].Text);

                    List<ZeitraumwechselStruct> lstzwst = isZeitraumwechsel(dLeistungId, dPreisgruppeId, dAnzPers, dArrangementId, dLogieId, dtV, dtB);
                    bool bZR = false;
                    if (lstzwst.Count > 1)
                    {
                        // The user chooses between splitting the row by price period and keeping
                        // it as one row flagged as manual.
                        if (MessageBox.Show("Die Buchung geht über zwei oder mehrere unterschiedliche Preiszeiträume. Soll die Buchung gesplittet werden?", 
                          "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            bZR = true;
                            bool bFirst = true;
                            // The first segment reuses row dRow; each further segment appends a
                            // clone of row dRow, advances dRow by one and writes that segment's
                            // dates and price.
                            foreach (ZeitraumwechselStruct zwst in lstzwst)
                            {
                                if (!bFirst)
                                {
                                    lvBuchungen.Items.Add((ListViewItem)lvBuchungen.Items[dRow].Clone()); 
                                    
                                    dRow++;
                                }
                                string tmpCol = lvBuchungen.Items[dRow].SubItems[8].Text;
                                string stmpPreis = string.Format("{0:0.00} €", calcGesamtPreis(dLeistungId, dPreisgruppeId, dAnzPers, dArrangementId, dLogieId, zwst.von, zwst.bis));
                                lvBuchungen.Items[dRow].SubItems[7].Text = stmpPreis;
                                lvBuchungen.Items[dRow].SubItems[1].Text = zwst.von.ToShortDateString();
                                lvBuchungen.Items[dRow].SubItems[2].Text = zwst.bis.ToShortDateString();
                                bFirst = false;
                            }
                        }
                        else
                        {
                            lvBuchungen.Items[dRow].SubItems[8].Text = "J"; //manueller Preis
                        }
                    }
                    // Without a split, the full stay is priced as one block.
                    if (!bZR)
                    {
                        lvBuchungen.Items[dRow].SubItems[7].Text = string.Format("{0:0.00} €", calcGesamtPreis(dLeistungId, dPreisgruppeId, dAnzPers, dArrangementId, dLogieId, dtV, dtB));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Computes the total for one stay through a chain of price lookups, from most to least
        /// specific, and adds the board price when a board is set. A lookup is keyed by price
        /// group, Leistung, night count, dates, persons and arrangement. The result depends on
        /// which lookup finds prices and on how many it finds.
        /// </summary>
        private double calcGesamtPreis(int dLeistungId, int dPreisgruppeId, int dAnzPers, int dArrangementId, int dLogieId, DateTime dtV, DateTime dtB)
        {
            double dPreis = 0.00;
            DateTime von = new DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
            DateTime bis = new DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
            // Nights are counted on midnight-truncated dates; a same-day stay gives 0, and every
            // branch that multiplies by the night count then yields 0.
            int dTage = bis.Subtract(von).Days;

            PreisBean b = new PreisBean(m_db);
            List<PreisStruct> lp = b.getPreise(dPreisgruppeId, dLeistungId, dTage, von, bis, dAnzPers, dArrangementId);
            if (lp.Count == 0)
            {
                // Multi-night fallbacks: first the 1-night price for the given persons (× nights),
                // then the full-stay price for one person (× persons), then the 1-night price for
                // one person (× nights × persons), and 0 when none exists.
                if (dTage > 1) //Tage
                {
                    //bei nicht-Erfolg, für 1 Tag einmal ermitteln
                    lp = b.getPreise(dPreisgruppeId, dLeistungId, 1, von, bis, dAnzPers, dArrangementId);
                    if (lp.Count == 0)
                    {
                        lp = b.getPreise(dPreisgruppeId, dLeistungId, dTage, von, bis, 1, dArrangementId);
                        if (lp.Count == 0)
                        {
                            lp = b.getPreise(dPreisgruppeId, dLeistungId, 1, von, bis, 1, dArrangementId);
                            if (lp.Count == 0)
                            {
                                dPreis = 0.00;
                            }
                            else if (lp.Count > 1)
                            {
                                dPreis = 0;
                                foreach (PreisStruct p in lp)
                                {
                                    if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                                    {
                                        double dTl = p.Bis.Subtract(von).TotalDays+1;
                                        // Per-period split for one-night-one-person prices: each
                                        // period counts its own days and the persons. For example,
                                        // 1 day at 80 and 2 days at 90 with 2 persons gives (80 +
                                        // 180) × 2 = 520.
                                        dPreis += (p.Betrag * dTl) * dAnzPers;
                                    }
                                    else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                                    {
                                        double dTl = bis.Subtract(p.Von).TotalDays;
                                        dPreis += (p.Betrag * dTl) * dAnzPers;
                                    }
                                }
                            }
                            else
                            {
                                // Single 1-night, 1-person price: 40 € × 3 nights × 2 persons =
                                // 240 €.
                                dPreis = lp[0].Betrag * dTage * dAnzPers;
                            }
                        }
                        else if (lp.Count > 1)
                        {
                            dPreis = 0;
                            foreach (PreisStruct p in lp)
                            {
                                if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                                {
                                    double dTl = p.Bis.Subtract(von).TotalDays;
                                    // Full-stay price per person across several periods: each
                                    // matching period adds its Betrag × persons, without a day
                                    // factor.
                                    dPreis += (p.Betrag * dAnzPers);
                                }
                                else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                                {
                                    double dTl = bis.Subtract(p.Von).TotalDays;
                                    dPreis += (p.Betrag * dAnzPers);
                                }
                            }
                        }
                        else
                        {
                            // Single full-stay price for one person: the amount is multiplied by
                            // the persons only, since it already covers all nights.
                            dPreis = lp[0].Betrag * dAnzPers;
                        }
                    }
                    else if (lp.Count > 1)
                    {
                        dPreis = 0;
                        foreach (PreisStruct p in lp)
                        {
                            if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                            {
                                double dTl = p.Bis.Subtract(von).TotalDays + 1;
                                // Several 1-night prices for the given persons: each period's day
                                // share is applied without a persons factor, because these prices
                                // are already for the group.
                                dPreis += (p.Betrag * dTl);
                            }
                            else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                            {
                                double dTl = bis.Subtract(p.Von).TotalDays;
                                dPreis += (p.Betrag * dTl);
                            }
                        }
                    }
                    else
                    {
                        // Single 1-night price for the given persons: 95 € × 3 nights = 285 €.
                        dPreis = lp[0].Betrag * dTage;
                    }
                }
                else //1 Tag
                {//bei 1 Tag und keinem Eintrag gibt es noch die Möglichkeit "1 Tag" nachzufragen
                    // For at most one night without a direct match, only the one-night-one-person
                    // price is tried.
                    lp = b.getPreise(dPreisgruppeId, dLeistungId, 1, von, bis, 1, dArrangementId);
                    if (lp.Count == 0)
                    {
                        dPreis = 0.00;
                    }
                    else if (lp.Count > 1)
                    {
                        dPreis = 0;
                        foreach (PreisStruct p in lp)
                        {
                            if (von.CompareTo(p.Von) >= 0 && von.CompareTo(p.Bis) <= 0)
                            {
                                double dTl = p.Bis.Subtract(von).TotalDays +1;
                                dPreis += (p.Betrag * dTl) * dAnzPers;
                            }
                            else if (bis.CompareTo(p.Von) >= 0 && bis.CompareTo(p.Bis) <= 0)
                            {
                                double dTl = bis.Subtract(p.Von).TotalDays;
                                dPreis += (p.Betrag * dTl) * dAnzPers;
                            }
                        }
                    }
                    else
                    {
                        dPreis = lp[0].Betrag * dTage * dAnzPers;
                    }
                }
            }
            else //1 + zusätzlich
            {
                // A direct match for nights and persons is taken as the complete price of the
                // stay, using the first entry even when several come back.
                dPreis = lp[0].Betrag;
            }
            // Board is added on top of every lookup result, even when the lookups found nothing.
            if (dLogieId > 0)
            {
                dPreis += this.getLogiePreis(dLogieId, dAnzPers, dTage);
            }
            return dPreis;
        }

        /// <summary>
        /// Returns the board price for persons × nights using up to three dated price tiers. A tier
        /// counts as set when its start date is after 1.1.2000, and it applies when that date is
        /// today or earlier and one of its two prices is positive. The latest applicable tier wins.
        /// The result is persons × nights × (first price + second price), and 0 when tier 1 does
        /// not apply.
        /// </summary>
        private double getLogiePreis(int dLogieId, int dAnzPers, int dUeb)
        {
            double retVal = 0;
            LogieBean lb = new LogieBean(this.m_db);
            LogieStruct ls = lb.getLogie(dLogieId);
            
            // The tiers are chosen by today's date, not by the dates of the stay.
            if (ls.AbDatum1.CompareTo(new DateTime(2000, 1, 1)) > 0)
            {
                if (ls.AbDatum1.CompareTo(DateTime.Today) <= 0 && (ls.Preis1 > 0 || ls.Preis12 > 0))
                {
                    if (ls.AbDatum2.CompareTo(new DateTime(2000, 1, 1)) > 0)
                    {
                      if (ls.AbDatum2.CompareTo(DateTime.Today) <= 0 && (ls.Preis2 > 0 || ls.Preis22 > 0))
                      {
                          if (ls.AbDatum3.CompareTo(new DateTime(2000, 1, 1)) > 0)
                          {
                              if (ls.AbDatum3.CompareTo(DateTime.Today) <= 0 && (ls.Preis3>0 || ls.Preis32>0) ) 
                              {
                                  // Worked example for an active tier 3 with prices 12 and 3, 2
                                  // persons and 3 nights: 2×3×12 + 2×3×3 = 90.
                                  retVal = (dAnzPers * dUeb * ls.Preis3) + (dAnzPers * dUeb * ls.Preis32);
                              }
                              else
                              {
                                  // Tier 3 is set but not active yet, or has no positive price, so
                                  // tier 2 applies.
                                  retVal = (dAnzPers * dUeb * ls.Preis2)+(dAnzPers * dUeb * ls.Preis22);
                              }
                          }
                          else
                          {
                              retVal = (dAnzPers * dUeb * ls.Preis2) + (dAnzPers * dUeb * ls.Preis22);
                          }
                      }
                      else
                      {
                          // Tier 2 is set but not yet active, so tier 1 stays in force.
                          retVal = (dAnzPers*dUeb*ls.Preis1)+(dAnzPers*dUeb*ls.Preis12);
                      }
                    }
                    else
                    {
                        retVal = (dAnzPers*dUeb*ls.Preis1)+(dAnzPers*dUeb*ls.Preis12);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Each stay editor change recalculates the row price; these handlers also fire while
        /// editFields fills the editors and need currentItem to be set.
        /// </summary>
        private void cbLeistung_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        private void dtpVon_ValueChanged(object sender, EventArgs e)
        {
            // Moving Von past Bis pushes Bis to the following day; that change raises
            // dtpBis_ValueChanged, so the price is computed twice.
            if(dtpVon.Value.CompareTo(dtpBis.Value) >0)
            {
              dtpBis.Value = dtpVon.Value.AddDays(1);
            }
            calcPreis(currentItem.Index);
        }

        private void dtpBis_ValueChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        private void tbAnzahl_TextChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        private void cbArrangement_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        private void cbLogie_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        private void cbPreisgruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcPreis(currentItem.Index);
        }

        /// <summary>
        /// Checking the manual flag unlocks the price box for typing; unchecking locks it and
        /// restores the computed price.
        /// </summary>
        private void checkManuell_CheckedChanged(object sender, EventArgs e)
        {
            if (checkManuell.Checked)
            {
              tbPreis.Enabled = true;
            }
            else
            {
                tbPreis.Enabled = false;
                calcPreis(currentItem.Index);
            }
        }

        /// <summary>
        /// Keeps the template combo, its label and the new-offer button 40 px from the form's right
        /// edge when the form is resized.
        /// </summary>
        private void AngebotErstellen_Resize(object sender, EventArgs e)
        {
            cbVorlage.Left = this.Right - cbVorlage.Width - 40;
            label1.Left = cbVorlage.Left - label1.Width - 5;
            btnNeuesAngebot.Left = this.Right - btnNeuesAngebot.Width - 40;
        }

        #region Buttons
        private void btnNeuesAngebot_Click(object sender, EventArgs e)
        {
            NeuesAngebot();
        }

        /// <summary>
        /// Starts an empty offer for the current guest. A changed additional text is offered for
        /// saving first, because saveZusatztext writes to the offer id that is reset right after.
        /// Without a guest only the add-row button is disabled; the lists are left as they are.
        /// </summary>
        private void NeuesAngebot()
        {
          if (m_bZusatzTextDirty == true)
          {
            if (MessageBox.Show("Achtung, die letzte Änderung vom Zusatztext wurde noch nicht gespeichert! Jetzt speichern?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                == DialogResult.Yes)
            {
              saveZusatztext();
              m_bZusatzTextDirty = false;
            }
          }
          CurrentAngebotId = 0;
          // With the id at 0, replaceValues takes its else branch and clears the document.
          replaceValues();
            btnAngebotLoeschen.Enabled = false;
            if (m_dCurrentGastId > 0)
            {
                btnNeueZeile.Enabled = true;
              // The additional-text editor, its toolbar and save button are enabled here, and the
              // text is emptied so it starts blank for the new offer.
              m_bZusatzTextDirty = false;
              txZusatztext.Enabled = true;
              buttonBar2.Enabled = true;
              btnZusatztextSpeichern.Enabled = true;
              txZusatztext.Text = "";
              tabControl1.SelectTab(0);
              lvBuchungen.Items.Clear();
              lvLeistungen.Items.Clear();
              hideFields();
            }
            else
            {
                btnNeueZeile.Enabled = false;
            }
        }

        /// <summary>
        /// Choosing another template re-renders the current offer with it.
        /// </summary>
        private void cbVorlage_SelectedValueChanged(object sender, EventArgs e)
        {
          replaceValues();
        }

        /// <summary>
        /// Renders the current offer into txAngebot from the selected template; without a template
        /// or an offer id the editor is cleared instead. Each call reloads the template from disk,
        /// so placeholders are always filled from scratch. Order matters: guest and common values
        /// first, then stay positions, then extra services, then the leftover markers and the grand
        /// total.
        /// </summary>
        public void replaceValues()
        {
          if (cbVorlage.SelectedItem != null && CurrentAngebotId > 0)
            {
                
                double dGesamtpreis = 0;
                string s = ((ComboValue)cbVorlage.SelectedItem).sValue;
                
                if (s.Length > 0)
                {
                    // An empty template path skips loading, and the previously rendered content is
                    // reused.
                    this.txAngebot.Load(s, TXTextControl.StreamType.WordprocessingML);
                }

                // All placeholder replacements go through this wrapper around the editor.
                DocumentHandling doc = new DocumentHandling(this.txAngebot, null);

                AngeboteStruct astruct = m_ab.getAngebot(CurrentAngebotId);
                VariablenBean bVars = new VariablenBean(this.m_db);

                // Guest placeholders are filled only when the offer is tied to a guest; the "cmn"
                // variables are filled inside this block too, so an offer without a guest keeps
                // them unreplaced.
                if (astruct != null && astruct.GastId > 0)
                {
                    this.gast = m_gb.getGast(astruct.GastId);
               
                    List<VariablenStruct> lst = bVars.getVariablen("gast");
                    // A placeholder is "$" + Rubrik + "." + Variable + "$", for example
                    // "$gast.Ort$" for Rubrik gast and Variable Ort. A common variable is filled
                    // from a function (only Datum.Heute gives today's date) or from a stored value
                    // looked up by Ablageid on the main form.
                    foreach (VariablenStruct v in bVars.getVariablen("cmn"))
                    {
                        if (v.Funktion != null && v.Funktion.Length > 0)
                        {
                            if (v.Funktion.Equals("Datum.Heute"))
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), System.DateTime.Now.ToShortDateString());
                            }
                        }
                        else if (v.Ablageid != null && v.Ablageid.Length > 0)
                        {
                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), this.m_f.getAblageWert(v.Ablageid));
                        }
                    }

                    // A guest variable is filled in this order of precedence: a function
                    // (salutation or today), then a stored value, then a database field. An Int32
                    // field with a reference table shows the referenced label, any other Int32 its
                    // number, and everything else is cast to string.
                    foreach (VariablenStruct v in lst)
                    {
                        if (v.Funktion != null && v.Funktion.Length > 0)
                        {
                            if (v.Funktion.Equals("getBriefanrede"))
                            {
                                // The salutation needs an Int32 in the named guest field plus the
                                // last name.
                                string sAnrede = Util.getBriefanrede(m_db, (int)gast.vars[v.DbFeld], gast.Nachname);
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), sAnrede);
                            }
                            else if (v.Funktion.Equals("Datum.Heute"))
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), System.DateTime.Now.ToShortDateString());
                            }
                        }
                        else if (v.Ablageid != null && v.Ablageid.Length > 0)
                        {
                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), this.m_f.getAblageWert(v.Ablageid));
                        }
                        else if (v.DbFeld.Length > 0)
                        {
                            if (gast.vars[v.DbFeld].GetType().ToString().Equals("System.Int32"))
                            {
                                if (v.DbTabelleRef != null && v.DbTabelleRef.Length > 0)
                                {
                                    string val = Util.getRefValue(m_db, v.DbTabelleRef, (int)gast.vars[v.DbFeld], v.DbFeldRefId, v.DbFeldRefBez);
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                }
                                else
                                {
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)gast.vars[v.DbFeld]));
                                }
                            }
                            else
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)gast.vars[v.DbFeld]);
                            }
                        }
                    }
                }

                // Extra services are loaded before the tables are examined, because their count
                // decides whether the second table is kept.
                List<AngebotposZusatzleistungenStruct> lstzAbpos = m_zl.getAngebotposZusatzleistungenFromAngebotid(m_dCurrentAngebotid, false);

                // Running position number for the POSZAEHLER placeholder, shared by stay and extra
                // rows.
                int ii = 1;
                byte[] bAngebotspos = new byte[1024];
                byte[] bZusatzleistungenpos = new byte[1024];
                int dTab = 0;

                // Tables get fixed ids from 110 upwards so the second one can later be removed by
                // id.
                int nTab = 110;
                List<int> lstTab = new List<int>();
                foreach (TXTextControl.Table tab in this.txAngebot.Tables)
                {
                    tab.ID = nTab++;
                }

                // Row 2 of the first table is saved as the template row for stay positions. Row 2
                // of the second table, or row 1 if it has only one row, is saved as the template
                // for extra services. Tables after the second are not touched.
                foreach (TXTextControl.Table tab in this.txAngebot.Tables)
                {
                    if (dTab == 0)
                    {
                        tab.Rows.GetItem(2).Select();
                        this.txAngebot.Selection.Save(out bAngebotspos, TXTextControl.BinaryStreamType.WordprocessingML);
                    }
                    else if (dTab == 1)
                    {
                        if (tab.Rows.Count > 1)
                        {
                            tab.Rows.GetItem(2).Select();
                        }
                        else
                        {
                            tab.Rows.GetItem(1).Select();
                        }

                        this.txAngebot.Selection.Save(out bZusatzleistungenpos, TXTextControl.BinaryStreamType.WordprocessingML);

                        // Without extra services the whole second table is marked for removal.
                        if (lstzAbpos.Count == 0)
                        {
                            lstTab.Add(tab.ID);
                        }
                    }
                    dTab++;
                }

                // Tables are removed after the loop, so the table collection is not changed while
                // it is being enumerated.
                foreach (int tabid in lstTab)
                {
                    this.txAngebot.Tables.Remove(tabid);
                    this.txAngebot.Refresh();
                }

                // Handles one stay position per pass: the position's placeholders are filled in
                // the current template row; then, if another position follows, a fresh copy of the
                // row is inserted for the next pass.
                List<AngebotposStruct> lstAbpos = m_abpos.getAngebotposFromAngebotid(CurrentAngebotId);
                int dMax = lstAbpos.Count;
                for (int i = 0; i < lstAbpos.Count; i++)
                {
                    AngebotposStruct abP = lstAbpos[i];
                    // The grand total sums each position's total and its fee.
                    dGesamtpreis += abP.Gesamtpreis;
                    dGesamtpreis += abP.FVAbgabe;
                    // The "ang" variables are read from the database again for every position.
                    foreach (VariablenStruct v in bVars.getVariablen("ang"))
                    {
                        if (v.Funktion != null && v.Funktion.Length > 0)
                        {
                            if (v.Funktion.Equals("getBriefanrede"))
                            {
                                // A salutation is taken from the offer header only when the
                                // variable belongs to the "angebote" table.
                                if (v.DbTabelle.Equals("angebote"))
                                {
                                    string sAnrede = Util.getBriefanrede(m_db, (int)astruct.vars[v.DbFeld], astruct.Nachname);
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), sAnrede);
                                }
                            }
                            else if (v.Funktion.Equals("Datum.Heute"))
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), System.DateTime.Now.ToShortDateString());
                            }
                            else if (v.Funktion.Equals("POSZAEHLER"))
                            {
                                string cnt = "";
                                // Two-digit position numbers: the first replacement gives "01",
                                // the next "02", and so on.
                                cnt = string.Format("{0:00}",ii++);
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), cnt);
                            }
                            else if (v.Funktion.Equals("Zusatztext"))
                            {
                                // The stored additional text (number 1) is loaded as formatted
                                // content over the found placeholder; Find selects the marker
                                // text, which Selection.Load then replaces.
                                AngebotZusatztexteStruct astxt = this.m_azsBean.getTextOnAngebotId(CurrentAngebotId, 1);
                                if (astxt != null)
                                {
                                    int index = this.txAngebot.Find("$ang.Zusatztext$", 0, TXTextControl.FindOptions.NoMessageBox);
                                    if (index != -1)
                                    {
                                        this.txAngebot.Selection.Load(astxt.Text, TXTextControl.BinaryStreamType.WordprocessingML);
                                    }
                                }                  
                            }
                        }
                        else if (v.Ablageid != null && v.Ablageid.Length > 0)
                        {
                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), this.m_f.getAblageWert(v.Ablageid));
                        }
                        else if (v.DbFeld != null && v.DbFeld.Length > 0)
                        {
                            // Database fields come either from the offer header ("angebote") or
                            // from the current position ("angebotpos"); every replacement is
                            // issued twice.
                            if (v.DbTabelle.Equals("angebote"))
                            {
                                if (astruct.vars[v.DbFeld].GetType().ToString().Equals("System.Int32"))
                                {
                                    if (v.DbTabelleRef != null && v.DbTabelleRef.Length > 0)
                                    {
                                        string val = Util.getRefValue(m_db, v.DbTabelleRef, (int)astruct.vars[v.DbFeld], v.DbFeldRefId, v.DbFeldRefBez);
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                    }
                                    else
                                    {
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)astruct.vars[v.DbFeld]));
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)astruct.vars[v.DbFeld]));
                                    }
                                }
                                else
                                {
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)astruct.vars[v.DbFeld]);
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)astruct.vars[v.DbFeld]);
                                }
                            }
                            else if (v.DbTabelle.Equals("angebotpos"))
                            {
                                // Position fields are formatted by type: Int32 as a referenced
                                // label or a number, Double as "0.00", DateTime as a short date,
                                // and anything else as a string. Any failure here, such as a
                                // missing field, is swallowed and that placeholder stays.
                                try
                                {
                                    if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.Int32"))
                                    {
                                        if (v.DbTabelleRef != null && v.DbTabelleRef.Length > 0)
                                        {
                                            string val = Util.getRefValue(m_db, v.DbTabelleRef, (int)abP.vars[v.DbFeld], v.DbFeldRefId, v.DbFeldRefBez);
                                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                        }
                                        else
                                        {
                                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)abP.vars[v.DbFeld]));
                                            doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)abP.vars[v.DbFeld]));
                                        }
                                    }
                                    else if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.Double"))
                                    {
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0:0.00}", (double)abP.vars[v.DbFeld]));
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0:0.00}", (double)abP.vars[v.DbFeld]));
                                    }
                                    else if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.DateTime"))
                                    {
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", ((DateTime)abP.vars[v.DbFeld]).ToShortDateString()));
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", ((DateTime)abP.vars[v.DbFeld]).ToShortDateString()));
                                    }
                                    else
                                    {
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)abP.vars[v.DbFeld]);
                                        doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)abP.vars[v.DbFeld]);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    // A new row is added only while another position follows; it requires a
                    // document target named "PosInsert" in the template.
                    if ((i + 1) < lstAbpos.Count)
                    {
                        //neue Zeile zum einfügen für die nächste Leistung
                        foreach (TXTextControl.DocumentTarget dt in this.txAngebot.DocumentTargets)
                        {
                            if (dt.TargetName.Equals("PosInsert")==true)
                            {
                                // The row marker is doubled; the first copy is found and replaced
                                // by the saved template row, which leaves one marker for the next
                                // insertion and a new row of placeholders for the next pass.
                                doc.replaceText("$TabRowInsert$", "$TabRowInsert$$TabRowInsert$");
                                this.txAngebot.Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
                                this.txAngebot.Selection.Load(bAngebotspos, TXTextControl.BinaryStreamType.WordprocessingML);
                                this.txAngebot.Refresh();
                                break;
                            }
                        }
                    }
                }
                // Extra-service numbers continue after the stay rows. dNum is the next free number
                // and dMax the highest number the extras will use.
                int dNum = ii;
                dMax = dNum + lstzAbpos.Count - 1;
                for (int i = 0; i < lstzAbpos.Count; i++)
                {
                    AngebotposZusatzleistungenStruct abP = lstzAbpos[i];
                    dGesamtpreis += abP.GPreis;
                    foreach (VariablenStruct v in bVars.getVariablen("angzl"))
                    {
                        if (v.Funktion != null && v.Funktion.Length > 0)
                        {
                            if (v.Funktion.Equals("POSZAEHLER"))
                            {
                                string cnt = "";
                                // The first extra takes dNum and the later ones count down from
                                // dMax. For example, after 2 stay rows (ii = 3) with 3 extras,
                                // dNum = 3 and dMax = 5, so the extras get "03", "05", "04" in
                                // processing order.
                                if (ii == dNum)
                                {
                                    cnt = string.Format("{0:00}", ii++);
                                }
                                else
                                {
                                    cnt = string.Format("{0:00}", dMax--);
                                }

                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), cnt);
                            }                            
                        }
                        else if (v.DbFeld.Length > 0 && v.DbTabelle.Equals("angebotpos_zusatzleistungen"))
                        {
                            if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.Int32"))
                            {
                                if (v.DbTabelleRef != null && v.DbTabelleRef.Length > 0)
                                {
                                    string val = Util.getRefValue(m_db, v.DbTabelleRef, (int)abP.vars[v.DbFeld], v.DbFeldRefId, v.DbFeldRefBez);
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), val);
                                }
                                else
                                {
                                    doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", (int)abP.vars[v.DbFeld]));
                                }
                            }
                            else if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.Double"))
                            {
                              string zw = string.Format("{0:0.00}", (double)abP.vars[v.DbFeld]);
                              // Quantity and tax-rate values drop their decimals when they are
                              // whole: "2,00" becomes "2" and "19,00" becomes "19", while "2,50"
                              // stays. The check assumes a comma decimal separator from the
                              // current culture.
                              if (v.DbFeld.Equals("menge") == true || v.DbFeld.Equals("mwstsatz") == true)
                              {
                                if (zw.EndsWith(",00"))
                                {
                                  zw = string.Format("{0:0}",(double)abP.vars[v.DbFeld]);
                                  doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), zw); 
                                }
                                else
                                {
                                  doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), zw);  
                                }
                              }
                              else
                              {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), zw);  
                              }
                            }
                            else if (abP.vars[v.DbFeld].GetType().ToString().Equals("System.DateTime"))
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), string.Format("{0}", ((DateTime)abP.vars[v.DbFeld]).ToShortDateString()));
                            }
                            else
                            {
                                doc.replaceText(string.Format("${0}.{1}$", v.Rubrik, v.Variable), (string)abP.vars[v.DbFeld]);
                            }
                        }
                    }
                    // Extra rows are duplicated like stay rows, but need a document target named
                    // "ZlInsert" and use the second marker; an insertion error is shown and
                    // rendering goes on.
                    if ((i + 1) < lstzAbpos.Count)
                    {
                        //neue Zeile zum einfügen für die nächste Leistung
                        foreach (TXTextControl.DocumentTarget dt in this.txAngebot.DocumentTargets)
                        {
                            if (dt.TargetName.Equals("ZlInsert") == true)
                            {
                                try
                                {
                                    doc.replaceText("$TabRowInsert2$", "$TabRowInsert2$$TabRowInsert2$");
                                    this.txAngebot.Find("$TabRowInsert2$", 0, TXTextControl.FindOptions.NoMessageBox);
                                    this.txAngebot.Selection.Load(bZusatzleistungenpos, TXTextControl.BinaryStreamType.WordprocessingML);
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show(e.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                                this.txAngebot.Refresh();
                                break;
                            }
                        }
                    }
                }
                // Leftover row markers and an unused additional-text placeholder are removed, so
                // none of them appear in the output.
                doc.replaceText("$TabRowInsert$", "");
                doc.replaceText("$TabRowInsert2$", "");
                doc.replaceText("$ang.Zusatztext$", "");

                // "$ang.Gesamt$" receives positions plus fees plus extra services, formatted as
                // "0.00" without a currency sign.
                doc.replaceText(string.Format("${0}.{1}$", "ang", "Gesamt"), string.Format("{0:0.00}", dGesamtpreis));
            }
            else
            {
              // No template or no stored offer: the editor is cleared.
              txAngebot.ResetText();
            }
        }


        #endregion //Buttons

        /// <summary>
        /// Stores the rendered document as a correspondence record, then prints it under the title
        /// "myAccomodation-" plus the form's caption; printing does not wait on the save result.
        /// </summary>
        private void btnSpeichernUndDrucken_Click(object sender, EventArgs e)
        {
            this.Save();
            
            this.txAngebot.Print("myAccomodation-" + this.Text);
        }

        /// <summary>
        /// Closing the saved-offers panel only hides it and resets its closed state, so it can be
        /// shown again.
        /// </summary>
        private void uiPanelManager1_PanelClosedChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            e.Panel.Hide();
            e.Panel.Closed = false;
        }

        /// <summary>
        /// Loads an offer only for a single selection whose Tag holds the offer id; clearing the
        /// selection raises this event with no items and is ignored.
        /// </summary>
        private void lvGespeicherteAngebote_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvGespeicherteAngebote.SelectedItems.Count == 1)
            {
                if (lvGespeicherteAngebote.SelectedItems[0].Tag != null)
                {
                    this.loadAngebot((int)lvGespeicherteAngebote.SelectedItems[0].Tag);
                }
            }
        }

        /// <summary>
        /// Switches the form to a stored offer. It offers to save a changed additional text first,
        /// while the old id is still current. Then it sets the new id, which renders the document,
        /// and rebuilds both lists. The additional text itself is loaded later by the timer, when
        /// its tab is entered.
        /// </summary>
        public void loadAngebot(int angebotid)
        {
            if (m_bZusatzTextDirty == true)
            {
              if (MessageBox.Show("Achtung, die letzte Änderung vom Zusatztext wurde noch nicht gespeichert! Jetzt speichern?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                  == DialogResult.Yes)
              {
                saveZusatztext();
                m_bZusatzTextDirty = false;
              }
            }
            
            CurrentAngebotId = angebotid;
            this.loadAngebotPos(CurrentAngebotId);
            btnAngebotLoeschen.Enabled = true;
          // Marks the additional text as pending, so the next visit of its tab loads it and the
          // load is not counted as an edit.
          m_bLoadZusatztext = true;
          tabControl1.SelectTab(0);
          
        }

        /// <summary>
        /// Loads text number 1 of the current offer into the additional-text editor, or empties the
        /// editor when none is stored. It reads CurrentAngebotId, not the parameter.
        /// </summary>
        public void loadAngebotZusatztext(int angebotid)
        {
          AngebotZusatztexteStruct st = m_azsBean.getTextOnAngebotId(CurrentAngebotId, 1);
          if (st != null)
          {
            txZusatztext.Enabled = true;
            // Blocks the UI thread for half a second before loading the stored text into the
            // editor.
            System.Threading.Thread.Sleep(500);
            this.txZusatztext.Load(st.Text, TXTextControl.BinaryStreamType.WordprocessingML);
          }
          else
          {
            txZusatztext.Text = "";
          }
        }

        /// <summary>
        /// Rebuilds both lists from the database. Stay rows get the same twelve cells as New, with
        /// the row Tag holding position, offer and Leistung ids; the arrangement and price-group
        /// cells hold their ids in Tag. Labels are looked up by id in their tables.
        /// </summary>
        private void loadAngebotPos(int angebotid)
        {
            this.lvBuchungen.Items.Clear();
            this.lvLeistungen.Items.Clear();
            AngeboteStruct st = m_ab.getAngebot(angebotid);
            List<AngebotposStruct> lstp = this.m_abpos.getAngebotposFromAngebotid(angebotid);
            foreach (AngebotposStruct l in lstp)
            {
                ListViewItem lvi = new ListViewItem();
                ListViewItem.ListViewSubItem si = null;
                lvi.Text = Util.getRefValue(this.m_db, "leistungen", l.Leistungid, "id", "bezeichnung");
                lvi.Tag = new AngebotBuchenTagData(l.Id, l.Angebotid, l.Leistungid);
                si = new ListViewItem.ListViewSubItem();
                si.Text = string.Format("{0}", l.Von.ToShortDateString());
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = string.Format("{0}", l.Bis.ToShortDateString());
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = string.Format("{0}", l.Anzpers);
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = Util.getRefValue(this.m_db, "arrangements", l.Arrangementid, "id", "langform");
                si.Tag = l.Arrangementid;
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = Util.getRefValue(this.m_db, "logies", l.Logieid, "id", "kuerzel");
                // The board cell gets its label but no id in Tag.
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = Util.getRefValue(this.m_db, "preisgruppen", l.Preisgruppe, "id", "bezeichnung");
                si.Tag = l.Preisgruppe;
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = string.Format("{0:0.00} €", l.Gesamtpreis);
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = l.ManuellerPreis == true ? "J" : "N";
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);
                si = new ListViewItem.ListViewSubItem();
                si.Text = "";
                lvi.SubItems.Add(si);
                this.lvBuchungen.Items.Add(lvi);
            }

          // Extra rows get the ten-cell layout of NewZL, with a ZLeistungAngebotTagData in Tag and
          // the service id on the service cell.
          List<AngebotposZusatzleistungenStruct> lstzl = this.m_zl.getAngebotposZusatzleistungenFromAngebotid(angebotid, true);
          foreach (AngebotposZusatzleistungenStruct l in lstzl)
          {
            ListViewItem lvi = new ListViewItem();
            ListViewItem.ListViewSubItem si = null;
            lvi = new ListViewItem();
            lvi.Text = l.Von.ToShortDateString();
            lvi.Tag = new ZLeistungAngebotTagData(l.Id, l.Angebotid, l.ZusatzleistungId);
            si = new ListViewItem.ListViewSubItem();
            si.Text = l.Bis.ToShortDateString();
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = Util.getRefValue(this.m_db, "zusatzleistungen", l.ZusatzleistungId, "id", "bezeichnung");
            si.Tag = l.ZusatzleistungId;
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            // The two descriptions are joined with ";" when the second is not empty;
            // SaveZusatzleistungZeile splits them apart again.
            si.Text = l.Beschreibung1 + (l.Beschreibung2.Length>0 ? ";"+l.Beschreibung2 : "");
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = string.Format("{0}", l.Anzahl);
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            // Unit and total prices are shown as "0.00" without a currency sign here.
            si.Text = string.Format("{0:0.00}", l.EPreis);
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = string.Format("{0:0.00}", l.GPreis);
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = l.ManuellerPreis == true ? "J" : "N";
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);
            si = new ListViewItem.ListViewSubItem();
            si.Text = "";
            lvi.SubItems.Add(si);                                    
            this.lvLeistungen.Items.Add(lvi);
          }
        }

        /// <summary>
        /// Deletes the current offer through the bean, passing the user id; on success the stay
        /// list and document are cleared and the saved-offers list is refreshed, otherwise an error
        /// is shown.
        /// </summary>
        private void btnAngebotLoeschen_Click(object sender, EventArgs e)
        {
          if (CurrentAngebotId > 0)
          {
            if (m_ab.delete(CurrentAngebotId, this.m_f.m_userinfo.Id))
            {
              CurrentAngebotId = 0;
              this.lvBuchungen.Items.Clear();
                this.txAngebot.ResetText();
                this.FillGespeicherteAngebote();
              btnAngebotLoeschen.Enabled = false;
            }
            else
            {
               MessageBox.Show("Angebot konnte nicht gelöscht werden!","Fehler", MessageBoxButtons.OK,MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
          }
        }

        /// <summary>
        /// Reloads the saved-offers list of the current guest on demand.
        /// </summary>
        private void tsbtnAngebotelisteAktualisieren_Click(object sender, EventArgs e)
        {
            FillGespeicherteAngebote();
        }

        

        /// <summary>
        /// Writes the extra-service editors back into the row and, when the row belongs to a stored
        /// offer, saves it. Missing service, unit price or total stops with a message and leaves
        /// the editors open.
        /// </summary>
        private void btnZLSave_Click(object sender, EventArgs e)
        {
            if (currentZLItem != null)
            {

                // An unsaved row still carries the int 0 from NewZL; it gets a
                // ZLeistungAngebotTagData bound to the current offer id.
                if (currentZLItem.Tag == null || (currentZLItem.Tag.GetType().Name.Equals("ZLeistungAngebotTagData") == false && ((int)currentZLItem.Tag)==0))
                {
                    currentZLItem.Tag = new ZLeistungAngebotTagData(this.m_dCurrentAngebotid);
                }
                currentZLItem.Text = dtpZLVon.Text;
                currentZLItem.SubItems[1].Text = dtpZLBis.Text;
                if (cbZLeistung.SelectedItem != null)
                {
                    currentZLItem.SubItems[2].Text = ((ComboValue)cbZLeistung.SelectedItem).Bezeichnung;
                    currentZLItem.SubItems[2].Tag = ((ComboValue)cbZLeistung.SelectedItem).Value;
                    ((ZLeistungAngebotTagData)currentZLItem.Tag).ZusatzleistungId = ((ComboValue)cbZLeistung.SelectedItem).Value;
                }
                else
                {
                    currentZLItem.SubItems[2].Text = "";
                    currentZLItem.SubItems[2].Tag = null;
                    MessageBox.Show("Bitte eine Leistung auswählen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Both descriptions are kept in one cell, separated by ";" only when the second
                // one is present.
                currentZLItem.SubItems[3].Text = tbZLBez1.Text + (tbZLBez2.Text.Length > 0 ? ";" : "") + tbZLBez2.Text;
                currentZLItem.SubItems[4].Text = tbZLAnzahl.Text;

                try
                {
                    if (tbZLEinzel.Text.Length > 0)
                    {
                        // The unit price is normalized like the stay price ("." to ",", "€"
                        // removed); an unreadable value leaves the cell as it was.
                        currentZLItem.SubItems[5].Text = string.Format("{0:0.00} €",
                          double.Parse(tbZLEinzel.Text.Trim().Replace(".", ",").Replace("€", "")));
                        // The cell keeps the {service id, nights} pair that calcZLPreis stored in
                        // the box's Tag.
                        currentZLItem.SubItems[5].Tag = (int[])tbZLEinzel.Tag;
                    }
                    else
                    {
                        currentZLItem.SubItems[5].Text = "";
                        currentZLItem.SubItems[5].Tag = 0;
                        MessageBox.Show("Bitte gültigen Preis eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                catch (FormatException)
                {
                }

                try
                {
                    if (tbZLGesamt.Text.Length > 0)
                    {
                        currentZLItem.SubItems[6].Text = string.Format("{0:0.00} €",
                          double.Parse(tbZLGesamt.Text.Trim().Replace(".", ",").Replace("€", "")));
                        currentZLItem.SubItems[6].Tag = (int[])tbZLGesamt.Tag;
                    }
                    else
                    {
                        currentZLItem.SubItems[6].Text = "";
                        currentZLItem.SubItems[6].Tag = 0;
                        MessageBox.Show("Bitte gültigen Gesamtpreis eingeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                catch (FormatException)
                {
                }
                currentZLItem.SubItems[7].Text = checkZLManuell.Checked ? "J" : "N";

                // Rows of a not yet stored offer (AngebotId 0) stay in the list only;
                // SaveZusatzleistungZeile reports failure as true, so a true result shows the
                // error.
                if (((ZLeistungAngebotTagData)currentZLItem.Tag).AngebotId > 0)
                {
                    if (this.SaveZusatzleistungZeile(currentZLItem, ((ZLeistungAngebotTagData)currentZLItem.Tag).AngebotId) == true)
                    {
                        MessageBox.Show("Änderung konnte nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }

                hideZLFields();
            }
        }

        /// <summary>
        /// Ends extra-service editing by hiding all its editors and buttons, clearing the edit flag
        /// and re-rendering the document.
        /// </summary>
        private void hideZLFields()
        {
            dtpZLVon.Visible = false;
            dtpZLBis.Visible = false;
            tbZLAnzahl.Visible = false;
            cbZLeistung.Visible = false;
            tbZLBez1.Visible = false;
            tbZLBez2.Visible = false;
            tbZLEinzel.Visible = false;
            tbZLGesamt.Visible = false;
            checkZLManuell.Visible = false;
            btnZLSave.Visible = false;
            btnZLDelete.Visible = false;
            btnZLCancel.Visible = false;
            this.bZLEditMode = false;
            replaceValues();
        }

        /// <summary>
        /// Saves one extra-service row for the given offer and returns true on failure; a
        /// non-positive offer id counts as failure. It reads the row cells: 0 Von, 1 Bis, 2 service
        /// id in Tag, 3 descriptions, 4 count, 5 unit, 6 total, 7 manual flag. It also takes the
        /// account and price unit from the service's master record.
        /// </summary>
        private bool SaveZusatzleistungZeile(ListViewItem lvi, int dAngebotId)
        {
            bool bret = false;
            if (dAngebotId > 0)
            {
                ZLeistungAngebotTagData zlTd = (ZLeistungAngebotTagData)lvi.Tag;
                bool bParsingError = false;

                AngebotposZusatzleistungenStruct st = new AngebotposZusatzleistungenStruct();
                AngebotposZusatzleistungenStruct stold = null;
                // Tag Id 0 means insert; otherwise the stored record is loaded, so its id can be
                // reused and its contents compared.
                if (zlTd.Id == 0)
                {
                    st.Id = 0;
                }
                else
                {
                    stold = m_zl.getAngebotposZusatzleistung(zlTd.Id);
                    st.Id = stold.Id;
                }
                st.Lastchangeuser = m_f.m_userinfo.Id;
                st.Lastchange = System.DateTime.Now;
                st.Status = Constants.STATUS_GUELTIG;
                ZusatzleistungenStruct zl = m_zlBean.getZusatzleistung((int)lvi.SubItems[2].Tag);
                st.KontoId = zl.KontoId;
                st.PreiseinheitId = zl.PreiseinheitId;
                ZLeistungAngebotTagData t = (ZLeistungAngebotTagData)lvi.Tag;
                st.ZusatzleistungId = (int)lvi.SubItems[2].Tag;
                // Any manual-flag text other than "N" counts as manual.
                st.ManuellerPreis = !lvi.SubItems[7].Text.Equals("N");

                try
                {
                    // The count must be an integer; "1,5" or an empty cell is a parse error.
                    st.Anzahl = int.Parse(lvi.SubItems[4].Text);
                }
                catch (FormatException)
                {
                    bParsingError = true;
                }

                // The description cell is split at ";": "a;b" gives "a" and "b"; with "a;b;c" the
                // third part is dropped.
                string[] beschreibungen = lvi.SubItems[3].Text.Split(';');
                if (beschreibungen.Length > 1)
                {
                    st.Beschreibung1 = beschreibungen[0];
                    st.Beschreibung2 = beschreibungen[1];
                }
                else if (beschreibungen.Length > 0)
                {
                    st.Beschreibung1 = beschreibungen[0];
                }

                try
                {
                    st.Von = DateTime.Parse(lvi.SubItems[0].Text);
                    st.Bis = DateTime.Parse(lvi.SubItems[1].Text);
                }
                catch (FormatException)
                {
                    bParsingError = true;
                }

                try
                {
                    // Prices are read after removing "€" and parsed with the current culture.
                    st.EPreis = double.Parse(lvi.SubItems[5].Text.Replace("€", "").Trim());
                    st.GPreis = double.Parse(lvi.SubItems[6].Text.Replace("€", "").Trim());
                }
                catch (FormatException)
                {
                    bParsingError = true;
                }
                st.Angebotid = dAngebotId;
                
                // Any parse error stops the save and shows a message instead.
                if (!bParsingError)
                {
                    if (st.Id == 0)
                    {
                        // After an insert, the new record id is written into the row tag, so the
                        // next save updates this record.
                        if (m_zl.save(st) == true)
                        {
                            zlTd.Id = st.Id;
                            zlTd.AngebotId = dAngebotId;
                            zlTd.ZusatzleistungId = st.ZusatzleistungId;
                            lvi.Tag = zlTd;
                        }
                        else
                        {
                            bret = true;
                        }
                    }
                    else
                    {                      
                        if (stold != null)
                        {
                            string sh1 = stold.getHash();
                            string sh2 = st.getHash();
                            // An existing record is written only when its hash differs from the
                            // edited one, so saving an unchanged row causes no database write.
                            if (!sh1.Equals(sh2))
                            {
                                if (m_zl.save(st, st.Id) == false)
                                {
                                    bret = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Zusatzleistung konnte nicht gespeichert werden, da fehlerhafte oder falsche Werte angegeben wurden!", "Fehler");
                }
            }
            else
            {
                bret = true;
            }

            return bret;

        }

        /// <summary>
        /// Soft-deletes a stored extra service after confirmation, with No as default, by setting
        /// its status to deleted. The row leaves the list only then; the editors close in every
        /// case.
        /// </summary>
        private void btnZLDelete_Click(object sender, EventArgs e)
        {
            ZLeistungAngebotTagData zlTd = (ZLeistungAngebotTagData)currentZLItem.Tag;
            if (zlTd.Id > 0 && m_zl.getAngebotposZusatzleistung(zlTd.Id) != null 
                && MessageBox.Show("Soll die eingetragene Zusatzleistung wirklich gelöscht werden?", "Wirklich löschen",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                AngebotposZusatzleistungenStruct astruct = m_zl.getAngebotposZusatzleistung(zlTd.Id);
                astruct.Status = Constants.STATUS_GELOESCHT;
                m_zl.save(astruct, astruct.Id);
                this.lvLeistungen.Items.Remove(currentZLItem);
            }

            hideZLFields();
        }

        /// <summary>
        /// Removes the edited extra row from the list without touching the database.
        /// </summary>
        private void btnZLCancel_Click(object sender, EventArgs e)
        {
            lvLeistungen.Items.Remove(currentZLItem);
            hideZLFields();
        }

        /// <summary>
        /// Events nach Texteingaben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbZLeistung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises this event with no item; it is ignored.
            if (cbZLeistung.SelectedItem == null)
            {
                return;
            }
            ZusatzleistungenStruct zl = m_zlBean.getZusatzleistung(((ComboValue)cbZLeistung.SelectedItem).Value);
            // Picking a service fills both description boxes from its master record and
            // recalculates the price.
            tbZLBez1.Text = zl.Bezeichnung2;
            tbZLBez2.Text = zl.Bezeichnung3;

            calcZLPreis(currentZLItem.Index);
        }

        /// <summary>
        /// Each extra-service editor change recalculates unit and total price of the row being
        /// edited.
        /// </summary>
        private void dtpZLVon_ValueChanged(object sender, EventArgs e)
        {
            calcZLPreis(currentZLItem.Index);
        }

        private void dtpZLBis_ValueChanged(object sender, EventArgs e)
        {
            calcZLPreis(currentZLItem.Index);
        }

        private void tbZLAnzahl_TextChanged(object sender, EventArgs e)
        {
            calcZLPreis(currentZLItem.Index);
        }

        private void tbZLEinzel_TextChanged(object sender, EventArgs e)
        {
            calcZLPreis(currentZLItem.Index);
        }

        /// <summary>
        /// Same hit-testing as for stays: only a click on a real row and cell opens the editors.
        /// </summary>
        private void lvLeistungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvLeistungen.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            if (info.SubItem == null) return;
            editLeistungenFields(info.Item);
        }

        /// <summary>
        /// Opens inline editing of an extra-service row using the same overlay scheme as
        /// editFields: cell left + 2 (+4 for price and buttons), plus the list offsets. The second
        /// description box sits directly below the first in the same column. The delete button is
        /// shown only when the row tag carries a service id; otherwise cancel takes column 9.
        /// </summary>
        private void editLeistungenFields(ListViewItem item)
        {
            ZLeistungAngebotTagData zlTd = null;
            if (item.Tag != null && item.Tag.GetType().Name.Equals("ZLeistungAngebotTagData"))
            {
                zlTd = (ZLeistungAngebotTagData)item.Tag;
            }

            this.bZLEditMode = true;
            this.currentZLItem = item;
            int nWidth = 0;
            int dX = 0;
            ListViewItem.ListViewSubItem si = null;

            nWidth = dtpZLVon.Width;
            si = item.SubItems[0];
            dX = si.Bounds.Left + 2;
            dtpZLVon.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height);
            dtpZLVon.Text = si.Text;
            // The start-date picker's Tag receives the row's service id, or 0 for an unsaved row.
            dtpZLVon.Tag = zlTd != null ? zlTd.ZusatzleistungId : 0;
            dtpZLVon.Show();
            dtpZLVon.Focus();

            nWidth = dtpZLBis.Width;
            si = item.SubItems[1];
            dX = si.Bounds.Left + 2;
            dtpZLBis.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height);
            dtpZLBis.Text = si.Text;
            dtpZLBis.Show();

            nWidth = cbZLeistung.Width;

            si = item.SubItems[2];
            dX = si.Bounds.Left + 2;
            cbZLeistung.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height);
            cbZLeistung.Text = si.Text;
            cbZLeistung.Tag = si.Tag;
            cbZLeistung.Show();

            nWidth = tbZLBez1.Width;

            si = item.SubItems[3];
            dX = si.Bounds.Left + 2;
            tbZLBez1.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height);
            tbZLBez1.Text = si.Text;
            tbZLBez1.Show();
            tbZLBez2.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top + tbZLBez1.Height + 2, nWidth, si.Bounds.Height);
            // The second description is read from the description cell's Tag as a string.
            tbZLBez2.Text = (string)si.Tag;
            tbZLBez2.Show();

            nWidth = tbZLAnzahl.Width;

            si = item.SubItems[4];
            dX = si.Bounds.Left + 2;
            tbZLAnzahl.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height);
            tbZLAnzahl.Text = si.Text;
            tbZLAnzahl.Show();

            nWidth = tbZLEinzel.Width;

            si = item.SubItems[5];
            dX = si.Bounds.Left + 4;
            tbZLEinzel.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height + 2);
            tbZLEinzel.Text = si.Text;
            tbZLEinzel.Show();

            nWidth = tbZLGesamt.Width;

            si = item.SubItems[6];
            dX = si.Bounds.Left + 4;
            tbZLGesamt.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height + 2);
            tbZLGesamt.Text = si.Text;
            tbZLGesamt.Show();

            nWidth = checkZLManuell.Width;

            si = item.SubItems[7];
            dX = si.Bounds.Left + 2;
            // The 15 px and 6 px offsets place the checkbox in the manual-price cell.
            checkZLManuell.SetBounds(dX + lvLeistungen.Left + 15, si.Bounds.Top + lvLeistungen.Top + 6, nWidth, si.Bounds.Height);
            checkZLManuell.Checked = si.Text.Equals("J");
            checkZLManuell.Show();

            nWidth = btnZLSave.Width;

            si = item.SubItems[8];
            dX = si.Bounds.Left + 4;
            btnZLSave.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height + 2);
            btnZLSave.Show();
            if (zlTd != null && zlTd.ZusatzleistungId > 0)
            {
                nWidth = btnZLDelete.Width;

                si = item.SubItems[9];
                dX = si.Bounds.Left + 4;
                btnZLDelete.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height + 2);
                btnZLDelete.Show();
            }
            else
            {
                nWidth = btnZLCancel.Width;

                si = item.SubItems[9];
                dX = si.Bounds.Left + 4;
                btnZLCancel.SetBounds(dX + lvLeistungen.Left, si.Bounds.Top + lvLeistungen.Top, nWidth, si.Bounds.Height + 2);
                btnZLCancel.Show();
            }
        }

        /// <summary>
        /// Checking the manual flag unlocks the unit price; unchecking locks it and recomputes unit
        /// and total.
        /// </summary>
        private void checkZLManuell_CheckedChanged(object sender, EventArgs e)
        {
            if (checkZLManuell.Checked)
            {
                tbZLEinzel.Enabled = true;
            }
            else
            {
                tbZLEinzel.Enabled = false;
                calcZLPreis(currentZLItem.Index);
            }
        }

        /// <summary>
        /// Recalculates unit and total price of an extra service; it does nothing while lookups are
        /// being reloaded. Every exception is swallowed, so an unparsable count or a missing Tag
        /// leaves the boxes unchanged.
        /// </summary>
        private void calcZLPreis(int dRow)
        {
          if (bLoading == true)
          {
            return;
          }
            int dUeb = 0;
            int dZLeistungId = 0;
            try
            {
                if (bZLEditMode == true)
                {
                    //Anzahl auslesen
                    int anz = 0;
                    // An empty count box falls back to the text of cell 5 of the row.
                    if (tbZLAnzahl.Text.Length == 0)
                    {
                        anz = int.Parse(lvLeistungen.Items[dRow].SubItems[5].Text);
                    }
                    else
                    {
                        anz = int.Parse(tbZLAnzahl.Text);
                    }

                    //Gesamtpreis ggfs. neu kalkulieren
                    if (cbZLeistung.SelectedItem != null)
                    {
                        ZusatzleistungenStruct zls = m_zlBean.getZusatzleistung(((ComboValue)cbZLeistung.SelectedItem).Value);
                        // Automatic price: the unit comes from calcZLGesamtPreis and the total is
                        // unit × count. For example, 25 € per night for 3 nights is 75 €, and with
                        // count 2 the total is 150 €. The box Tag keeps {service id, nights} for
                        // btnZLSave_Click.
                        if (this.checkZLManuell.Checked == false)
                        {
                            if (cbZLeistung.SelectedItem == null)
                            {
                                dZLeistungId = (int)lvLeistungen.Items[dRow].SubItems[3].Tag;
                            }
                            else
                            {
                                dZLeistungId = ((ComboValue)cbZLeistung.SelectedItem).Value;
                            }

                            double dEinzel = calcZLGesamtPreis(dZLeistungId, dtpZLVon.Value, dtpZLBis.Value, ref dUeb);
                            tbZLEinzel.Text = string.Format("{0:0.00} €", dEinzel);
                            tbZLEinzel.Tag = new int[] { dZLeistungId, dUeb };
                            tbZLGesamt.Text = string.Format("{0:0.00} €", dEinzel * anz);
                        }
                        else
                        {
                            // Manual price: the typed unit is reformatted and multiplied by the
                            // count; a value that parses as 0, or fails to parse, is left as
                            // typed.
                            double d = 0;
                            try
                            {
                                d = double.Parse(tbZLEinzel.Text.Replace("€", "").Trim());
                            }
                            catch (FormatException)
                            {
                            }
                            if (tbZLEinzel.Text.Length == 0 || d != 0)
                            {
                                this.tbZLEinzel.Text = string.Format("{0:0.00} €", d);
                                this.tbZLEinzel.Tag = new int[] { dZLeistungId, dUeb };
                                this.tbZLGesamt.Text = string.Format("{0:0.00} €", d * anz);
                            }
                        }
                    }
                }
                else
                {
                    // Outside edit mode the values are read from the list row's cells and the
                    // results are written back into cells 6 and 7.
                    ZLeistungAngebotTagData tag1 = null;
                    if (lvLeistungen.Items[dRow].Tag != null && lvLeistungen.Items[dRow].Tag.GetType().Name.Equals("ZLeistungAngebotTagData"))
                    {
                        tag1 = (ZLeistungAngebotTagData)lvLeistungen.Items[dRow].Tag;
                    }
                    ZusatzleistungenStruct zl = m_zlBean.getZusatzleistung(tag1.ZusatzleistungId);
                  
                    dZLeistungId = (int)lvLeistungen.Items[dRow].SubItems[3].Tag;
                    int anz = int.Parse(lvLeistungen.Items[dRow].SubItems[5].Text);
                    DateTime von = System.DateTime.Parse(lvLeistungen.Items[dRow].SubItems[1].Text);
                    DateTime bis = System.DateTime.Parse(lvLeistungen.Items[dRow].SubItems[2].Text);

                    double dGpreis = calcZLGesamtPreis(dZLeistungId, von, bis, ref dUeb);
                    lvLeistungen.Items[dRow].SubItems[6].Text = string.Format("{0:0.00} €", dGpreis);
                    lvLeistungen.Items[dRow].SubItems[6].Tag = new int[] { dZLeistungId, dUeb };
                    lvLeistungen.Items[dRow].SubItems[7].Text = string.Format("{0:0.00} €", dGpreis * anz);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the unit price of one extra service by its price unit. Units 2 and 4 are charged
        /// per night, and dUebFaktor is set to the nights: 18.50 € for 4 nights gives 74.00 €.
        /// Units 1, 3 and 5 use the gross price once and leave dUebFaktor unchanged. An unknown
        /// unit or missing service gives 0.
        /// </summary>
        private double calcZLGesamtPreis(int dZLeistungId, DateTime dtV, DateTime dtB, ref int dUebFaktor)
        {
            double dPreis = 0.00;
            DateTime von = new DateTime(dtV.Year, dtV.Month, dtV.Day, 0, 0, 0);
            DateTime bis = new DateTime(dtB.Year, dtB.Month, dtB.Day, 0, 0, 0);
            int dTage = bis.Subtract(von).Days;
            ZusatzleistungenStruct zls = m_zlBean.getZusatzleistung(dZLeistungId);

            if (zls != null)
            {
                switch (zls.PreiseinheitId)
                {
                    case 1:
                        dPreis = zls.Bruttopreis;
                        break;
                    case 2:
                        dPreis = dTage * zls.Bruttopreis;
                        dUebFaktor = dTage;
                        break;
                    case 3:
                        dPreis = zls.Bruttopreis;
                        break;
                    case 4:
                        dPreis = dTage * zls.Bruttopreis;
                        dUebFaktor = dTage;
                        break;
                    case 5:
                        dPreis = zls.Bruttopreis;
                        break;
                }
            }
            return dPreis;
        }

        #region PDF



        /// <summary>
        /// Stores the rendered document as the current correspondence record of this offer and
        /// returns its new id, or 0 when saving fails. Earlier valid records of type "ang" for the
        /// same offer are deleted first, so one valid record per offer remains.
        /// </summary>
        private int Save()
        {
            SchriftverkehrBean bVFHandling = null;
            // The parameter "usedokdb" set to "ja" switches the correspondence bean to its
            // alternative storage mode.
            ParameterStruct st = new ParameterBean(m_db).get("usedokdb");
            if (st != null && st.Wert.Equals("ja"))
            {
                bVFHandling = new SchriftverkehrBean(m_db, true);
            }
            else
            {
                bVFHandling = new SchriftverkehrBean(m_db, false);
            }
            
            //vorhandene eventuelle Versionen des Dokuments zuerst auf "Ungültig" setzen:
            List<SchriftverkehrStruct> lst = bVFHandling.getLastDocumentsOnRefId("ang", this.m_dCurrentAngebotid);
            foreach (SchriftverkehrStruct l in lst)
            {
                if (l.Status == Constants.STATUS_GUELTIG)
                {
                    bVFHandling.delete(l.Id);
                }
            }

            SchriftverkehrStruct schvf = new SchriftverkehrStruct();
            schvf.DocType = "docx";
            schvf.Art = "ang";
            schvf.Id = 0;
            schvf.Lastchange = System.DateTime.Now;
            schvf.LastchangeUserId = m_f.m_userinfo.Id;
            schvf.MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
            schvf.RefId = m_dCurrentAngebotid;
            schvf.RefId2 = 0;
            schvf.GastId = m_dCurrentGastId;
            schvf.Status = Constants.STATUS_GUELTIG;
            byte[] bpos = null;
            // The editor content is stored as WordprocessingML bytes and tagged as "docx".
            this.txAngebot.Save(out bpos, TXTextControl.BinaryStreamType.WordprocessingML);
            schvf.DocData = bpos;
            if (bVFHandling.save(schvf) == true)
            {
                return schvf.Id;
            }
            return 0;
        }


        /// <summary>
        /// The PDF is written only after the document was stored, and its file name uses the record
        /// id.
        /// </summary>
        private void btnPDFErstellen_Click(object sender, EventArgs e)
        {
            int sId = this.Save();
            if (sId > 0)
            {
                string s = pdfErstellen(sId);
                MessageBox.Show("Das Angebot wurde als PDF unter " + s + " gespeichert!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Speichern des Dokuments im Schriftverkehr ist fehlgeschlagen. Vorgang wird abgebrochen!", "Hinweis",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }


        /// <summary>
        /// Writes the current document as a PDF into a "pdfs" folder under the user directory,
        /// creating the folder when needed. A directory without a trailing backslash gets one
        /// before "pdfs". The file is named "Angebot_" plus the id, so id 42 gives
        /// "Angebot_42.pdf". It returns the full path, or an empty string after showing an error.
        /// </summary>
        private string pdfErstellen(int id)
        {
            string rs = "";
            string path = "";

            string s = this.m_f.settings.sUserDir;
            if (s.EndsWith("\\") == false)
            {
                path = s + "\\pdfs";
            }
            else
            {
                path = s + "pdfs";
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fileOut = "";
            fileOut = "Angebot";
            fileOut += string.Format("_{0}.pdf", id);

            try
            {
                this.txAngebot.Save(path + "\\" + fileOut, TXTextControl.StreamType.AdobePDF);
                rs = path + "\\" + fileOut;
            }
            catch (Exception e)
            {
                MessageBox.Show("PDF konnte nicht erstellt werden, Fehler: " + e.ToString(), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return rs;
        }

        /// <summary>
        /// Stores the document, writes the PDF and opens a mail dialog through MAPI with the PDF
        /// attached. The subject is "Ihr Angebot" plus guest name and town; the guest's e-mail is
        /// added as recipient when present, and the body starts empty.
        /// </summary>
        private void btnPDFPerMail_Click(object sender, EventArgs e)
        {
            int sId = this.Save();
            if (sId > 0)
            {
                string s = pdfErstellen(sId);
                MAPI m = new MAPI();
                m.AddAttachment(s);
                GastdatenStruct st = new GastdatenBean(this.m_db).getGast(this.m_dCurrentGastId);

                string mailbetreff = "";
                mailbetreff = "Ihr Angebot"+ "  - " + st.getGastname() + ", " + st.Ort;

                if (st != null && st.EMail.Length > 0)
                {
                    m.AddRecipientTo(st.EMail);
                }
                string mailtxt = "";
                m.SendMailPopup(mailbetreff, mailtxt);
            }
            else
            {
                MessageBox.Show("Speichern des Dokuments im Schriftverkehr ist fehlgeschlagen. Vorgang wird abgebrochen!", "Hinweis", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion // PDF

        /// <summary>
        /// Saves the additional text and re-renders the document, so the new text replaces the
        /// placeholder in the offer at once.
        /// </summary>
        private void btnZusatztextSpeichern_Click(object sender, EventArgs e)
        {
            this.saveZusatztext();
            replaceValues();
        }

        /// <summary>
        /// Saves the editor content as additional text number 1 of the current offer, creating the
        /// record when none exists. The bytes are compared as text with the stored version, and the
        /// record is written only when they differ. The dirty flag is cleared either way; any error
        /// is shown and leaves the flag set.
        /// </summary>
        private void saveZusatztext()
        {
            if (this.m_dCurrentAngebotid > 0)
            {
                AngebotZusatztexteStruct st = null;
                try
                {
                    st = m_azsBean.getTextOnAngebotId(this.m_dCurrentAngebotid, 1);
                    if (st == null)
                    {
                        st = new AngebotZusatztexteStruct();
                    }

                    st.Lastchange = System.DateTime.Now;
                    st.Nr = 1;
                    st.AngebotId = this.m_dCurrentAngebotid;
                    st.LastchangeuserId = this.m_f.m_userinfo.Id;
                    byte[] b = null;
                    txZusatztext.Save(out b, TXTextControl.BinaryStreamType.WordprocessingML);

                    string old = "";
                    if (st.Text != null)
                    {
                        old = System.Text.Encoding.Default.GetString(st.Text);
                    }
                    string newtxt = System.Text.Encoding.Default.GetString(b);
                    if (old.Equals(newtxt) == false)
                    {
                        st.Text = b;
                        m_azsBean.save(st, st.Id);
                    }
                    this.m_bZusatzTextDirty = false; //erst wenn auch wirklich gespeichert und vermutlich Inhalt verändert wurde, kann hier auch auf false gesetzt werden
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler: " + ex.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Entering the additional-text tab starts the timer, so the pending text is loaded only
        /// after the tab is shown.
        /// </summary>
        private void tpZusatztext_Enter(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// One-shot: the timer turns itself off at once, loads the pending text of the current
        /// offer, and then clears the pending flag, so the load's own change events are not treated
        /// as edits.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (m_bLoadZusatztext == true && CurrentAngebotId > 0)
            {
              this.loadAngebotZusatztext(CurrentAngebotId);
              m_bLoadZusatztext = false;
            }
        }

        /// <summary>
        /// Text changes count as user edits only when no load is pending.
        /// </summary>
        private void txZusatztext_TextChanged(object sender, EventArgs e)
        {
            if(m_bLoadZusatztext == false)
            {
              m_bZusatzTextDirty = true;
            }
        }

        /// <summary>
        /// Key presses mark the text as changed under the same condition as text changes.
        /// </summary>
        private void txZusatztext_KeyDown(object sender, KeyEventArgs e)
        {
            if(m_bLoadZusatztext == false)
            {
              m_bZusatzTextDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the panel manager and the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout: a header with the action buttons, tabs for stays, extra services and
        /// additional text above the offer editor, and an auto-hiding right-side panel listing
        /// saved offers. It also wires every event handler used above, so renaming a handler needs
        /// the matching change here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AngebotErstellen));
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnPDFPerMail = new System.Windows.Forms.Button();
            this.btnPDFErstellen = new System.Windows.Forms.Button();
            this.btnAngebotLoeschen = new System.Windows.Forms.Button();
            this.labelAktuellesAngebot = new System.Windows.Forms.Label();
            this.btnSpeichernUndDrucken = new System.Windows.Forms.Button();
            this.btnNeuesAngebot = new System.Windows.Forms.Button();
            this.btnNeueZeile = new System.Windows.Forms.Button();
            this.cbVorlage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelAdresse = new System.Windows.Forms.LinkLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAufenthalt = new System.Windows.Forms.TabPage();
            this.cbLeistung = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbPreisgruppe = new System.Windows.Forms.ComboBox();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.checkManuell = new System.Windows.Forms.CheckBox();
            this.tbPreis = new System.Windows.Forms.TextBox();
            this.cbLogie = new System.Windows.Forms.ComboBox();
            this.cbArrangement = new System.Windows.Forms.ComboBox();
            this.tbAnzahl = new System.Windows.Forms.TextBox();
            this.dtpBis = new System.Windows.Forms.DateTimePicker();
            this.dtpVon = new System.Windows.Forms.DateTimePicker();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvBuchungen = new System.Windows.Forms.ListView();
            this.colLeistung = new System.Windows.Forms.ColumnHeader();
            this.colVon = new System.Windows.Forms.ColumnHeader();
            this.colBis = new System.Windows.Forms.ColumnHeader();
            this.colAnzPers = new System.Windows.Forms.ColumnHeader();
            this.colArrangement = new System.Windows.Forms.ColumnHeader();
            this.colVerpflegung = new System.Windows.Forms.ColumnHeader();
            this.colPreisgruppe = new System.Windows.Forms.ColumnHeader();
            this.colPreis = new System.Windows.Forms.ColumnHeader();
            this.colManPreis = new System.Windows.Forms.ColumnHeader();
            this.colSave = new System.Windows.Forms.ColumnHeader();
            this.colDel = new System.Windows.Forms.ColumnHeader();
            this.colDup = new System.Windows.Forms.ColumnHeader();
            this.tpZusatzleistung = new System.Windows.Forms.TabPage();
            this.btnZLCancel = new System.Windows.Forms.Button();
            this.btnZLDelete = new System.Windows.Forms.Button();
            this.btnZLSave = new System.Windows.Forms.Button();
            this.checkZLManuell = new System.Windows.Forms.CheckBox();
            this.tbZLGesamt = new System.Windows.Forms.TextBox();
            this.tbZLEinzel = new System.Windows.Forms.TextBox();
            this.tbZLAnzahl = new System.Windows.Forms.TextBox();
            this.tbZLBez2 = new System.Windows.Forms.TextBox();
            this.tbZLBez1 = new System.Windows.Forms.TextBox();
            this.cbZLeistung = new System.Windows.Forms.ComboBox();
            this.dtpZLBis = new System.Windows.Forms.DateTimePicker();
            this.dtpZLVon = new System.Windows.Forms.DateTimePicker();
            this.lvLeistungen = new System.Windows.Forms.ListView();
            this.colZLVon = new System.Windows.Forms.ColumnHeader();
            this.colZLBis = new System.Windows.Forms.ColumnHeader();
            this.colZLeistung = new System.Windows.Forms.ColumnHeader();
            this.colZLBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.volZLAnz = new System.Windows.Forms.ColumnHeader();
            this.colZLEPreis = new System.Windows.Forms.ColumnHeader();
            this.colZLGPreis = new System.Windows.Forms.ColumnHeader();
            this.colZLMan = new System.Windows.Forms.ColumnHeader();
            this.colZLAktion1 = new System.Windows.Forms.ColumnHeader();
            this.colZLAktion2 = new System.Windows.Forms.ColumnHeader();
            this.tpZusatztext = new System.Windows.Forms.TabPage();
            this.btnZusatztextSpeichern = new System.Windows.Forms.Button();
            this.txZusatztext = new TXTextControl.TextControl();
            this.buttonBar2 = new TXTextControl.ButtonBar();
            this.statusBar1 = new TXTextControl.StatusBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.txAngebot = new TXTextControl.TextControl();
            this.buttonBar1 = new TXTextControl.ButtonBar();
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanel0 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel0Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.lvGespeicherteAngebote = new System.Windows.Forms.ListView();
            this.colGAVon = new System.Windows.Forms.ColumnHeader();
            this.colGABis = new System.Windows.Forms.ColumnHeader();
            this.colGAUeb = new System.Windows.Forms.ColumnHeader();
            this.colGAPreis = new System.Windows.Forms.ColumnHeader();
            this.colGALtztAend = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAngebotelisteAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpAufenthalt.SuspendLayout();
            this.tpZusatzleistung.SuspendLayout();
            this.tpZusatztext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).BeginInit();
            this.uiPanel0.SuspendLayout();
            this.uiPanel0Container.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnPDFPerMail);
            this.splitContainer1.Panel1.Controls.Add(this.btnPDFErstellen);
            this.splitContainer1.Panel1.Controls.Add(this.btnAngebotLoeschen);
            this.splitContainer1.Panel1.Controls.Add(this.labelAktuellesAngebot);
            this.splitContainer1.Panel1.Controls.Add(this.btnSpeichernUndDrucken);
            this.splitContainer1.Panel1.Controls.Add(this.btnNeuesAngebot);
            this.splitContainer1.Panel1.Controls.Add(this.btnNeueZeile);
            this.splitContainer1.Panel1.Controls.Add(this.cbVorlage);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.labelAdresse);
            this.splitContainer1.Panel1MinSize = 70;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1190, 963);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnPDFPerMail
            // 
            this.btnPDFPerMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPDFPerMail.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFPerMail.Image")));
            this.btnPDFPerMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFPerMail.Location = new System.Drawing.Point(407, 37);
            this.btnPDFPerMail.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnPDFPerMail.Name = "btnPDFPerMail";
            this.btnPDFPerMail.Size = new System.Drawing.Size(126, 34);
            this.btnPDFPerMail.TabIndex = 65;
            this.btnPDFPerMail.Text = "PDF per Mail";
            this.btnPDFPerMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFPerMail.UseVisualStyleBackColor = true;
            this.btnPDFPerMail.Click += new System.EventHandler(this.btnPDFPerMail_Click);
            // 
            // btnPDFErstellen
            // 
            this.btnPDFErstellen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPDFErstellen.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFErstellen.Image")));
            this.btnPDFErstellen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFErstellen.Location = new System.Drawing.Point(282, 37);
            this.btnPDFErstellen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnPDFErstellen.Name = "btnPDFErstellen";
            this.btnPDFErstellen.Size = new System.Drawing.Size(121, 34);
            this.btnPDFErstellen.TabIndex = 64;
            this.btnPDFErstellen.Text = "PDF erstellen";
            this.btnPDFErstellen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFErstellen.UseVisualStyleBackColor = true;
            this.btnPDFErstellen.Click += new System.EventHandler(this.btnPDFErstellen_Click);
            // 
            // btnAngebotLoeschen
            // 
            this.btnAngebotLoeschen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnAngebotLoeschen.Enabled = false;
            this.btnAngebotLoeschen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAngebotLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnAngebotLoeschen.Image")));
            this.btnAngebotLoeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAngebotLoeschen.Location = new System.Drawing.Point(597, 37);
            this.btnAngebotLoeschen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAngebotLoeschen.Name = "btnAngebotLoeschen";
            this.btnAngebotLoeschen.Size = new System.Drawing.Size(139, 34);
            this.btnAngebotLoeschen.TabIndex = 63;
            this.btnAngebotLoeschen.Text = "Angebot löschen";
            this.btnAngebotLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAngebotLoeschen.UseVisualStyleBackColor = false;
            this.btnAngebotLoeschen.Click += new System.EventHandler(this.btnAngebotLoeschen_Click);
            // 
            // labelAktuellesAngebot
            // 
            this.labelAktuellesAngebot.AutoSize = true;
            this.labelAktuellesAngebot.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAktuellesAngebot.Location = new System.Drawing.Point(752, 46);
            this.labelAktuellesAngebot.Name = "labelAktuellesAngebot";
            this.labelAktuellesAngebot.Size = new System.Drawing.Size(104, 17);
            this.labelAktuellesAngebot.TabIndex = 62;
            this.labelAktuellesAngebot.Text = "Angebot: <neu>";
            // 
            // btnSpeichernUndDrucken
            // 
            this.btnSpeichernUndDrucken.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeichernUndDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeichernUndDrucken.Image")));
            this.btnSpeichernUndDrucken.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernUndDrucken.Location = new System.Drawing.Point(137, 37);
            this.btnSpeichernUndDrucken.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSpeichernUndDrucken.Name = "btnSpeichernUndDrucken";
            this.btnSpeichernUndDrucken.Size = new System.Drawing.Size(141, 34);
            this.btnSpeichernUndDrucken.TabIndex = 61;
            this.btnSpeichernUndDrucken.Text = "Angebot drucken";
            this.btnSpeichernUndDrucken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSpeichernUndDrucken.UseVisualStyleBackColor = true;
            this.btnSpeichernUndDrucken.Click += new System.EventHandler(this.btnSpeichernUndDrucken_Click);
            // 
            // btnNeuesAngebot
            // 
            this.btnNeuesAngebot.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNeuesAngebot.Image = ((System.Drawing.Image)(resources.GetObject("btnNeuesAngebot.Image")));
            this.btnNeuesAngebot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeuesAngebot.Location = new System.Drawing.Point(1046, 38);
            this.btnNeuesAngebot.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnNeuesAngebot.Name = "btnNeuesAngebot";
            this.btnNeuesAngebot.Size = new System.Drawing.Size(130, 32);
            this.btnNeuesAngebot.TabIndex = 60;
            this.btnNeuesAngebot.Text = "Neues Angebot";
            this.btnNeuesAngebot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNeuesAngebot.UseVisualStyleBackColor = true;
            this.btnNeuesAngebot.Visible = false;
            this.btnNeuesAngebot.Click += new System.EventHandler(this.btnNeuesAngebot_Click);
            // 
            // btnNeueZeile
            // 
            this.btnNeueZeile.Enabled = false;
            this.btnNeueZeile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNeueZeile.Image = ((System.Drawing.Image)(resources.GetObject("btnNeueZeile.Image")));
            this.btnNeueZeile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeueZeile.Location = new System.Drawing.Point(13, 37);
            this.btnNeueZeile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnNeueZeile.Name = "btnNeueZeile";
            this.btnNeueZeile.Size = new System.Drawing.Size(99, 34);
            this.btnNeueZeile.TabIndex = 59;
            this.btnNeueZeile.Text = "Neue Zeile";
            this.btnNeueZeile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNeueZeile.UseVisualStyleBackColor = true;
            this.btnNeueZeile.Click += new System.EventHandler(this.btnNeueZeile_Click);
            // 
            // cbVorlage
            // 
            this.cbVorlage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbVorlage.FormattingEnabled = true;
            this.cbVorlage.Location = new System.Drawing.Point(922, 7);
            this.cbVorlage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbVorlage.Name = "cbVorlage";
            this.cbVorlage.Size = new System.Drawing.Size(254, 25);
            this.cbVorlage.TabIndex = 13;
            this.cbVorlage.SelectedValueChanged += new System.EventHandler(this.cbVorlage_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(854, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 57;
            this.label1.Text = "Vorlage:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 17);
            this.label7.TabIndex = 56;
            this.label7.Text = "Angebot für:";
            // 
            // labelAdresse
            // 
            this.labelAdresse.AutoSize = true;
            this.labelAdresse.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAdresse.Location = new System.Drawing.Point(108, 7);
            this.labelAdresse.Name = "labelAdresse";
            this.labelAdresse.Size = new System.Drawing.Size(275, 17);
            this.labelAdresse.TabIndex = 55;
            this.labelAdresse.TabStop = true;
            this.labelAdresse.Text = "-noch keine Adresse erfasst oder ausgewählt-";
            this.labelAdresse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelAdresse_LinkClicked);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel1MinSize = 185;
            this.splitContainer2.Panel2.Controls.Add(this.statusBar1);
            this.splitContainer2.Panel2.Controls.Add(this.rulerBar2);
            this.splitContainer2.Panel2.Controls.Add(this.rulerBar1);
            this.splitContainer2.Panel2.Controls.Add(this.txAngebot);
            this.splitContainer2.Panel2.Controls.Add(this.buttonBar1);
            this.splitContainer2.Size = new System.Drawing.Size(1190, 888);
            this.splitContainer2.SplitterDistance = 197;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpAufenthalt);
            this.tabControl1.Controls.Add(this.tpZusatzleistung);
            this.tabControl1.Controls.Add(this.tpZusatztext);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1190, 197);
            this.tabControl1.TabIndex = 13;
            // 
            // tpAufenthalt
            // 
            this.tpAufenthalt.Controls.Add(this.cbLeistung);
            this.tpAufenthalt.Controls.Add(this.btnCancel);
            this.tpAufenthalt.Controls.Add(this.cbPreisgruppe);
            this.tpAufenthalt.Controls.Add(this.btnDuplicate);
            this.tpAufenthalt.Controls.Add(this.checkManuell);
            this.tpAufenthalt.Controls.Add(this.tbPreis);
            this.tpAufenthalt.Controls.Add(this.cbLogie);
            this.tpAufenthalt.Controls.Add(this.cbArrangement);
            this.tpAufenthalt.Controls.Add(this.tbAnzahl);
            this.tpAufenthalt.Controls.Add(this.dtpBis);
            this.tpAufenthalt.Controls.Add(this.dtpVon);
            this.tpAufenthalt.Controls.Add(this.btnDelete);
            this.tpAufenthalt.Controls.Add(this.btnSave);
            this.tpAufenthalt.Controls.Add(this.lvBuchungen);
            this.tpAufenthalt.Location = new System.Drawing.Point(4, 26);
            this.tpAufenthalt.Name = "tpAufenthalt";
            this.tpAufenthalt.Padding = new System.Windows.Forms.Padding(3);
            this.tpAufenthalt.Size = new System.Drawing.Size(1182, 167);
            this.tpAufenthalt.TabIndex = 0;
            this.tpAufenthalt.Text = "Aufenthalt";
            this.tpAufenthalt.UseVisualStyleBackColor = true;
            // 
            // cbLeistung
            // 
            this.cbLeistung.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLeistung.FormattingEnabled = true;
            this.cbLeistung.Location = new System.Drawing.Point(7, 30);
            this.cbLeistung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLeistung.Name = "cbLeistung";
            this.cbLeistung.Size = new System.Drawing.Size(287, 25);
            this.cbLeistung.TabIndex = 13;
            this.cbLeistung.Visible = false;
            this.cbLeistung.SelectedIndexChanged += new System.EventHandler(this.cbLeistung_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(1094, 52);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 22);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbPreisgruppe
            // 
            this.cbPreisgruppe.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPreisgruppe.FormattingEnabled = true;
            this.cbPreisgruppe.Location = new System.Drawing.Point(827, 31);
            this.cbPreisgruppe.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbPreisgruppe.Name = "cbPreisgruppe";
            this.cbPreisgruppe.Size = new System.Drawing.Size(99, 25);
            this.cbPreisgruppe.TabIndex = 20;
            this.cbPreisgruppe.Visible = false;
            this.cbPreisgruppe.SelectedIndexChanged += new System.EventHandler(this.cbPreisgruppe_SelectedIndexChanged);
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("btnDuplicate.Image")));
            this.btnDuplicate.Location = new System.Drawing.Point(1123, 31);
            this.btnDuplicate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(25, 22);
            this.btnDuplicate.TabIndex = 26;
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Visible = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // checkManuell
            // 
            this.checkManuell.AutoSize = true;
            this.checkManuell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkManuell.Location = new System.Drawing.Point(1032, 34);
            this.checkManuell.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkManuell.Name = "checkManuell";
            this.checkManuell.Size = new System.Drawing.Size(15, 14);
            this.checkManuell.TabIndex = 22;
            this.checkManuell.UseVisualStyleBackColor = true;
            this.checkManuell.Visible = false;
            this.checkManuell.CheckedChanged += new System.EventHandler(this.checkManuell_CheckedChanged);
            // 
            // tbPreis
            // 
            this.tbPreis.Enabled = false;
            this.tbPreis.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPreis.Location = new System.Drawing.Point(926, 32);
            this.tbPreis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbPreis.MaxLength = 255;
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Size = new System.Drawing.Size(90, 25);
            this.tbPreis.TabIndex = 21;
            this.tbPreis.Visible = false;
            // 
            // cbLogie
            // 
            this.cbLogie.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLogie.FormattingEnabled = true;
            this.cbLogie.Location = new System.Drawing.Point(749, 31);
            this.cbLogie.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLogie.Name = "cbLogie";
            this.cbLogie.Size = new System.Drawing.Size(74, 25);
            this.cbLogie.TabIndex = 19;
            this.cbLogie.Visible = false;
            this.cbLogie.SelectedIndexChanged += new System.EventHandler(this.cbLogie_SelectedIndexChanged);
            // 
            // cbArrangement
            // 
            this.cbArrangement.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbArrangement.FormattingEnabled = true;
            this.cbArrangement.Location = new System.Drawing.Point(549, 31);
            this.cbArrangement.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbArrangement.Name = "cbArrangement";
            this.cbArrangement.Size = new System.Drawing.Size(196, 25);
            this.cbArrangement.TabIndex = 18;
            this.cbArrangement.Visible = false;
            this.cbArrangement.SelectedIndexChanged += new System.EventHandler(this.cbArrangement_SelectedIndexChanged);
            // 
            // tbAnzahl
            // 
            this.tbAnzahl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAnzahl.Location = new System.Drawing.Point(512, 32);
            this.tbAnzahl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tbAnzahl.MaxLength = 255;
            this.tbAnzahl.Name = "tbAnzahl";
            this.tbAnzahl.Size = new System.Drawing.Size(29, 25);
            this.tbAnzahl.TabIndex = 16;
            this.tbAnzahl.Visible = false;
            this.tbAnzahl.TextChanged += new System.EventHandler(this.tbAnzahl_TextChanged);
            // 
            // dtpBis
            // 
            this.dtpBis.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBis.Location = new System.Drawing.Point(403, 31);
            this.dtpBis.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dtpBis.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new System.Drawing.Size(101, 25);
            this.dtpBis.TabIndex = 15;
            this.dtpBis.Visible = false;
            this.dtpBis.ValueChanged += new System.EventHandler(this.dtpBis_ValueChanged);
            // 
            // dtpVon
            // 
            this.dtpVon.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVon.Location = new System.Drawing.Point(298, 31);
            this.dtpVon.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dtpVon.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new System.Drawing.Size(101, 25);
            this.dtpVon.TabIndex = 14;
            this.dtpVon.Visible = false;
            this.dtpVon.ValueChanged += new System.EventHandler(this.dtpVon_ValueChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Red;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(1094, 32);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 21);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(1063, 32);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(27, 21);
            this.btnSave.TabIndex = 23;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lvBuchungen
            // 
            this.lvBuchungen.CheckBoxes = true;
            this.lvBuchungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLeistung,
            this.colVon,
            this.colBis,
            this.colAnzPers,
            this.colArrangement,
            this.colVerpflegung,
            this.colPreisgruppe,
            this.colPreis,
            this.colManPreis,
            this.colSave,
            this.colDel,
            this.colDup});
            this.lvBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBuchungen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvBuchungen.FullRowSelect = true;
            this.lvBuchungen.GridLines = true;
            this.lvBuchungen.HideSelection = false;
            this.lvBuchungen.Location = new System.Drawing.Point(3, 3);
            this.lvBuchungen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lvBuchungen.Name = "lvBuchungen";
            this.lvBuchungen.Size = new System.Drawing.Size(1176, 161);
            this.lvBuchungen.TabIndex = 17;
            this.lvBuchungen.UseCompatibleStateImageBehavior = false;
            this.lvBuchungen.View = System.Windows.Forms.View.Details;
            this.lvBuchungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBuchungen_MouseDoubleClick);
            // 
            // colLeistung
            // 
            this.colLeistung.Text = "Leistung";
            this.colLeistung.Width = 290;
            // 
            // colVon
            // 
            this.colVon.Text = "Von";
            this.colVon.Width = 105;
            // 
            // colBis
            // 
            this.colBis.Text = "Bis";
            this.colBis.Width = 105;
            // 
            // colAnzPers
            // 
            this.colAnzPers.Text = "Anz.";
            this.colAnzPers.Width = 40;
            // 
            // colArrangement
            // 
            this.colArrangement.Text = "Arrangement";
            this.colArrangement.Width = 200;
            // 
            // colVerpflegung
            // 
            this.colVerpflegung.Text = "Verpflegung";
            this.colVerpflegung.Width = 80;
            // 
            // colPreisgruppe
            // 
            this.colPreisgruppe.Text = "Preisgruppe";
            this.colPreisgruppe.Width = 100;
            // 
            // colPreis
            // 
            this.colPreis.Text = "Preis";
            this.colPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPreis.Width = 90;
            // 
            // colManPreis
            // 
            this.colManPreis.Text = "man.";
            this.colManPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colManPreis.Width = 45;
            // 
            // colSave
            // 
            this.colSave.Text = "";
            this.colSave.Width = 30;
            // 
            // colDel
            // 
            this.colDel.Text = "";
            this.colDel.Width = 30;
            // 
            // colDup
            // 
            this.colDup.Text = "";
            this.colDup.Width = 30;
            // 
            // tpZusatzleistung
            // 
            this.tpZusatzleistung.Controls.Add(this.btnZLCancel);
            this.tpZusatzleistung.Controls.Add(this.btnZLDelete);
            this.tpZusatzleistung.Controls.Add(this.btnZLSave);
            this.tpZusatzleistung.Controls.Add(this.checkZLManuell);
            this.tpZusatzleistung.Controls.Add(this.tbZLGesamt);
            this.tpZusatzleistung.Controls.Add(this.tbZLEinzel);
            this.tpZusatzleistung.Controls.Add(this.tbZLAnzahl);
            this.tpZusatzleistung.Controls.Add(this.tbZLBez2);
            this.tpZusatzleistung.Controls.Add(this.tbZLBez1);
            this.tpZusatzleistung.Controls.Add(this.cbZLeistung);
            this.tpZusatzleistung.Controls.Add(this.dtpZLBis);
            this.tpZusatzleistung.Controls.Add(this.dtpZLVon);
            this.tpZusatzleistung.Controls.Add(this.lvLeistungen);
            this.tpZusatzleistung.Location = new System.Drawing.Point(4, 25);
            this.tpZusatzleistung.Name = "tpZusatzleistung";
            this.tpZusatzleistung.Padding = new System.Windows.Forms.Padding(3);
            this.tpZusatzleistung.Size = new System.Drawing.Size(674, 168);
            this.tpZusatzleistung.TabIndex = 1;
            this.tpZusatzleistung.Text = "Zusatzleistungen";
            this.tpZusatzleistung.UseVisualStyleBackColor = true;
            // 
            // btnZLCancel
            // 
            this.btnZLCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnZLCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnZLCancel.Image")));
            this.btnZLCancel.Location = new System.Drawing.Point(1062, 54);
            this.btnZLCancel.Name = "btnZLCancel";
            this.btnZLCancel.Size = new System.Drawing.Size(27, 24);
            this.btnZLCancel.TabIndex = 74;
            this.btnZLCancel.UseVisualStyleBackColor = false;
            this.btnZLCancel.Visible = false;
            this.btnZLCancel.Click += new System.EventHandler(this.btnZLCancel_Click);
            // 
            // btnZLDelete
            // 
            this.btnZLDelete.BackColor = System.Drawing.Color.Red;
            this.btnZLDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnZLDelete.Image")));
            this.btnZLDelete.Location = new System.Drawing.Point(1062, 31);
            this.btnZLDelete.Name = "btnZLDelete";
            this.btnZLDelete.Size = new System.Drawing.Size(27, 24);
            this.btnZLDelete.TabIndex = 73;
            this.btnZLDelete.UseVisualStyleBackColor = false;
            this.btnZLDelete.Visible = false;
            this.btnZLDelete.Click += new System.EventHandler(this.btnZLDelete_Click);
            // 
            // btnZLSave
            // 
            this.btnZLSave.Image = ((System.Drawing.Image)(resources.GetObject("btnZLSave.Image")));
            this.btnZLSave.Location = new System.Drawing.Point(1032, 31);
            this.btnZLSave.Name = "btnZLSave";
            this.btnZLSave.Size = new System.Drawing.Size(27, 24);
            this.btnZLSave.TabIndex = 72;
            this.btnZLSave.UseVisualStyleBackColor = true;
            this.btnZLSave.Visible = false;
            this.btnZLSave.Click += new System.EventHandler(this.btnZLSave_Click);
            // 
            // checkZLManuell
            // 
            this.checkZLManuell.AutoSize = true;
            this.checkZLManuell.Location = new System.Drawing.Point(999, 35);
            this.checkZLManuell.Name = "checkZLManuell";
            this.checkZLManuell.Size = new System.Drawing.Size(15, 14);
            this.checkZLManuell.TabIndex = 71;
            this.checkZLManuell.UseVisualStyleBackColor = true;
            this.checkZLManuell.Visible = false;
            this.checkZLManuell.CheckedChanged += new System.EventHandler(this.checkZLManuell_CheckedChanged);
            // 
            // tbZLGesamt
            // 
            this.tbZLGesamt.Enabled = false;
            this.tbZLGesamt.Location = new System.Drawing.Point(917, 30);
            this.tbZLGesamt.MaxLength = 255;
            this.tbZLGesamt.Name = "tbZLGesamt";
            this.tbZLGesamt.Size = new System.Drawing.Size(66, 25);
            this.tbZLGesamt.TabIndex = 70;
            this.tbZLGesamt.Visible = false;
            // 
            // tbZLEinzel
            // 
            this.tbZLEinzel.Enabled = false;
            this.tbZLEinzel.Location = new System.Drawing.Point(857, 30);
            this.tbZLEinzel.MaxLength = 255;
            this.tbZLEinzel.Name = "tbZLEinzel";
            this.tbZLEinzel.Size = new System.Drawing.Size(57, 25);
            this.tbZLEinzel.TabIndex = 69;
            this.tbZLEinzel.Visible = false;
            this.tbZLEinzel.TextChanged += new System.EventHandler(this.tbZLEinzel_TextChanged);
            // 
            // tbZLAnzahl
            // 
            this.tbZLAnzahl.Location = new System.Drawing.Point(817, 30);
            this.tbZLAnzahl.MaxLength = 255;
            this.tbZLAnzahl.Name = "tbZLAnzahl";
            this.tbZLAnzahl.Size = new System.Drawing.Size(36, 25);
            this.tbZLAnzahl.TabIndex = 68;
            this.tbZLAnzahl.Visible = false;
            this.tbZLAnzahl.TextChanged += new System.EventHandler(this.tbZLAnzahl_TextChanged);
            // 
            // tbZLBez2
            // 
            this.tbZLBez2.Location = new System.Drawing.Point(468, 54);
            this.tbZLBez2.MaxLength = 255;
            this.tbZLBez2.Name = "tbZLBez2";
            this.tbZLBez2.Size = new System.Drawing.Size(347, 25);
            this.tbZLBez2.TabIndex = 67;
            this.tbZLBez2.Visible = false;
            // 
            // tbZLBez1
            // 
            this.tbZLBez1.Location = new System.Drawing.Point(468, 30);
            this.tbZLBez1.MaxLength = 255;
            this.tbZLBez1.Name = "tbZLBez1";
            this.tbZLBez1.Size = new System.Drawing.Size(347, 25);
            this.tbZLBez1.TabIndex = 66;
            this.tbZLBez1.Visible = false;
            // 
            // cbZLeistung
            // 
            this.cbZLeistung.FormattingEnabled = true;
            this.cbZLeistung.Location = new System.Drawing.Point(216, 30);
            this.cbZLeistung.Name = "cbZLeistung";
            this.cbZLeistung.Size = new System.Drawing.Size(246, 25);
            this.cbZLeistung.TabIndex = 65;
            this.cbZLeistung.Visible = false;
            this.cbZLeistung.SelectedIndexChanged += new System.EventHandler(this.cbZLeistung_SelectedIndexChanged);
            // 
            // dtpZLBis
            // 
            this.dtpZLBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpZLBis.Location = new System.Drawing.Point(112, 31);
            this.dtpZLBis.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpZLBis.Name = "dtpZLBis";
            this.dtpZLBis.Size = new System.Drawing.Size(101, 25);
            this.dtpZLBis.TabIndex = 64;
            this.dtpZLBis.Visible = false;
            this.dtpZLBis.ValueChanged += new System.EventHandler(this.dtpZLBis_ValueChanged);
            // 
            // dtpZLVon
            // 
            this.dtpZLVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpZLVon.Location = new System.Drawing.Point(8, 31);
            this.dtpZLVon.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpZLVon.Name = "dtpZLVon";
            this.dtpZLVon.Size = new System.Drawing.Size(101, 25);
            this.dtpZLVon.TabIndex = 63;
            this.dtpZLVon.Visible = false;
            this.dtpZLVon.ValueChanged += new System.EventHandler(this.dtpZLVon_ValueChanged);
            // 
            // lvLeistungen
            // 
            this.lvLeistungen.CheckBoxes = true;
            this.lvLeistungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colZLVon,
            this.colZLBis,
            this.colZLeistung,
            this.colZLBeschreibung,
            this.volZLAnz,
            this.colZLEPreis,
            this.colZLGPreis,
            this.colZLMan,
            this.colZLAktion1,
            this.colZLAktion2});
            this.lvLeistungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLeistungen.FullRowSelect = true;
            this.lvLeistungen.GridLines = true;
            this.lvLeistungen.HideSelection = false;
            this.lvLeistungen.Location = new System.Drawing.Point(3, 3);
            this.lvLeistungen.Name = "lvLeistungen";
            this.lvLeistungen.Size = new System.Drawing.Size(668, 162);
            this.lvLeistungen.TabIndex = 61;
            this.lvLeistungen.UseCompatibleStateImageBehavior = false;
            this.lvLeistungen.View = System.Windows.Forms.View.Details;
            this.lvLeistungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvLeistungen_MouseDoubleClick);
            // 
            // colZLVon
            // 
            this.colZLVon.Text = "Von";
            this.colZLVon.Width = 105;
            // 
            // colZLBis
            // 
            this.colZLBis.Text = "Bis";
            this.colZLBis.Width = 105;
            // 
            // colZLeistung
            // 
            this.colZLeistung.Text = "Leistung";
            this.colZLeistung.Width = 250;
            // 
            // colZLBeschreibung
            // 
            this.colZLBeschreibung.Text = "Bezeichnung";
            this.colZLBeschreibung.Width = 350;
            // 
            // volZLAnz
            // 
            this.volZLAnz.Text = "Anz.";
            this.volZLAnz.Width = 40;
            // 
            // colZLEPreis
            // 
            this.colZLEPreis.Text = "Einzel";
            // 
            // colZLGPreis
            // 
            this.colZLGPreis.Text = "Gesamt";
            this.colZLGPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colZLGPreis.Width = 70;
            // 
            // colZLMan
            // 
            this.colZLMan.Text = "man.";
            this.colZLMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colZLMan.Width = 45;
            // 
            // colZLAktion1
            // 
            this.colZLAktion1.Text = "";
            this.colZLAktion1.Width = 30;
            // 
            // colZLAktion2
            // 
            this.colZLAktion2.Text = "";
            this.colZLAktion2.Width = 30;
            // 
            // tpZusatztext
            // 
            this.tpZusatztext.Controls.Add(this.btnZusatztextSpeichern);
            this.tpZusatztext.Controls.Add(this.txZusatztext);
            this.tpZusatztext.Controls.Add(this.buttonBar2);
            this.tpZusatztext.Location = new System.Drawing.Point(4, 25);
            this.tpZusatztext.Name = "tpZusatztext";
            this.tpZusatztext.Padding = new System.Windows.Forms.Padding(3);
            this.tpZusatztext.Size = new System.Drawing.Size(674, 168);
            this.tpZusatztext.TabIndex = 2;
            this.tpZusatztext.Text = "Zusatztext";
            this.tpZusatztext.UseVisualStyleBackColor = true;
            this.tpZusatztext.Enter += new System.EventHandler(this.tpZusatztext_Enter);
            // 
            // btnZusatztextSpeichern
            // 
            this.btnZusatztextSpeichern.Enabled = false;
            this.btnZusatztextSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnZusatztextSpeichern.Image")));
            this.btnZusatztextSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZusatztextSpeichern.Location = new System.Drawing.Point(837, 2);
            this.btnZusatztextSpeichern.Name = "btnZusatztextSpeichern";
            this.btnZusatztextSpeichern.Size = new System.Drawing.Size(162, 30);
            this.btnZusatztextSpeichern.TabIndex = 16;
            this.btnZusatztextSpeichern.Text = "Zusatztext speichern";
            this.btnZusatztextSpeichern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZusatztextSpeichern.UseVisualStyleBackColor = true;
            this.btnZusatztextSpeichern.Click += new System.EventHandler(this.btnZusatztextSpeichern_Click);
            // 
            // txZusatztext
            // 
            this.txZusatztext.ButtonBar = this.buttonBar2;
            this.txZusatztext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txZusatztext.Enabled = false;
            this.txZusatztext.Font = new System.Drawing.Font("Arial", 10F);
            this.txZusatztext.FormattingPrinter = "Standard";
            this.txZusatztext.Location = new System.Drawing.Point(3, 32);
            this.txZusatztext.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txZusatztext.Name = "txZusatztext";
            this.txZusatztext.ShowMiniToolbar = TXTextControl.MiniToolbarButton.Right;
            this.txZusatztext.Size = new System.Drawing.Size(668, 133);
            this.txZusatztext.StatusBar = this.statusBar1;
            this.txZusatztext.TabIndex = 15;
            this.txZusatztext.UserNames = null;
            this.txZusatztext.ViewMode = TXTextControl.ViewMode.SimpleControl;
            this.txZusatztext.TextChanged += new System.EventHandler(this.txZusatztext_TextChanged);
            this.txZusatztext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txZusatztext_KeyDown);
            // 
            // buttonBar2
            // 
            this.buttonBar2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBar2.Location = new System.Drawing.Point(3, 3);
            this.buttonBar2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonBar2.Name = "buttonBar2";
            this.buttonBar2.Size = new System.Drawing.Size(668, 29);
            this.buttonBar2.TabIndex = 1;
            // 
            // statusBar1
            // 
            this.statusBar1.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar1.Location = new System.Drawing.Point(25, 665);
            this.statusBar1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(1165, 22);
            this.statusBar1.TabIndex = 4;
            // 
            // rulerBar2
            // 
            this.rulerBar2.Alignment = TXTextControl.RulerBarAlignment.Left;
            this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBar2.Location = new System.Drawing.Point(0, 54);
            this.rulerBar2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rulerBar2.Name = "rulerBar2";
            this.rulerBar2.Size = new System.Drawing.Size(25, 633);
            this.rulerBar2.TabIndex = 3;
            this.rulerBar2.Text = "rulerBar2";
            // 
            // rulerBar1
            // 
            this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.rulerBar1.Location = new System.Drawing.Point(0, 29);
            this.rulerBar1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rulerBar1.Name = "rulerBar1";
            this.rulerBar1.Size = new System.Drawing.Size(1190, 25);
            this.rulerBar1.TabIndex = 2;
            this.rulerBar1.Text = "rulerBar1";
            // 
            // txAngebot
            // 
            this.txAngebot.ButtonBar = this.buttonBar1;
            this.txAngebot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txAngebot.Font = new System.Drawing.Font("Arial", 10F);
            this.txAngebot.FormattingPrinter = "Standard";
            this.txAngebot.Location = new System.Drawing.Point(0, 29);
            this.txAngebot.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txAngebot.Name = "txAngebot";
            this.txAngebot.RulerBar = this.rulerBar1;
            this.txAngebot.ShowMiniToolbar = TXTextControl.MiniToolbarButton.Right;
            this.txAngebot.Size = new System.Drawing.Size(1190, 658);
            this.txAngebot.StatusBar = this.statusBar1;
            this.txAngebot.TabIndex = 14;
            this.txAngebot.UserNames = null;
            this.txAngebot.VerticalRulerBar = this.rulerBar2;
            // 
            // buttonBar1
            // 
            this.buttonBar1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBar1.Location = new System.Drawing.Point(0, 0);
            this.buttonBar1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.Size = new System.Drawing.Size(1190, 29);
            this.buttonBar1.TabIndex = 0;
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Silver;
            this.uiPanelManager1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            this.uiPanelManager1.PanelClosedChanged += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelManager1_PanelClosedChanged);
            this.uiPanel0.Id = new System.Guid("3898bfd4-fe3c-463a-a4cc-fdd6e0b194f3");
            this.uiPanelManager1.Panels.Add(this.uiPanel0);
            // 
            // Design Time Panel Info:
            // 
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3898bfd4-fe3c-463a-a4cc-fdd6e0b194f3"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(537, 963), true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3898bfd4-fe3c-463a-a4cc-fdd6e0b194f3"), new System.Drawing.Point(78, 78), new System.Drawing.Size(200, 200), false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanel0
            // 
            this.uiPanel0.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel0.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel0.AutoHide = true;
            this.uiPanel0.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.None;
            this.uiPanel0.FloatingLocation = new System.Drawing.Point(78, 78);
            this.uiPanel0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPanel0.InnerContainer = this.uiPanel0Container;
            this.uiPanel0.Location = new System.Drawing.Point(685, 3);
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Size = new System.Drawing.Size(537, 963);
            this.uiPanel0.TabIndex = 4;
            this.uiPanel0.Text = "Gespeicherte Angebote";
            // 
            // uiPanel0Container
            // 
            this.uiPanel0Container.Controls.Add(this.lvGespeicherteAngebote);
            this.uiPanel0Container.Controls.Add(this.toolStrip1);
            this.uiPanel0Container.Location = new System.Drawing.Point(5, 24);
            this.uiPanel0Container.Name = "uiPanel0Container";
            this.uiPanel0Container.Size = new System.Drawing.Size(531, 938);
            this.uiPanel0Container.TabIndex = 0;
            // 
            // lvGespeicherteAngebote
            // 
            this.lvGespeicherteAngebote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGAVon,
            this.colGABis,
            this.colGAUeb,
            this.colGAPreis,
            this.colGALtztAend});
            this.lvGespeicherteAngebote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGespeicherteAngebote.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvGespeicherteAngebote.FullRowSelect = true;
            this.lvGespeicherteAngebote.HideSelection = false;
            this.lvGespeicherteAngebote.Location = new System.Drawing.Point(0, 25);
            this.lvGespeicherteAngebote.Name = "lvGespeicherteAngebote";
            this.lvGespeicherteAngebote.Size = new System.Drawing.Size(531, 913);
            this.lvGespeicherteAngebote.TabIndex = 2;
            this.lvGespeicherteAngebote.UseCompatibleStateImageBehavior = false;
            this.lvGespeicherteAngebote.View = System.Windows.Forms.View.Details;
            this.lvGespeicherteAngebote.SelectedIndexChanged += new System.EventHandler(this.lvGespeicherteAngebote_SelectedIndexChanged);
            // 
            // colGAVon
            // 
            this.colGAVon.Text = "Anreise";
            this.colGAVon.Width = 100;
            // 
            // colGABis
            // 
            this.colGABis.Text = "Abreise";
            this.colGABis.Width = 100;
            // 
            // colGAUeb
            // 
            this.colGAUeb.Text = "Üb.";
            // 
            // colGAPreis
            // 
            this.colGAPreis.Text = "Gesamtpreis";
            this.colGAPreis.Width = 100;
            // 
            // colGALtztAend
            // 
            this.colGALtztAend.Text = "ltzt. Änderung";
            this.colGALtztAend.Width = 140;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAngebotelisteAktualisieren});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(531, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnAngebotelisteAktualisieren
            // 
            this.tsbtnAngebotelisteAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAngebotelisteAktualisieren.Image")));
            this.tsbtnAngebotelisteAktualisieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAngebotelisteAktualisieren.Name = "tsbtnAngebotelisteAktualisieren";
            this.tsbtnAngebotelisteAktualisieren.Size = new System.Drawing.Size(95, 22);
            this.tsbtnAngebotelisteAktualisieren.Text = "Aktualisieren";
            this.tsbtnAngebotelisteAktualisieren.Click += new System.EventHandler(this.tsbtnAngebotelisteAktualisieren_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AngebotErstellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 969);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AngebotErstellen";
            this.Text = "Angebot erstellen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AngebotErstellen_FormClosing);
            this.Resize += new System.EventHandler(this.AngebotErstellen_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpAufenthalt.ResumeLayout(false);
            this.tpAufenthalt.PerformLayout();
            this.tpZusatzleistung.ResumeLayout(false);
            this.tpZusatzleistung.PerformLayout();
            this.tpZusatztext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel0)).EndInit();
            this.uiPanel0.ResumeLayout(false);
            this.uiPanel0Container.ResumeLayout(false);
            this.uiPanel0Container.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
