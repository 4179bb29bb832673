/*
 * Lists the pre-check-in requests of the current Mandant in a list view and lets the user refresh,
 * preview, take over, cancel or resend them. The constructor opens its own connection and loads
 * the Meldeschein configuration, and only when that exists does it create the worker, fill the
 * filter and load the list. The refresh button asks the service via MeldescheinWorker for every
 * request in a date window and marks guest-filled ones "b". Selecting a row lays a link and three
 * buttons over its last four cells, and their Tags carry the row id. Takeover fetches the guest
 * data with "get", writes it into the guest record, sets status "i" and sends "used".
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class PreCheckInRequests : Form
    {
        /// <summary>
        /// Main form, used for the current Mandant and to remove this window from its window list
        /// on closing.
        /// </summary>
        private MainForm m_f;
        /// <summary>
        /// This window's own connection, closed in FormClosing; every bean below works on it.
        /// </summary>
        private database m_db;
        private OmsPreCheckInRequestBean m_op;
        private GastdatenBean m_gb;
        private LaenderBean m_lb;
        /// <summary>
        /// Created only when a configuration exists, so it stays null when the constructor shows
        /// the error message.
        /// </summary>
        private MeldescheinWorker mw = null;
        private OmsKonfigBean okb;
        /// <summary>
        /// Configuration of the current Mandant, or null when none is set up; the refresh, check
        /// and takeover methods return early on null.
        /// </summary>
        private OmsKonfigStruct oks;

        public PreCheckInRequests(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            // A separate database object built from the caller's connection string, so the Close
            // in FormClosing acts on this window's connection and not on the caller's.
            m_db = new database(db.getConnectionString());
            m_op = new OmsPreCheckInRequestBean(m_db);
            m_gb = new GastdatenBean(m_db);
            m_lb = new LaenderBean(m_db);
            okb = new OmsKonfigBean(m_db);
            // The configuration supplies OrtId, HausId, the test flag and the token used in every
            // service request below.
            oks = okb.getKonfig(m_f.getCurrentMandant());
            if (oks != null)
            {
                mw = new MeldescheinWorker(m_f.getCurrentMandant(), m_db, m_f, oks.Testzugang == 1, oks.preCheckInToken);
                // The filter codes "b", "o" and "i" match the fillstatus codes FillList shows, and
                // the empty code of "Alle anzeigen" is passed to getList for all rows.
                tscbAnzeigefilter.ComboBox.Items.Add(new ComboValue("Nur befüllte anzeigen", "b"));
                tscbAnzeigefilter.ComboBox.Items.Add(new ComboValue("Nur offene anzeigen", "o"));
                tscbAnzeigefilter.ComboBox.Items.Add(new ComboValue("Nur übernommene anzeigen", "i"));
                tscbAnzeigefilter.ComboBox.Items.Add(new ComboValue("Alle anzeigen", ""));
                // Index 0 makes "Nur befüllte anzeigen" the default, so the window opens on filled
                // requests only.
                tscbAnzeigefilter.SelectedIndex = 0;
                FillList();
            }
            else
            {
                // Without a configuration the form still opens, but the list stays empty and the
                // filter has no entries.
                MessageBox.Show("Keine Meldeschein-Konfiguration angelegt, PreCheckIn nicht möglich!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rebuilds the list view from getList using the selected filter code, or the empty code
        /// when none is selected. Each row's Text and Tag hold the request id, and the sub items in
        /// order are status, guest name, stay dates, booking id, email, last change and four empty
        /// cells. Cell 7 keeps the link in its Tag, and cells 8 to 10 are only slots where the
        /// selection handler places the buttons, so their indices must stay in this order.
        /// </summary>
        private void FillList()
        {
            // The old rows go away, so the overlay link and buttons would sit over stale positions
            // and carry stale ids.
            hideButtons();
            lvPreCheckIns.Items.Clear();
            ListViewItem lviTemp = null;
            ListViewItem.ListViewSubItem lvsiTemp = null;
            foreach (OmsPreCheckInRequestStruct ops in m_op.getList(m_f.getCurrentMandant(), (tscbAnzeigefilter.SelectedItem != null) ? ((ComboValue)tscbAnzeigefilter.SelectedItem).sValue : ""))
            {
                lviTemp = new ListViewItem();
                lviTemp.Text = String.Format("{0}", ops.id);
                lviTemp.Tag = ops.id;
                lvsiTemp = new ListViewItem.ListViewSubItem();
                // A status code other than "o", "b" or "i" leaves the status cell empty.
                switch (ops.fillstatus)
                {
                    case "o":
                        lvsiTemp.Text="offen";
                        break;
                    case "b":
                        lvsiTemp.Text = "befüllt";
                        // Only filled rows start checked, so the bulk takeover handles exactly
                        // these unless the user changes the checks.
                        lviTemp.Checked = true;
                        break;
                    case "i":
                        lvsiTemp.Text = "übernommen";
                        break;
                }
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                // One guest lookup per row; a request whose guest is not found shows an empty
                // name.
                GastdatenStruct gs = m_gb.getGast(ops.gastid);
                lvsiTemp.Text = (gs != null) ? gs.getGastname() : "";
                // The guest id is kept in the Tag of this name cell.
                lvsiTemp.Tag = ops.gastid;
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                // Arrival and departure as short dates joined by a hyphen, both formatted by the
                // current culture.
                lvsiTemp.Text = String.Format("{0}-{1}", ops.anreise.ToShortDateString(), ops.abreise.ToShortDateString());
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                lvsiTemp.Text = String.Format("{0}", ops.buchungid);
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                lvsiTemp.Text = String.Format("{0}", ops.email);
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                // Last change shows the short date followed by the long time, separated by a
                // space.
                lvsiTemp.Text = String.Format("{0} {1}", ops.lastchange.ToShortDateString(), ops.lastchange.ToLongTimeString());
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                // Cell 7 shows no text itself; the visible text comes from linkVorschau placed
                // over it, and the Tag holds the link it opens.
                lvsiTemp.Text = "";
                lvsiTemp.Tag = ops.link;
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                lvsiTemp.Text = "";
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                lvsiTemp.Text = "";
                lviTemp.SubItems.Add(lvsiTemp);
                lvsiTemp = new ListViewItem.ListViewSubItem();
                lvsiTemp.Text = "";
                lviTemp.SubItems.Add(lvsiTemp);
                lvPreCheckIns.Items.Add(lviTemp);
            }
        }

        /// <summary>
        /// Closes the connection first, then removes the window's entry from the main form's window
        /// list.
        /// </summary>
        private void PreCheckInRequests_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_db != null)
            {
                m_db.Close();
            }
            // The opener must have set Tag to this window's ToolStripItem, or the cast fails.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }

        /// <summary>
        /// Asks the service for requests in a window from today forward, updates local statuses and
        /// reloads the list.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (oks == null)
            {
                return;
            }
            // Window length in days; for example 14 with today as arrival asks for arrival today
            // and departure 14 days later, both as short-date strings.
            int iAktDays = 14;
            try
            {
                iAktDays = Int32.Parse(tbAktualisierungTage.Text);
            }
            catch (FormatException)
            {
                // Non-numeric input is reset to "14" and the default of 14 days is used for this
                // request.
                tbAktualisierungTage.Text = "14";
            }
            pciExchange req = new pciExchange();
            req = new pciExchange();
            req.version = "1.0";
            req.ortId = oks.OrtId;
            req.hausUid = oks.HausId;
            req.action = "list";
            req.anreise = DateTime.Today.ToShortDateString();
            req.abreise = DateTime.Today.AddDays(iAktDays).ToShortDateString();
            // When the response or its list is null, no status changes, but the list is still
            // reloaded.
            pciExchange resp = mw.doPreCheckIn(req);
            if ((resp != null) && (resp.pcilist != null))
            {
                // Rows the service reports as filled move to "b", except rows already taken over
                // ("i"), which keep their status. Nothing here moves a row back to "o" or on to
                // "i". Entries with no local record for their uuid are skipped.
                foreach (PciList pl in resp.pcilist)
                {
                    if (pl.vonGastGefuellt)
                    {
                        OmsPreCheckInRequestStruct ops = m_op.getRecord(pl.uuid);
                        if (ops != null && !"i".Equals(ops.fillstatus))
                        {
                            ops.fillstatus = "b";
                            m_op.save(ops, ops.id);
                        }
                    }
                }
            }
            // Reloads even when nothing changed, so the view reflects the current filter and
            // store.
            FillList();
        }

        /// <summary>
        /// On deselect the overlay is hidden; on select the link and buttons are moved over the
        /// selected row's cells 7 to 10. Switching rows usually raises a deselect for the old row
        /// before the select for the new one, so the overlay ends on the new row.
        /// </summary>
        private void lvPreCheckIns_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            // A deselected item only hides the overlay, and the positioning below runs only for a
            // selected item.
            if (!e.IsSelected)
            {
                hideButtons();
                return;
            }
            int iWidth = 0;
            int iLeft = 0;
            ListViewItem.ListViewSubItem subitem = null;
            linkVorschau.Links.Clear();
            iWidth = linkVorschau.Width;
            subitem = e.Item.SubItems[7];
            // Sub item bounds are relative to the list view, so the list view's Left and Top are
            // added to get form coordinates; the link gets 2 + 4 px of horizontal offset and 4 px
            // vertical.
            iLeft = subitem.Bounds.Left + 2;
            linkVorschau.SetBounds((iLeft + lvPreCheckIns.Left + 4), subitem.Bounds.Top + lvPreCheckIns.Top + 4, iWidth, subitem.Bounds.Height);
            // Makes the first 8 characters of the label clickable, with the request's link as link
            // data.
            linkVorschau.Links.Add(0, 8, (string)e.Item.SubItems[7].Tag);
            linkVorschau.Show();
            iWidth = btnUebernehmen.Width;
            subitem = e.Item.SubItems[8];
            iLeft = subitem.Bounds.Left + 4;
            btnUebernehmen.SetBounds((iLeft + lvPreCheckIns.Left), subitem.Bounds.Top + lvPreCheckIns.Top, iWidth, subitem.Bounds.Height + 2);
            // Each button carries the selected row's request id, which its click handler reads
            // back from Tag.
            btnUebernehmen.Tag = (int)e.Item.Tag;
            btnUebernehmen.Show();
            iWidth = btnLoeschen.Width;
            subitem = e.Item.SubItems[9];
            iLeft = subitem.Bounds.Left + 4;
            btnLoeschen.SetBounds((iLeft + lvPreCheckIns.Left), subitem.Bounds.Top + lvPreCheckIns.Top, iWidth, subitem.Bounds.Height + 2);
            btnLoeschen.Tag = (int)e.Item.Tag;
            btnLoeschen.Show();
            iWidth = btnResend.Width;
            subitem = e.Item.SubItems[10];
            iLeft = subitem.Bounds.Left + 4;
            btnResend.SetBounds((iLeft + lvPreCheckIns.Left), subitem.Bounds.Top + lvPreCheckIns.Top, iWidth, subitem.Bounds.Height + 2);
            btnResend.Tag = (int)e.Item.Tag;
            btnResend.Show();
        }

        /// <summary>
        /// Hides all three row buttons and the link, used whenever no row is selected or the list
        /// is rebuilt.
        /// </summary>
        private void hideButtons()
        {
            btnResend.Hide();
            btnLoeschen.Hide();
            btnUebernehmen.Hide();
            linkVorschau.Hide();
        }

        private void linkVorschau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the stored link to Process.Start, which opens it with the system's default
            // handler.
            System.Diagnostics.Process.Start((string)e.Link.LinkData);
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // Passes false for preview, so the check dialog appears only if the stored first or
            // last name differs from the service data.
            doUebernahme((int)btnUebernehmen.Tag, false);
            // Reloads so the row shows its new status, then hides the buttons left over from the
            // old selection.
            FillList();
            hideButtons();
        }

        private void tscbAnzeigefilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillList();
        }

        /// <summary>
        /// Asks the service for one request and sets it to "b" when the guest has filled it in
        /// and it is not yet taken over ("i"). Returns true only in that case, and never clears
        /// the status.
        /// </summary>
        public bool doCheckFilled(int id)
        {
            bool bRes = false;
            if (oks != null)
            {
                OmsPreCheckInRequestStruct ops = m_op.getRecord(id);
                if (ops == null)
                {
                    return bRes;
                }
                pciExchange req = new pciExchange();
                req.version = "1.0";
                req.ortId = oks.OrtId;
                req.hausUid = oks.HausId;
                req.action = "get";
                req.uuid = ops.uuid;
                // A single "get" by the request's uuid; the guest data in the response is not used
                // here.
                pciExchange resp = mw.doPreCheckIn(req);
                // A response without guest data counts as not filled, even if its filled flag is
                // set.
                if ((resp != null) && (resp.gast != null))
                {
                    if (resp.vonGastGefuellt && !"i".Equals(ops.fillstatus))
                    {
                        ops.fillstatus = "b";
                        m_op.save(ops, ops.id);
                        bRes = true;
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Takes over the service's guest data into the local guest record, only for requests in
        /// status "b"; other statuses are left untouched. The local save must succeed before the
        /// status becomes "i", and "used" is sent to the service only after both saves succeed.
        /// </summary>
        public bool doUebernahme(int id, bool bVorschau)
        {
            bool bRes = false;
            LaenderStruct ls = null;
            if (oks != null)
            {
                OmsPreCheckInRequestStruct ops = m_op.getRecord(id);
                if (ops == null)
                {
                    return bRes;
                }
                // Requests still open or already taken over ("i") are skipped, which also makes a
                // repeated takeover of the same id do nothing.
                if (ops.fillstatus.Equals("b"))
                {
                    pciExchange req = new pciExchange();
                    req.version = "1.0";
                    req.ortId = oks.OrtId;
                    req.hausUid = oks.HausId;
                    req.action = "get";
                    req.uuid = ops.uuid;
                    pciExchange resp = mw.doPreCheckIn(req);
                    if ((resp != null) && (resp.gast != null))
                    {
                        GastdatenStruct gs = m_gb.getGast(ops.gastid);
                        if (gs != null)
                        {
                            bool bSave = true;
                            bool bDel = false;
                            // The check dialog appears when preview is asked for or the first
                            // guest's first or last name differs from the stored guest. OK saves,
                            // Cancel skips, Abort cancels the request; any other result leaves
                            // bSave at true and the data is saved.
                            if (bVorschau || !gs.Vorname.Equals(resp.gast[0].vorname) || !gs.Nachname.Equals(resp.gast[0].nachname))
                            {
                                preCheckInDatencheck pcDcheck = new preCheckInDatencheck(m_lb, gs, resp);
                                DialogResult dr = pcDcheck.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    bSave = true;
                                }
                                else if (dr == DialogResult.Cancel)
                                {
                                    bSave = false;
                                }
                                else if (dr == DialogResult.Abort)
                                {
                                    bSave = false;
                                    bDel = true;
                                }
                            }
                            // Only non-empty service values overwrite stored fields; empty strings
                            // keep the existing value, except the mail-advertising flag, which is
                            // always copied.
                            if (bSave)
                            {
                                gs.WerbungPerEMail = resp.werbungerlaubt;
                                if (resp.gast[0].vorname.Length > 0)
                                {
                                    gs.Vorname = resp.gast[0].vorname;
                                }
                                if (resp.gast[0].nachname.Length > 0)
                                {
                                    gs.Nachname = resp.gast[0].nachname;
                                }
                                if (resp.strasse.Length > 0)
                                {
                                    gs.Strasse = resp.strasse;
                                }
                                if (resp.plz.Length > 0)
                                {
                                    gs.Plz = resp.plz;
                                }
                                if (resp.ort.Length > 0)
                                {
                                    gs.Ort = resp.ort;
                                }
                                if (resp.gast[0].passnr.Length > 0)
                                {
                                    gs.Passnummer = resp.gast[0].passnr;
                                }
                                if (resp.kfzkennzeichen.Length > 0)
                                {
                                    gs.KfzKennzeichen = resp.kfzkennzeichen;
                                }
                                if (resp.tel.Length > 0)
                                {
                                    gs.Telefon = resp.tel;
                                }
                                if (resp.gast[0].geburtstag.Length > 0)
                                {
                                    try
                                    {
                                        // A birthday that does not parse in the current culture is
                                        // ignored and the stored date stays.
                                        gs.Geburtsdatum = DateTime.Parse(resp.gast[0].geburtstag);
                                    }
                                    catch (FormatException) { }
                                }
                                if (resp.gast[0].anredeId > 0)
                                {
                                    // The service's salutation id is mapped to the local one; zero
                                    // or negative ids keep the stored salutation.
                                    gs.AnredeId = Constants.getAnredeIdAnhandOMS(resp.gast[0].anredeId);
                                }
                                if ((resp.landIso != null) && (resp.landIso.Length > 0))
                                {
                                    // Country and nationality are resolved by ISO code; an unknown
                                    // code leaves the stored id unchanged.
                                    ls = m_lb.getLand(resp.landIso);
                                    if (ls != null)
                                    {
                                        gs.Landid = ls.LandId;
                                    }
                                }
                                if ((resp.gast[0].nationIso != null) && (resp.gast[0].nationIso.Length > 0))
                                {
                                    ls = m_lb.getLand(resp.gast[0].nationIso);
                                    if (ls != null)
                                    {
                                        gs.Staatsangehid = ls.LandId;
                                    }
                                }
                                // The employer goes into the company field only for business stays
                                // with a non-empty employer.
                                if (resp.beruflich && resp.arbeitgeber.Length > 0)
                                {
                                    gs.Firma = resp.arbeitgeber;
                                }
                                // If the guest save fails, the request stays "b" and can be taken
                                // over again later.
                                if (m_gb.save(gs, gs.Id))
                                {
                                    // Status "i" protects the row from being reset to "b" by the
                                    // refresh button and doCheckFilled.
                                    ops.fillstatus = "i";
                                    if (m_op.save(ops, ops.id))
                                    {
                                        // und Bestätigung an oms
                                        req = new pciExchange();
                                        req.version = "1.0";
                                        req.ortId = oks.OrtId;
                                        req.hausUid = oks.HausId;
                                        req.action = "used";
                                        req.uuid = ops.uuid;
                                        // The service response to "used" is not checked, so the
                                        // local status stays "i" whatever the service answers.
                                        resp = mw.doPreCheckIn(req);
                                    }
                                }
                            }
                            else if (bDel)
                            {
                                // Abort in the dialog cancels the request at the service, and the
                                // local record is deleted only when a response comes back.
                                req = new pciExchange();
                                req.version = "1.0";
                                req.ortId = oks.OrtId;
                                req.hausUid = oks.HausId;
                                req.action = "cancel";
                                req.uuid = ops.uuid;
                                resp = mw.doPreCheckIn(req);
                                if (resp != null)
                                {
                                    m_op.delete(ops.id);
                                }
                            }
                        }
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Asks once whether to preview every checked row, then runs the takeover for each; rows
        /// not in status "b" are skipped inside doUebernahme.
        /// </summary>
        private void tsBtnMarkierteUebernehmen_Click(object sender, EventArgs e)
        {
            bool bVorschau = false;
            if (MessageBox.Show("Wollen Sie von allen Adressen vor der Übernahme eine Vorschau der Daten erhalten?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bVorschau = true;
            }
            foreach (ListViewItem lvi in lvPreCheckIns.CheckedItems)
            {
                doUebernahme((int)lvi.Tag, bVorschau);
            }
            // One reload after the whole batch rather than per row.
            FillList();
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            // After confirmation the request is cancelled at the service and deleted locally only
            // when the service answers; otherwise the local record stays.
            if (MessageBox.Show("Wollen Sie den PreCheckIn wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OmsPreCheckInRequestStruct ops = m_op.getRecord((int)btnLoeschen.Tag);
                if (ops != null)
                {
                    pciExchange req = new pciExchange();
                    req = new pciExchange();
                    req.version = "1.0";
                    req.ortId = oks.OrtId;
                    req.hausUid = oks.HausId;
                    req.action = "cancel";
                    req.uuid = ops.uuid;
                    pciExchange resp = mw.doPreCheckIn(req);
                    if (resp != null)
                    {
                        m_op.delete((int)btnLoeschen.Tag);
                    }
                    // Reloads whenever the record was found, whether or not it was deleted.
                    FillList();
                }
            }
        }

        /// <summary>
        /// After confirmation asks the service with action "mail" to send the entry link again for
        /// this request's uuid.
        /// </summary>
        private void btnResend_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll der Link zur Erfassung der Gastdaten nochmal versandt werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                OmsPreCheckInRequestStruct ops = m_op.getRecord((int)btnResend.Tag);
                if (ops != null)
                {
                    pciExchange req = new pciExchange();
                    req = new pciExchange();
                    req.version = "1.0";
                    req.ortId = oks.OrtId;
                    req.hausUid = oks.HausId;
                    req.action = "mail";
                    req.uuid = ops.uuid;
                    pciExchange resp = mw.doPreCheckIn(req);
                    if (resp != null)
                    {
                        // The success message appears only when a response came back; without one
                        // nothing is shown, though the list is still reloaded.
                        MessageBox.Show("Der Link zur CheckIn Gastdaten-Erfassung wurde erneut an die Adresse " + ops.email + " versendet!", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    FillList();
                }
            }
        }
    }
}
