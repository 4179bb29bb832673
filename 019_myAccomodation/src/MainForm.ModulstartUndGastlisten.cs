/*
 * Opens the main window's module screens and prints the arrival, departure and birthday lists.
 * Most start methods follow one pattern. They check a permission on m_userinfo and create the
 * screen only when its field is null or disposed. The new screen is shown as a maximized MDI child
 * hidden from the taskbar, gets a tsFenster entry whose ToolStripItem is stored in its Tag, and is
 * then brought to front. The print methods read ParameterBean settings to pick a Crystal report
 * file and a record selection formula, and show panel1 as a busy indicator around the work. They
 * preview the report when no printer name is passed and print to the named printer otherwise.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using myAccomodation;
using myAccomodationStatCore;
using DatabaseHandling;

namespace myAccomodation
{
	public partial class MainForm : Form
	{
        #region andere Forms aufrufen

        /// <summary>
        /// Opens or refocuses the guest data screen; without darfGastdatenVerwalten the user gets a
        /// message and nothing opens. The null-or-IsDisposed test lets the same field be reused
        /// after the window is closed, because a closed non-modal form is disposed and has to be
        /// rebuilt.
        /// </summary>
        public void startGastdaten()
		{
			if (!m_userinfo.darfGastdatenVerwalten())
			{
				MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			if (dlgGastdaten == null || dlgGastdaten.IsDisposed)
			{
				dlgGastdaten = new Gastdaten(this, m_db);
				dlgGastdaten.MdiParent = this;
				dlgGastdaten.WindowState = FormWindowState.Maximized;
				dlgGastdaten.ShowInTaskbar = false;
				dlgGastdaten.Show();
				// The entry uses image 5 and ActivateGastdaten as its click handler. Tag is set
				// after Show, so the entry takes the window's Text as it is at that point, and
				// keeping the item in Tag ties the window to its list entry.
				dlgGastdaten.Tag = tsFenster.Items.Add(dlgGastdaten.Text, imageList1.Images[5], new EventHandler(ActivateGastdaten));
				// Shrinking and regrowing the width by one pixel leaves the size unchanged but
				// runs the form through its resize handling twice, right after the maximized child
				// appears; among the start methods only this one does it.
				Width -= 1;
				Width += 1;
			}
			dlgGastdaten.BringToFront();
		}

		#region Editor
		/// <summary>
		/// Opens the multi-document editor as its own top-level window: unlike the other screens it
		/// gets no MdiParent, no maximized state and no database. All event hookups happen only on
		/// creation, so a second click just brings the existing editor forward without attaching
		/// the handlers twice.
		/// </summary>
		private void btnTextverarbeitungStarten_Click(object sender, CommandEventArgs e)
		{
			if (dlgEditorMulti == null || dlgEditorMulti.IsDisposed)
			{
				dlgEditorMulti = new SollaVio.EditorMulti();
				dlgEditorMulti.setTitel("Editor");

				dlgEditorMulti.Show();

				dlgEditorMulti.Tag = tsFenster.Items.Add(dlgEditorMulti.Text, imageList1.Images[5], new EventHandler(ActivateEditorMulti));
				// Closing the editor removes its entry. Text changes, the inner editor closing and
				// documents being added to or removed from tsDokumente all route to
				// changeTsFenster, so the entry's label follows the open document count.
				dlgEditorMulti.FormClosing += new FormClosingEventHandler(EditorMultiIsClosing);
				dlgEditorMulti.TextChanged += EditorMultiTextChanged;
				dlgEditorMulti.ed1.FormClosing += EditorMultiControlClosing;
				dlgEditorMulti.tsDokumente.ItemAdded += documentAdded;
				dlgEditorMulti.tsDokumente.ItemRemoved += documentRemoved;
			}
			dlgEditorMulti.BringToFront();
        }
        /// <summary>
        /// Relies on Tag still holding the ToolStripItem stored at creation; removeFromFensterliste
        /// takes that item out of the window list.
        /// </summary>
        private void EditorMultiIsClosing (object sender, EventArgs e)
        {
			removeFromFensterliste((ToolStripItem)(dlgEditorMulti.Tag));
        }

		private void EditorMultiControlClosing(object sender, EventArgs e)
		{
			changeTsFenster();
		}
		private void EditorMultiTextChanged(object sender, EventArgs e)
        {
            changeTsFenster();
        }
		private void documentAdded(object sender, EventArgs e)
        {
			changeTsFenster();
        }

		private void documentRemoved(object sender, EventArgs e)
        {
			changeTsFenster();
        }
		/// <summary>
		/// Relabels the editor's window list entry with the count from getCntEditors, e.g. three
		/// open documents give "Dokumente (3)", and calls Update so the strip repaints at once. The
		/// callers are attached only after Tag has been set, so the cast finds the item.
		/// </summary>
		private void changeTsFenster ()
        {
			((ToolStripItem)dlgEditorMulti.Tag).Text = String.Format("Dokumente ({0})", dlgEditorMulti.getCntEditors());
			tsFenster.Update();
		}
		#endregion


		/// <summary>
		/// Same open-or-refocus pattern for template management, gated by darfVorlagenVerwalten;
		/// unlike startGastdaten it does not nudge the width.
		/// </summary>
		private void btnVorlagenVerwalten_Click(object sender, CommandEventArgs e)
		{
			if (!m_userinfo.darfVorlagenVerwalten())
			{
				MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			if (dlgVorlagen == null || dlgVorlagen.IsDisposed)
			{
				dlgVorlagen = new VorlagenVerwalten(this, m_db);
				dlgVorlagen.MdiParent = this;
				dlgVorlagen.WindowState = FormWindowState.Maximized;
				dlgVorlagen.ShowInTaskbar = false;
				dlgVorlagen.Show();
				dlgVorlagen.Tag = tsFenster.Items.Add(dlgVorlagen.Text, imageList1.Images[5], new EventHandler(ActivateVorlagen));
			}
			dlgVorlagen.BringToFront();
		}

		/// <summary>
		/// Acts once per timer start: disabling the timer first stops further ticks. Growing and
		/// then shrinking the height by one pixel leaves the size as it was, while running the form
		/// through its resize handling twice.
		/// </summary>
		private void ribbonMinimizer_Tick(object sender, EventArgs e)
		{
			ribbonMinimizer.Enabled = false;
			Height += 1;
			Height -= 1;
		}

		/// <summary>
		/// Opens the offer screen under the bookings permission. angebotid is applied whether the
		/// window is new or already open. Any value above zero loads that offer into it, while zero
		/// or a negative value just shows the screen as it is.
		/// </summary>
		public void startAngebot(int angebotid)
		{
			if (!m_userinfo.darfBelegungenVerwalten())
			{
				MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			if (dlgAngebote == null || dlgAngebote.IsDisposed)
			{
				dlgAngebote = new AngebotErstellen(this, m_db);
				dlgAngebote.MdiParent = this;
				dlgAngebote.WindowState = FormWindowState.Maximized;
				dlgAngebote.ShowInTaskbar = false;
				dlgAngebote.Show();
				dlgAngebote.Tag = tsFenster.Items.Add(dlgAngebote.Text, imageList1.Images[5], new EventHandler(ActivateAngebote));
			}

			if (angebotid > 0)
			{
				dlgAngebote.loadAngebot(angebotid);
			}

			dlgAngebote.BringToFront();
		}

        /// <summary>
        /// The daily closing and its archive (next method) both require darfTagesabschluss, but
        /// each keeps its own field and list entry, so both can be open at once.
        /// </summary>
        public void startTagesabschluss()
        {
            if (!m_userinfo.darfTagesabschluss())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgTagAbschl == null || dlgTagAbschl.IsDisposed)
            {
                dlgTagAbschl = new Tagesabschluss(this, m_db);
                dlgTagAbschl.MdiParent = this;
                dlgTagAbschl.WindowState = FormWindowState.Maximized;
                dlgTagAbschl.ShowInTaskbar = false;
                dlgTagAbschl.Show();
                dlgTagAbschl.Tag = tsFenster.Items.Add(dlgTagAbschl.Text, imageList1.Images[5], new EventHandler(ActivateTagAbschl));
            }
            dlgTagAbschl.BringToFront();
        }

        public void startTagesabschlussArchiv()
        {
            if (!m_userinfo.darfTagesabschluss())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgTagAbschlArchiv == null || dlgTagAbschlArchiv.IsDisposed)
            {
                dlgTagAbschlArchiv = new TagesabschlussArchiv(this, m_db);
                dlgTagAbschlArchiv.MdiParent = this;
                dlgTagAbschlArchiv.WindowState = FormWindowState.Maximized;
                dlgTagAbschlArchiv.ShowInTaskbar = false;
                dlgTagAbschlArchiv.Show();
                dlgTagAbschlArchiv.Tag = tsFenster.Items.Add(dlgTagAbschlArchiv.Text, imageList1.Images[5], new EventHandler(ActivateTagAbschlArchiv));
            }
            dlgTagAbschlArchiv.BringToFront();
        }


        /// <summary>
        /// The switching screen and the meter reading screen below share the
        /// darfLeistungenVerwalten permission; each has its own field, activation handler and
        /// window list entry.
        /// </summary>
        public void startKNXSchalten ()
        {
            if (!m_userinfo.darfLeistungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgKBS == null || dlgKBS.IsDisposed)
            {
                dlgKBS = new KnxBaosSchalten(this, m_db);
                dlgKBS.MdiParent = this;
                dlgKBS.WindowState = FormWindowState.Maximized;
                dlgKBS.ShowInTaskbar = false;
                dlgKBS.Show();
                dlgKBS.Tag = tsFenster.Items.Add(dlgKBS.Text, imageList1.Images[5], new EventHandler(ActivateKBS));
            }
            dlgKBS.BringToFront();
        }


        public void startKNXZaehlerstaende()
        {
            if (!m_userinfo.darfLeistungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgKBZ == null || dlgKBZ.IsDisposed)
            {
                dlgKBZ = new KnxBaosMessen(this, m_db);
                dlgKBZ.MdiParent = this;
                dlgKBZ.WindowState = FormWindowState.Maximized;
                dlgKBZ.ShowInTaskbar = false;
                dlgKBZ.Show();
                dlgKBZ.Tag = tsFenster.Items.Add(dlgKBZ.Text, imageList1.Images[5], new EventHandler(ActivateKBZ));
            }
            dlgKBZ.BringToFront();
        }

        /// <summary>
        /// Accounts and balances are gated by the payment-entry permission darfZahlungErfassen
        /// rather than one of their own.
        /// </summary>
        public void startKontenUndSalden()
        {
            if (!m_userinfo.darfZahlungErfassen())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgKontenUndSalden == null || dlgKontenUndSalden.IsDisposed)
            {
                dlgKontenUndSalden = new KontenSalden(this, m_db);
                dlgKontenUndSalden.MdiParent = this;
                dlgKontenUndSalden.WindowState = FormWindowState.Maximized;
                dlgKontenUndSalden.ShowInTaskbar = false;
                dlgKontenUndSalden.Show();
                dlgKontenUndSalden.Tag = tsFenster.Items.Add(dlgKontenUndSalden.Text, imageList1.Images[5], new EventHandler(ActivateKontenUndSalden));
            }
            dlgKontenUndSalden.BringToFront();
        }

        /// <summary>
        /// Two separate stay statistics screens, Statistik here and StatistikAufenthalt in the next
        /// method, are both gated by darfUebernachtungStatistik and kept in separate fields.
        /// </summary>
        public void startAufenthaltStatistik()
        {
            if (!m_userinfo.darfUebernachtungStatistik())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgStatistik == null || dlgStatistik.IsDisposed)
            {
                dlgStatistik = new Statistik(this, m_db);
                dlgStatistik.MdiParent = this;
                dlgStatistik.WindowState = FormWindowState.Maximized;
                dlgStatistik.ShowInTaskbar = false;
                dlgStatistik.Show();
                dlgStatistik.Tag = tsFenster.Items.Add(dlgStatistik.Text, imageList1.Images[5], new EventHandler(ActivateStatistik));
            }
            dlgStatistik.BringToFront();
        }

		public void startAufenthaltStatistik2()
		{
            if (!m_userinfo.darfUebernachtungStatistik())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgStatistikAufenthalt == null || dlgStatistikAufenthalt.IsDisposed)
			{
				dlgStatistikAufenthalt = new StatistikAufenthalt(this, m_db);
				dlgStatistikAufenthalt.MdiParent = this;
				dlgStatistikAufenthalt.WindowState = FormWindowState.Maximized;
				dlgStatistikAufenthalt.ShowInTaskbar = false;
				dlgStatistikAufenthalt.Show();
				dlgStatistikAufenthalt.Tag = tsFenster.Items.Add(dlgStatistikAufenthalt.Text, imageList1.Images[5], new EventHandler(ActivateStatistikAufenthalt));
			}
			dlgStatistikAufenthalt.BringToFront();
		}

        /// <summary>
        /// Revenue statistics and the additional-services variant below share darfUmsatzStatistik
        /// but keep separate windows and list entries.
        /// </summary>
        public void startUmsatzStatistik()
        {
            if (!m_userinfo.darfUmsatzStatistik())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgStatistikUmsatz == null || dlgStatistikUmsatz.IsDisposed)
            {
                dlgStatistikUmsatz = new StatistikUmsatz(this, m_db);
                dlgStatistikUmsatz.MdiParent = this;
                dlgStatistikUmsatz.WindowState = FormWindowState.Maximized;
                dlgStatistikUmsatz.ShowInTaskbar = false;
                dlgStatistikUmsatz.Show();
                dlgStatistikUmsatz.Tag = tsFenster.Items.Add(dlgStatistikUmsatz.Text, imageList1.Images[5], new EventHandler(ActivateStatistikUmsatz));
            }
            dlgStatistikUmsatz.BringToFront();
        }

        public void startUmsatzStatistikZL()
        {
            if (!m_userinfo.darfUmsatzStatistik())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (dlgStatistikUmsatzZL == null || dlgStatistikUmsatzZL.IsDisposed)
            {
                dlgStatistikUmsatzZL = new StatistikZusatzleistungen(this, m_db);
                dlgStatistikUmsatzZL.MdiParent = this;
                dlgStatistikUmsatzZL.WindowState = FormWindowState.Maximized;
                dlgStatistikUmsatzZL.ShowInTaskbar = false;
                dlgStatistikUmsatzZL.Show();
                dlgStatistikUmsatzZL.Tag = tsFenster.Items.Add(dlgStatistikUmsatzZL.Text, imageList1.Images[5], new EventHandler(ActivateStatistikUmsatzZL));
            }
            dlgStatistikUmsatzZL.BringToFront();
        }

        /// <summary>
        /// Needs two checks in order: first the user permission, then Lizenz.AnbindungEStatistik.
        /// Without the licence flag an information message is shown and no window is created. The
        /// screen is built from the database, the current Mandant, sDatei and the stored settings
        /// data, and does not receive this form in its constructor.
        /// </summary>
        public void startEStatistik()
		{
            if (!m_userinfo.darfUebernachtungStatistik())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (Lizenz.AnbindungEStatistik)
			{                
                if (dlgEStatistik == null || dlgEStatistik.IsDisposed)
                {
                    dlgEStatistik = new eStatistikUebergabe (m_db, getCurrentMandant (), sDatei, settings.einst.data);
                    dlgEStatistik.MdiParent = this;
                    dlgEStatistik.WindowState = FormWindowState.Maximized;
                    dlgEStatistik.ShowInTaskbar = false;
                    dlgEStatistik.Show();
                    dlgEStatistik.Tag = tsFenster.Items.Add(dlgEStatistik.Text, imageList1.Images[5], new EventHandler(ActivateEStatistik));
                }
                dlgEStatistik.BringToFront();				
			}
			else
			{
				MessageBox.Show("Für dieses Modul ist leider keine Lizenz vorhanden! Wenden Sie sich bezgl. der Lizenierung an Ixsafen Systemtechnik.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

        /// <summary>
        /// Gated only by darfDatevExport. The export screen receives the current Mandant, the
        /// settings data and the user's Id, and like the statistics transfer it gets no reference
        /// to this form.
        /// </summary>
        public void startDatevExport()
        {
            if (!m_userinfo.darfDatevExport())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }            
                if (dlgDatevExport == null || dlgDatevExport.IsDisposed)
                {
                    dlgDatevExport = new DatevUebergabe(m_db, getCurrentMandant(), settings.einst.data, m_userinfo.Id);
                    dlgDatevExport.MdiParent = this;
                    dlgDatevExport.WindowState = FormWindowState.Maximized;
                    dlgDatevExport.ShowInTaskbar = false;
                    dlgDatevExport.Show();
                    dlgDatevExport.Tag = tsFenster.Items.Add(dlgDatevExport.Text, imageList1.Images[5], new EventHandler(ActivateDatevExport));
                }
                dlgDatevExport.BringToFront();
        }
        /// <summary>
        /// Guest mailing and the three event screens below open without any permission check, using
        /// the same reuse-or-create pattern.
        /// </summary>
        public void startGaesteMailing()
        {
            if (dlgGastinfoMailSenden == null || dlgGastinfoMailSenden.IsDisposed)
            {
                dlgGastinfoMailSenden = new GastinfoMailSenden(this, m_db);
                dlgGastinfoMailSenden.MdiParent = this;
                dlgGastinfoMailSenden.WindowState = FormWindowState.Maximized;
                dlgGastinfoMailSenden.ShowInTaskbar = false;
                dlgGastinfoMailSenden.Show();
                dlgGastinfoMailSenden.Tag = tsFenster.Items.Add(dlgGastinfoMailSenden.Text, imageList1.Images[5], new EventHandler(ActivateGastinfoMailSenden));
            }
            dlgGastinfoMailSenden.BringToFront();
        }

        public void startEventVerwalten()
        {
            if (dlgEventstamm == null || dlgEventstamm.IsDisposed)
            {
                dlgEventstamm = new EventsVerwalten (this, m_db);
                dlgEventstamm.MdiParent = this;
                dlgEventstamm.WindowState = FormWindowState.Maximized;
                dlgEventstamm.ShowInTaskbar = false;
                dlgEventstamm.Show();
                dlgEventstamm.Tag = tsFenster.Items.Add(dlgEventstamm.Text, imageList1.Images[5], new EventHandler(ActivateEventstamm));
            }
            dlgEventstamm.BringToFront();
        }

        public void startEventBuchen()
        {
            if (dlgEventBuchen == null || dlgEventBuchen.IsDisposed)
            {
                dlgEventBuchen = new EventBuchen(this, m_db);
                dlgEventBuchen.MdiParent = this;
                dlgEventBuchen.WindowState = FormWindowState.Maximized;
                dlgEventBuchen.ShowInTaskbar = false;
                dlgEventBuchen.Show();
                dlgEventBuchen.Tag = tsFenster.Items.Add(dlgEventBuchen.Text, imageList1.Images[5], new EventHandler(ActivateEventBuchen));
            }
            dlgEventBuchen.BringToFront();
        }

        /// <summary>
        /// eventid only reaches the constructor, so when an event plan window is already open the
        /// call just brings it forward and the new id has no effect.
        /// </summary>
        public void startEventplan(int eventid)
        {
            if (dlgEventplan == null || dlgEventplan.IsDisposed)
            {
                dlgEventplan = new Eventplan(this, m_db, eventid);
                dlgEventplan.MdiParent = this;
                dlgEventplan.WindowState = FormWindowState.Maximized;
                dlgEventplan.ShowInTaskbar = false;
                dlgEventplan.Show();
                dlgEventplan.Tag = tsFenster.Items.Add(dlgEventplan.Text, imageList1.Images[5], new EventHandler(ActivateEventplan));
            }
            dlgEventplan.BringToFront();
        }
		#endregion

		/// <summary>
		/// Convenience overload: a null printer means the report is shown as a preview rather than
		/// printed.
		/// </summary>
		public void druckenAnreiseliste(DateTime dt, DateTime dtB)
		{
            druckenAnreiseliste(dt, dtB, null);
		}

		/// <summary>
		/// Builds the arrival list for dt through dtB. The permission is checked before anything is
		/// shown. Inside the try the busy panel appears, the end date is resolved, and the
		/// parameter anreiseliste selects a layout. Values 2 to 5 prepare a list through
		/// ListenAnreiseBean and open the matching numbered report; any other value, or no
		/// parameter, uses anreiseliste.rpt with a formula built directly over belegungen.
		/// </summary>
		public void druckenAnreiseliste(DateTime dt, DateTime dtB, string drucker)
		{
			if (!m_userinfo.darfBelegungenVerwalten())
			{
				MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
            try
            {
                showDruckAnzeige();
                ParameterBean pb = new ParameterBean(m_db);
                ParameterStruct val = null;
                // DateTime.MinValue stands for "no end date given". The end then comes from
                // StdAnreiseListeIntervall, counted inclusive of dt: an interval of 3 gives dtB =
                // dt plus 2 days, covering three arrival days. Without the parameter the list
                // covers dt alone.
                if (dtB.Equals(DateTime.MinValue))
                {
                    val = pb.get("StdAnreiseListeIntervall");
                    if (val != null)
                    {
                        try
                        {
                            // int.Parse throws FormatException on a non-numeric value; that
                            // exception is caught and ignored, so dtB keeps DateTime.MinValue for
                            // the rest of the method.
                            int dTage = int.Parse(val.Wert);
                            dtB = dt.AddDays(dTage - 1);
                        }
                        catch (FormatException fex)
                        {
                        }
                    }
                    else
                    {
                        dtB = dt;
                    }
                }

                val = pb.get("anreiseliste");
                // The branches for values 2 to 5 repeat the same steps with a different report
                // file. A false result from create shows an error message and opens no report.
                if (val != null && val.Wert.Equals("2"))
                {
                    ListenAnreiseBean ab = new ListenAnreiseBean(m_db, getCurrentMandant());
                    bool bOK = ab.create(dt, dtB);
                    if (bOK)
                    {
                        CrystalReport dlgCR = new CrystalReport(this, "anreiseliste2.rpt");
                        // The doubled braces in the format string emit a literal
                        // {listenAnreise.client} field reference, so the report keeps only rows
                        // whose client field equals the text returned by Util.getIP().
                        dlgCR.loadData (String.Format("{{listenAnreise.client}} = '{0}'", Util.getIP()));                        
						// A null printer opens the report window; a name prints to that printer
						// instead. BringToFront runs in both cases.
						if (drucker == null)
                        {
                            dlgCR.Show();
                        }
                        else
                        {
                            dlgCR.Print(drucker);
                        }
                        dlgCR.BringToFront();                        
                    }
                    else
                    {
                        MessageBox.Show("Bei der Bereitstellung der Daten ist ein Fehler aufgetreten!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (val != null && val.Wert.Equals("3"))
                {
                    ListenAnreiseBean ab = new ListenAnreiseBean(m_db, getCurrentMandant());
                    bool bOK = ab.create(dt, dtB);
                    if (bOK)
                    {
                        CrystalReport dlgCR = new CrystalReport(this, "anreiseliste3.rpt");
                        dlgCR.loadData(String.Format("{{listenAnreise.client}} = '{0}'", Util.getIP()));
                        if (drucker == null)
                        {
                            dlgCR.Show();
                        }
                        else
                        {
                            dlgCR.Print(drucker);
                        }
                        dlgCR.BringToFront();
                    }
                    else
                    {
                        MessageBox.Show("Bei der Bereitstellung der Daten ist ein Fehler aufgetreten!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (val != null && val.Wert.Equals("4"))
                {
                    ListenAnreiseBean ab = new ListenAnreiseBean(m_db, getCurrentMandant());
                    bool bOK = ab.create(dt, dtB);
                    if (bOK)
                    {
                        CrystalReport dlgCR = new CrystalReport(this, "anreiseliste4.rpt");
                        dlgCR.loadData(String.Format("{{listenAnreise.client}} = '{0}'", Util.getIP()));
                        if (drucker == null)
                        {
                            dlgCR.Show();
                        }
                        else
                        {
                            dlgCR.Print(drucker);
                        }
                        dlgCR.BringToFront();
                    }
                    else
                    {
                        MessageBox.Show("Bei der Bereitstellung der Daten ist ein Fehler aufgetreten!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (val != null && val.Wert.Equals("5"))
                {
                    ListenAnreiseBean ab = new ListenAnreiseBean(m_db, getCurrentMandant());
                    bool bOK = ab.create(dt, dtB);
                    if (bOK)
                    {
                        CrystalReport dlgCR = new CrystalReport(this, "anreiseliste5.rpt");
                        dlgCR.loadData(String.Format("{{listenAnreise.client}} = '{0}'", Util.getIP()));
                        if (drucker == null)
                        {
                            dlgCR.Show();
                        }
                        else
                        {
                            dlgCR.Print(drucker);
                        }
                        dlgCR.BringToFront();
                    }
                    else
                    {
                        MessageBox.Show("Bei der Bereitstellung der Daten ist ein Fehler aufgetreten!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Fallback layout: instead of a prepared list, it filters belegungen directly
                    // with a record selection formula.
                    CrystalReport dlgCR = new CrystalReport(this, "anreiseliste.rpt");
                    string strSQL = "";
                    // Builds one equality test per day from Util.EachDay, joined with or. Two days
                    // give ({belegungen.von} = Date(y,m,d)) or ({belegungen.von} = Date(y,m,d+1)),
                    // so only bookings starting on one of those days match.
                    foreach (DateTime day in Util.EachDay(dt, dtB))
                    {
                        if (strSQL.Length > 0)
                        {
                            strSQL += " or ";
                        }
                        strSQL += String.Format("({{belegungen.von}} = Date({0},{1},{2}))", day.Year, day.Month, day.Day);
                    }
                    // The day tests are wrapped in parentheses so the or does not bind across the
                    // other conditions. Those conditions exclude bookings whose info is Dummy and
                    // keep only status 0.
                    string strRecordSelectionFormula = String.Format("{{belegungen.info}} <> \"Dummy\" and {{belegungen.status}}=0 and ({0})", strSQL);
                    dlgCR.loadData(strRecordSelectionFormula);
 
					if (drucker == null)
                    {
                        dlgCR.Show();
                    }
                    else
                    {
                        dlgCR.Print(drucker);
                    }
                    dlgCR.BringToFront();
                }
                hideDruckAnzeige();
            }
            catch (Exception ex)
            {
                // Any exception from reading parameters, preparing the list or loading the report
                // is reduced to its message text.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Centers panel1 on the form and makes it visible; e.g. a form width of 1000 and a panel
        /// width of 200 give Left 400. Refresh paints it at once, so it appears before the report
        /// work that follows on the same thread.
        /// </summary>
        public void showDruckAnzeige()
        {
            panel1.Left = (this.Width / 2) - (panel1.Width / 2);
            panel1.Top = (this.Height / 2) - (panel1.Height / 2);
            panel1.Visible = true;
            panel1.Refresh();
        }

        /// <summary>
        /// Counterpart to showDruckAnzeige; Refresh repaints the area the panel covered right away.
        /// </summary>
        public void hideDruckAnzeige() {
            panel1.Visible = false;
            panel1.Refresh();
        }
        public void druckenAbreiseliste(DateTime dt, DateTime dtB)
		{
            druckenAbreiseliste(dt, dtB, null);
		}

		/// <summary>
		/// Builds the departure list. The parameter abreiseliste switches to abreiseliste2.rpt only
		/// for the value 2. The layout is chosen before the end date is resolved, and both layouts
		/// get the same formula.
		/// </summary>
		public void druckenAbreiseliste(DateTime dt, DateTime dtB, string drucker)
		{
			if (!m_userinfo.darfBelegungenVerwalten())
			{
				MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
            try
			{
                showDruckAnzeige();
                string strFilePath = "abreiseliste.rpt";

                ParameterBean pb = new ParameterBean(m_db);
                ParameterStruct val = pb.get("abreiseliste");
                if (val != null && val.Wert.Equals("2"))
                {
                    strFilePath = "abreiseliste2.rpt";
                }

                // Same end-date rule as the arrival list, read from StdAbreiseListeIntervall.
                // MinValue means no end was given, an interval n covers n days starting at dt, and
                // a missing parameter covers dt alone.
                if (dtB.Equals(DateTime.MinValue))
                {
                    val = pb.get("StdAbreiseListeIntervall");
                    if (val != null)
                    {
                        try
                        {
                            int dTage = int.Parse(val.Wert);
                            dtB = dt.AddDays(dTage - 1);
                        }
                        catch (FormatException fex)
                        {
                        }
                    }
                    else
                    {
                        dtB = dt;
                    }
                }
                CrystalReport dlgCR = new CrystalReport(this, strFilePath);
                // Unlike the day-by-day arrival formula, this uses a closed range on
                // belegungen.bis, so every departure from dt through dtB inclusive matches, with
                // the same Dummy and status 0 exclusions.
                dlgCR.loadData(String.Format("{{belegungen.info}} <> \"Dummy\" and {{belegungen.status}}=0 and {{belegungen.bis}} >= Date({0},{1},{2}) and {{belegungen.bis}} <= Date({3},{4},{5})", dt.Year, dt.Month, dt.Day, dtB.Year, dtB.Month, dtB.Day));
				if (drucker == null)
                {
                    dlgCR.Show();
                }
                else
                {
                    dlgCR.Print(drucker);
                }                
                dlgCR.BringToFront();
                hideDruckAnzeige();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void druckenGeburtstagsliste (DateTime dt)
        {
            druckenGeburtstagsliste(dt, null);
        }

        /// <summary>
        /// Prints the birthday list for dt. The parameter Geburtstagliste selects the layout:
        /// exactly Version2 uses a prepared list, and anything else or no parameter uses
        /// geburtstagsliste.rpt. Unlike the arrival and departure lists, the parameter is read
        /// before the busy panel is shown.
        /// </summary>
        public void druckenGeburtstagsliste(DateTime dt, string drucker)
        {
            if (!m_userinfo.darfBelegungenVerwalten())
            {
                MessageBox.Show("Sie haben für diesen Vorgang keine Berechtigung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                ParameterStruct val = new ParameterBean(m_db).get("Geburtstagliste");
                int iFlag = 1;
                if (val != null && val.Wert.Equals("Version2"))
                {
                    iFlag = 2;
                }
                showDruckAnzeige();
                CrystalReport dlgCR = null;
                if (iFlag == 2)
                {
                    ListenGeburtstageBean lgb = new ListenGeburtstageBean(m_db);
                    // The list is prepared with create(dt, false). As with the prepared arrival
                    // lists, the report is then narrowed to rows whose client matches
                    // Util.getIP().
                    lgb.create(dt, false);
                    dlgCR = new CrystalReport(this, "geburtstagsliste2.rpt");
                    dlgCR.loadData(String.Format("{{listenGeburtstag.client}}='{0}'", Util.getIP()));
                }
                else
                {
                    dlgCR = new CrystalReport(this, "geburtstagsliste.rpt");

                    // dt2 is the following day, so birthdays on dt and on the next day both match.
                    // At the end of a month or year, AddDays carries dt2 into the next month and
                    // year.
                    DateTime dt2 = dt.AddDays(1);
                    // Format indexes: 0 and 1 are dt's month and day, 2 and 3 are dt2's, and 4 is
                    // dt's year. The booking must span dt, with von on or before it and bis on or
                    // after it. The last five characters of the stored birth date must equal one
                    // of the two zero-padded month-day texts, e.g. month 3 day 9 gives 03-09.
                    dlgCR.loadData(String.Format("{{belegungen.info}} <> \"Dummy\" and {{belegungen.status}}=0 and (({{belegungen.von}} <= Date({4:0000},{0:00},{1:00})) and ({{belegungen.bis}} >= Date({4:0000},{0:00},{1:00}))) and (Right({{gastdaten.geburtsdatum}},5) = \"{0:00}-{1:00}\" or Right({{gastdaten.geburtsdatum}},5) = \"{2:00}-{3:00}\")", dt.Month, dt.Day, dt2.Month, dt2.Day, dt.Year));
                }

				if (drucker == null)
                {
                    dlgCR.Show();
                }
                else
                {
                    dlgCR.Print(drucker);
                }                
                dlgCR.BringToFront();
                hideDruckAnzeige();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
