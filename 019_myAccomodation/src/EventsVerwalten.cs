/*
 * Window for managing events. A left panel lists every stored event as a ucEventItem, the upper
 * right holds the fields of one event, and the lower right list shows that event's seat categories
 * with up to five prices each. loadEvent fills the fields and categories, and m_dCurrentEventId
 * tracks the event being shown, with 0 meaning a new one not yet saved. The Enabled state of the
 * category toolbar doubles as the edit permission that the double-click handler checks. Categories
 * are edited in place: setEditMode lays hidden text boxes and two buttons over a list row,
 * btnSave_Click or btnDelete_Click writes the change through EventKategorienBean, and
 * unsetEditMode hides them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class EventsVerwalten : Form
    {
        /// <summary>
        /// Owning main window. It supplies the current mandant, the logged-in user's id for the
        /// lastchange fields, and the window list that FormClosing updates.
        /// </summary>
        private MainForm m_f;
        private database m_db;
        private ucEventItem uc;
        /// <summary>
        /// Data-access helpers. Each is built once in the constructor on the shared database
        /// handle, and every load and save in this form goes through them.
        /// </summary>
        private EventBean m_eb;
        private EventKategorienBean m_ekb;
        private EventArtenBean m_eab;
        private ZusatzleistungenBean m_zlb;

        /// <summary>
        /// Control fields are assigned in InitializeComponent, in the designer part of this partial
        /// class, and must not be used before that call.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnEventSpeichern;
        private System.Windows.Forms.TextBox tbBezeichnung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvEventKat;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colAktion1;
        private System.Windows.Forms.ColumnHeader colAktion2;
        private System.Windows.Forms.ToolStrip tsEventKatButtons;
        private System.Windows.Forms.ComboBox cbEventArt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbAnmeldung;
        private System.Windows.Forms.TextBox tbBeschreibung;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbEventEndeUhrzeit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbEventStartUhrzeit;
        private System.Windows.Forms.DateTimePicker dtpEventEnde;
        private System.Windows.Forms.DateTimePicker dtpEventStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader colMaxPers;
        private System.Windows.Forms.ColumnHeader colPreis1;
        private System.Windows.Forms.ColumnHeader colPreisinfo1;
        private System.Windows.Forms.ColumnHeader colPreis2;
        private System.Windows.Forms.ColumnHeader colPreisinfo2;
        private System.Windows.Forms.ColumnHeader colPreis3;
        private System.Windows.Forms.ColumnHeader colPreisinfo3;
        private System.Windows.Forms.ColumnHeader colPreis4;
        private System.Windows.Forms.ColumnHeader colPreisinfo4;
        private System.Windows.Forms.ColumnHeader colPreis5;
        private System.Windows.Forms.ColumnHeader colPreisinfo5;
        private System.Windows.Forms.ToolStripButton tsbtnNeuKat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuesEvent;
        private System.Windows.Forms.TextBox tbOrt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbPreisinfo5;
        private System.Windows.Forms.TextBox tbPreis5;
        private System.Windows.Forms.TextBox tbPreisinfo4;
        private System.Windows.Forms.TextBox tbPreis4;
        private System.Windows.Forms.TextBox tbPreisinfo3;
        private System.Windows.Forms.TextBox tbPreis3;
        private System.Windows.Forms.TextBox tbPreisinfo2;
        private System.Windows.Forms.TextBox tbPreis2;
        private System.Windows.Forms.TextBox tbPreisinfo1;
        private System.Windows.Forms.TextBox tbPreis1;
        private System.Windows.Forms.TextBox tbMaxPers;
        private System.Windows.Forms.TextBox tbKategorie;
        private System.Windows.Forms.ComboBox cbZusatzleistung;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbTnUnbegrenzt;
        private System.Windows.Forms.CheckBox cbEventBuchbar;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMindPersonen;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbEventGruppe;
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// Id of the event in the upper panel. 0 marks a new, unsaved event:
        /// btnEventSpeichern_Click passes it to EventBean.save and uses it to choose between the
        /// new-event path and the update path. New categories are attached to this id.
        /// </summary>
        public int m_dCurrentEventId { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls it
        /// creates. The event save button stays disabled until loadEvent with bEdit true or the
        /// new-event button enables it.
        /// </summary>
        public EventsVerwalten(MainForm f, database db)
        {
            InitializeComponent();

            this.m_f = f;
            this.m_db = db;

            this.m_eb = new EventBean(this.m_db);
            this.m_ekb = new EventKategorienBean(this.m_db);
            this.m_eab = new EventArtenBean(this.m_db);
            this.m_zlb = new ZusatzleistungenBean(this.m_db);

            btnEventSpeichern.Enabled = false;

            this.fill();
            this.fillEventarten();
            this.fillZusatzleistungen();
        }

        /// <summary>
        /// Rebuilds the event type combo from all stored types. Each entry is a ComboValue pairing
        /// the shown name with the id that btnEventSpeichern_Click reads back through SelectedItem.
        /// </summary>
        private void fillEventarten()
        {
            this.cbEventArt.Items.Clear();
            foreach (EventArtenStruct s in this.m_eab.getArten())
            {
                this.cbEventArt.Items.Add(new ComboValue(s.Bezeichnung, s.Id));
            }
        }

        /// <summary>
        /// Same pattern as fillEventarten, but only the additional services of the current mandant
        /// are listed.
        /// </summary>
        private void fillZusatzleistungen()
        {
            this.cbZusatzleistung.Items.Clear();
            foreach(ZusatzleistungenStruct s in this.m_zlb.getZusatzleistungen(this.m_f.getCurrentMandant()))
            {
                this.cbZusatzleistung.Items.Add(new ComboValue(s.Bezeichnung,s.Id));
            }
        }

        /// <summary>
        /// Rebuilds the left panel from scratch. It is called again after each event save, so new
        /// or renamed events show up. Each item gets this form and the panel width.
        /// </summary>
        private void fill()
        {
            this.flowLayoutPanel1.Controls.Clear();

            foreach (EventStruct s in this.m_eb.getEvents())
            {
                this.flowLayoutPanel1.Controls.Add(new ucEventItem(this, s.Id, s.EventGruppe, s.Bezeichnung, s.EventStart, s.EventEnde, s.EventOrt, flowLayoutPanel1.Width));                
            }
        }

        /// <summary>
        /// Deletes the event in storage first, then drops its tile from the left panel without
        /// rebuilding the whole list.
        /// </summary>
        public void deleteEvent(int eventid)
        {
            this.m_eb.delete(eventid);

            // After deleting the event shown, the form still shows the old values, but with the
            // id at 0 a later save creates a new event.
            if (this.m_dCurrentEventId == eventid)
                this.m_dCurrentEventId = 0;

            //Event aus flowpanel entfernen
            foreach (object obj in this.flowLayoutPanel1.Controls)
            {
                // Controls are matched by the runtime type name, so only ucEventItem tiles are
                // cast and checked. Any other control in the panel is skipped.
                if (obj.GetType().Name.Equals("ucEventItem"))
                {
                    if (((ucEventItem)obj).EventId == eventid)
                    {
                        this.flowLayoutPanel1.Controls.Remove((ucEventItem)obj);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the back colour of every event tile to the system Control colour. loadEvent calls
        /// it for read-only viewing.
        /// </summary>
        private void clearColors()
        {
            foreach(object obj in this.flowLayoutPanel1.Controls)
            {
                if (obj.GetType().Name.Equals("ucEventItem"))
                {
                     ((ucEventItem)obj).BackColor = Color.FromName("Control");
                }
            }
        }

        /// <summary>
        /// Shows an event. bEdit false gives a read-only view: tile colours are reset, the category
        /// toolbar is disabled, and the save button is disabled. bEdit true enables both. The
        /// toolbar must be set after loadEventData, because fillEventKats always enables it, so the
        /// reverse order would leave a read-only view editable.
        /// </summary>
        public void loadEvent(int eventid,bool bEdit)
        {
            loadEventData(this.m_eb.getEvent(eventid));

            // Hides any category editor left open over the previous event's rows, whose list has
            // just been rebuilt.
            unsetEditMode();

            if (!bEdit)
            {
                clearColors();
                this.tsEventKatButtons.Enabled = false;
            }
            else
            {
                this.tsEventKatButtons.Enabled = true;              
            }

            m_dCurrentEventId = eventid;

            if (bEdit)
                this.btnEventSpeichern.Enabled = true;
            else
                this.btnEventSpeichern.Enabled = false;
        }

        /// <summary>
        /// Copies a stored event into the controls. Int flags are shown as checked only when they
        /// equal 1. A start or end equal to Util.getMinDate counts as unset: the picker then shows
        /// today and the time box stays empty.
        /// </summary>
        private void loadEventData(EventStruct es)
        {
            this.tbBezeichnung.Text = es.Bezeichnung;
            this.tbEventGruppe.Text = es.EventGruppe;
            this.cbAnmeldung.Checked = es.Anmeldung == 1;
            // Clears the old selection before Util.selectComboBoxValue looks up the stored id, so
            // the previous event's choice is not carried over.
            this.cbZusatzleistung.SelectedIndex = -1;
            Util.selectComboBoxValue(this.cbZusatzleistung, es.ZusatzleistungId);
            this.cbEventArt.SelectedIndex = -1;
            Util.selectComboBoxValue(this.cbEventArt,es.Eventart);            

            this.dtpEventStart.Value = es.EventStart.Equals(Util.getMinDate()) ? DateTime.Today : es.EventStart;
            this.dtpEventEnde.Value = es.EventEnde.Equals(Util.getMinDate()) ? DateTime.Today : es.EventEnde;

            // ToShortTimeString uses the current culture, and so does DateTime.Parse in
            // btnEventSpeichern_Click, so a shown time can be saved again without change.
            this.tbEventStartUhrzeit.Text = es.EventStart.Equals(Util.getMinDate()) ? "" : es.EventStart.ToShortTimeString();
            this.tbEventEndeUhrzeit.Text = es.EventEnde.Equals(Util.getMinDate()) ? "" : es.EventEnde.ToShortTimeString();

            this.tbBeschreibung.Text = es.Beschreibung;
            this.tbOrt.Text = es.EventOrt;

            this.cbEventBuchbar.Checked = es.Buchbar == 1;
            this.cbTnUnbegrenzt.Checked = es.TnUnbegrenzt == 1;
            this.tbMindPersonen.Text = String.Format("{0}", es.MindPers);

            // Also loads the event's categories. For a new empty EventStruct this lists whatever
            // categories match its default id.
            this.fillEventKats(es.Id);
        }

        /// <summary>
        /// Enables the category toolbar on every call. This is why callers that want a read-only
        /// view disable it again afterwards.
        /// </summary>
        private void fillEventKats(int eventid)
        {
            this.tsEventKatButtons.Enabled = true;   
            this.lvEventKat.Items.Clear();

            foreach (EventKategorienStruct k in this.m_ekb.getEventkategorien(eventid))
            {
                this.addListViewItem(k, false);
            }
        }

        /// <summary>
        /// Builds one row with 14 cells in the column order of lvEventKat: name, max persons, five
        /// price and price-info pairs, then two empty cells where setEditMode places the save and
        /// delete buttons. The struct is kept in Tag so setEditMode can read its Id.
        /// </summary>
        private void addListViewItem(EventKategorienStruct k,bool bNew)
        {
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            lvi = new ListViewItem();
            lvi.Text = k.Bezeichnung;
            lvi.Tag = k;

            lvsi = new ListViewItem.ListViewSubItem();
            // Prices use the "0.00" format, so 12.5 appears as 12.50, with the culture's decimal
            // separator. The max persons count is shown as a plain number.
            lvsi.Text = String.Format("{0}",k.MaxPers);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}",k.Preis1);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = k.Preisinfo1;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}", k.Preis2);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = k.Preisinfo2;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}", k.Preis3);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = k.Preisinfo3;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}", k.Preis4);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = k.Preisinfo4;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = String.Format("{0:0.00}", k.Preis5);
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = k.Preisinfo5;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            // A new row goes to index 0, which tsbtnNeuKat_Click relies on when it opens the
            // editor on Items[0]. Stored rows keep the order the bean returns.
            if (bNew)
                this.lvEventKat.Items.Insert(0, lvi);
            else
                this.lvEventKat.Items.Add(lvi);
        }

        /// <summary>
        /// Validates and saves the event in the upper panel, then may add a placeholder booking and
        /// reloads the views. All checks run before anything is saved, so every faulty field gets
        /// its own error icon at once.
        /// </summary>
        private void btnEventSpeichern_Click(object sender, EventArgs e)
        {
            this.errorProvider1.Clear();
            // The ErrorProvider's Tag serves as the "any error" flag. It must be reset to a bool
            // here, because the cast further down would fail on null.
            this.errorProvider1.Tag = false;

            if (this.tbBezeichnung.Text.Trim().Length == 0)
            {
                this.errorProvider1.SetError(this.tbBezeichnung, "Sie müssen eine Bezeichnung eingeben!");
                this.errorProvider1.Tag = true;
            }

            try
            {
                // The picker's short date and the typed time are joined and parsed, for example
                // the date followed by " 18:30". The result is discarded; only the FormatException
                // matters. Text such as "25:00" marks the time box.
                DateTime.Parse(String.Format("{0} {1}", dtpEventStart.Value.ToShortDateString(), this.tbEventStartUhrzeit.Text));
            }
            catch (FormatException ex)
            {                
                this.errorProvider1.SetError(this.tbEventStartUhrzeit, "Bitte eine korrekte Uhrzeit eingeben!");
                this.errorProvider1.Tag = true;
            }

            try
            {
                DateTime.Parse(String.Format("{0} {1}", dtpEventEnde.Value.ToShortDateString(), this.tbEventEndeUhrzeit.Text));
            }
            catch (FormatException ex)
            {
                this.errorProvider1.SetError(this.tbEventEndeUhrzeit, "Bitte eine korrekte Uhrzeit eingeben!");
                this.errorProvider1.Tag = true;
            }


            // The fields are only read when no check failed, so the two DateTime.Parse calls below
            // are not expected to fail.
            if (!(bool)this.errorProvider1.Tag)
            {
                EventStruct es = new EventStruct();

                es.Id = m_dCurrentEventId;
                es.EventGruppe = this.tbEventGruppe.Text;
                // With no combo selection, 0 is stored as the type or service id.
                es.Eventart = this.cbEventArt.SelectedItem != null ? ((ComboValue)this.cbEventArt.SelectedItem).Value : 0;
                es.ZusatzleistungId = this.cbZusatzleistung.SelectedItem != null ? ((ComboValue)this.cbZusatzleistung.SelectedItem).Value : 0;                
                es.EventOrt = this.tbOrt.Text;
                es.EventStart = DateTime.Parse(String.Format("{0} {1}",dtpEventStart.Value.ToShortDateString(),this.tbEventStartUhrzeit.Text));
                es.EventEnde = DateTime.Parse(String.Format("{0} {1}",dtpEventEnde.Value.ToShortDateString(),this.tbEventEndeUhrzeit.Text));
                es.Status = Constants.STATUS_GUELTIG;
                es.Anmeldung = this.cbAnmeldung.Checked ? 1 : 0;
                es.Beschreibung = this.tbBeschreibung.Text;
                es.Bezeichnung = this.tbBezeichnung.Text;
                es.Buchbar = this.cbEventBuchbar.Checked ? 1 : 0;
                es.TnUnbegrenzt = this.cbTnUnbegrenzt.Checked ? 1 : 0;
                es.Lastchange = DateTime.Now;
                es.LastchangeUserId = this.m_f.m_userinfo.Id;
                try
                {
                    // Text in the minimum persons box that is not a number, including an empty
                    // box, is saved as 0.
                    es.MindPers = int.Parse(this.tbMindPersonen.Text);
                }
                catch (FormatException ex1)
                {
                    es.MindPers = 0;
                }

                


                // From here on the code works with es.Id, not m_dCurrentEventId, for the
                // placeholder booking and for reloading a new event.
                if (this.m_eb.save(es,m_dCurrentEventId))
                {
                    // Only for events that cannot be booked, and only when the event has no
                    // occupancy rows yet. A single row with Info "Dummy" and the fixed early Von
                    // and Bis below is then stored for the current mandant, so repeated saves add
                    // at most one.
                    if (es.Buchbar == 0)
                    {
                        EventBelegungenBean ebb = new EventBelegungenBean(this.m_db);

                        //wenn kein Schnittpunkt gibt, muss Dummy-Buchung her, wesh alb anhaengen

                        if (ebb.getAllEventbelegungen(es.Id).Count == 0)
                        {
                            EventBelegungenStruct ebs = new EventBelegungenStruct();

                            ebs.Von = new DateTime(1900, 1, 1, 0, 0, 0);
                            ebs.Bis = new DateTime(1990, 1, 2, 0, 0, 0);
                            ebs.Lastchange = DateTime.Now;
                            ebs.LastchangeUser = this.m_f.m_userinfo.Id;
                            ebs.EventId = es.Id;
                            ebs.MandantId = this.m_f.getCurrentMandant();
                            ebs.Id = 0;
                            ebs.Info = "Dummy";

                            ebb.save(ebs);
                        }
                    }

                    // Rebuilds the left panel so name, group, place and dates of the saved event
                    // appear there.
                    this.fill();

                    // m_dCurrentEventId is still 0 here for a just-created event. loadEvent
                    // switches the form into edit mode for it and sets the id, so the next save is
                    // an update.
                    if (this.m_dCurrentEventId == 0)
                    {
                        if (es.Buchbar == 1)
                        {
                            MessageBox.Show("Achtung, buchbare Events benötigen mindestens einen Kategorieeintrag mit Preisgruppe. Bitte legen Sie im Anschluss mindestens eine Platzkategorie an.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        this.loadEvent(es.Id, true);
                    }
                    else                    
                    {
                        // For an existing bookable event, the hint is shown only when its list has
                        // no category rows.
                        if (this.lvEventKat.Items.Count == 0 && es.Buchbar == 1)
                        {
                            MessageBox.Show("Achtung, buchbare Events benötigen mindestens einen Kategorieeintrag mit Preisgruppe. Bitte legen Sie mindestens eine Platzkategorie an!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                  
                }
            }
        }

        /// <summary>
        /// Clears the fields by loading an empty EventStruct, marks the event as new with id 0, and
        /// allows saving. Category editing stays off until the event has been saved and reloaded,
        /// because new categories need an event id.
        /// </summary>
        private void tsbtnNeuesEvent_Click(object sender, EventArgs e)
        {
            this.loadEventData(new EventStruct());
            m_dCurrentEventId = 0;
            this.unsetEditMode();
            this.btnEventSpeichern.Enabled = true;
            // Must come after loadEventData, whose fillEventKats call enables the toolbar.
            this.tsEventKatButtons.Enabled = false;
        }

        /// <summary>
        /// Adds an empty row at the top and opens the editor on it at once. Its Tag is a fresh
        /// EventKategorienStruct, so btnSave_Click creates a new record when that struct's Id is
        /// not greater than 0.
        /// </summary>
        private void tsbtnNeuKat_Click(object sender, EventArgs e)
        {            
            this.addListViewItem(new EventKategorienStruct(),true);
            this.setEditMode(this.lvEventKat.Items[0]);
        }

        /// <summary>
        /// Writes the row being edited. btnSave.Tag holds the category id that setEditMode set. An
        /// id above 0 loads the stored record and overwrites its fields; otherwise a new record is
        /// made for the current event and mandant.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.tbKategorie.Text.Trim().Length == 0)
            {
                MessageBox.Show("Es muss eine Bezeichnung für Kat./Platz angegeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            EventKategorienStruct ek = null;

            if ((int)this.btnSave.Tag > 0)
            {
                ek = this.m_ekb.getEventkategorie((int)this.btnSave.Tag);
            }
            else
            {
                ek = new EventKategorienStruct();
                ek.Id = 0;
                ek.EventId = this.m_dCurrentEventId;
                ek.MandantId = this.m_f.getCurrentMandant();
            }

            ek.Status = Constants.STATUS_GUELTIG;

            // Only FormatException is caught. Empty or non-numeric input leaves MaxPers at its
            // previous value, which is the stored value for an existing category.
            try
            {
                ek.MaxPers = int.Parse(this.tbMaxPers.Text);
            }
            catch (FormatException ex)
            {
            }

            ek.Lastchange = DateTime.Now;
            ek.LastchangeUser = this.m_f.m_userinfo.Id;

            ek.Bezeichnung = this.tbKategorie.Text;

            // Each price is parsed with the current culture, matching the "0.00" text the list
            // shows. Input that does not parse keeps the earlier price, as with MaxPers.
            try
            {
                ek.Preis1 = double.Parse(this.tbPreis1.Text);
            }
            catch (FormatException ex)
            { 
            }
            ek.Preisinfo1 = this.tbPreisinfo1.Text;

            try
            {
                ek.Preis2 = double.Parse(this.tbPreis2.Text);
            }
            catch (FormatException ex)
            {
            }
            ek.Preisinfo2 = this.tbPreisinfo2.Text;

            try
            {
                ek.Preis3 = double.Parse(this.tbPreis3.Text);
            }
            catch (FormatException ex)
            {
            }
            ek.Preisinfo3 = this.tbPreisinfo3.Text;

            try
            {
                ek.Preis4 = double.Parse(this.tbPreis4.Text);
            }
            catch (FormatException ex)
            {
            }
            ek.Preisinfo4 = this.tbPreisinfo4.Text;

            try
            {
                ek.Preis5 = double.Parse(this.tbPreis5.Text);
            }
            catch (FormatException ex)
            {
            }
            ek.Preisinfo5 = this.tbPreisinfo5.Text;

            // After saving, the editor is hidden and the list is rebuilt from storage, so the row
            // shows the values as saved.
            this.m_ekb.save(ek, ek.Id);

            this.unsetEditMode();

            this.fillEventKats(this.m_dCurrentEventId);
        }

        /// <summary>
        /// A Tag of 0 belongs to a row never saved. Nothing is deleted then, and the reload from
        /// storage simply drops that row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if ((int)this.btnDelete.Tag > 0)
            {
                this.m_ekb.delete((int)this.btnDelete.Tag);
            }

            this.fillEventKats(this.m_dCurrentEventId);

            this.unsetEditMode();
        }

        /// <summary>
        /// Hides every control that setEditMode laid over the list. It is also called whenever the
        /// list is rebuilt, since the old placement would no longer match a row.
        /// </summary>
        private void unsetEditMode()
        {
            //alle Controls im Editiermodus unsichtbar machen

            this.btnSave.Visible = false;
            this.btnDelete.Visible = false;

            this.tbKategorie.Visible = false;
            this.tbMaxPers.Visible = false;
            this.tbPreis1.Visible = false;
            this.tbPreisinfo1.Visible = false;
            this.tbPreis2.Visible = false;
            this.tbPreisinfo2.Visible = false;
            this.tbPreis3.Visible = false;
            this.tbPreisinfo3.Visible = false;
            this.tbPreis4.Visible = false;
            this.tbPreisinfo4.Visible = false;
            this.tbPreis5.Visible = false;
            this.tbPreisinfo5.Visible = false;
        }

        /// <summary>
        /// Opens the editor only when the category toolbar is enabled, which loadEvent grants for
        /// bEdit true. A double-click on empty space, where the hit test finds no item or sub-item,
        /// does nothing.
        /// </summary>
        private void lvEventKat_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Edit-modus an- und Fokus setzen
            if (this.tsEventKatButtons.Enabled)
            {
                ListViewHitTestInfo lvhti = this.lvEventKat.HitTest(e.X, e.Y);

                if (lvhti.Item == null)
                {
                    return;
                }

                if (lvhti.SubItem == null)
                {
                    return;
                }

                this.setEditMode(lvhti.Item);
            }
            else
            {
                MessageBox.Show("Event bitte zuerst mit dem Stiftsymbol zum editieren freigeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lays one edit control over each cell of the row. Cell bounds are relative to the list
        /// view, so the list view's Left and Top are added, which fits because the edit controls
        /// sit in the same panel as lvEventKat. Each box keeps its designer width and takes the
        /// cell's height. Cells 0 to 11 get text boxes holding the shown text, and cells 12 and 13
        /// get the save and delete buttons.
        /// </summary>
        private void setEditMode(ListViewItem item)
        {
            //alle Edit-Controls setzen

            int width = 0;
            int left = 0;
            ListViewItem.ListViewSubItem lvsi = null;


            width = this.tbKategorie.Width;
            lvsi = item.SubItems[0];
            left = lvsi.Bounds.Left + 2;
            this.tbKategorie.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbKategorie.Text = lvsi.Text;
            this.tbKategorie.Tag = item.Tag;
            this.tbKategorie.Show();
            // Each box takes focus right after it is shown, so focus moves along the row and ends
            // on the last box that gets Focus.
            this.tbKategorie.Focus();

            width = this.tbMaxPers.Width;
            lvsi = item.SubItems[1];
            left = lvsi.Bounds.Left + 2;
            this.tbMaxPers.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbMaxPers.Text = lvsi.Text;
            this.tbMaxPers.Show();
            this.tbMaxPers.Focus();
            
            width = this.tbPreis1.Width;
            lvsi = item.SubItems[2];
            left = lvsi.Bounds.Left + 2;
            this.tbPreis1.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreis1.Text = lvsi.Text;
            this.tbPreis1.Show();
            this.tbPreis1.Focus();

            width = this.tbPreisinfo1.Width;
            lvsi = item.SubItems[3];
            left = lvsi.Bounds.Left + 2;
            this.tbPreisinfo1.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreisinfo1.Text = lvsi.Text;
            this.tbPreisinfo1.Show();
            this.tbPreisinfo1.Focus();

            width = this.tbPreis2.Width;
            lvsi = item.SubItems[4];
            left = lvsi.Bounds.Left + 2;
            this.tbPreis2.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreis2.Text = lvsi.Text;
            this.tbPreis2.Show();
            this.tbPreis2.Focus();

            width = this.tbPreisinfo2.Width;
            lvsi = item.SubItems[5];
            left = lvsi.Bounds.Left + 2;
            this.tbPreisinfo2.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreisinfo2.Text = lvsi.Text;
            this.tbPreisinfo2.Show();
            this.tbPreisinfo2.Focus();

            width = this.tbPreis3.Width;
            lvsi = item.SubItems[6];
            left = lvsi.Bounds.Left + 2;
            this.tbPreis3.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreis3.Text = lvsi.Text;
            this.tbPreis3.Show();
            this.tbPreis3.Focus();

            width = this.tbPreisinfo3.Width;
            lvsi = item.SubItems[7];
            left = lvsi.Bounds.Left + 2;
            this.tbPreisinfo3.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreisinfo3.Text = lvsi.Text;
            this.tbPreisinfo3.Show();
            this.tbPreisinfo3.Focus();

            width = this.tbPreis4.Width;
            lvsi = item.SubItems[8];
            left = lvsi.Bounds.Left + 2;
            this.tbPreis4.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreis4.Text = lvsi.Text;
            this.tbPreis4.Show();
            this.tbPreis4.Focus();

            width = this.tbPreisinfo4.Width;
            lvsi = item.SubItems[9];
            left = lvsi.Bounds.Left + 2;
            this.tbPreisinfo4.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreisinfo4.Text = lvsi.Text;
            this.tbPreisinfo4.Show();
            this.tbPreisinfo4.Focus();

            width = this.tbPreis5.Width;
            lvsi = item.SubItems[10];
            left = lvsi.Bounds.Left + 2;
            this.tbPreis5.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreis5.Text = lvsi.Text;
            this.tbPreis5.Show();
            this.tbPreis5.Focus();

            width = this.tbPreisinfo5.Width;
            lvsi = item.SubItems[11];
            left = lvsi.Bounds.Left + 2;
            this.tbPreisinfo5.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height);
            this.tbPreisinfo5.Text = lvsi.Text;
            this.tbPreisinfo5.Show();
            this.tbPreisinfo5.Focus();

            width = this.btnSave.Width;
            lvsi = item.SubItems[12];
            left = lvsi.Bounds.Left + 4;
            this.btnSave.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height + 2);
            // Both buttons carry the category id, or 0 when the row has no Tag. Their click
            // handlers read this value to choose between update and insert, or whether to delete
            // anything.
            this.btnSave.Tag = item.Tag != null ? ((EventKategorienStruct)item.Tag).Id : 0;
            this.btnSave.Show();

            width = this.btnDelete.Width;
            lvsi = item.SubItems[13];
            left = lvsi.Bounds.Left + 4;
            this.btnDelete.SetBounds(left + this.lvEventKat.Left, lvsi.Bounds.Top + this.lvEventKat.Top, width, lvsi.Bounds.Height + 2);
            this.btnDelete.Tag = item.Tag != null ? ((EventKategorienStruct)item.Tag).Id : 0;
            this.btnDelete.Show();
        }

        /// <summary>
        /// Tag must hold the ToolStripItem that represents this window in the main form's window
        /// list. The cast fails if it holds anything else.
        /// </summary>
        private void EventsVerwalten_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        /// <summary>
        /// Keeps the end date from falling before the start date. If the start moves past the end,
        /// the end is set to the start. Only a change of the start date triggers this check.
        /// </summary>
        private void dtpEventStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.dtpEventEnde.Value.CompareTo(this.dtpEventStart.Value) < 0)
            {
                this.dtpEventEnde.Value = this.dtpEventStart.Value;
            }
        }
    }


}
