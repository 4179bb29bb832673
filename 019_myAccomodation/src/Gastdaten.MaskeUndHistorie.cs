/*
 * Drives the guest data form: it empties the input mask, fills it from a stored guest record, and
 * handles events for the documents, features, history and guest-relations tabs and for a delayed
 * guest search. loadData always calls clearMask first. When a record id is set, it may apply an
 * open pre-check-in request, then reads the guest, copies each field into its control, refreshes
 * the dependent tabs, and can compute the summary labels through setLabels. Shared fields tie the
 * handlers together. m_dCurrentRecordId names the guest, gd holds the loaded record, and
 * currentItem, lviCurrentHistorieItem and currentGBS hold the row last clicked. Clicking a list
 * row places overlay buttons over its cells, and those buttons then act on the row remembered in
 * those fields.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using myAccomodationStatCore;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace myAccomodation
{
  public partial class Gastdaten : Form
  {
    #region Methoden

    /// <summary>
    /// Returns the mask to a blank state and also resets the two relation ids,
    /// m_dNewBeziehungStammId and m_dOrgGastId4Beziehnung. loadData calls it before loading, so
    /// fields the loaded guest leaves empty do not keep the previous guest's values.
    /// </summary>
    private void clearMask()
    {
      m_dNewBeziehungStammId    = 0;
      m_dOrgGastId4Beziehnung   = 0;
      tbAnrede.Text             = "";
      cbAnrede.SelectedIndex    = -1;
      cbAnrede.Text             = "";
      tbFirma.Text              = "";
      tbVorname.Text            = "";
      tbNachname.Text           = "";
      tbStrasse.Text            = "";
      tbPlz.Text                = "";
      tbOrt.Text                = "";
      // Country and nationality are not emptied; both combos are set to the value 45 through
      // Util.selectComboBoxValue, unlike the other combos, which are cleared to -1.
      Util.selectComboBoxValue(cbLand, 45);
      Util.selectComboBoxValue(cbStaatsangeh, 45);
      tbBeruf.Text              = "";
      cbWerbesource.SelectedIndex = -1;
      tbKonfession.Text         = "";
      tbKfzKennzeichen.Text      = "";
      tbPassnummer.Text         = "";
      tbStammzimmer.Text        = "";
      tbBemerkung.Text          = "";
      tbInterneNotiz.Text       = "";
      checkWerbungPost.Checked  = false;
      checkBuchungssperre.Checked = false;
      tbBuchungsperre.Text      = "";
      checkVerstorben.Checked   = false;
      tbVerstorben.Text         = "";
      checkGast.Checked         = false;
      tbGastSeit.Text           = "";
      tbIBAN.Text               = "";
      tbBIC.Text                = "";
      tbBank.Text               = "";
      checkWerbungTelefon.Checked = false;
      checkWerbungTelefonAlt.Checked = false;
      checkWerbungMobil.Checked = false;
      checkWerbungTelefax.Checked = false;
      checkWerbungEMail.Checked = false;
      checkWerbungFacebook.Checked = false;
      tbTelefon.Text            = "";
      tbTelefonAlt.Text         = "";
      tbMobil.Text              = "";
      tbTelefax.Text            = "";
      tbEMail.Text              = "";
      tbFacebook.Text           = "";
      tbTwitter.Text            = "";
      tbInstagram.Text          = "";
      tbGeburtsdatum.Text       = "";
      tbWebsite.Text            = "";
      tscbGastBezugAuswahl.Text = "";
      tscbGastBezugAuswahl.SelectedIndex = -1;
      tstbGastBeziehungAuswahl.Text = "";
      tstbGastBeziehungAuswahl.Tag = null;
      cbBundesland.SelectedIndex = -1;
      cbBundesland.Text         = "";
      tbSteuerNr.Text           = "";
      // The payment condition goes back to its first entry (index 0) rather than to no selection.
      cbZahlKondAuswahl.SelectedIndex = 0;
      // "???" is the same placeholder that loadData writes when the automatic refresh of the
      // summary labels is switched off.
      labelLetzteAnfrage.Text   = "???";
      labelLetzterAufenthalt.Text = "???";
      labelNaechsterAufenthalt.Text = "???";
      labelLetztesZimmer.Text   = "???";
      labelBisherigeAufenthalte.Text = "???";
      labelBisherUmsatz.Text    = "???";
      labelOffenePosten.Text    = "???";
    }

    /// <summary>
    /// Exposes the record that loadData last read into gd; setting it replaces the field but does
    /// not refill any control.
    /// </summary>
    public GastdatenStruct CurrentGastdatenStruct
    {
      set { gd = value; }
      get { return(gd); }
    }

    /// <summary>
    /// Fills the mask for m_dCurrentRecordId; with an id of 0 or less it stops after clearMask and
    /// leaves a blank mask. Any exception is caught and shown in a message box, so the mask can
    /// stay partly filled when a later step fails.
    /// </summary>
    public void loadData()
    {
      clearMask();
      if (m_dCurrentRecordId > 0)
      {
        try
        {
          // With the registration-form link licensed, an open pre-check-in request for this guest
          // is applied before getGast runs, so the guest read below already contains the
          // taken-over data.
          if (m_f.Lizenz.AnbindungMeldeschein)
          {
            OmsPreCheckInRequestBean    ofb = new OmsPreCheckInRequestBean(m_db);
            OmsPreCheckInRequestStruct  ofs = ofb.getOpenRecordOnGastid(m_dCurrentRecordId);
            if (ofs != null)
            {
              PreCheckInRequests ofiss = new PreCheckInRequests(m_f, m_db);
              // A request with fillstatus "o" is only taken over once doCheckFilled confirms its
              // mandatory fields; a request with any other status is taken over without that
              // check.
              if (ofs.fillstatus.Equals("o"))
              {
                if (ofiss.doCheckFilled(ofs.id)) // check if all mandatory fields are filled
                {
                  ofiss.doUebernahme(ofs.id, true);
                }
              }
              else
              {
                ofiss.doUebernahme(ofs.id, true);
              }
            }
          }

          // The record is kept in gd, so CurrentGastdatenStruct returns it after loading.
          gd              = m_gast.getGast(m_dCurrentRecordId);
          tbAnrede.Text   = gd.Anrede;
          Util.selectComboBoxValue(cbAnrede, gd.AnredeId);
          tbFirma.Text    = gd.Firma;
          tbVorname.Text  = gd.Vorname;
          tbNachname.Text = gd.Nachname;
          tbStrasse.Text  = gd.Strasse;
          tbPlz.Text      = gd.Plz;
          tbOrt.Text      = gd.Ort;
          Util.selectComboBoxValue(cbLand, gd.Landid);
          Util.selectComboBoxValue(cbStaatsangeh, gd.Staatsangehid);
          tbBeruf.Text    = gd.Beruf;
          Util.selectComboBoxValue(cbWerbesource, gd.Werbesourceid);
          tbKonfession.Text = gd.Konfession;
          tbKfzKennzeichen.Text = gd.KfzKennzeichen;
          tbPassnummer.Text = gd.Passnummer;
          tbStammzimmer.Text = gd.Stammzimmer;
          tbBemerkung.Text = gd.Bemerkung;
          tbInterneNotiz.Text = gd.Notizintern;
          checkWerbungPost.Checked = gd.WerbungPerPost;
          checkBuchungssperre.Checked = gd.Buchungssperre;
          // Dates with a year of 1900 or earlier count as unset and are shown as an empty box; for
          // example DateTime.MinValue (year 1) gives "", while 15.03.2010 is shown as a short
          // date.
          tbBuchungsperre.Text = gd.BuchungssperreSeit.Year > 1900 ? gd.BuchungssperreSeit.ToShortDateString() : "";
          checkVerstorben.Checked = gd.Verstorben;
          tbVerstorben.Text = gd.VerstorbenSeit.Year > 1900 ? gd.VerstorbenSeit.ToShortDateString() : "";
          checkGast.Checked = gd.Gast;
          tbGastSeit.Text = gd.GastSeit.Year > 1900 ? gd.GastSeit.ToShortDateString() : "";
          tbIBAN.Text = gd.IBAN;
          tbBIC.Text = gd.BIC;
          tbBank.Text = gd.Bank;
          checkWerbungTelefon.Checked = gd.WerbungPerTelefon;
          checkWerbungTelefonAlt.Checked = gd.WerbungPerTelefonAlt;
          checkWerbungMobil.Checked = gd.WerbungPerTelefonMobil;
          checkWerbungTelefax.Checked = gd.WerbungPerTelefax;
          checkWerbungEMail.Checked = gd.WerbungPerEMail;
          checkWerbungFacebook.Checked = gd.WerbungPerFacebook;
          tbTelefon.Text = gd.Telefon;
          tbTelefonAlt.Text = gd.TelefonAlt;
          tbMobil.Text = gd.Mobil;
          tbTelefax.Text = gd.Telefax;
          tbEMail.Text = gd.EMail;
          tbFacebook.Text = gd.Facebook;
          tbGeburtsdatum.Text = gd.Geburtsdatum.Year > 1900 ? gd.Geburtsdatum.ToShortDateString() : "";
          tbWebsite.Text = gd.Website;
          // The state list is filled for the guest's country before the state is selected, because
          // the value can only be selected once the combo holds the matching entries; with no
          // state id the combo stays without a selection.
          if (gd.BundeslandId > 0)
          {
            FillBundeslaender(gd.Landid);
            Util.selectComboBoxValue(cbBundesland, gd.BundeslandId);
          }
          else
          {
            cbBundesland.SelectedIndex = -1;
          }
          tbSteuerNr.Text = gd.SteuerNr;
          Util.selectComboBoxValue(cbZahlKondAuswahl, gd.ZahlKondId);
          // Reloads the features tree, the history list and the documents list for the current
          // guest id.
          FillMerkmale();
          FillHistorie();
          fillSchriftverkehr();
          // Assigning the Text and Checked properties above fires the change handlers, which
          // enable the save button, so it must be disabled after all assignments; moving this line
          // up would leave a freshly loaded guest marked as changed.
          btnGastSpeichern.Enabled = false;
          setStatusLoeschen(true);

          // setLabels queries several beans, so it only runs when the automatic-refresh box is
          // checked; otherwise the summary labels show "???".
          if (this.cbAutoAufDatRefresh.Checked)
          {
            setLabels();
          }
          else
          {
            labelLetzteAnfrage.Text = "???";
            labelLetzterAufenthalt.Text = "???";
            labelNaechsterAufenthalt.Text = "???";
            labelLetztesZimmer.Text = "???";
            labelBisherigeAufenthalte.Text = "???";
            labelBisherUmsatz.Text = "???";
            labelOffenePosten.Text = "???";
          }

          // CleverReach entries are only loaded when the guest has an e-mail address, the panel is
          // enabled and it is the panel currently selected in uiPanel11; in every other case the
          // list is cleared, so it never shows the previous guest's entries.
          if (tbEMail.Text.Trim().Length > 0 && uiPanelCleverReach.Enabled && uiPanel11.SelectedPanel.Name.Equals("uiPanelCleverReach"))
          {
            fillCleverReach(tbEMail.Text);
          }
          else
          {
            lvCleverReach.Items.Clear();
          }
        } catch (Exception ex)
        {
          MessageBox.Show("Fehler bei Gastdaten laden: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    /// <summary>
    /// Mit den aktuell geladenen Werten die Labels oben im Dialog versehen
    /// </summary>
    private void setLabels()
    {
      // Fills the header labels from the database for m_dCurrentRecordId; the guest name is built
      // from the values already in the text boxes, not from gd.
      labelGastname.Text = getGastname(tbFirma.Text, tbNachname.Text, tbVorname.Text);

      SchriftverkehrBean svb = null;
      // prüfen, ob DokDB benutzt wird
      ParameterStruct ps      = new ParameterBean(m_db).get("usedokdb");
      // The document bean is created in document-database mode only when the parameter "usedokdb"
      // exists and its value is exactly "ja"; a missing parameter or any other value gives the
      // other mode.
      if (ps != null && ps.Wert.Equals("ja"))
      {
        svb = new SchriftverkehrBean(m_db, true);
      }
      else
      {
        svb = new SchriftverkehrBean(m_db, false);
      }
      DateTime lastanfrage                    = svb.getLastAnfrage(m_f.getCurrentMandant(), m_dCurrentRecordId);
      // DateTime.MinValue marks "no request found" and is shown as dashes instead of a date.
      if (lastanfrage.Equals(DateTime.MinValue))
      {
        labelLetzteAnfrage.Text               = "- - - - -";
      }
      else
      {
        labelLetzteAnfrage.Text               = lastanfrage.ToShortDateString();
      }

      BelegungenBean bb           = new BelegungenBean(m_db);
      DateTime ende               = DateTime.MinValue;
      // getLastAufenthalt returns the start of the last stay and writes its end into the ref
      // argument; a start of DateTime.MinValue means there is no stay, and then the end is not
      // shown.
      DateTime aufanf             = bb.getLastAufenthalt(m_dCurrentRecordId, ref ende);
      if (aufanf.Equals(DateTime.MinValue))
      {
        labelLetzterAufenthalt.Text = "- - - - -";
      }
      else
      {
        labelLetzterAufenthalt.Text = string.Format("{0} - {1}", aufanf.ToShortDateString(), ende.ToShortDateString());
      }
      DateTime nextanfang         = DateTime.MinValue;
      DateTime nextende           = DateTime.MinValue;
      // The next stay is read the same way: the start is returned and the end arrives through the
      // ref argument.
      nextanfang = bb.getNextAufenthalt(m_dCurrentRecordId, ref nextende);
      if (nextanfang.Equals(DateTime.MinValue))
      {
        labelNaechsterAufenthalt.Text = "- - - - -";
      }
      else
      {
        labelNaechsterAufenthalt.Text = string.Format("{0} - {1}", nextanfang.ToShortDateString(), nextende.ToShortDateString());
      }
      string letztesZimmer        = bb.getLastZimmer(m_dCurrentRecordId);
      // An empty room string means no room is known and is shown as "- - -".
      if (letztesZimmer.Length == 0)
      {
        labelLetztesZimmer.Text   = "- - -";
      }
      else
      {
        labelLetztesZimmer.Text   = letztesZimmer;
      }

      DateTime seit               = DateTime.MinValue;
      // The number of stays is returned, and the date of the first stay arrives through the ref
      // argument. The suffix "e" is added unless cnt is 1: 0 gives "0 Aufenthalte", 1 gives "1
      // Aufenthalt", and 3 with a known date gives "3 Aufenthalte (seit: …)".
      int cnt                     = bb.getCntAufenthalte(m_dCurrentRecordId, ref seit);
      if (!seit.Equals(DateTime.MinValue))
      {
        labelBisherigeAufenthalte.Text = string.Format("{0} Aufenthalt{1} (seit: {2})", cnt, (cnt != 1 ? "e" : ""), seit.ToShortDateString());
      }
      else
      {
        labelBisherigeAufenthalte.Text = string.Format("{0} Aufenthalt{1}", cnt, (cnt != 1 ? "e" : ""));
      }
      KassenbuchBean kb           = new KassenbuchBean(m_db);
      RechkopfBean rb             = new RechkopfBean(m_db);
      // The guest's invoice headers are passed to the cash book, which sums the payments made on
      // them; the total is formatted with two decimals and a euro sign, for example 1234.5 becomes
      // "1234.50 €" with the decimal separator of the current culture.
      List<RechkopfStruct> l      = rb.getRechkoepfe(m_dCurrentRecordId, true);
      labelBisherUmsatz.Text      = string.Format("{0:0.00} €",
                                                  kb.getZahlungSumme(l));
      // Open items are the sum of the guest's unpaid invoices, formatted the same way.
      labelOffenePosten.Text      = string.Format("{0:0.00} €",
                                                  rb.getRechkoepfeUnbezahltSumme(m_dCurrentRecordId));
    }


    /// <summary>
    /// Anrede wurde selektiert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbAnrede_TextChanged(object sender, EventArgs e)
    {
      // Like the other change handlers, this also fires while loadData fills the mask, which is
      // why loadData disables the save button again at its end.
      btnGastSpeichern.Enabled = true;
    }

    /// <summary>
    /// Anrede wurde geändert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbAnrede_TextChanged(object sender, EventArgs e)
    {
      btnGastSpeichern.Enabled = true;
    }

    /// <summary>
    /// Werbung Check geändert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void checkWerbungPost_CheckedChanged(object sender, EventArgs e)
    {
      btnGastSpeichern.Enabled = true;
    }

    /// <summary>
    /// Suchergebnis wurde angeklickt
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lvSuchergebnis_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The selected row's Tag holds the guest id; the assignment inside the call stores it in
      // m_dCurrentRecordId and passes the same value to setCurrentRecord before the mask is
      // reloaded.
      if (lvSuchergebnis.SelectedItems.Count > 0)
      {
        this.setCurrentRecord(m_dCurrentRecordId = (int)lvSuchergebnis.SelectedItems[0].Tag);
        this.loadData();
        fillSchriftverkehr();
      }
    }

    /// <summary>
    /// Stammdaten Abbruch
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAbbruch_Click(object sender, EventArgs e)
    {
      // Closing with Cancel lets the caller tell an aborted dialog from a confirmed one.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// suchPLZ_KeyDown
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void suchPLZ_KeyDown(object sender, KeyEventArgs e)
    {
      // Pressing Enter in the postcode search box starts the search without a button click.
      if (e.KeyCode == Keys.Enter)
      {
        Suchen();
      }
    }

    /// <summary>
    /// dtpLetzterAufenthalt_ValueChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dtpLetzterAufenthalt_ValueChanged(object sender, EventArgs e)
    {
      // A change of the date only reruns the search while the date filter is switched on.
      if (cbUseLetzteAnfrage.Checked)
      {
        Suchen();
      }
    }

    /// <summary>
    /// tbGeburtsdatum_TextChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbGeburtsdatum_TextChanged(object sender, EventArgs e)
    {
      btnGastSpeichern.Enabled = true;
    }

    /// <summary>
    /// tscbDokumentArtFilter_SelectedIndexChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tscbDokumentArtFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Any change of the document type filter rebuilds the documents list.
      fillSchriftverkehr();
    }

    private void tscbHistorieFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
      fillSchriftverkehr();
    }

    private void lvDokumente_MouseClick(object sender, MouseEventArgs e)
    {
      // Clicks that do not hit a row and a cell are ignored, and the buttons from the previous
      // click stay where they are.
      ListViewHitTestInfo result  = this.lvDokumente.HitTest(e.X, e.Y);
      if (result.Item == null)
      {
        return;
      }
      if (result.SubItem == null)
      {
        return;
      }
      // The clicked row is remembered for the print, delete and reactivate handlers, which read
      // the document id from its Tag.
      currentItem                 = result.Item;
      btnPrint.Hide();
      btnDelete.Hide();
      btnReaktivieren.Hide();
      int buttonwidth             = 0;
      int left                    = 0;
      ListViewItem.ListViewSubItem sub = null;

      buttonwidth                 = this.btnPrint.Width;
      sub                         = currentItem.SubItems[3];
      left                        = sub.Bounds.Left + 2;
      // Cell bounds are relative to the list view, so the list view's Left and Top are added to
      // place the button in the parent's coordinates; with a cell at Left 200 and the list at Left
      // 10, the print button lands at 200 + 2 + 10 + 2 = 214.
      btnPrint.SetBounds(left + this.lvDokumente.Left + 2,
                         sub.Bounds.Top + this.lvDokumente.Top - 2,
                         buttonwidth,
                         this.btnPrint.Height);
      btnPrint.Show();
      // The status kept in cell 1's Tag picks the second button: documents whose status is
      // STATUS_GUELTIG get the delete button over cell 4, and all others get the reactivate button
      // in the same place.
      if ((int)(currentItem.SubItems[1].Tag) == Constants.STATUS_GUELTIG)
      {
        buttonwidth               = this.btnDelete.Width;
        sub                       = currentItem.SubItems[4];
        left                      = sub.Bounds.Left + 4;
        btnDelete.SetBounds(left + this.lvDokumente.Left,
                            sub.Bounds.Top + this.lvDokumente.Top - 2,
                            buttonwidth,
                            this.btnDelete.Height);
        btnDelete.Show();
      }
      else
      {
        buttonwidth               = this.btnReaktivieren.Width;
        sub                       = currentItem.SubItems[4];
        left                      = sub.Bounds.Left + 4;
        btnReaktivieren.SetBounds(left + this.lvDokumente.Left,
                                  sub.Bounds.Top + this.lvDokumente.Top - 2,
                                  buttonwidth,
                                  this.btnReaktivieren.Height);
        btnReaktivieren.Show();
      }
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      if (currentItem != null)
      {
        // The row's Tag holds the document id; nothing happens when the document can no longer be
        // read.
        SchriftverkehrStruct ss   = m_svbean.getDocument((int)currentItem.Tag);
        if (ss != null)
        {
          // The editor is shown without blocking this form, and the document content is loaded
          // into its text control only after Show.
          SchriftverkehrEditor sve = new SchriftverkehrEditor(m_db, m_f, ss);
          sve.getDocumentHandling();
          sve.Show();
          // The document data is loaded in the format it was saved in: offers ("ang") as
          // WordprocessingML, all other documents in the internal format.
          sve.getTextControl().Load(ss.DocData, ss.Art.Equals("ang") ? TXTextControl.BinaryStreamType.WordprocessingML : TXTextControl.BinaryStreamType.InternalUnicodeFormat);
        }
      }
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (currentItem != null)
      {
        // Deleting uses the client currently selected in the main form's client combo, and the
        // list is rebuilt afterwards so the row shows its new status.
        m_svbean.delete((int)currentItem.Tag, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
        fillSchriftverkehr();
      }
    }

    private void btnReaktivieren_Click(object sender, EventArgs e)
    {
      if (currentItem != null)
      {
        // Reactivating mirrors the delete: it uses the same client selection and rebuilds the list
        // afterwards.
        m_svbean.unDelete((int)currentItem.Tag, ((ComboValue)m_f.tscbMandanten.SelectedItem).Value);
        fillSchriftverkehr();
      }
    }

    /// <summary>
    /// Saves feature assignments straight away on each click; with no guest loaded (id 0) nothing
    /// is written.
    /// </summary>
    private void tvMerkmale_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Prüfe ob Gast geladen ist
      if (this.m_dCurrentRecordId == 0)
      {
        return;
      }
      MerkmalzuweisungBean mb     = new MerkmalzuweisungBean(m_db);
      // One struct is filled with the user, time, client and guest once and then reused for every
      // save below, with only the feature id and status changed each time.
      MerkmalzuweisungStruct ms   = new MerkmalzuweisungStruct();
      ms.LastchangeUserId         = m_f.m_userinfo.Id;
      ms.Lastchange               = DateTime.Now;
      ms.MandantId                = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
      ms.GastId                   = this.m_dCurrentRecordId;
      // A top-level node acts as a group: each child takes over the group's checked state and is
      // saved on its own. A child node saves only itself.
      if (e.Node.Parent == null)
      {
        foreach (TreeNode tn in e.Node.Nodes)
        {
          tn.Checked              = e.Node.Checked;
          ms.MerkmalId            = (int)tn.Tag;
          // Status is inverted compared with the check mark: a checked feature is saved as 0, an
          // unchecked one as 1.
          ms.Status               = tn.Checked == false ? 1 : 0;
          mb.save(ms);
        }
      }
      else
      {
        ms.MerkmalId              = (int)e.Node.Tag;
        ms.Status                 = e.Node.Checked == false ? 1 : 0;
        mb.save(ms);
      }
      // Runs after all saves, so the parent check marks are updated from the children's final
      // states.
      checkParentTreenodeCheck();
    }

    private void toolStrip2_Resize(object sender, EventArgs e)
    {
      // The history event combo takes the width that remains after the date box, the button and a
      // 30-pixel margin; for example 600 - 120 - 80 - 30 = 370.
      tscbHistorieevents.Width    = toolStrip2.Width
                                    - tstbHistorieDatum.Width
                                    - tsbtnHistorieEintragen.Width
                                    - 30;
    }

    private void lvHistorie_Resize(object sender, EventArgs e)
    {
      // Column 1 takes the remaining width after columns 0 and 2 and a 30-pixel margin; for
      // example 500 - 100 - 80 - 30 = 290.
      lvHistorie.Columns[1].Width = lvHistorie.Width
                                    - lvHistorie.Columns[0].Width
                                    - lvHistorie.Columns[2].Width
                                    - 30;

    }

    private void timerHistorieDatum_Tick(object sender, EventArgs e)
    {
      // This text becomes the timestamp of new history rows and is later parsed back with
      // DateTime.Parse, so it has to stay in a format that the current culture can read back.
      tstbHistorieDatum.Text      = string.Format("{0} {1}",
                                                  DateTime.Now.ToShortDateString(),
                                                  DateTime.Now.ToShortTimeString());
    }

    /// <summary>
    /// Adds an unsaved history row at the top of the list and opens the note panel; the row is only
    /// written when btnHistorieeventSpeichern_Click runs.
    /// </summary>
    private void tsbtnHistorieEintragen_Click(object sender, EventArgs e)
    {
      if (this.m_dCurrentRecordId == 0)
      {
        MessageBox.Show("Es muss zuerst ein Gast ausgewählt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (tscbHistorieevents.ComboBox.SelectedItem != null)
      {
        panelHistorieeventnotiz.Visible = true;
        ListViewItem li               = new ListViewItem();
        ListViewItem.ListViewSubItem lis = new ListViewItem.ListViewSubItem();

        li.Text                       = tstbHistorieDatum.Text;
        // Tag 0 marks the row as new, so the save handler creates a record instead of updating
        // one.
        li.Tag                        = 0;

        lis.Text                      = ((ComboValue)tscbHistorieevents.ComboBox.SelectedItem).Bezeichnung;
        // The event id is kept in the cell's Tag, and the save handler reads it from there.
        lis.Tag                       = ((ComboValue)tscbHistorieevents.ComboBox.SelectedItem).Value;
        li.SubItems.Add(lis);

        // Two empty cells fill columns 2 and 3. They carry no Tag, so lvHistorie_MouseClick places
        // no link or delete button on a new row.
        lis                           = new ListViewItem.ListViewSubItem();
        lis.Text                      = "";
        li.SubItems.Add(lis);
        lis                           = new ListViewItem.ListViewSubItem();
        lis.Text                      = "";
        li.SubItems.Add(lis);

        // The inserted row becomes the current row, which the save handler then uses.
        lviCurrentHistorieItem        = lvHistorie.Items.Insert(0, li);
      }
    }

    /// <summary>
    /// Builds a history record from the current row and the note text; without a current row it
    /// only clears and hides the note panel.
    /// </summary>
    private void btnHistorieeventSpeichern_Click(object sender, EventArgs e)
    {
      if (this.m_dCurrentRecordId == 0)
      {
        return;
      }
      if (lviCurrentHistorieItem != null)
      {
        HistorieStruct hs             = new HistorieStruct();
        hs.Id                         = (int)lviCurrentHistorieItem.Tag;
        hs.MandantId                  = m_f.getCurrentMandant();
        hs.GastId                     = this.m_dCurrentRecordId;
        hs.EventId                    = (int)lviCurrentHistorieItem.SubItems[1].Tag;
        hs.EventNotiz                 = tbHistorieEventText.Text;
        // Only new records (Id 0) get reference 0 and the manual flag; existing records keep their
        // stored values for these fields.
        if (hs.Id == 0)
        {
          hs.ReferenzId               = 0;
          hs.Manuell                  = 1;
        }
        hs.Status                     = 0;
        // The timestamp comes from the row's own text, for example "12.05.2024 14:30" as written
        // by the timer; text that DateTime.Parse cannot read throws here.
        hs.Lastchange = DateTime.Parse(lviCurrentHistorieItem.Text);
        hs.LastchangeUserId = m_f.m_userinfo.Id;
        // The panel is only closed and the tooltip only updated when saving succeeds; the list is
        // reloaded in both cases, which also gives a new row its real id.
        if (m_historie.save(hs, hs.Id))
        {
          lviCurrentHistorieItem.ToolTipText = tbHistorieEventText.Text;
          tbHistorieEventText.Text     = "";
          panelHistorieeventnotiz.Visible = false;
        }
        FillHistorie();
      }
      else
      {
        tbHistorieEventText.Text      = "";
        panelHistorieeventnotiz.Visible = false;
      }
    }

    private void lvHistorie_MouseClick(object sender, MouseEventArgs e)
    {
      // As in the documents list, clicks outside a row or cell are ignored.
      ListViewHitTestInfo result  = this.lvHistorie.HitTest(e.X, e.Y);
      if (result.Item == null)
      {
        return;
      }
      if (result.SubItem == null)
      {
        return;
      }
      lviCurrentHistorieItem        = result.Item;
      int buttonwidth               = 0;
      int left                      = 0;
      ListViewItem.ListViewSubItem sub = null;

      // The link button is only considered when cell 2's Tag holds a positive reference.
      if (result.Item.SubItems[2].Tag != null && (int)result.Item.SubItems[2].Tag > 0)
      {
        HistorieStruct hs           = m_historie.get((int)lviCurrentHistorieItem.Tag);
        // These event ids are exactly the ones that btnHistorieEventLink_Click handles, so both
        // lists must be changed together.
        if (hs.EventId == 1
            || hs.EventId == 2
            || hs.EventId == 3
            || hs.EventId == 5
            || hs.EventId == 9
            || hs.EventId == 11)
        {
          buttonwidth               = btnHistorieEventLink.Width;
          sub                       = result.Item.SubItems[2];
          left                      = sub.Bounds.Left;
          // The button is placed over cell 2 and made 2 pixels taller than the cell.
          btnHistorieEventLink.SetBounds(left + this.lvHistorie.Left,
                                         sub.Bounds.Top + this.lvHistorie.Top,
                                         buttonwidth,
                                         sub.Bounds.Height + 2);
          btnHistorieEventLink.Show();
        }
        else
        {
          btnHistorieEventLink.Hide();
        }
      }
      // The delete button appears only for rows whose cell 3 carries a Tag, which rows added by
      // hand before saving do not have.
      if (result.Item.SubItems[3].Tag != null)
      {
        buttonwidth                 = btnHistorieEventDelete.Width;
        sub                         = result.Item.SubItems[3];
        left                        = sub.Bounds.Left;
        btnHistorieEventDelete.SetBounds(left + this.lvHistorie.Left,
                                         sub.Bounds.Top + this.lvHistorie.Top,
                                         buttonwidth,
                                         sub.Bounds.Height + 2);
        btnHistorieEventDelete.Show();
      }
    }

    private void lvHistorie_SelectedIndexChanged(object sender, EventArgs e)
    {
      // When the selection is cleared, the overlay buttons are hidden and the remembered row is
      // dropped, so they cannot act on a row that is no longer selected.
      if (lvHistorie.SelectedIndices == null || lvHistorie.SelectedIndices.Count == 0)
      {
        this.btnHistorieEventLink.Hide();
        this.btnHistorieEventDelete.Hide();
        lviCurrentHistorieItem      = null;
      }
    }

    private void lvHistorie_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (lviCurrentHistorieItem != null)
      {
        // Loads the stored note of the current row into the note panel; if no record comes back,
        // the text box keeps its content and the panel still opens.
        HistorieStruct hs           = m_historie.get((int)lviCurrentHistorieItem.Tag);
        if (hs != null)
        {
          tbHistorieEventText.Text  = hs.EventNotiz;
        }
        panelHistorieeventnotiz.Visible = true;
      }
    }

    private void btnHistorieEventDelete_Click(object sender, EventArgs e)
    {
      if (lviCurrentHistorieItem != null)
      {
        // The question defaults to No (Button2), so pressing Enter does not delete.
        if (MessageBox.Show("Soll der Eintrag wirklich gelöscht werden?",
                            "Frage",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          HistorieStruct hs         = m_historie.get((int)lviCurrentHistorieItem.Tag);
          // The record is deleted by the id in the row's Tag, and the row is then removed from the
          // list directly instead of reloading the whole list.
          m_historie.delete((int)lviCurrentHistorieItem.Tag);
          lviCurrentHistorieItem.Remove();
        }
      }
    }

    private void timerBerechtiugungscheck_Tick(object sender, EventArgs e)
    {
      // The timer is switched off first, so the permission check runs only once; users without the
      // right get a message and the form closes.
      timerBerechtiugungscheck.Enabled = false;
      if (!m_f.m_userinfo.darfGastdatenVerwalten())
      {
        MessageBox.Show("Sie haben keine Berechtigung Gastdaten zu öffnen!",
                        "Fehler",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
        this.Close();
      }
    }

    /// <summary>
    /// Opens what a history entry refers to, using its ReferenzId. Event 1 opens a request, 2 an
    /// offer, 3 and 5 a service booking in a modal dialog, 9 an invoice and 11 a payment; any other
    /// id does nothing.
    /// </summary>
    private void btnHistorieEventLink_Click(object sender, EventArgs e)
    {
      if (lviCurrentHistorieItem != null)
      {
        HistorieStruct hs           = m_historie.get((int)lviCurrentHistorieItem.Tag);
        if (hs.EventId == 1)
        {
          loadAnfrage(hs.ReferenzId);
        }
        else if (hs.EventId == 2)
        {
          m_f.startAngebot(hs.ReferenzId);
        }
        else if (hs.EventId == 3)
        {
          // The booking dialog is created with zeros and loaded for the referenced id with empty
          // dates, then shown modally, so this form waits until it closes.
          LeistungBuchen leistung   = new LeistungBuchen(m_f, m_db, 0, 0);
          leistung.load(hs.ReferenzId, false, DateTime.MinValue, DateTime.MinValue);
          leistung.ShowDialog();
        }
        else if (hs.EventId == 5)
        {
          LeistungBuchen leistung   = new LeistungBuchen(m_f, m_db, 0, 0);
          leistung.load(hs.ReferenzId, false, DateTime.MinValue, DateTime.MinValue);
          leistung.ShowDialog();
        }
        else if (hs.EventId == 9)
        {
          m_f.RechnungLaden(hs.ReferenzId);
        }
        else if (hs.EventId == 11)
        {
          m_f.loadZahlung(hs.ReferenzId);
        }
      }
    }

    private void tbWebsite_TextChanged(object sender, EventArgs e)
    {
      btnGastSpeichern.Enabled = true;
    }

    private void tsbtnGastBeziehungSpeichern_Click(object sender, EventArgs e)
    {
      // Without a selected relation type, the user gets a hint and nothing is saved.
      if (tscbGastBezugAuswahl.SelectedItem == null)
      {
        MessageBox.Show("Bitte die Bezugsart auswählen!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // Saving also needs a loaded guest and a chosen partner, whose guest id is held in the
      // search box's Tag.
      if (this.CurrentGastId > 0
          && tscbGastBezugAuswahl.SelectedItem != null
          && tstbGastBeziehungAuswahl.Tag != null)
      {
        GastbeziehungenStruct gbs   = new GastbeziehungenStruct();
        gbs.GastId                  = this.CurrentGastId;
        gbs.GastId2                 = (int)tstbGastBeziehungAuswahl.Tag;
        gbs.Bezug                   = ((ComboValue)tscbGastBezugAuswahl.SelectedItem).Value;
        m_gastbeziehung.save(gbs);
        // Clearing the Tag after saving stops the same partner from being saved again by mistake
        // and lets the next search start.
        tstbGastBeziehungAuswahl.Tag
                                    = null;
        fillGastbeziehungen();
      }
    }

    private void btnGastbeziehungLoeschen_Click(object sender, EventArgs e)
    {
      if (currentGBS != null)
      {
        // A relation is identified by both guest ids; after deleting it, the inline editing
        // controls are hidden and the list is rebuilt.
        m_gastbeziehung.delete(currentGBS.GastId, currentGBS.GastId2);
        this.cbGastbezugStammAuswahl.Visible = false;
        this.btnGastbeziehungLoeschen.Visible = false;
        this.btnGastbeziehungSpeichern.Visible = false;
        fillGastbeziehungen();
      }
    }

    private void btnGastbeziehungSpeichern_Click(object sender, EventArgs e)
    {
      if (currentGBS != null)
      {
        // Stores the relation type now chosen in the inline combo on the remembered relation and
        // saves it.
        currentGBS.Bezug            = ((ComboValue)cbGastbezugStammAuswahl.SelectedItem).Value;
        m_gastbeziehung.save(currentGBS);
        this.cbGastbezugStammAuswahl.Visible = false;
        this.btnGastbeziehungLoeschen.Visible = false;
        this.btnGastbeziehungSpeichern.Visible = false;
        fillGastbeziehungen();
      }
    }

    private void lvGastbeziehungen_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      ListViewHitTestInfo result    = lvGastbeziehungen.HitTest(e.X, e.Y);
      if (result.Item == null)
      {
        return;
      }
      if (result.SubItem == null)
      {
        return;
      }
      // Double-clicking a cell named "LoadGast" switches the form to that guest (id in the cell's
      // Tag) and brings the guest data panel to the front.
      if (result.SubItem.Name.Equals("LoadGast"))
      {
        this.setCurrentRecord(m_dCurrentRecordId = (int)result.SubItem.Tag);
        this.loadData();
        fillSchriftverkehr();
        uiPanelGastdaten.Activate();
      }
      else
      {
        // Any other cell opens inline editing: the type combo is placed over column 0, the save
        // button over column 5 and the delete button over column 6.
        int buttonwidth             = 0;
        int left                    = 0;
        ListViewItem.ListViewSubItem sub = null;

        buttonwidth                 = this.cbGastbezugStammAuswahl.Width;
        sub                         = result.Item.SubItems[0];
        left                        = sub.Bounds.Left + 4;
        cbGastbezugStammAuswahl.SetBounds(left + this.lvGastbeziehungen.Left,
                                          sub.Bounds.Top + this.lvGastbeziehungen.Top,
                                          buttonwidth,
                                          sub.Bounds.Height + 2);
        // The remembered relation is only replaced when the row carries one in its Tag; otherwise
        // the one from the previous double-click stays current.
        if (result.Item.Tag != null)
        {
          currentGBS                = (GastbeziehungenStruct)result.Item.Tag;
        }
        Util.selectComboBoxValue(cbGastbezugStammAuswahl, currentGBS.Bezug);
        cbGastbezugStammAuswahl.Show();
        buttonwidth                 = this.btnGastbeziehungSpeichern.Width;
        sub                         = result.Item.SubItems[5];
        left                        = sub.Bounds.Left + 4;
        btnGastbeziehungSpeichern.SetBounds(left + this.lvGastbeziehungen.Left,
                                            sub.Bounds.Top + this.lvGastbeziehungen.Top,
                                            buttonwidth,
                                            sub.Bounds.Height + 2);
        btnGastbeziehungSpeichern.Show();
        buttonwidth                 = this.btnGastbeziehungLoeschen.Width;
        sub                         = result.Item.SubItems[6];
        left                        = sub.Bounds.Left + 4;
        btnGastbeziehungLoeschen.SetBounds(left + this.lvGastbeziehungen.Left,
                                           sub.Bounds.Top + this.lvGastbeziehungen.Top,
                                           buttonwidth,
                                           sub.Bounds.Height + 2);
        btnGastbeziehungLoeschen.Show();
      }
    }

    private void tstbGastBeziehungAuswahl_TextChanged(object sender, EventArgs e)
    {
      // Emptying the box also forgets the chosen partner.
      if (tstbGastBeziehungAuswahl.Text.Length == 0)
      {
        tstbGastBeziehungAuswahl.Tag = null;
      }
      // Disabling and enabling the timer restarts its interval, so the search runs only after
      // typing has paused; while a partner is chosen and the result panel is visible, typing does
      // not start a search.
      if (tstbGastBeziehungAuswahl.Tag == null || !panelGastauswahl.Visible)
      {
        this.timerGasteingabe.Enabled = false;
        this.timerGasteingabe.Enabled = true;
      }
    }

    private void timerGasteingabe_Tick(object sender, EventArgs e)
    {
      // The timer fires once for each restart, because it switches itself off before searching.
      timerGasteingabe.Enabled = false;
      fillGastAuswahl();
    }

    /// <summary>
    /// Searches guests for the relation search box and lists them in the result panel, which is
    /// opened if it is hidden.
    /// </summary>
    private void fillGastAuswahl()
    {
      errorProvider1.Clear();
      if (!panelGastauswahl.Visible)
      {
        panelGastauswahl.Visible = true;
      }
      lvGastauswahl.Items.Clear();

      ListViewItem li               = null;
      GastdatenBean db              = new GastdatenBean(m_db);
      GastdatenStruct gds           = new GastdatenStruct();
      List<GastdatenStruct> gl      = null;
      // Without a comma the whole text is used as a prefix for both last name and company. "Meier,
      // Hans" is split into last name "Meier*" and first name "Hans*", and any parts after the
      // second comma are ignored.
      string[] suchworte      = tstbGastBeziehungAuswahl.Text.Split(',');
      if (suchworte.Length <= 1)
      {
        gds.Nachname                = tstbGastBeziehungAuswahl.Text + "*";
        gds.Firma                   = tstbGastBeziehungAuswahl.Text + "*";
        gl                          = db.searchGaesteFirmaNachname(gds, 101);
      }
      else
      {
        gds.Nachname                = suchworte[0].Trim() + "*";
        gds.Vorname                 = suchworte[1].Trim() + "*";
        gl                          = db.searchGaesteVorNachname(gds, 101);
      }
      // 101 is passed to the search, and a result of more than 100 rows puts a warning on the box
      // that asks the user to narrow the search.
      if (gl.Count > 100)
      {
        errorProvider1.SetError(tstbGastBeziehungAuswahl.TextBox,
                                "Es sind mehr als 100 Treffer vorhanden, bitte schränken Sie ggf. die Auswahl ein!");
      }
      foreach (GastdatenStruct gs in gl)
      {
        li                          = new ListViewItem();
        // The company is shown in brackets after the last name when one is stored, for example
        // "Meier (Firma)"; the guest id is kept in the Tag.
        li.Text                     = gs.Firma.Length > 0
                                      ? gs.Nachname + " (" + gs.Firma + ")"
                                      : gs.Nachname;
        li.Tag                      = gs.Id;
        li.SubItems.Add(new ListViewItem.ListViewSubItem(li, gs.Vorname));
        li.SubItems.Add(new ListViewItem.ListViewSubItem(li, gs.Strasse));
        li.SubItems.Add(new ListViewItem.ListViewSubItem(li, gs.Ort));
        // Three empty cells fill the remaining columns of the result list.
        li.SubItems.Add(new ListViewItem.ListViewSubItem());
        li.SubItems.Add(new ListViewItem.ListViewSubItem());
        li.SubItems.Add(new ListViewItem.ListViewSubItem());
        lvGastauswahl.Items.Add(li);
      }
      // The caret is moved to the end so the user can keep typing after the list is rebuilt.
      tstbGastBeziehungAuswahl.SelectionStart = tstbGastBeziehungAuswahl.Text.Length;
    }

    private void btnCloseGastauswahl_Click(object sender, EventArgs e)
    {
      // Only hides the panel; the results and the chosen partner stay as they are.
      panelGastauswahl.Visible      = false;
    }
    #endregion

  }
}
