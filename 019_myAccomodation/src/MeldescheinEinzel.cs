using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public class MeldescheinEinzel : UserControl
    {
        public MeldescheinEinzel(OmsKonfigStruct o)
        {
            InitializeComponent();
            // Clears the designer placeholder text "Meldung" so the message area starts empty
            // until a service call reports an error.
            labelMeldung.Text = "";
            // The configuration is only read later, in `addBuchung`, for the place id, house id,
            // test flag and token of the pre-check-in request.
            oks = o;
        }
        private void setDatabase(database db)
        {
            m_db = db;
        }
        /// <summary>
        /// Set from the service reply after a successful submit, and reset to "" when a submit
        /// fails or a cancellation is accepted; callers may also preset it.
        /// </summary>
        public String MsNr
        {
            get { return sMsNr; }
            set { sMsNr = value; }
        }
        /// <summary>
        /// When false, a successful submit or cancellation closes the parent form with
        /// `CloseFormOK`; when true, only the tab identified by `TabKey` is dropped.
        /// </summary>
        public bool DontClose
        {
            get { return m_bDontClose; }
            set { m_bDontClose = value; }
        }
        /// <summary>
        /// Key handed to `m_parent.DropTabPage` when `DontClose` is set, so the parent can find
        /// this control's tab.
        /// </summary>
        public String TabKey
        {
            get { return m_sTabKey; }
            set { m_sTabKey = value; }
        }
        /// <summary>
        /// Alle benötigten Objekte übergeben
        /// </summary>
        /// <param name="db"></param>
        /// <param name="mandantid"></param>
        /// <param name="mf"></param>
        /// <param name="parent"></param>
        public void init(database db, int mandantid, MainForm mf, Meldeschein parent)
        {
            // The database must be stored first, because every bean created below is built from
            // `m_db`.
            setDatabase(db);
            m_dMandantid = mandantid;
            m_f = mf;
            m_parent = parent;

            // The beans are kept as fields because the Fill methods, `MeldescheinSpeichern`,
            // `FillBglAuswahl` and the selection handlers read through them later.
            m_anrede = new AnredenBean(m_db);
            m_laender = new LaenderBean(m_db);
            m_aufenthaltsgruende = new OmsAufenthaltsgruendeBean(m_db);
            m_anreisearten = new OmsAnreiseartenBean(m_db);
            m_aufmerksam = new OmsAufmerksamBean(m_db);
            m_klassen = new OmsKlassenBean(m_db);
            m_daten = new OmsDatenBean(m_db);
            m_klassenKonfig = new OmsKlassenKonfigBean(m_db);
            m_gb = new GastdatenBean(m_db);

            // Each Fill method clears its combo box before adding items, so calling `init` again
            // rebuilds the lists instead of appending duplicates.
            FillAnreden(cbHAnrede);
            FillAnreden(cbB1Anrede);
            FillLaender(cbHLand);
            FillLaender(cbHStaatsangeh);
            FillLaender(cbB1Staatsangeh);
            // The class lists depend on `m_dMandantid`, which is set above. Each list starts with
            // a "-nicht berücksichtigen-" entry of value 0, so a stored 0 selects that entry.
            FillKlassen(cbHKlassifizierung);
            FillKlassen(cbB1Klassifizierung);
            FillKlassen(cbB2Klassifizierung);
            FillKlassen(cbB3Klassifizierung);
            FillKlassen(cbB4Klassifizierung);
            FillKlassen(cbB5Klassifizierung);
            FillAufenthaltsarten(cbAufenthaltsart);
            FillAnreisearten(cbAnreiseart);
            FillAufmerksamDurch(cbAufmerksam);
        }
        /// <summary>
        /// The first argument is the local record and the second its exchange counterpart. A null
        /// local record leaves the form untouched. A null exchange record is replaced by a clone of
        /// the local one, so every compared field matches and no marker is shown.
        /// </summary>
        public void fill(OmsDatenStruct l, OmsDatenStruct x)
        {
            odsLocal = l;
            odsXchg = x;
            if (odsLocal == null) return;
            if (odsXchg == null)
            {
                odsXchg = odsLocal.clone();
                // The clone gets Id 0, RefId 0 and the exchange record type, so it looks like a
                // fresh exchange record and is not mistaken for the stored local one.
                odsXchg.Id = 0;
                odsXchg.RefId = 0;
                odsXchg.Satzart = Constants.OMS_SATZART_XCHG;
            }
            // Removes markers from an earlier `fill` call, so only the differences of the current
            // pair remain visible.
            errorProvider2.Clear();
            labelMeldescheinNummer.Text = odsLocal.MsNr;
            // Each `checkDiff` call writes the local value into its control and, on a mismatch,
            // sets a marker whose tooltip reads "local <-> exchange". The overload is chosen by
            // the control and value types.
            checkDiff(dtpAnreise, odsLocal.Anreise, odsXchg.Anreise);
            checkDiff(dtpAbreise, odsLocal.Abreise, odsXchg.Abreise);
            checkDiff(tbAGVersNr, odsLocal.AGVersNr, odsXchg.AGVersNr);
            checkDiff(tbB1GastId, odsLocal.B1GastId, odsXchg.B1GastId);
            checkDiff(tbB1GebDatum, odsLocal.B1GebDatum, odsXchg.B1GebDatum);
            checkDiff(tbB1Nachname, odsLocal.B1Nachname, odsXchg.B1Nachname);
            checkDiff(tbB1Passnummer, odsLocal.B1Passnummer, odsXchg.B1Passnummer);
            checkDiff(tbB1Vorname, odsLocal.B1Vorname, odsXchg.B1Vorname);
            checkDiff(tbB1ZusAnrede, odsLocal.B1Anrede, odsXchg.B1Anrede);

            checkDiff(tbB2GebDatum, odsLocal.B2GebDatum, odsXchg.B2GebDatum);
            checkDiff(tbB2Vorname, odsLocal.B2Vorname, odsXchg.B2Vorname);

            checkDiff(tbB3GebDatum, odsLocal.B3GebDatum, odsXchg.B3GebDatum);
            checkDiff(tbB3Vorname, odsLocal.B3Vorname, odsXchg.B3Vorname);

            checkDiff(tbB4GebDatum, odsLocal.B4GebDatum, odsXchg.B4GebDatum);
            checkDiff(tbB4Vorname, odsLocal.B4Vorname, odsXchg.B4Vorname);

            checkDiff(tbB5GebDatum, odsLocal.B5GebDatum, odsXchg.B5GebDatum);
            checkDiff(tbB5Vorname, odsLocal.B5Vorname, odsXchg.B5Vorname);

            checkDiff(tbHEmail, odsLocal.HEmail, odsXchg.HEmail);

            // Only the main guest id comparison keeps its result. A different guest in the
            // exchange record triggers the reload question below.
            bool bAnderer = checkDiff(tbHGastId, odsLocal.HGastId, odsXchg.HGastId);
            checkDiff(tbHGebDatum, odsLocal.HGebDatum, odsXchg.HGebDatum);
            checkDiff(tbHNachname, odsLocal.HNachname, odsXchg.HNachname);
            checkDiff(tbHOrt, odsLocal.HOrt, odsXchg.HOrt);
            checkDiff(tbHPassnummer, odsLocal.HPassnummer, odsXchg.HPassnummer);
            checkDiff(tbHPlz, odsLocal.HPlz, odsXchg.HPlz);
            checkDiff(tbHStrasse, odsLocal.HStrasse, odsXchg.HStrasse);
            checkDiff(tbHVorname, odsLocal.HVorname, odsXchg.HVorname);
            checkDiff(tbHZusAnrede, odsLocal.HAnrede, odsXchg.HAnrede);

            checkDiff(tbKfzKennzeichen, odsLocal.KfzKennzeichen, odsXchg.KfzKennzeichen);
            checkDiff(tbWieOft, odsLocal.WieOft, odsXchg.WieOft);
            checkDiff(cbAnreiseart, odsLocal.Anreiseart, odsXchg.Anreiseart);
            checkDiff(cbAufenthaltsart, odsLocal.Aufenthaltsart, odsXchg.Aufenthaltsart);
            checkDiff(cbAufmerksam, odsLocal.AufmerksamDurch, odsXchg.AufmerksamDurch);

            checkDiff(cbB1Anrede, odsLocal.B1AnredeId, odsXchg.B1AnredeId);
            checkDiff(cbB1Klassifizierung, odsLocal.B1Klassifizierung, odsXchg.B1Klassifizierung);
            checkDiff(cbB1Staatsangeh, odsLocal.B1Staatsangehid, odsXchg.B1Staatsangehid);

            checkDiff(cbB2Klassifizierung, odsLocal.B2Klassifizierung, odsXchg.B2Klassifizierung);
            checkDiff(cbB3Klassifizierung, odsLocal.B3Klassifizierung, odsXchg.B3Klassifizierung);
            checkDiff(cbB4Klassifizierung, odsLocal.B4Klassifizierung, odsXchg.B4Klassifizierung);
            checkDiff(cbB5Klassifizierung, odsLocal.B5Klassifizierung, odsXchg.B5Klassifizierung);

            checkDiff(cbHAnrede, odsLocal.HAnredeId, odsXchg.HAnredeId);
            checkDiff(cbHKlassifizierung, odsLocal.HKlassifizierung, odsXchg.HKlassifizierung);
            checkDiff(cbHLand, odsLocal.HLandid, odsXchg.HLandid);
            checkDiff(cbHStaatsangeh, odsLocal.HStaatsangehid, odsXchg.HStaatsangehid);

            checkDiff(cbEMailErlaubt, odsLocal.HEmailErlaubt, odsXchg.HEmailErlaubt);
            // This flag is copied straight from the local record and is not compared with the
            // exchange record.
            cbElektrGastkartenEmail.Checked = odsLocal.SendElektrGastkartenEMail;
            // If the user agrees, the main-person fields are overwritten with the current master
            // data for the local guest id, after `checkDiff` filled them. The markers set above
            // remain.
            if (bAnderer)
            {
                if (MessageBox.Show("In der Buchung wurde ein anderer Gast ausgewählt, sollen die Daten des Gastes im Meldeschein geladen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    loadGastDatenFromGastId(odsLocal.HGastId);
                }
            }
        }

        /// <summary>
        /// Loads the guest through a fresh `GastdatenBean` and copies name, address, passport,
        /// birth date and the three combo values into the main-person controls. It then rebuilds
        /// both companion pickers for that guest. The guest id text box itself is not changed here.
        /// </summary>
        private void loadGastDatenFromGastId(int dGastId)
        {
            GastdatenStruct gds = new GastdatenBean(m_db).getGast(dGastId);
            tbHEmail.Text = gds.EMail;
            tbHGebDatum.Text = gds.Geburtsdatum.ToShortDateString();
            tbHNachname.Text = gds.Nachname;
            tbHOrt.Text = gds.Ort;
            tbHPassnummer.Text = gds.Passnummer;
            tbHPlz.Text = gds.Plz;
            tbHStrasse.Text = gds.Strasse;
            tbHVorname.Text = gds.Vorname;
            tbHZusAnrede.Text = gds.Anrede;
            Util.selectComboBoxValue(cbHAnrede, gds.AnredeId);
            Util.selectComboBoxValue(cbHLand, gds.Landid);
            Util.selectComboBoxValue(cbHStaatsangeh, gds.Staatsangehid);
            FillBglAuswahl(gds);
        }
        /// <summary>
        /// Compares with `String.Equals`, which is ordinal and case-sensitive: local "Müller"
        /// against exchange "Mueller" shows "Müller" and sets the tooltip "Müller &lt;-&gt;
        /// Mueller". Calling `Equals` on `sLocal` requires it to be non-null.
        /// </summary>
        private void checkDiff(Control ctrl, String sLocal, String sXchg)
        {
            ctrl.Text = sLocal;
            if (!sLocal.Equals(sXchg))
            {
                errorProvider2.SetError(ctrl, sLocal + " <-> " + sXchg);
            }
        }
        /// <summary>
        /// Shows the number as text and returns true on a mismatch. For example, 12 against 15
        /// gives the tooltip "12 &lt;-&gt; 15" and returns true. Only the main guest id caller uses
        /// the result.
        /// </summary>
        private bool checkDiff(Control ctrl, int dLocal, int dXchg)
        {
            bool bDif = false;
            ctrl.Text = String.Format("{0}", dLocal);
            if (dLocal != dXchg)
            {
                errorProvider2.SetError(ctrl, String.Format("{0} <-> {1}", dLocal, dXchg));
                bDif = true;
            }
            return bDif;
        }
        /// <summary>
        /// Chosen over the `Control` overload for combo boxes with int values. It selects the list
        /// entry by value, so it depends on the lists filled in `init`. The tooltip shows the raw
        /// ids, not the display texts.
        /// </summary>
        private bool checkDiff(ComboBox ctrl, int dLocal, int dXchg)
        {
            bool bDif = false;
            Util.selectComboBoxValue(ctrl, dLocal);
            if (dLocal != dXchg)
            {
                errorProvider2.SetError(ctrl, String.Format("{0} <-> {1}", dLocal, dXchg));
                bDif = true;
            }
            return bDif;
        }
        /// <summary>
        /// The tooltip shows J for true and N for false, so a local true against an exchange false
        /// reads "J &lt;-&gt; N".
        /// </summary>
        private void checkDiff(CheckBox ctrl, bool bLocal, bool bXchg)
        {
            ctrl.Checked = bLocal;
            if (bLocal != bXchg)
            {
                errorProvider2.SetError(ctrl, String.Format("{0} <-> {1}", bLocal ? "J" : "N", bXchg ? "J" : "N"));
            }
        }
        /// <summary>
        /// `CompareTo` compares the full date and time, but the tooltip shows only short dates. Two
        /// values on the same day with different times therefore show the same date on both sides.
        /// </summary>
        private void checkDiff(DateTimePicker ctrl, DateTime dtLocal, DateTime dtXchg)
        {
            ctrl.Value = dtLocal;
            if (dtLocal.CompareTo(dtXchg) != 0)
            {
                errorProvider2.SetError(ctrl, dtLocal.ToShortDateString() + " <-> " + dtXchg.ToShortDateString());
            }
        }
        /// <summary>
        /// Used for birth dates shown in plain text boxes. The text is the short date in the
        /// current culture, which `MeldescheinSpeichern` parses back with `DateTime.Parse`.
        /// </summary>
        private void checkDiff(Control ctrl, DateTime dtLocal, DateTime dtXchg)
        {
            ctrl.Text = dtLocal.ToShortDateString();
            if (dtLocal.CompareTo(dtXchg) != 0)
            {
                errorProvider2.SetError(ctrl, dtLocal.ToShortDateString() + " <-> " + dtXchg.ToShortDateString());
            }
        }
        /// <summary>
        /// Each entry shows the salutation text and carries its id as value. Unlike `FillKlassen`,
        /// there is no empty or zero entry.
        /// </summary>
        private void FillAnreden(ComboBox cb)
        {
            cb.Items.Clear();
            List<AnredenStruct> l = m_anrede.getAnreden();
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Anrede, l[i].Id));
            }
        }
        /// <summary>
        /// The leading entry with value 0 lets a record without a class map to a visible choice
        /// when `checkDiff` or `addBuchung` selects by value.
        /// </summary>
        private void FillKlassen(ComboBox cb)
        {
            cb.Items.Clear();
            // This must be added before the loaded classes so that it is the first entry in every
            // class combo box.
            cb.Items.Add(new ComboValue("-nicht berücksichtigen-", 0));
            List<OmsKlassenStruct> l = m_klassen.getList(m_dMandantid);
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
            }
        }
        private void FillAufenthaltsarten(ComboBox cb)
        {
            cb.Items.Clear();
            List<OmsAufenthaltsgruendeStruct> l = m_aufenthaltsgruende.getList();
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
            }
        }
        private void FillAnreisearten(ComboBox cb)
        {
            cb.Items.Clear();
            List<OmsAnreiseartenStruct> l = m_anreisearten.getList();
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
            }
        }
        private void FillAufmerksamDurch(ComboBox cb)
        {
            cb.Items.Clear();
            List<OmsAufmerksamStruct> l = m_aufmerksam.getList();
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Bezeichnung, l[i].Id));
            }
        }
        /// <summary>
        /// Countries are listed by their German name, with `LandId` as the value that the address
        /// and nationality fields store.
        /// </summary>
        private void FillLaender(ComboBox cb)
        {
            cb.Items.Clear();
            List<LaenderStruct> l = m_laender.getLaender();
            for (int i = 0; i < l.Count; i++)
            {
                cb.Items.Add(new ComboValue(l[i].Deutsch, l[i].LandId));
            }
        }
        /// <summary>
        /// Both companion pickers, the first-companion box and the shared picker for rows 2 to 5,
        /// get the same entries. Related guests from `getBeziehungen` are preferred. If there are
        /// none, family members are used, but only those with a non-empty street.
        /// </summary>
        private void FillBglAuswahl(GastdatenStruct gs)
        {
            // Both lists are cleared first because this runs again on every `fill` reload,
            // `addBuchung` call and main-guest change.
            cbBglAuswahl.Items.Clear();
            cbXteAuswahl.Items.Clear();
            List<GastdatenStruct> l = m_gb.getBeziehungen(gs);
            if (l.Count > 0)
            {
                foreach (GastdatenStruct gs1 in l)
                {
                    cbBglAuswahl.Items.Add(new ComboValue(gs1.getGastname(), gs1.Id));
                    cbXteAuswahl.Items.Add(new ComboValue(gs1.getGastname(), gs1.Id));
                }
            }
            else
            {
                foreach (GastdatenStruct gsf in m_gb.getFamilie(gs))
                {
                    if (gsf.Strasse.Length > 0)
                    {
                        cbBglAuswahl.Items.Add(new ComboValue(gsf.getGastname(), gsf.Id));
                        cbXteAuswahl.Items.Add(new ComboValue(gsf.getGastname(), gsf.Id));
                    }
                }
            }
        }
        /// <summary>
        /// Copies the chosen related guest into the first-companion fields, including its guest id,
        /// which `MeldescheinSpeichern` later parses into `B1GastId`. Runs on every selection
        /// change, including programmatic ones, but only when an item is selected.
        /// </summary>
        private void cbBglAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBglAuswahl.SelectedItem != null)
            {
                GastdatenStruct gds = new GastdatenBean(m_db).getGast(((ComboValue)cbBglAuswahl.SelectedItem).Value);
                Util.selectComboBoxValue(cbB1Anrede, gds.AnredeId);
                Util.selectComboBoxValue(cbB1Staatsangeh, gds.Staatsangehid);
                // The classification is emptied as text rather than set by selecting an entry, so
                // no class from an earlier guest stays visible.
                cbB1Klassifizierung.Text = "";
                tbB1GastId.Text = String.Format("{0}", gds.Id);
                tbB1Nachname.Text = gds.Nachname;
                tbB1Vorname.Text = gds.Vorname;
                tbB1Passnummer.Text = gds.Passnummer;
                tbB1GebDatum.Text = gds.Geburtsdatum.ToShortDateString();
            }
        }

        /// <returns>Meldung, ob Buchungsposition für diesen Meldeschein geeignet ist.</returns>
        public int addBuchung(BuchungposStruct bps)
        {
            // A missing booking position leaves the form unchanged, shows an error and returns -1.
            // All other outcomes return one of the `Constants.MS_BUCHUNG_*` codes.
            if (bps == null)
            {
                MessageBox.Show("Diese Aktion kann erst durchgeführt werden, wenn die Buchungsmaske vorher einmal abgeschlossen wurde!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return -1;
            }
            BuchungenBean bb = new BuchungenBean(m_db);
            GastdatenBean gb = new GastdatenBean(m_db);
            BuchungenStruct bs = bb.getBuchung(bps.Buchungid);

            pciExchange pci = null;
            OmsPreCheckInRequestBean pcirb = new OmsPreCheckInRequestBean(m_db);
            LaenderBean lb = new LaenderBean(m_db);
            LaenderStruct ls = null;
            // An open pre-check-in request for the booking's guest is handled first. With fill
            // status "o", it is taken over only when `doCheckFilled` confirms it. Any other status
            // is taken over directly.
            OmsPreCheckInRequestStruct pcirs = new OmsPreCheckInRequestBean(m_db).getOpenRecordOnGastid(bs.GastId);
            if (pcirs != null)
            {
                PreCheckInRequests pcir = new PreCheckInRequests(m_f, m_db);
                if (pcirs.fillstatus.Equals("o"))
                {
                    if (pcir.doCheckFilled(pcirs.id))
                    {
                        pcir.doUebernahme(pcirs.id, true);
                    }
                }
                else
                {
                    pcir.doUebernahme(pcirs.id, true);
                }
            }
            // Separately, an open request for this booking position is fetched from the
            // pre-check-in service. The reply in `pci` later supplies companion data for slots 1
            // to 5.
            pcirs = pcirb.getOpenRecordOnBuchposid(bps.Id);
            if (pcirs != null)
            {
                // pci empfangen
                pci = new pciExchange();
                pci.version = "1.0";
                pci.ortId = oks.OrtId;
                pci.hausUid = oks.HausId;
                pci.action = "get";
                pci.uuid = pcirs.uuid;

                // The service is flagged as test access when the configured `Testzugang` equals 1,
                // and the configured token is passed along.
                MeldescheinWorker mw = new MeldescheinWorker(m_f.getCurrentMandant(), m_db, m_f, oks.Testzugang == 1, oks.preCheckInToken);
                pci = mw.doPreCheckIn(pci);
            }

            GastdatenStruct gs = gb.getGast(bs.GastId);
            // Stays at "no valid guest" when the booking's guest cannot be loaded. In that case no
            // field is filled.
            int ret = Constants.MS_BUCHUNG_NO_VALID_GUEST;
            if (gs != null)
            {
                // The companion pickers are rebuilt for the booking's guest before any slot is
                // filled.
                FillBglAuswahl(gs);
                ret = Constants.MS_BUCHUNG_FILLED_SUCCESS;
                // The form has six person slots, the main person plus companions 1 to 5. For
                // example, with 2 slots already used and 5 persons, 5 > 6 - 2 and the call is
                // rejected without filling anything; with 4 persons, slots 2 to 5 are filled.
                if (bps.Anzpers > 6)
                {
                    ret = Constants.MS_BUCHUNG_TO_MANY_PERSONS;
                }
                else if (bps.Anzpers > 6 - m_dPersonsAdded)
                {
                    ret = Constants.MS_BUCHUNG_TO_MANY_PERSONS;
                }
                else
                {
                    // The booking id and the stay dates from the occupancy replace any earlier
                    // values. A nonzero `m_dBuchungId` makes `MeldescheinSpeichern` search by
                    // booking.
                    m_dBuchungId = bps.Buchungid;
                    BelegungenStruct belStrct = new BelegungenBean(m_db).getBelegung(bps.Belegungid);
                    dtpAnreise.Value = belStrct.Von;
                    dtpAbreise.Value = belStrct.Bis;
                    // 1. Hauptperson
                    for (int i = 0; i < bps.Anzpers; i++)
                    {
                        // The class assignment depends only on the arrangement, so it is the same
                        // on every pass. When there is none, the class combo boxes keep their
                        // current selection.
                        OmsKlassenKonfigStruct okks = m_klassenKonfig.getAssignmentOnArrangement(bps.Arrangementid);
                        if (m_dPersonsAdded == 0)
                        {
                            // Slot 0 takes the full master data of the booking's guest. The guest
                            // id is taken from the booking itself.
                            Util.selectComboBoxValue(cbHAnrede, gs.AnredeId);
                            tbHVorname.Text = gs.Vorname;
                            tbHNachname.Text = gs.Nachname;
                            tbHStrasse.Text = gs.Strasse;
                            tbHPlz.Text = gs.Plz;
                            tbHOrt.Text = gs.Ort;
                            tbHEmail.Text = gs.EMail;
                            tbHPassnummer.Text = gs.Passnummer != null ? gs.Passnummer : "";
                            tbHGastId.Text = String.Format("{0}", bs.GastId);
                            tbKfzKennzeichen.Text = gs.KfzKennzeichen;
                            if (okks != null) Util.selectComboBoxValue(cbHKlassifizierung, okks.KlassenId);
                            Util.selectComboBoxValue(cbHLand, gs.Landid);
                            Util.selectComboBoxValue(cbHStaatsangeh, gs.Staatsangehid);

                            tbHGebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            // Every filled slot records this position's id. After several calls,
                            // the position of the most recently added person is the one
                            // `MeldescheinSpeichern` looks for.
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            // The in-memory guest loses first name, salutation, country,
                            // nationality and birth date. Later slots therefore inherit only the
                            // surname. For example, for "Anna Meier" with 2 persons, the first
                            // companion gets surname Meier and an empty first name.
                            gs.Vorname = "";
                            gs.AnredeId = 0;
                            gs.Landid = 0;
                            gs.Staatsangehid = 0;
                            gs.Geburtsdatum = DateTime.MinValue;
                        }
                        else if (m_dPersonsAdded == 1)
                        {
                            // 1. Begleitperson

                            tbB1GastId.Text = "";
                            // With salutation id and nationality cleared after slot 0, these
                            // selections use 0, and the first name and birth date stay empty
                            // unless the pre-check-in data fills them.
                            Util.selectComboBoxValue(cbB1Anrede, gs.AnredeId);
                            tbB1Nachname.Text = gs.Nachname;
                            tbB1Vorname.Text = gs.Vorname;
                            Util.selectComboBoxValue(cbB1Staatsangeh, gs.Staatsangehid);
                            tbB1Passnummer.Text = "";
                            if (okks != null) Util.selectComboBoxValue(cbB1Klassifizierung, okks.KlassenId);
                            // `DateTime.MinValue` marks "no birth date", so nothing is written in
                            // that case. After slot 0 that is always the case.
                            if (!gs.Geburtsdatum.Equals(DateTime.MinValue)) tbB1GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            gs.Vorname = "";
                            gs.Geburtsdatum = DateTime.MinValue;
                            // Pre-check-in data overrides what was copied from the guest. The
                            // array index equals the slot number, so the first companion reads
                            // entry 1, and only when the reply has at least two entries.
                            if ((pci != null) && (pci.gast != null) && (pci.gast.Length > 1))
                            {
                                tbB1Nachname.Text = pci.gast[1].nachname;
                                tbB1Vorname.Text = pci.gast[1].vorname;
                                tbB1GebDatum.Text = pci.gast[1].geburtstag;
                                tbB1Passnummer.Text = pci.gast[1].passnr;
                                Util.selectComboBoxValue(cbB1Klassifizierung, pci.gast[1].klasseId);
                                // A salutation id of 0 or less from the service leaves the current
                                // selection. Other values are translated into the local salutation
                                // id first.
                                if (pci.gast[1].anredeId > 0)
                                {
                                    Util.selectComboBoxValue(cbB1Anrede, Constants.getAnredeIdAnhandOMS(pci.gast[1].anredeId));
                                }
                                // Nationality arrives as an ISO code and is resolved to a local
                                // country. If no country matches, the selection is left as it is.
                                ls = lb.getLand(pci.gast[1].nationIso);
                                if (ls != null)
                                {
                                    Util.selectComboBoxValue(cbB1Staatsangeh, ls.LandId);
                                }
                            }
                            // An empty first name or birth date is highlighted in yellow so the
                            // user can see what still needs to be entered before submitting.
                            if (tbB1Vorname.Text.Length == 0)
                            {
                                tbB1Vorname.BackColor = Color.Yellow;
                            }
                            if (tbB1GebDatum.Text.Length == 0)
                            {
                                tbB1GebDatum.BackColor = Color.Yellow;
                            }
                        }
                        else if (m_dPersonsAdded == 2)
                        {
                            // Companions 2 to 5 have only first name, birth date and class. Each
                            // block follows the first companion's pattern, reading pre-check-in
                            // entry n for slot n when the reply is long enough.
                            tbB2Vorname.Text = gs.Vorname;
                            if (!gs.Geburtsdatum.Equals(DateTime.MinValue)) tbB2GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            if (okks != null) Util.selectComboBoxValue(cbB2Klassifizierung, okks.KlassenId);
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            gs.Vorname = "";
                            gs.Geburtsdatum = DateTime.MinValue;
                            if ((pci != null) && (pci.gast != null) && (pci.gast.Length > 2))
                            {
                                tbB2Vorname.Text = pci.gast[2].vorname;
                                tbB2GebDatum.Text = pci.gast[2].geburtstag;
                                Util.selectComboBoxValue(cbB2Klassifizierung, pci.gast[2].klasseId);
                            }
                            if (tbB2Vorname.Text.Length == 0)
                            {
                                tbB2Vorname.BackColor = Color.Yellow;
                            }
                            if (tbB2GebDatum.Text.Length == 0)
                            {
                                tbB2GebDatum.BackColor = Color.Yellow;
                            }
                        }
                        else if (m_dPersonsAdded == 3)
                        {
                            tbB3Vorname.Text = gs.Vorname;
                            if (!gs.Geburtsdatum.Equals(DateTime.MinValue)) tbB3GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            if (okks != null) Util.selectComboBoxValue(cbB3Klassifizierung, okks.KlassenId);
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            gs.Vorname = "";
                            gs.Geburtsdatum = DateTime.MinValue;
                            if ((pci != null) && (pci.gast != null) && (pci.gast.Length > 3))
                            {
                                tbB3Vorname.Text = pci.gast[3].vorname;
                                tbB3GebDatum.Text = pci.gast[3].geburtstag;
                                Util.selectComboBoxValue(cbB3Klassifizierung, pci.gast[3].klasseId);
                            }
                            if (tbB3Vorname.Text.Length == 0)
                            {
                                tbB3Vorname.BackColor = Color.Yellow;
                            }
                            if (tbB3GebDatum.Text.Length == 0)
                            {
                                tbB3GebDatum.BackColor = Color.Yellow;
                            }
                        }
                        else if (m_dPersonsAdded == 4)
                        {
                            tbB4Vorname.Text = gs.Vorname;
                            if (!gs.Geburtsdatum.Equals(DateTime.MinValue)) tbB4GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            if (okks != null) Util.selectComboBoxValue(cbB4Klassifizierung, okks.KlassenId);
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            gs.Vorname = "";
                            gs.Geburtsdatum = DateTime.MinValue;
                            if ((pci != null) && (pci.gast != null) && (pci.gast.Length > 4))
                            {
                                tbB4Vorname.Text = pci.gast[4].vorname;
                                tbB4GebDatum.Text = pci.gast[4].geburtstag;
                                Util.selectComboBoxValue(cbB4Klassifizierung, pci.gast[4].klasseId);
                            }
                            if (tbB4Vorname.Text.Length == 0)
                            {
                                tbB4Vorname.BackColor = Color.Yellow;
                            }
                            if (tbB4GebDatum.Text.Length == 0)
                            {
                                tbB4GebDatum.BackColor = Color.Yellow;
                            }
                        }
                        else if (m_dPersonsAdded == 5)
                        {
                            tbB5Vorname.Text = gs.Vorname;
                            if (!gs.Geburtsdatum.Equals(DateTime.MinValue)) tbB5GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                            if (okks != null) Util.selectComboBoxValue(cbB5Klassifizierung, okks.KlassenId);
                            m_dBuchPosId = bps.Id;
                            m_dPersonsAdded++;
                            gs.Vorname = "";
                            gs.Geburtsdatum = DateTime.MinValue;
                            if ((pci != null) && (pci.gast != null) && (pci.gast.Length > 5))
                            {
                                tbB5Vorname.Text = pci.gast[5].vorname;
                                tbB5GebDatum.Text = pci.gast[5].geburtstag;
                                Util.selectComboBoxValue(cbB5Klassifizierung, pci.gast[5].klasseId);
                            }
                            if (tbB5Vorname.Text.Length == 0)
                            {
                                tbB5Vorname.BackColor = Color.Yellow;
                            }
                            if (tbB5GebDatum.Text.Length == 0)
                            {
                                tbB5GebDatum.BackColor = Color.Yellow;
                            }
                        }
                    }
                }
            }
            // Success is returned whenever the guest exists and the persons fit, including a
            // position with zero persons, where nothing is filled.
            return ret;
        }
        /// <summary>
        /// Builds the record to save from the controls and returns it after a successful save, or
        /// null when there is no record to save or the save fails. Callers test for null, and
        /// `doMsErstellen` uses the returned record's ids.
        /// </summary>
        private OmsDatenStruct MeldescheinSpeichern()
        {
            OmsDatenStruct ods = null;
            // After `addBuchung`, the stored local records of the booking are searched for the one
            // belonging to `m_dBuchPosId`. Otherwise, the local record passed to `fill` is
            // updated, and if `fill` was never called this stays null.
            if (m_dBuchungId > 0)
            {
                List<OmsDatenStruct> l = m_daten.getMeldescheinOnBuchungId(m_dBuchungId, false);
                if (l != null)
                {
                    if (l.Count > 0)
                    {
                        for (int i = 0; i < l.Count; i++)
                        {
                            if (l[i].BuchposId.Equals(m_dBuchPosId))
                            {
                                ods = l[i];
                                break;
                            }
                        }
                    }
                }
                if (ods == null)
                {
                    // A new local single-form record starts with an empty form number, place and
                    // house id 0 and the test flag set, and belongs to the current Mandant.
                    ods = new OmsDatenStruct();
                    ods.MsNr = "";
                    ods.MandantId = m_dMandantid;
                    ods.OrtId = 0;
                    ods.HausId = 0;
                    ods.Satzart = Constants.OMS_SATZART_LOCAL;
                    ods.Testzugang = 1;
                    ods.MsArt = Constants.OMS_MSART_EINZEL;
                }
                ods.BuchungId = m_dBuchungId;
                ods.BuchposId = m_dBuchPosId;
            }
            else
            {
                ods = odsLocal;
            }
            if (ods != null)
            {
                // Combo values below are written only when an entry is selected. Without a
                // selection, a reused record keeps its previous value and a new one keeps the
                // struct's default.
                ods.Abreise = dtpAbreise.Value;
                ods.AGVersNr = tbAGVersNr.Text;
                ods.Anreise = dtpAnreise.Value;
                if (cbAnreiseart.SelectedItem != null)
                {
                    ods.Anreiseart = ((ComboValue)cbAnreiseart.SelectedItem).Value;
                }
                if (cbAufenthaltsart.SelectedItem != null)
                {
                    ods.Aufenthaltsart = ((ComboValue)cbAufenthaltsart.SelectedItem).Value;
                }
                if (cbAufmerksam.SelectedItem != null)
                {
                    ods.AufmerksamDurch = ((ComboValue)cbAufmerksam.SelectedItem).Value;
                }
                try
                {
                    // Empty or non-numeric text falls back to 1. For example, "" gives 1 and "3"
                    // gives 3.
                    ods.WieOft = int.Parse(tbWieOft.Text);
                }
                catch (FormatException)
                {
                    ods.WieOft = 1;
                }
                // The free-text salutation is kept only together with a selected salutation.
                // Without a selection, both are cleared.
                if (cbHAnrede.SelectedItem != null)
                {
                    ods.HAnrede = tbHZusAnrede.Text;
                    ods.HAnredeId = ((ComboValue)cbHAnrede.SelectedItem).Value;
                }
                else
                {
                    ods.HAnrede = "";
                    ods.HAnredeId = 0;
                }
                ods.HEmail = tbHEmail.Text;
                ods.HEmailErlaubt = cbEMailErlaubt.Checked;
                try
                {
                    // A missing or non-numeric guest id is stored as 0.
                    ods.HGastId = int.Parse(tbHGastId.Text);
                }
                catch (FormatException)
                {
                    ods.HGastId = 0;
                }
                try
                {
                    // Birth dates are parsed in the current culture, matching the short date
                    // format used when filling. Unparsable or empty text is stored as
                    // `Util.getMinDate()`.
                    ods.HGebDatum = DateTime.Parse(tbHGebDatum.Text);
                }
                catch (FormatException)
                {
                    ods.HGebDatum = Util.getMinDate();
                }
                if (ods != null)
                {
                    if (cbHKlassifizierung.SelectedItem != null)
                    {
                        ods.HKlassifizierung = ((ComboValue)cbHKlassifizierung.SelectedItem).Value;
                    }
                    if (cbHLand.SelectedItem != null)
                    {
                        ods.HLandid = ((ComboValue)cbHLand.SelectedItem).Value;
                    }
                    ods.HNachname = tbHNachname.Text;
                    ods.HOrt = tbHOrt.Text;
                    ods.HPassnummer = tbHPassnummer.Text;
                    ods.HPlz = tbHPlz.Text;
                    if (cbHStaatsangeh.SelectedItem != null)
                    {
                        ods.HStaatsangehid = ((ComboValue)cbHStaatsangeh.SelectedItem).Value;
                    }
                    ods.HStrasse = tbHStrasse.Text;
                    ods.HVorname = tbHVorname.Text;
                    ods.KfzKennzeichen = tbKfzKennzeichen.Text;
                    // Every save stamps the current time and the logged-in user's id and marks the
                    // record as valid.
                    ods.Lastchange = DateTime.Now;
                    ods.LastchangeUserId = m_f.m_userinfo.Id;
                    ods.Status = Constants.STATUS_GUELTIG;
                    if (cbB1Anrede.SelectedItem != null)
                    {
                        ods.B1AnredeId = ((ComboValue)cbB1Anrede.SelectedItem).Value;
                    }
                    // Unlike the main person's, the companion's free-text salutation is saved even
                    // when no salutation is selected.
                    ods.B1Anrede = tbB1ZusAnrede.Text;
                    try
                    {
                        ods.B1GastId = int.Parse(tbB1GastId.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B1GastId = 0;
                    }
                    try
                    {
                        ods.B1GebDatum = DateTime.Parse(tbB1GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B1GebDatum = Util.getMinDate();
                    }
                    if (cbB1Klassifizierung.SelectedItem != null)
                    {
                        ods.B1Klassifizierung = ((ComboValue)cbB1Klassifizierung.SelectedItem).Value;
                    }
                    ods.B1Nachname = tbB1Nachname.Text;
                    ods.B1Passnummer = tbB1Passnummer.Text;
                    if (cbB1Staatsangeh.SelectedItem != null)
                    {
                        ods.B1Staatsangehid = ((ComboValue)cbB1Staatsangeh.SelectedItem).Value;
                    }
                    ods.B1Vorname = tbB1Vorname.Text;
                    try
                    {
                        ods.B2GebDatum = DateTime.Parse(tbB2GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B2GebDatum = Util.getMinDate();
                    }
                    if (cbB2Klassifizierung.SelectedItem != null)
                    {
                        ods.B2Klassifizierung = ((ComboValue)cbB2Klassifizierung.SelectedItem).Value;
                    }
                    ods.B2Vorname = tbB2Vorname.Text;
                    try
                    {
                        ods.B3GebDatum = DateTime.Parse(tbB3GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B3GebDatum = Util.getMinDate();
                    }
                    if (cbB3Klassifizierung.SelectedItem != null)
                    {
                        ods.B3Klassifizierung = ((ComboValue)cbB3Klassifizierung.SelectedItem).Value;
                    }
                    ods.B3Vorname = tbB3Vorname.Text;
                    try
                    {
                        ods.B4GebDatum = DateTime.Parse(tbB4GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B4GebDatum = Util.getMinDate();
                    }
                    if (cbB4Klassifizierung.SelectedItem != null)
                    {
                        ods.B4Klassifizierung = ((ComboValue)cbB4Klassifizierung.SelectedItem).Value;
                    }
                    ods.B4Vorname = tbB4Vorname.Text;
                    try
                    {
                        ods.B5GebDatum = DateTime.Parse(tbB5GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        ods.B5GebDatum = Util.getMinDate();
                    }
                    if (cbB5Klassifizierung.SelectedItem != null)
                    {
                        ods.B5Klassifizierung = ((ComboValue)cbB5Klassifizierung.SelectedItem).Value;
                    }
                    ods.B5Vorname = tbB5Vorname.Text;
                    OmsDatenBean db = new OmsDatenBean(m_db);
                    // The guest-card email flag is only updated when an email address is present.
                    // Otherwise the record keeps its previous value.
                    if (tbHEmail.Text.Length > 0)
                    {
                        ods.SendElektrGastkartenEMail = cbElektrGastkartenEmail.Checked;
                    }
                    // The record's own id is passed as the key. A failed save turns the result
                    // into null, so callers can report it.
                    if (!db.save(ods, ods.Id))
                    {
                        ods = null;
                    }
                }
            }
            return ods;
        }
        private void btnNurSpeichern_Click(object sender, EventArgs e)
        {
            // A null result covers both a failed save and the case where there was no record to
            // save. In either case the form stays open.
            if (MeldescheinSpeichern() == null)
            {
                MessageBox.Show("Der Meldeschein konnte nicht gespeichert werden!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            m_parent.CloseFormSaved();
        }
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Closes through the parent without saving anything.
            m_parent.CloseFormCancel();
        }

        private void btnMsErstellenOhneDruck_Click(object sender, EventArgs e)
        {
            doMsErstellen(false);
        }

        private void btnMsErstellen_Click(object sender, EventArgs e)
        {
            doMsErstellen(true);
        }
        /// <summary>
        /// Shared by both submit buttons. The flag tells the service call whether to print the
        /// form.
        /// </summary>
        private void doMsErstellen(bool bPrintIt)
        {
            labelMeldung.Text = "";
            // `Refresh` repaints the cleared message label at once, before the call to the service
            // below.
            labelMeldung.Refresh();
            OmsDatenStruct ods = MeldescheinSpeichern();
            // Unlike the pre-check-in call in `addBuchung`, this worker is created with the test
            // flag off and an empty token.
            MeldescheinWorker mw = new MeldescheinWorker(m_dMandantid, m_db, m_f, false, "");
            String sRet = mw.storeMS(ods, bPrintIt);
            // The service answers with a text. "store accepted: " followed by the form number
            // means success, so "store accepted: 4711" yields `sMsNr` "4711". Any other answer is
            // shown with a leading "store error: " removed.
            if (sRet.StartsWith("store accepted:"))
            {
                sMsNr = sRet.Replace("store accepted: ", "");
                int dId = 0;
                // If the local record already references an exchange record, that record's id is
                // reused so it is overwritten. Otherwise id 0 creates a new one.
                if (ods.RefId > 0)
                {
                    OmsDatenStruct nds1 = m_daten.getMeldeschein(ods.RefId);
                    if (nds1 != null) dId = nds1.Id;
                }
                // The exchange record is a copy of the saved local record, marked as exchange
                // type, pointing back to the local record and carrying the new number.
                OmsDatenStruct nds = ods.clone();
                nds.Id = dId;
                nds.Satzart = Constants.OMS_SATZART_XCHG;
                nds.RefId = ods.Id;
                nds.MsNr = sMsNr;
                m_daten.save(nds, dId);
                // The local record is saved again with the number and a reference to the exchange
                // record, so the pair points at each other.
                ods.MsNr = sMsNr;
                ods.RefId = nds.Id;
                m_daten.save(ods, ods.Id);
                // Redisplays both records. Because they are copies, no difference markers appear,
                // and the number label shows the new form number.
                fill(ods, nds);
                if (!DontClose)
                {
                    m_parent.CloseFormOK();
                }
                else
                {
                    m_parent.DropTabPage(TabKey);
                }
            }
            else
            {
                sMsNr = "";
                labelMeldung.Text = sRet.Replace("store error: ", "");
            }
        }

        /// <summary>
        /// Storniert den angezeigten Meldeschein beim Meldeschein-Dienst; danach gelten der lokale
        /// und der Austausch-Satz als gelöscht und die Position hat keine Meldescheinnummer mehr.
        /// </summary>
        private void btnMsStornieren_Click(object sender, EventArgs e)
        {
            labelMeldung.Text = "";
            labelMeldung.Refresh();
            // Cancellation works on the local record from `fill`, so this button only has a record
            // to send after `fill` has run.
            String sRet = new MeldescheinWorker(m_dMandantid, m_db, m_f, false, "").cancelMS(odsLocal);
            if (sRet.StartsWith("store accepted:"))
            {
                // Both the local record and the exchange record it references are deleted from the
                // database.
                m_daten.delete(odsLocal.Id);
                m_daten.delete(odsLocal.RefId);
                sMsNr = "";
                if (!DontClose)
                {
                    m_parent.CloseFormOK();
                }
                else
                {
                    m_parent.DropTabPage(TabKey);
                }
            }
            else
            {
                labelMeldung.Text = sRet.Replace("store error: ", "");
            }
        }

        private void btn2teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 2);
        }

        private void btn3teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 3);
        }

        private void btn4teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 4);
        }

        private void btn5teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 5);
        }

        private void btnXteAuswahlClose_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(false, 0);
        }
        /// <summary>
        /// One shared picker serves companion rows 2 to 5. `Tag` remembers the row so the selection
        /// handler knows where to write. The picker and its close button are moved to that row's
        /// first-name box.
        /// </summary>
        private void ShowHideXteAusawhl(bool bShow, int nte)
        {
            if (bShow)
            {
                cbXteAuswahl.Tag = nte;
                switch (nte)
                {
                    case 2:
                        // Preselects the entry whose display text matches the row's current first
                        // name, if there is one.
                        Util.selectComboBoxBezeichnung(cbXteAuswahl, tbB2Vorname.Text);
                        cbXteAuswahl.Top = tbB2Vorname.Top;
                        btnXteAuswahlClose.Top = tbB2Vorname.Top;
                        break;
                    case 3:
                        Util.selectComboBoxBezeichnung(cbXteAuswahl, tbB3Vorname.Text);
                        cbXteAuswahl.Top = tbB3Vorname.Top;
                        btnXteAuswahlClose.Top = tbB3Vorname.Top;
                        break;
                    case 4:
                        Util.selectComboBoxBezeichnung(cbXteAuswahl, tbB4Vorname.Text);
                        cbXteAuswahl.Top = tbB4Vorname.Top;
                        btnXteAuswahlClose.Top = tbB4Vorname.Top;
                        break;
                    case 5:
                        Util.selectComboBoxBezeichnung(cbXteAuswahl, tbB5Vorname.Text);
                        cbXteAuswahl.Top = tbB5Vorname.Top;
                        btnXteAuswahlClose.Top = tbB5Vorname.Top;
                        break;
                }
                cbXteAuswahl.Visible = true;
                btnXteAuswahlClose.Visible = true;
            }
            else
            {
                // Hiding leaves `Tag` unchanged. It is always overwritten before the picker is
                // shown again.
                cbXteAuswahl.Visible = false;
                btnXteAuswahlClose.Visible = false;
            }
        }

        /// <summary>
        /// Writes the chosen guest into the row stored in `Tag`, then always hides the picker.
        /// </summary>
        private void cbXteAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbXteAuswahl.SelectedItem != null)
            {
                GastdatenStruct gds = m_gb.getGast(((ComboValue)cbXteAuswahl.SelectedItem).Value);
                String sDatum = "";
                if (gds != null)
                {
                    // Both `DateTime.MinValue` and `Constants.MIN_DATE_VALUE` are treated as "no
                    // birth date", which leaves the birth-date box empty.
                    if (!gds.Geburtsdatum.Equals(DateTime.MinValue))
                    {
                        if (!gds.Geburtsdatum.Equals(Constants.MIN_DATE_VALUE))
                        {
                            sDatum = gds.Geburtsdatum.ToShortDateString();
                        }
                    }
                }
                switch (((int)cbXteAuswahl.Tag))
                {
                    case 2:
                        // The first-name box receives the entry's display text, which
                        // `FillBglAuswahl` built with `getGastname`.
                        tbB2Vorname.Text = ((ComboValue)cbXteAuswahl.SelectedItem).Bezeichnung;
                        tbB2GebDatum.Text = sDatum;
                        break;
                    case 3:
                        tbB3Vorname.Text = ((ComboValue)cbXteAuswahl.SelectedItem).Bezeichnung;
                        tbB3GebDatum.Text = sDatum;
                        break;
                    case 4:
                        tbB4Vorname.Text = ((ComboValue)cbXteAuswahl.SelectedItem).Bezeichnung;
                        tbB4GebDatum.Text = sDatum;
                        break;
                    case 5:
                        tbB5Vorname.Text = ((ComboValue)cbXteAuswahl.SelectedItem).Bezeichnung;
                        tbB5GebDatum.Text = sDatum;
                        break;
                }
            }
            ShowHideXteAusawhl(false, 0);
        }

        /// <summary>
        /// Opens the guest dialog in address-takeover mode. It is preloaded with the current main
        /// guest when a guest id is shown.
        /// </summary>
        private void linkLabelHauptpersonWaehlen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Gastdaten gda = new Gastdaten(m_f, m_db);
            gda.setAdressUebernahme();
            gda.resetExternalBelvoRioGastdaten();
            if (tbHGastId.Text.Length > 0)
            {
                gda.CurrentGastId = int.Parse(tbHGastId.Text);
                gda.loadData();
            }
            // A cancelled dialog changes nothing.
            if (gda.ShowDialog() == DialogResult.Cancel) return;

            int dAlteGastId;
            // A missing or non-numeric current id counts as 0. For example, an empty box and
            // chosen guest 57 differ, so guest 57 is loaded.
            if (!int.TryParse(tbHGastId.Text, out dAlteGastId)) dAlteGastId = 0;
            // The fields are reloaded only when a different guest was chosen, so confirming the
            // same guest keeps any manual edits.
            if (dAlteGastId != gda.CurrentGastId)
            {
                tbHGastId.Text = String.Format("{0}", gda.CurrentGastId);
                loadGastDatenFromGastId(gda.CurrentGastId);
            }
        }

        /// <summary>
        /// Disposes the component container, which holds the two error providers, before the base
        /// control cleans up its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four group boxes for the main person, the first companion, the further
        /// companions and extra information, with the action buttons and message label on the
        /// right. `errorProvider2` uses a resource icon and never blinks, and it is the provider
        /// that `fill` and `checkDiff` use for difference markers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeldescheinEinzel));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpAnreise = new System.Windows.Forms.DateTimePicker();
            this.dtpAbreise = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbB1ZusAnrede = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbB1GebDatum = new System.Windows.Forms.TextBox();
            this.cbBglAuswahl = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbB1Klassifizierung = new System.Windows.Forms.ComboBox();
            this.tbB1GastId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbB1Staatsangeh = new System.Windows.Forms.ComboBox();
            this.cbB1Anrede = new System.Windows.Forms.ComboBox();
            this.tbB1Vorname = new System.Windows.Forms.TextBox();
            this.tbB1Nachname = new System.Windows.Forms.TextBox();
            this.tbB1Passnummer = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabelHauptpersonWaehlen = new System.Windows.Forms.LinkLabel();
            this.cbElektrGastkartenEmail = new System.Windows.Forms.CheckBox();
            this.cbEMailErlaubt = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbHZusAnrede = new System.Windows.Forms.TextBox();
            this.tbHGebDatum = new System.Windows.Forms.TextBox();
            this.cbHLand = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.cbHKlassifizierung = new System.Windows.Forms.ComboBox();
            this.cbHStaatsangeh = new System.Windows.Forms.ComboBox();
            this.cbHAnrede = new System.Windows.Forms.ComboBox();
            this.tbHEmail = new System.Windows.Forms.TextBox();
            this.tbHOrt = new System.Windows.Forms.TextBox();
            this.tbHPlz = new System.Windows.Forms.TextBox();
            this.tbHStrasse = new System.Windows.Forms.TextBox();
            this.tbHPassnummer = new System.Windows.Forms.TextBox();
            this.tbHNachname = new System.Windows.Forms.TextBox();
            this.tbHVorname = new System.Windows.Forms.TextBox();
            this.tbHGastId = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbXteAuswahl = new System.Windows.Forms.ComboBox();
            this.btnXteAuswahlClose = new System.Windows.Forms.Button();
            this.btn5teAuswahl = new System.Windows.Forms.Button();
            this.btn4teAuswahl = new System.Windows.Forms.Button();
            this.btn3teAuswahl = new System.Windows.Forms.Button();
            this.btn2teAuswahl = new System.Windows.Forms.Button();
            this.tbB5GebDatum = new System.Windows.Forms.TextBox();
            this.tbB4GebDatum = new System.Windows.Forms.TextBox();
            this.tbB3GebDatum = new System.Windows.Forms.TextBox();
            this.tbB2GebDatum = new System.Windows.Forms.TextBox();
            this.tbB2Vorname = new System.Windows.Forms.TextBox();
            this.cbB5Klassifizierung = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbB4Klassifizierung = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.cbB3Klassifizierung = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cbB2Klassifizierung = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbB5Vorname = new System.Windows.Forms.TextBox();
            this.tbB4Vorname = new System.Windows.Forms.TextBox();
            this.tbB3Vorname = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbKfzKennzeichen = new System.Windows.Forms.TextBox();
            this.tbAGVersNr = new System.Windows.Forms.TextBox();
            this.tbWieOft = new System.Windows.Forms.TextBox();
            this.cbAnreiseart = new System.Windows.Forms.ComboBox();
            this.cbAufmerksam = new System.Windows.Forms.ComboBox();
            this.cbAufenthaltsart = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btnMsErstellen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.labelMeldescheinNummer = new System.Windows.Forms.Label();
            this.btnNurSpeichern = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelMeldung = new System.Windows.Forms.Label();
            this.btnMsErstellenOhneDruck = new System.Windows.Forms.Button();
            this.btnMsStornieren = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Anreise:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(339, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Abreise:";
            // 
            // dtpAnreise
            // 
            this.dtpAnreise.Location = new System.Drawing.Point(80, 22);
            this.dtpAnreise.Name = "dtpAnreise";
            this.dtpAnreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAnreise.TabIndex = 1;
            // 
            // dtpAbreise
            // 
            this.dtpAbreise.Location = new System.Drawing.Point(401, 22);
            this.dtpAbreise.Name = "dtpAbreise";
            this.dtpAbreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAbreise.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbB1ZusAnrede);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbB1GebDatum);
            this.groupBox1.Controls.Add(this.cbBglAuswahl);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.cbB1Klassifizierung);
            this.groupBox1.Controls.Add(this.tbB1GastId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbB1Staatsangeh);
            this.groupBox1.Controls.Add(this.cbB1Anrede);
            this.groupBox1.Controls.Add(this.tbB1Vorname);
            this.groupBox1.Controls.Add(this.tbB1Nachname);
            this.groupBox1.Controls.Add(this.tbB1Passnummer);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(9, 257);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(749, 135);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Erste Begleitperson ";
            // 
            // tbB1ZusAnrede
            // 
            this.tbB1ZusAnrede.Location = new System.Drawing.Point(281, 52);
            this.tbB1ZusAnrede.Name = "tbB1ZusAnrede";
            this.tbB1ZusAnrede.Size = new System.Drawing.Size(123, 23);
            this.tbB1ZusAnrede.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(198, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 15);
            this.label8.TabIndex = 183;
            this.label8.Text = "zus. Anrede:";
            // 
            // tbB1GebDatum
            // 
            this.tbB1GebDatum.Location = new System.Drawing.Point(516, 25);
            this.tbB1GebDatum.Name = "tbB1GebDatum";
            this.tbB1GebDatum.Size = new System.Drawing.Size(89, 23);
            this.tbB1GebDatum.TabIndex = 21;
            this.tbB1GebDatum.TabStop = false;
            // 
            // cbBglAuswahl
            // 
            this.cbBglAuswahl.FormattingEnabled = true;
            this.cbBglAuswahl.Location = new System.Drawing.Point(93, 25);
            this.cbBglAuswahl.Name = "cbBglAuswahl";
            this.cbBglAuswahl.Size = new System.Drawing.Size(311, 23);
            this.cbBglAuswahl.TabIndex = 16;
            this.cbBglAuswahl.SelectedIndexChanged += new System.EventHandler(this.cbBglAuswahl_SelectedIndexChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(418, 107);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(85, 15);
            this.label44.TabIndex = 88;
            this.label44.Text = "Klassifizierung:";
            // 
            // cbB1Klassifizierung
            // 
            this.cbB1Klassifizierung.FormattingEnabled = true;
            this.cbB1Klassifizierung.Location = new System.Drawing.Point(516, 104);
            this.cbB1Klassifizierung.Name = "cbB1Klassifizierung";
            this.cbB1Klassifizierung.Size = new System.Drawing.Size(220, 23);
            this.cbB1Klassifizierung.TabIndex = 24;
            // 
            // tbB1GastId
            // 
            this.tbB1GastId.Enabled = false;
            this.tbB1GastId.Location = new System.Drawing.Point(676, 25);
            this.tbB1GastId.Name = "tbB1GastId";
            this.tbB1GastId.Size = new System.Drawing.Size(60, 23);
            this.tbB1GastId.TabIndex = 15;
            this.tbB1GastId.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 15);
            this.label3.TabIndex = 85;
            this.label3.Text = "Bgl. Auswahl:";
            // 
            // cbB1Staatsangeh
            // 
            this.cbB1Staatsangeh.FormattingEnabled = true;
            this.cbB1Staatsangeh.Location = new System.Drawing.Point(93, 104);
            this.cbB1Staatsangeh.Name = "cbB1Staatsangeh";
            this.cbB1Staatsangeh.Size = new System.Drawing.Size(311, 23);
            this.cbB1Staatsangeh.TabIndex = 20;
            // 
            // cbB1Anrede
            // 
            this.cbB1Anrede.FormattingEnabled = true;
            this.cbB1Anrede.Location = new System.Drawing.Point(93, 52);
            this.cbB1Anrede.Name = "cbB1Anrede";
            this.cbB1Anrede.Size = new System.Drawing.Size(95, 23);
            this.cbB1Anrede.TabIndex = 17;
            // 
            // tbB1Vorname
            // 
            this.tbB1Vorname.Location = new System.Drawing.Point(93, 78);
            this.tbB1Vorname.Name = "tbB1Vorname";
            this.tbB1Vorname.Size = new System.Drawing.Size(145, 23);
            this.tbB1Vorname.TabIndex = 19;
            // 
            // tbB1Nachname
            // 
            this.tbB1Nachname.Location = new System.Drawing.Point(516, 52);
            this.tbB1Nachname.Name = "tbB1Nachname";
            this.tbB1Nachname.Size = new System.Drawing.Size(220, 23);
            this.tbB1Nachname.TabIndex = 22;
            // 
            // tbB1Passnummer
            // 
            this.tbB1Passnummer.Location = new System.Drawing.Point(516, 78);
            this.tbB1Passnummer.Name = "tbB1Passnummer";
            this.tbB1Passnummer.Size = new System.Drawing.Size(220, 23);
            this.tbB1Passnummer.TabIndex = 23;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(38, 54);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 15);
            this.label19.TabIndex = 75;
            this.label19.Text = "Anrede:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(425, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 15);
            this.label17.TabIndex = 74;
            this.label17.Text = "Passnummer:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 15);
            this.label18.TabIndex = 73;
            this.label18.Text = "Staatsangeh.:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(432, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 15);
            this.label13.TabIndex = 72;
            this.label13.Text = "Geb. Datum:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(440, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 15);
            this.label11.TabIndex = 71;
            this.label11.Text = "Nachname:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 15);
            this.label10.TabIndex = 70;
            this.label10.Text = "Vorname:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkLabelHauptpersonWaehlen);
            this.groupBox2.Controls.Add(this.cbElektrGastkartenEmail);
            this.groupBox2.Controls.Add(this.cbEMailErlaubt);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tbHZusAnrede);
            this.groupBox2.Controls.Add(this.tbHGebDatum);
            this.groupBox2.Controls.Add(this.cbHLand);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.cbHKlassifizierung);
            this.groupBox2.Controls.Add(this.cbHStaatsangeh);
            this.groupBox2.Controls.Add(this.cbHAnrede);
            this.groupBox2.Controls.Add(this.tbHEmail);
            this.groupBox2.Controls.Add(this.tbHOrt);
            this.groupBox2.Controls.Add(this.tbHPlz);
            this.groupBox2.Controls.Add(this.tbHStrasse);
            this.groupBox2.Controls.Add(this.tbHPassnummer);
            this.groupBox2.Controls.Add(this.tbHNachname);
            this.groupBox2.Controls.Add(this.tbHVorname);
            this.groupBox2.Controls.Add(this.tbHGastId);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(9, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(749, 207);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Hauptperson ";
            // 
            // linkLabelHauptpersonWaehlen
            // 
            this.linkLabelHauptpersonWaehlen.AutoSize = true;
            this.linkLabelHauptpersonWaehlen.Location = new System.Drawing.Point(440, 17);
            this.linkLabelHauptpersonWaehlen.Name = "linkLabelHauptpersonWaehlen";
            this.linkLabelHauptpersonWaehlen.Size = new System.Drawing.Size(276, 15);
            this.linkLabelHauptpersonWaehlen.TabIndex = 93;
            this.linkLabelHauptpersonWaehlen.TabStop = true;
            this.linkLabelHauptpersonWaehlen.Text = "andere Hauptperson aus Adress-Stamm auswählen";
            this.linkLabelHauptpersonWaehlen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHauptpersonWaehlen_LinkClicked);
            // 
            // cbElektrGastkartenEmail
            // 
            this.cbElektrGastkartenEmail.AutoSize = true;
            this.cbElektrGastkartenEmail.Location = new System.Drawing.Point(533, 182);
            this.cbElektrGastkartenEmail.Name = "cbElektrGastkartenEmail";
            this.cbElektrGastkartenEmail.Size = new System.Drawing.Size(192, 19);
            this.cbElektrGastkartenEmail.TabIndex = 92;
            this.cbElektrGastkartenEmail.Text = "elektr. Gastkarten-eMail senden";
            this.cbElektrGastkartenEmail.UseVisualStyleBackColor = true;
            // 
            // cbEMailErlaubt
            // 
            this.cbEMailErlaubt.AutoSize = true;
            this.cbEMailErlaubt.Location = new System.Drawing.Point(428, 182);
            this.cbEMailErlaubt.Name = "cbEMailErlaubt";
            this.cbEMailErlaubt.Size = new System.Drawing.Size(95, 19);
            this.cbEMailErlaubt.TabIndex = 91;
            this.cbEMailErlaubt.Text = "eMail erlaubt";
            this.cbEMailErlaubt.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(210, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 15);
            this.label9.TabIndex = 90;
            this.label9.Text = "zus. Anrede:";
            // 
            // tbHZusAnrede
            // 
            this.tbHZusAnrede.Location = new System.Drawing.Point(293, 40);
            this.tbHZusAnrede.Name = "tbHZusAnrede";
            this.tbHZusAnrede.Size = new System.Drawing.Size(108, 23);
            this.tbHZusAnrede.TabIndex = 4;
            this.tbHZusAnrede.TabStop = false;
            // 
            // tbHGebDatum
            // 
            this.tbHGebDatum.Location = new System.Drawing.Point(516, 39);
            this.tbHGebDatum.Name = "tbHGebDatum";
            this.tbHGebDatum.Size = new System.Drawing.Size(89, 23);
            this.tbHGebDatum.TabIndex = 5;
            this.tbHGebDatum.TabStop = false;
            // 
            // cbHLand
            // 
            this.cbHLand.FormattingEnabled = true;
            this.cbHLand.Location = new System.Drawing.Point(93, 151);
            this.cbHLand.Name = "cbHLand";
            this.cbHLand.Size = new System.Drawing.Size(308, 23);
            this.cbHLand.TabIndex = 11;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(47, 154);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 15);
            this.label42.TabIndex = 88;
            this.label42.Text = "Land:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(419, 129);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(85, 15);
            this.label43.TabIndex = 86;
            this.label43.Text = "Klassifizierung:";
            // 
            // cbHKlassifizierung
            // 
            this.cbHKlassifizierung.FormattingEnabled = true;
            this.cbHKlassifizierung.Location = new System.Drawing.Point(516, 125);
            this.cbHKlassifizierung.Name = "cbHKlassifizierung";
            this.cbHKlassifizierung.Size = new System.Drawing.Size(220, 23);
            this.cbHKlassifizierung.TabIndex = 14;
            // 
            // cbHStaatsangeh
            // 
            this.cbHStaatsangeh.FormattingEnabled = true;
            this.cbHStaatsangeh.Location = new System.Drawing.Point(516, 151);
            this.cbHStaatsangeh.Name = "cbHStaatsangeh";
            this.cbHStaatsangeh.Size = new System.Drawing.Size(220, 23);
            this.cbHStaatsangeh.TabIndex = 15;
            // 
            // cbHAnrede
            // 
            this.cbHAnrede.FormattingEnabled = true;
            this.cbHAnrede.Location = new System.Drawing.Point(93, 39);
            this.cbHAnrede.Name = "cbHAnrede";
            this.cbHAnrede.Size = new System.Drawing.Size(95, 23);
            this.cbHAnrede.TabIndex = 3;
            // 
            // tbHEmail
            // 
            this.tbHEmail.Location = new System.Drawing.Point(93, 179);
            this.tbHEmail.Name = "tbHEmail";
            this.tbHEmail.Size = new System.Drawing.Size(308, 23);
            this.tbHEmail.TabIndex = 12;
            // 
            // tbHOrt
            // 
            this.tbHOrt.Location = new System.Drawing.Point(184, 125);
            this.tbHOrt.Name = "tbHOrt";
            this.tbHOrt.Size = new System.Drawing.Size(217, 23);
            this.tbHOrt.TabIndex = 10;
            // 
            // tbHPlz
            // 
            this.tbHPlz.Location = new System.Drawing.Point(93, 125);
            this.tbHPlz.Name = "tbHPlz";
            this.tbHPlz.Size = new System.Drawing.Size(73, 23);
            this.tbHPlz.TabIndex = 9;
            // 
            // tbHStrasse
            // 
            this.tbHStrasse.Location = new System.Drawing.Point(93, 98);
            this.tbHStrasse.Name = "tbHStrasse";
            this.tbHStrasse.Size = new System.Drawing.Size(232, 23);
            this.tbHStrasse.TabIndex = 8;
            // 
            // tbHPassnummer
            // 
            this.tbHPassnummer.Location = new System.Drawing.Point(516, 98);
            this.tbHPassnummer.Name = "tbHPassnummer";
            this.tbHPassnummer.Size = new System.Drawing.Size(220, 23);
            this.tbHPassnummer.TabIndex = 13;
            // 
            // tbHNachname
            // 
            this.tbHNachname.Location = new System.Drawing.Point(516, 68);
            this.tbHNachname.Name = "tbHNachname";
            this.tbHNachname.Size = new System.Drawing.Size(220, 23);
            this.tbHNachname.TabIndex = 7;
            // 
            // tbHVorname
            // 
            this.tbHVorname.Location = new System.Drawing.Point(93, 69);
            this.tbHVorname.Name = "tbHVorname";
            this.tbHVorname.Size = new System.Drawing.Size(232, 23);
            this.tbHVorname.TabIndex = 6;
            // 
            // tbHGastId
            // 
            this.tbHGastId.Enabled = false;
            this.tbHGastId.Location = new System.Drawing.Point(660, 39);
            this.tbHGastId.Name = "tbHGastId";
            this.tbHGastId.Size = new System.Drawing.Size(76, 23);
            this.tbHGastId.TabIndex = 3;
            this.tbHGastId.TabStop = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(47, 183);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(39, 15);
            this.label35.TabIndex = 73;
            this.label35.Text = "eMail:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(426, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 15);
            this.label16.TabIndex = 72;
            this.label16.Text = "Passnummer:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(426, 154);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 15);
            this.label15.TabIndex = 71;
            this.label15.Text = "Staatsangeh.:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(38, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 15);
            this.label14.TabIndex = 70;
            this.label14.Text = "Anrede:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(433, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 15);
            this.label12.TabIndex = 69;
            this.label12.Text = "Geb. Datum:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 15);
            this.label7.TabIndex = 67;
            this.label7.Text = "PLZ / Ort:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(38, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "Straße:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 65;
            this.label5.Text = "Vorname:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 64;
            this.label4.Text = "Nachname:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbXteAuswahl);
            this.groupBox3.Controls.Add(this.btnXteAuswahlClose);
            this.groupBox3.Controls.Add(this.btn5teAuswahl);
            this.groupBox3.Controls.Add(this.btn4teAuswahl);
            this.groupBox3.Controls.Add(this.btn3teAuswahl);
            this.groupBox3.Controls.Add(this.btn2teAuswahl);
            this.groupBox3.Controls.Add(this.tbB5GebDatum);
            this.groupBox3.Controls.Add(this.tbB4GebDatum);
            this.groupBox3.Controls.Add(this.tbB3GebDatum);
            this.groupBox3.Controls.Add(this.tbB2GebDatum);
            this.groupBox3.Controls.Add(this.tbB2Vorname);
            this.groupBox3.Controls.Add(this.cbB5Klassifizierung);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.cbB4Klassifizierung);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.cbB3Klassifizierung);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.cbB2Klassifizierung);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.tbB5Vorname);
            this.groupBox3.Controls.Add(this.tbB4Vorname);
            this.groupBox3.Controls.Add(this.tbB3Vorname);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(9, 398);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(749, 142);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Weitere Begleitpersonen ";
            // 
            // cbXteAuswahl
            // 
            this.cbXteAuswahl.FormattingEnabled = true;
            this.cbXteAuswahl.Location = new System.Drawing.Point(141, 23);
            this.cbXteAuswahl.Name = "cbXteAuswahl";
            this.cbXteAuswahl.Size = new System.Drawing.Size(169, 24);
            this.cbXteAuswahl.TabIndex = 96;
            this.cbXteAuswahl.Visible = false;
            this.cbXteAuswahl.SelectedIndexChanged += new System.EventHandler(this.cbXteAuswahl_SelectedIndexChanged);
            // 
            // btnXteAuswahlClose
            // 
            this.btnXteAuswahlClose.BackColor = System.Drawing.Color.Pink;
            this.btnXteAuswahlClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXteAuswahlClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXteAuswahlClose.Location = new System.Drawing.Point(316, 23);
            this.btnXteAuswahlClose.Name = "btnXteAuswahlClose";
            this.btnXteAuswahlClose.Size = new System.Drawing.Size(29, 22);
            this.btnXteAuswahlClose.TabIndex = 103;
            this.btnXteAuswahlClose.Text = "x";
            this.btnXteAuswahlClose.UseVisualStyleBackColor = false;
            this.btnXteAuswahlClose.Visible = false;
            this.btnXteAuswahlClose.Click += new System.EventHandler(this.btnXteAuswahlClose_Click);
            // 
            // btn5teAuswahl
            // 
            this.btn5teAuswahl.Location = new System.Drawing.Point(316, 108);
            this.btn5teAuswahl.Name = "btn5teAuswahl";
            this.btn5teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn5teAuswahl.TabIndex = 98;
            this.btn5teAuswahl.Text = "...";
            this.btn5teAuswahl.UseVisualStyleBackColor = true;
            this.btn5teAuswahl.Click += new System.EventHandler(this.btn5teAuswahl_Click);
            // 
            // btn4teAuswahl
            // 
            this.btn4teAuswahl.Location = new System.Drawing.Point(316, 79);
            this.btn4teAuswahl.Name = "btn4teAuswahl";
            this.btn4teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn4teAuswahl.TabIndex = 97;
            this.btn4teAuswahl.Text = "...";
            this.btn4teAuswahl.UseVisualStyleBackColor = true;
            this.btn4teAuswahl.Click += new System.EventHandler(this.btn4teAuswahl_Click);
            // 
            // btn3teAuswahl
            // 
            this.btn3teAuswahl.Location = new System.Drawing.Point(316, 52);
            this.btn3teAuswahl.Name = "btn3teAuswahl";
            this.btn3teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn3teAuswahl.TabIndex = 96;
            this.btn3teAuswahl.Text = "...";
            this.btn3teAuswahl.UseVisualStyleBackColor = true;
            this.btn3teAuswahl.Click += new System.EventHandler(this.btn3teAuswahl_Click);
            // 
            // btn2teAuswahl
            // 
            this.btn2teAuswahl.Location = new System.Drawing.Point(316, 22);
            this.btn2teAuswahl.Name = "btn2teAuswahl";
            this.btn2teAuswahl.Size = new System.Drawing.Size(29, 22);
            this.btn2teAuswahl.TabIndex = 95;
            this.btn2teAuswahl.Text = "...";
            this.btn2teAuswahl.UseVisualStyleBackColor = true;
            this.btn2teAuswahl.Click += new System.EventHandler(this.btn2teAuswahl_Click);
            // 
            // tbB5GebDatum
            // 
            this.tbB5GebDatum.Location = new System.Drawing.Point(435, 108);
            this.tbB5GebDatum.Name = "tbB5GebDatum";
            this.tbB5GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB5GebDatum.TabIndex = 35;
            this.tbB5GebDatum.TabStop = false;
            // 
            // tbB4GebDatum
            // 
            this.tbB4GebDatum.Location = new System.Drawing.Point(435, 79);
            this.tbB4GebDatum.Name = "tbB4GebDatum";
            this.tbB4GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB4GebDatum.TabIndex = 32;
            this.tbB4GebDatum.TabStop = false;
            // 
            // tbB3GebDatum
            // 
            this.tbB3GebDatum.Location = new System.Drawing.Point(435, 51);
            this.tbB3GebDatum.Name = "tbB3GebDatum";
            this.tbB3GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB3GebDatum.TabIndex = 29;
            this.tbB3GebDatum.TabStop = false;
            // 
            // tbB2GebDatum
            // 
            this.tbB2GebDatum.Location = new System.Drawing.Point(435, 23);
            this.tbB2GebDatum.Name = "tbB2GebDatum";
            this.tbB2GebDatum.Size = new System.Drawing.Size(89, 22);
            this.tbB2GebDatum.TabIndex = 26;
            this.tbB2GebDatum.TabStop = false;
            // 
            // tbB2Vorname
            // 
            this.tbB2Vorname.Location = new System.Drawing.Point(141, 23);
            this.tbB2Vorname.Name = "tbB2Vorname";
            this.tbB2Vorname.Size = new System.Drawing.Size(169, 22);
            this.tbB2Vorname.TabIndex = 25;
            // 
            // cbB5Klassifizierung
            // 
            this.cbB5Klassifizierung.FormattingEnabled = true;
            this.cbB5Klassifizierung.Location = new System.Drawing.Point(541, 107);
            this.cbB5Klassifizierung.Name = "cbB5Klassifizierung";
            this.cbB5Klassifizierung.Size = new System.Drawing.Size(195, 24);
            this.cbB5Klassifizierung.TabIndex = 36;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(350, 111);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(81, 16);
            this.label29.TabIndex = 94;
            this.label29.Text = "Geb. Datum:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(76, 111);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 16);
            this.label30.TabIndex = 93;
            this.label30.Text = "Vorname:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(10, 110);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(63, 16);
            this.label31.TabIndex = 92;
            this.label31.Text = "5te Begl.";
            // 
            // cbB4Klassifizierung
            // 
            this.cbB4Klassifizierung.FormattingEnabled = true;
            this.cbB4Klassifizierung.Location = new System.Drawing.Point(541, 79);
            this.cbB4Klassifizierung.Name = "cbB4Klassifizierung";
            this.cbB4Klassifizierung.Size = new System.Drawing.Size(195, 24);
            this.cbB4Klassifizierung.TabIndex = 33;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(350, 82);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(81, 16);
            this.label26.TabIndex = 90;
            this.label26.Text = "Geb. Datum:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(76, 82);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 16);
            this.label27.TabIndex = 89;
            this.label27.Text = "Vorname:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(10, 82);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 16);
            this.label28.TabIndex = 88;
            this.label28.Text = "4te Begl.";
            // 
            // cbB3Klassifizierung
            // 
            this.cbB3Klassifizierung.FormattingEnabled = true;
            this.cbB3Klassifizierung.Location = new System.Drawing.Point(541, 51);
            this.cbB3Klassifizierung.Name = "cbB3Klassifizierung";
            this.cbB3Klassifizierung.Size = new System.Drawing.Size(195, 24);
            this.cbB3Klassifizierung.TabIndex = 30;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(350, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(81, 16);
            this.label23.TabIndex = 86;
            this.label23.Text = "Geb. Datum:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(76, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 16);
            this.label24.TabIndex = 85;
            this.label24.Text = "Vorname:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(10, 53);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 16);
            this.label25.TabIndex = 84;
            this.label25.Text = "3te Begl.";
            // 
            // cbB2Klassifizierung
            // 
            this.cbB2Klassifizierung.FormattingEnabled = true;
            this.cbB2Klassifizierung.Location = new System.Drawing.Point(541, 22);
            this.cbB2Klassifizierung.Name = "cbB2Klassifizierung";
            this.cbB2Klassifizierung.Size = new System.Drawing.Size(195, 24);
            this.cbB2Klassifizierung.TabIndex = 27;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(350, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 16);
            this.label22.TabIndex = 82;
            this.label22.Text = "Geb. Datum:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(76, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(62, 16);
            this.label21.TabIndex = 81;
            this.label21.Text = "Vorname:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(10, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 16);
            this.label20.TabIndex = 80;
            this.label20.Text = "2te Begl.";
            // 
            // tbB5Vorname
            // 
            this.tbB5Vorname.Location = new System.Drawing.Point(141, 108);
            this.tbB5Vorname.Name = "tbB5Vorname";
            this.tbB5Vorname.Size = new System.Drawing.Size(169, 22);
            this.tbB5Vorname.TabIndex = 34;
            // 
            // tbB4Vorname
            // 
            this.tbB4Vorname.Location = new System.Drawing.Point(141, 80);
            this.tbB4Vorname.Name = "tbB4Vorname";
            this.tbB4Vorname.Size = new System.Drawing.Size(169, 22);
            this.tbB4Vorname.TabIndex = 31;
            // 
            // tbB3Vorname
            // 
            this.tbB3Vorname.Location = new System.Drawing.Point(141, 52);
            this.tbB3Vorname.Name = "tbB3Vorname";
            this.tbB3Vorname.Size = new System.Drawing.Size(169, 22);
            this.tbB3Vorname.TabIndex = 28;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbKfzKennzeichen);
            this.groupBox4.Controls.Add(this.tbAGVersNr);
            this.groupBox4.Controls.Add(this.tbWieOft);
            this.groupBox4.Controls.Add(this.cbAnreiseart);
            this.groupBox4.Controls.Add(this.cbAufmerksam);
            this.groupBox4.Controls.Add(this.cbAufenthaltsart);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.label38);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Location = new System.Drawing.Point(764, 46);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 207);
            this.groupBox4.TabIndex = 84;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Zusatzinformationen ";
            // 
            // tbKfzKennzeichen
            // 
            this.tbKfzKennzeichen.Location = new System.Drawing.Point(137, 162);
            this.tbKfzKennzeichen.Name = "tbKfzKennzeichen";
            this.tbKfzKennzeichen.Size = new System.Drawing.Size(148, 23);
            this.tbKfzKennzeichen.TabIndex = 42;
            // 
            // tbAGVersNr
            // 
            this.tbAGVersNr.Location = new System.Drawing.Point(137, 108);
            this.tbAGVersNr.Name = "tbAGVersNr";
            this.tbAGVersNr.Size = new System.Drawing.Size(148, 23);
            this.tbAGVersNr.TabIndex = 40;
            // 
            // tbWieOft
            // 
            this.tbWieOft.Location = new System.Drawing.Point(137, 135);
            this.tbWieOft.Name = "tbWieOft";
            this.tbWieOft.Size = new System.Drawing.Size(27, 23);
            this.tbWieOft.TabIndex = 41;
            // 
            // cbAnreiseart
            // 
            this.cbAnreiseart.FormattingEnabled = true;
            this.cbAnreiseart.Location = new System.Drawing.Point(137, 79);
            this.cbAnreiseart.Name = "cbAnreiseart";
            this.cbAnreiseart.Size = new System.Drawing.Size(148, 23);
            this.cbAnreiseart.TabIndex = 39;
            // 
            // cbAufmerksam
            // 
            this.cbAufmerksam.FormattingEnabled = true;
            this.cbAufmerksam.Location = new System.Drawing.Point(137, 50);
            this.cbAufmerksam.Name = "cbAufmerksam";
            this.cbAufmerksam.Size = new System.Drawing.Size(148, 23);
            this.cbAufmerksam.TabIndex = 38;
            // 
            // cbAufenthaltsart
            // 
            this.cbAufenthaltsart.FormattingEnabled = true;
            this.cbAufenthaltsart.Location = new System.Drawing.Point(137, 21);
            this.cbAufenthaltsart.Name = "cbAufenthaltsart";
            this.cbAufenthaltsart.Size = new System.Drawing.Size(148, 23);
            this.cbAufenthaltsart.TabIndex = 37;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 109);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(114, 15);
            this.label41.TabIndex = 89;
            this.label41.Text = "Arbeitgeber/Vers.Nr:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(82, 137);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(48, 15);
            this.label40.TabIndex = 88;
            this.label40.Text = "Wie oft:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(54, 165);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 15);
            this.label39.TabIndex = 87;
            this.label39.Text = "KFZ-Kennz.:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(64, 81);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(63, 15);
            this.label38.TabIndex = 86;
            this.label38.Text = "Anreiseart:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(14, 52);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 15);
            this.label37.TabIndex = 85;
            this.label37.Text = "Aufmerksam durch:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(43, 24);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(85, 15);
            this.label36.TabIndex = 84;
            this.label36.Text = "Aufenthaltsart:";
            // 
            // btnMsErstellen
            // 
            this.btnMsErstellen.BackColor = System.Drawing.Color.Lime;
            this.btnMsErstellen.Location = new System.Drawing.Point(781, 493);
            this.btnMsErstellen.Name = "btnMsErstellen";
            this.btnMsErstellen.Size = new System.Drawing.Size(268, 43);
            this.btnMsErstellen.TabIndex = 45;
            this.btnMsErstellen.Text = "Meldeschein abschließen und drucken";
            this.btnMsErstellen.UseVisualStyleBackColor = false;
            this.btnMsErstellen.Click += new System.EventHandler(this.btnMsErstellen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.BackColor = System.Drawing.Color.LightCoral;
            this.btnAbbrechen.Location = new System.Drawing.Point(781, 350);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(268, 43);
            this.btnAbbrechen.TabIndex = 43;
            this.btnAbbrechen.Text = "Vorgang abbrechen, nicht speichern";
            this.btnAbbrechen.UseVisualStyleBackColor = false;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // labelMeldescheinNummer
            // 
            this.labelMeldescheinNummer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeldescheinNummer.Location = new System.Drawing.Point(764, 22);
            this.labelMeldescheinNummer.Name = "labelMeldescheinNummer";
            this.labelMeldescheinNummer.Size = new System.Drawing.Size(300, 21);
            this.labelMeldescheinNummer.TabIndex = 94;
            this.labelMeldescheinNummer.Text = "noch keine MS-Nr vorhanden";
            this.labelMeldescheinNummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNurSpeichern
            // 
            this.btnNurSpeichern.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnNurSpeichern.Location = new System.Drawing.Point(781, 398);
            this.btnNurSpeichern.Name = "btnNurSpeichern";
            this.btnNurSpeichern.Size = new System.Drawing.Size(268, 43);
            this.btnNurSpeichern.TabIndex = 44;
            this.btnNurSpeichern.Text = "Meldeschein vorbereitend speichern";
            this.btnNurSpeichern.UseVisualStyleBackColor = false;
            this.btnNurSpeichern.Click += new System.EventHandler(this.btnNurSpeichern_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider2.ContainerControl = this;
            this.errorProvider2.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider2.Icon")));
            // 
            // labelMeldung
            // 
            this.labelMeldung.ForeColor = System.Drawing.Color.Red;
            this.labelMeldung.Location = new System.Drawing.Point(781, 266);
            this.labelMeldung.Name = "labelMeldung";
            this.labelMeldung.Size = new System.Drawing.Size(268, 78);
            this.labelMeldung.TabIndex = 95;
            this.labelMeldung.Text = "Meldung";
            // 
            // btnMsErstellenOhneDruck
            // 
            this.btnMsErstellenOhneDruck.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnMsErstellenOhneDruck.Location = new System.Drawing.Point(781, 446);
            this.btnMsErstellenOhneDruck.Name = "btnMsErstellenOhneDruck";
            this.btnMsErstellenOhneDruck.Size = new System.Drawing.Size(268, 43);
            this.btnMsErstellenOhneDruck.TabIndex = 96;
            this.btnMsErstellenOhneDruck.Text = "Meldeschein abschließen ohne Druck";
            this.btnMsErstellenOhneDruck.UseVisualStyleBackColor = false;
            this.btnMsErstellenOhneDruck.Click += new System.EventHandler(this.btnMsErstellenOhneDruck_Click);
            // 
            // btnMsStornieren
            // 
            this.btnMsStornieren.Location = new System.Drawing.Point(650, 19);
            this.btnMsStornieren.Name = "btnMsStornieren";
            this.btnMsStornieren.Size = new System.Drawing.Size(108, 25);
            this.btnMsStornieren.TabIndex = 97;
            this.btnMsStornieren.Text = "Stornieren";
            this.btnMsStornieren.UseVisualStyleBackColor = true;
            this.btnMsStornieren.Click += new System.EventHandler(this.btnMsStornieren_Click);
            // 
            // MeldescheinEinzel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMsStornieren);
            this.Controls.Add(this.btnMsErstellenOhneDruck);
            this.Controls.Add(this.labelMeldung);
            this.Controls.Add(this.btnNurSpeichern);
            this.Controls.Add(this.labelMeldescheinNummer);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnMsErstellen);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtpAbreise);
            this.Controls.Add(this.dtpAnreise);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MeldescheinEinzel";
            this.Size = new System.Drawing.Size(1076, 550);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Set by `init` and used by every bean, worker and dialog this control creates.
        /// </summary>
        private database m_db;
        private AnredenBean m_anrede;
        private LaenderBean m_laender;
        private OmsKlassenBean m_klassen;
        private OmsKlassenKonfigBean m_klassenKonfig;
        private OmsAufenthaltsgruendeBean m_aufenthaltsgruende;
        private OmsAnreiseartenBean m_anreisearten;
        private OmsAufmerksamBean m_aufmerksam;
        private OmsDatenBean m_daten;
        private GastdatenBean m_gb;
        /// <summary>
        /// The number of person slots (0 to 6) already filled. Only `addBuchung` increments it, so
        /// successive calls fill the remaining slots in order.
        /// </summary>
        private int m_dPersonsAdded;
        private int m_dMandantid;
        /// <summary>
        /// Nonzero only after `addBuchung` passed its capacity check. It makes
        /// `MeldescheinSpeichern` look up the record by booking instead of using `odsLocal`.
        /// </summary>
        private int m_dBuchungId;
        /// <summary>
        /// The booking position of the most recently added person, used to pick the matching stored
        /// record of the booking.
        /// </summary>
        private int m_dBuchPosId;
        private MainForm m_f;
        private Meldeschein m_parent;
        /// <summary>
        /// The local and exchange records shown by `fill`. The local one is saved when there is no
        /// booking id and is the record sent on cancellation.
        /// </summary>
        private OmsDatenStruct odsLocal;
        private OmsDatenStruct odsXchg;
        private bool m_bDontClose;
        /// <summary>
        /// Pre-check-in settings from the constructor: place id, house id, test flag and token.
        /// </summary>
        private OmsKonfigStruct oks;

        /// <summary>
        /// Holds the error providers, disposed in `Dispose`.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label2;
        private DateTimePicker dtpAnreise;
        private DateTimePicker dtpAbreise;
        private GroupBox groupBox1;
        private TextBox tbB1GastId;
        private Label label3;
        private ComboBox cbB1Staatsangeh;
        private ComboBox cbB1Anrede;
        private TextBox tbB1Vorname;
        private TextBox tbB1Nachname;
        private TextBox tbB1Passnummer;
        private Label label19;
        private Label label17;
        private Label label18;
        private Label label13;
        private Label label11;
        private Label label10;
        private GroupBox groupBox2;
        private ComboBox cbHStaatsangeh;
        private ComboBox cbHAnrede;
        private TextBox tbHEmail;
        private TextBox tbHOrt;
        private TextBox tbHPlz;
        private TextBox tbHStrasse;
        private TextBox tbHPassnummer;
        private TextBox tbHNachname;
        private TextBox tbHVorname;
        private TextBox tbHGastId;
        private Label label35;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label12;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private GroupBox groupBox3;
        private TextBox tbB5Vorname;
        private TextBox tbB4Vorname;
        private TextBox tbB3Vorname;
        private TextBox tbB2Vorname;
        private ComboBox cbB5Klassifizierung;
        private Label label29;
        private Label label30;
        private Label label31;
        private ComboBox cbB4Klassifizierung;
        private Label label26;
        private Label label27;
        private Label label28;
        private ComboBox cbB3Klassifizierung;
        private Label label23;
        private Label label24;
        private Label label25;
        private ComboBox cbB2Klassifizierung;
        private Label label22;
        private Label label21;
        private Label label20;
        private GroupBox groupBox4;
        private TextBox tbKfzKennzeichen;
        private TextBox tbAGVersNr;
        private TextBox tbWieOft;
        private ComboBox cbAnreiseart;
        private ComboBox cbAufmerksam;
        private ComboBox cbAufenthaltsart;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Button btnMsErstellen;
        private Button btnAbbrechen;
        private Label label44;
        private ComboBox cbB1Klassifizierung;
        private Label label43;
        private ComboBox cbHKlassifizierung;
        private Label labelMeldescheinNummer;
        private ComboBox cbHLand;
        private Label label42;
        private ComboBox cbBglAuswahl;
        private TextBox tbB1GebDatum;
        private TextBox tbHGebDatum;
        private TextBox tbB5GebDatum;
        private Button btnNurSpeichern;
        private TextBox tbB1ZusAnrede;
        private Label label8;
        private Label label9;
        private TextBox tbHZusAnrede;
        private CheckBox cbEMailErlaubt;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Shows the difference markers between local and exchange values.
        /// </summary>
        private ErrorProvider errorProvider2;
        private Label labelMeldung;
        private Button btn5teAuswahl;
        private Button btn4teAuswahl;
        private Button btn3teAuswahl;
        private Button btn2teAuswahl;
        private TextBox tbB4GebDatum;
        private TextBox tbB3GebDatum;
        private TextBox tbB2GebDatum;
        private Button btnXteAuswahlClose;
        /// <summary>
        /// The shared picker for companion rows 2 to 5. Its `Tag` holds the target row number.
        /// </summary>
        private ComboBox cbXteAuswahl;
        private Button btnMsErstellenOhneDruck;
        private Button btnMsStornieren;
        private CheckBox cbElektrGastkartenEmail;
        private LinkLabel linkLabelHauptpersonWaehlen;

        /// <summary>
        /// The form number from the last accepted submit, exposed through `MsNr`.
        /// </summary>
        private String sMsNr = "";
        private String m_sTabKey = "";
    }
}
