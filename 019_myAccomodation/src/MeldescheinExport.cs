/*
 * Backs an editable registration form ("Meldeschein") for one booking: a main person plus up to
 * seven companions, with arrival and departure dates. `init` must run first, because it wires the
 * database, builds the data beans and fills the salutation and country lists. After that the form
 * is filled in one of two ways: `addBuchung` copies guest and occupancy data from a booking
 * position, or `fill` loads a stored `XmsDatenStruct`. `MeldescheinSpeichern` reads every control
 * back into a record, inserting or updating it. The save, cancel and delete buttons hand control
 * back to the owning `Meldeschein` through its Close methods. The per-row "..." buttons open a
 * shared guest picker that is positioned beside the chosen companion row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace myAccomodation
{
    public partial class MeldescheinExport : UserControl
    {

        #region Constructor

        /// <summary>
        /// The designer call creates all controls; the combo boxes stay empty until `init` fills
        /// them from the database.
        /// </summary>
        public MeldescheinExport()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Datadeclaration

        /// <summary>
        /// Set only through `init`; every bean created here and in later handlers shares this
        /// connection object.
        /// </summary>
        private database m_db;
        private AnredenBean m_anrede;
        private LaenderBean m_laender;
        private GastdatenBean m_gb;
        private String  m_sTabKey = "";
        /// <summary>
        /// Counts the person slots already filled by `addBuchung`: 0 means the main person is next,
        /// 1 to 7 select companion rows B1 to B7. It is never reset in this class, so consecutive
        /// `addBuchung` calls keep filling the next free row.
        /// </summary>
        private int m_dPersonsAdded;
        private int m_dMandantid;
        /// <summary>
        /// Booking id set by `addBuchung`; `MeldescheinSpeichern` only builds a record when this is
        /// greater than zero.
        /// </summary>
        private int m_dBuchungId;
        /// <summary>
        /// Holds the id of the last booking position processed by `addBuchung`. Saving uses it to
        /// pick which stored record of the booking to update.
        /// </summary>
        private int m_dBuchPosId;
        private MainForm m_f;
        /// <summary>
        /// The owning form; the button handlers close through it with `CloseFormCancel`,
        /// `CloseFormSaved` or `CloseFormOK`.
        /// </summary>
        private Meldeschein m_parent;
        private XmsDatenBean m_daten;
        /// <summary>
        /// Only stored and exposed through `DontClose`; nothing in this class reads it.
        /// </summary>
        private bool m_bDontClose;
        /// <summary>
        /// Id of the record shown by `fill`; `btnLoeschen_Click` deletes by this id and then resets
        /// it to 0.
        /// </summary>
        private int m_dLoadedId;

        #endregion Datadeclaration

        #region Initialize

        private void setDatabase(database db)
        {
            m_db = db;
        }

        /// <summary>
        /// Plain accessor for a flag that callers outside this class may read; it has no effect
        /// inside the control.
        /// </summary>
        public bool DontClose
        {
            get { return m_bDontClose; }
            set { m_bDontClose = value; }
        }

        /// <summary>
        /// Plain string key for the caller's use, empty by default; this class never reads it.
        /// </summary>
        public String TabKey
        {
            get { return m_sTabKey; }
            set { m_sTabKey = value; }
        }

        /// <summary>
        /// Must be called before any other public method, since `fill`, `addBuchung` and saving all
        /// use the beans created here. Calling it again rebuilds the beans and clears and refills
        /// the combo lists.
        /// </summary>
        public void init(database db, int mandantid, MainForm mf, Meldeschein parent)
        {
            setDatabase(db);
            m_dMandantid = mandantid;
            m_f = mf;
            m_parent = parent;
            m_anrede = new AnredenBean(m_db);
            m_laender = new LaenderBean(m_db);
            m_gb = new GastdatenBean(m_db);
            m_daten = new XmsDatenBean(m_db);

            // All eight salutation combos get the same list, so one id maps to the same entry in
            // each row. That is what lets `Util.selectComboBoxValue` pick salutations by id later.
            FillAnreden(cbHAnrede);
            FillAnreden(cbB1Anrede);
            FillAnreden(cbB2Anrede);
            FillAnreden(cbB3Anrede);
            FillAnreden(cbB4Anrede);
            FillAnreden(cbB5Anrede);
            FillAnreden(cbB6Anrede);
            FillAnreden(cbB7Anrede);
            // Country and nationality share the country table; each item carries `LandId` as its
            // value.
            FillLaender (cbHLand);
            FillLaender(cbHStaatsangeh);
        }

        #endregion Initialize       

        #region Save

        /// <summary>
        /// Returns the saved record, or null in two cases: no booking id was set, or
        /// `XmsDatenBean.save` reported failure. The caller treats null as an error. An existing
        /// record is reused when one of the booking's stored records has the same booking position
        /// id. Otherwise a new record is created for the current client with OrtId and HausId set
        /// to 0. Example: for booking 12 with stored records at positions 5 and 7 and
        /// `m_dBuchPosId` = 7, the second record is updated in place.
        /// </summary>
        private XmsDatenStruct MeldescheinSpeichern()
        {
            XmsDatenStruct xds = null;
            // With `m_dBuchungId` at 0 (nothing added through `addBuchung`), `xds` stays null and
            // the method returns null without touching the database.
            if (m_dBuchungId > 0)
            {
                List<XmsDatenStruct> ret = m_daten.getMeldescheinOnBuchungId(m_dBuchungId);
                // The scan is linear and stops at the first record whose `BuchposId` matches; a
                // null or empty result falls through to creating a new record.
                if (ret != null && ret.Count > 0)
                {
                    for (int i = 0; i < ret.Count; i++)
                    {
                        if (ret[i].BuchposId.Equals(m_dBuchPosId))
                        {
                            xds = ret[i];
                            break;
                        }
                    }
                }
                // A new record takes its client id from `init`; its `Id` is left at the struct
                // default and is passed unchanged to `save` below.
                if (xds == null)
                {
                    xds = new XmsDatenStruct();
                    xds.MandantId = m_dMandantid;
                    xds.OrtId = 0;
                    xds.HausId = 0;
                }
                // Set for found and new records alike, so the record always points at the current
                // booking and position.
                xds.BuchungId = m_dBuchungId;
                xds.BuchposId = m_dBuchPosId;
            }
            if (xds != null)
            {
                xds.Abreise = dtpAbreise.Value;
                xds.Anreise = dtpAnreise.Value;
                
                // The free-text extra salutation is only stored when a salutation is selected.
                // With no selection, both the text and the id are cleared, even if the text box
                // has content.
                if (cbHAnrede.SelectedItem != null)
                {
                    xds.HAnrede = tbHZusAnrede.Text;
                    xds.HAnredeId = ((ComboValue)cbHAnrede.SelectedItem).Value;
                }
                else
                {
                    xds.HAnrede = "";
                    xds.HAnredeId = 0;
                }

                xds.HEmail = tbHEmail.Text;
                xds.HEmailErlaubt = cbEMailErlaubt.Checked;
                // An empty or non-numeric hidden guest id becomes 0 instead of aborting the save.
                try
                {
                    xds.HGastId = Int32.Parse(tbHGastId.Text); 
                }
                catch (FormatException)
                {
                    xds.HGastId = 0;
                }
                // Parsing uses the current culture, which matches the `ToShortDateString` format
                // written by `fill` and `addBuchung`. Unparseable or empty text stores
                // `Util.getMinDate()` as the "no date" value.
                try
                {
                    xds.HGebDatum = DateTime.Parse(tbHGebDatum.Text);
                }
                catch (FormatException)
                {
                    xds.HGebDatum = Util.getMinDate();
                }
                if (xds != null)
                {

                    // Unlike the salutation, an unselected country or nationality leaves the
                    // record's existing value unchanged. A reused record keeps its stored id; a
                    // new one keeps the struct default.
                    if (cbHLand.SelectedItem != null)
                    {
                        xds.HLandid = ((ComboValue)cbHLand.SelectedItem).Value;
                    }
                    xds.HNachname = tbHNachname.Text;
                    xds.HOrt = tbHOrt.Text;
                    xds.HPassnummer = tbHPassnummer.Text;
                    xds.HPlz = tbHPlz.Text;
                    if (cbHStaatsangeh.SelectedItem != null)
                    {
                        xds.HStaatsangehid = ((ComboValue)cbHStaatsangeh.SelectedItem).Value;
                    }
                    xds.HStrasse = tbHStrasse.Text;
                    xds.HVorname = tbHVorname.Text;
                    xds.Lastchange = DateTime.Now;
                    // Records the logged-in user from the main form as the last editor and marks
                    // the record valid.
                    xds.LastchangeUserId = m_f.m_userinfo.Id;
                    xds.Status = Constants.STATUS_GUELTIG;
                    // Each companion row B1 to B7 follows the same pattern. The salutation id is
                    // copied only when one is selected; otherwise the previous value stays. The
                    // extra salutation text is copied always. Guest id falls back to 0 and birth
                    // date to `Util.getMinDate()` when the text does not parse.
                    if (cbB1Anrede.SelectedItem != null)
                    {
                        xds.B1AnredeId = ((ComboValue)cbB1Anrede.SelectedItem).Value;
                    }
                    xds.B1Anrede = tbB1ZusAnrede.Text;
                    try
                    {
                        xds.B1GastId = Int32.Parse(tbB1GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B1GastId = 0;
                    }
                    try
                    {
                        xds.B1GebDatum = DateTime.Parse(tbB1GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B1GebDatum = Util.getMinDate();
                    }
                    xds.B1Nachname = tbB1Nachname.Text;
                    xds.B1Vorname = tbB1Vorname.Text;
                    if (cbB2Anrede.SelectedItem != null)
                    {
                        xds.B2AnredeId = ((ComboValue)cbB2Anrede.SelectedItem).Value;
                    }
                    xds.B2Anrede = tbB2ZusAnrede.Text;
                    try
                    {
                        xds.B2GastId = Int32.Parse(tbB2GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B2GastId = 0;
                    }
                    try
                    {
                        xds.B2GebDatum = DateTime.Parse(tbB2GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B2GebDatum = Util.getMinDate();
                    }
                    xds.B2Nachname = tbB2Nachname.Text;
                    xds.B2Vorname = tbB2Vorname.Text;
                    if (cbB3Anrede.SelectedItem != null)
                    {
                        xds.B3AnredeId = ((ComboValue)cbB3Anrede.SelectedItem).Value;
                    }
                    xds.B3Anrede = tbB3ZusAnrede.Text;
                    try
                    {
                        xds.B3GastId = Int32.Parse(tbB3GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B3GastId = 0;
                    }
                    try
                    {
                        xds.B3GebDatum = DateTime.Parse(tbB3GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B3GebDatum = Util.getMinDate();
                    }
                    xds.B3Nachname = tbB3Nachname.Text;
                    xds.B3Vorname = tbB3Vorname.Text;
                    if (cbB4Anrede.SelectedItem != null)
                    {
                        xds.B4AnredeId = ((ComboValue)cbB4Anrede.SelectedItem).Value;
                    }
                    xds.B4Anrede = tbB4ZusAnrede.Text;
                    try
                    {
                        xds.B4GastId = Int32.Parse(tbB4GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B4GastId = 0;
                    }
                    try
                    {
                        xds.B4GebDatum = DateTime.Parse(tbB4GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B4GebDatum = Util.getMinDate();
                    }
                    xds.B4Nachname = tbB4Nachname.Text;
                    xds.B4Vorname = tbB4Vorname.Text;
                    if (cbB5Anrede.SelectedItem != null)
                    {
                        xds.B5AnredeId = ((ComboValue)cbB5Anrede.SelectedItem).Value;
                    }
                    xds.B5Anrede = tbB5ZusAnrede.Text;
                    try
                    {
                        xds.B5GastId = Int32.Parse(tbB5GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B5GastId = 0;
                    }
                    try
                    {
                        xds.B5GebDatum = DateTime.Parse(tbB5GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B5GebDatum = Util.getMinDate();
                    }
                    xds.B5Nachname = tbB5Nachname.Text;
                    xds.B5Vorname = tbB5Vorname.Text;
                    if (cbB6Anrede.SelectedItem != null)
                    {
                        xds.B6AnredeId = ((ComboValue)cbB6Anrede.SelectedItem).Value;
                    }
                    xds.B6Anrede = tbB6ZusAnrede.Text;
                    try
                    {
                        xds.B6GastId = Int32.Parse(tbB6GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B6GastId = 0;
                    }
                    try
                    {
                        xds.B6GebDatum = DateTime.Parse(tbB6GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B6GebDatum = Util.getMinDate();
                    }
                    xds.B6Nachname = tbB6Nachname.Text;
                    xds.B6Vorname = tbB6Vorname.Text;
                    if (cbB7Anrede.SelectedItem != null)
                    {
                        xds.B7AnredeId = ((ComboValue)cbB7Anrede.SelectedItem).Value;
                    }
                    xds.B7Anrede = tbB7ZusAnrede.Text;
                    try
                    {
                        xds.B7GastId = Int32.Parse(tbB7GastId.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B7GastId = 0;
                    }
                    try
                    {
                        xds.B7GebDatum = DateTime.Parse(tbB7GebDatum.Text);
                    }
                    catch (FormatException)
                    {
                        xds.B7GebDatum = Util.getMinDate();
                    }
                    xds.B7Nachname = tbB7Nachname.Text;
                    xds.B7Vorname = tbB7Vorname.Text;
                    // A fresh bean does the save, keyed by the record's own id. A false result
                    // turns the whole method's result into null, so the click handler shows the
                    // error box and the form stays open.
                    if (!new XmsDatenBean(m_db).save(xds, xds.Id))
                    {
                        xds = null;
                    }
                }
            }

            return xds;
        }

        #endregion Save

        #region Fill

        /// <summary>
        /// Loads a stored registration into every control and shows the delete button, so this
        /// record can then be removed. It does not set the booking or booking position ids.
        /// </summary>
        public void fill(XmsDatenStruct xds)
        {
            btnLoeschen.Visible = true;
            // Remembered so the delete button knows which record to remove.
            m_dLoadedId = xds.Id;
            dtpAnreise.Value = xds.Anreise;
            dtpAbreise.Value = xds.Abreise;

            // Ids are shown as plain numbers, so a stored 0 appears as "0". That still parses back
            // to 0 on save.
            tbB1GastId.Text = String.Format("{0}", xds.B1GastId);
            // A stored minimum date is shown as its short date text, not as an empty field. On
            // save it parses back to a date.
            tbB1GebDatum.Text = String.Format("{0}", xds.B1GebDatum.ToShortDateString());
            tbB1Nachname.Text = xds.B1Nachname;
            tbB1Vorname.Text = xds.B1Vorname;
            tbB1ZusAnrede.Text = xds.B1Anrede;
            Util.selectComboBoxValue(cbB1Anrede, xds.B1AnredeId);

            tbB2GastId.Text = String.Format("{0}", xds.B2GastId);
            tbB2GebDatum.Text = String.Format("{0}", xds.B2GebDatum.ToShortDateString());
            tbB2Nachname.Text = xds.B2Nachname;
            tbB2Vorname.Text = xds.B2Vorname;
            tbB2ZusAnrede.Text = xds.B2Anrede;
            Util.selectComboBoxValue(cbB2Anrede, xds.B2AnredeId);

            tbB3GastId.Text = String.Format("{0}", xds.B3GastId);
            tbB3GebDatum.Text = String.Format("{0}", xds.B3GebDatum.ToShortDateString());
            tbB3Nachname.Text = xds.B3Nachname;
            tbB3Vorname.Text = xds.B3Vorname;
            tbB3ZusAnrede.Text = xds.B3Anrede;
            Util.selectComboBoxValue(cbB3Anrede, xds.B3AnredeId);

            tbB4GastId.Text = String.Format("{0}", xds.B4GastId);
            tbB4GebDatum.Text = String.Format("{0}", xds.B4GebDatum.ToShortDateString());
            tbB4Nachname.Text = xds.B4Nachname;
            tbB4Vorname.Text = xds.B4Vorname;
            tbB4ZusAnrede.Text = xds.B4Anrede;
            Util.selectComboBoxValue(cbB4Anrede, xds.B4AnredeId);

            tbB5GastId.Text = String.Format("{0}", xds.B5GastId);
            tbB5GebDatum.Text = String.Format("{0}", xds.B5GebDatum.ToShortDateString());
            tbB5Nachname.Text = xds.B5Nachname;
            tbB5Vorname.Text = xds.B5Vorname;
            tbB5ZusAnrede.Text = xds.B5Anrede;
            Util.selectComboBoxValue(cbB5Anrede, xds.B5AnredeId);

            tbB6GastId.Text = String.Format("{0}", xds.B6GastId);
            tbB6GebDatum.Text = String.Format("{0}", xds.B6GebDatum.ToShortDateString());
            tbB6Nachname.Text = xds.B6Nachname;
            tbB6Vorname.Text = xds.B6Vorname;
            tbB6ZusAnrede.Text = xds.B6Anrede;
            Util.selectComboBoxValue(cbB6Anrede, xds.B6AnredeId);

            tbB7GastId.Text = String.Format("{0}", xds.B7GastId);
            tbB7GebDatum.Text = String.Format("{0}", xds.B7GebDatum.ToShortDateString());
            tbB7Nachname.Text = xds.B7Nachname;
            tbB7Vorname.Text = xds.B7Vorname;
            tbB7ZusAnrede.Text = xds.B7Anrede;
            Util.selectComboBoxValue(cbB7Anrede, xds.B7AnredeId);

            tbHEmail.Text = xds.HEmail;
            tbHGastId.Text = String.Format("{0}", xds.HGastId);
            tbHGebDatum.Text = String.Format("{0}", xds.HGebDatum.ToShortDateString());
            tbHNachname.Text = xds.HNachname;
            tbHOrt.Text = xds.HOrt;
            tbHPassnummer.Text = xds.HPassnummer;
            tbHPlz.Text = xds.HPlz;
            tbHStrasse.Text = xds.HStrasse;
            tbHVorname.Text = xds.HVorname;
            tbHZusAnrede.Text = xds.HAnrede;
            // Salutation, country and nationality are matched by id against the lists filled in
            // `init`. That only works after `init` has run.
            Util.selectComboBoxValue(cbHAnrede, xds.HAnredeId);
            Util.selectComboBoxValue(cbHLand, xds.HLandid);
            Util.selectComboBoxValue(cbHStaatsangeh, xds.HStaatsangehid);
            cbEMailErlaubt.Checked = xds.HEmailErlaubt;
        }

        #endregion Fill

        #region btnAbbrechen_Click

        /// <summary>
        /// Leaves without saving; closing is done by the owning form.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            m_parent.CloseFormCancel();
        }

        #endregion btnAbbrechen_Click

        #region btnMsSpeichern_Click

        /// <summary>
        /// On a failed save the user sees an error and the form stays open with all input intact.
        /// Only a successful save closes through the parent.
        /// </summary>
        private void btnMsSpeichern_Click(object sender, EventArgs e)
        {
            if (MeldescheinSpeichern() == null)
            {
                MessageBox.Show("Der Meldeschein konnte nicht gespeichert werden!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            m_parent.CloseFormSaved();
        }

        #endregion btnMsSpeichern_Click

        #region Buchung hinzufügen

        /// <summary>
        /// Copies one booking position into the next free person slots. It looks up the booking's
        /// guest and the occupancy dates, then fills one slot for each person counted in
        /// `bps.Anzpers`. The return code tells the caller whether the booking's guest was found.
        /// The companion picker list is rebuilt from that guest's relations before any slot is
        /// filled.
        /// </summary>
        public Int32 addBuchung(BuchungposStruct bps)
        {
            BuchungenBean buchungen = new BuchungenBean(m_db);
            GastdatenBean gb = new GastdatenBean(m_db);
            BuchungenStruct bs = buchungen.getBuchung(bps.Buchungid);
            GastdatenStruct gs = gb.getGast(bs.GastId);
            // Stays at the "no valid guest" code when the booking's guest cannot be loaded. In
            // that case no control is changed.
            int iRet = Constants.MS_BUCHUNG_NO_VALID_GUEST;
            if (gs != null)
            {
                FillBglAuswahl(gs);
                iRet = Constants.MS_BUCHUNG_FILLED_SUCCESS;
                // Overwritten on every successful call, so the last processed booking and position
                // decide which record is updated on save.
                m_dBuchungId = bps.Buchungid;
                BelegungenBean belbean = new BelegungenBean(m_db);
                BelegungenStruct bes = belbean.getBelegung(bps.Belegungid);
                // Arrival and departure come from the occupancy, replacing any earlier dates.
                dtpAnreise.Value = bes.Von;
                dtpAbreise.Value = bes.Bis;
                // Each iteration fills exactly one slot chosen by `m_dPersonsAdded`. Once all
                // eight slots (main plus B1 to B7) are used, further iterations change nothing.
                // Example: `Anzpers` = 3 on a fresh form fills the main person, B1 and B2. A
                // second call with `Anzpers` = 2 continues with B3 and B4.
                for (Int32 i = 0; i < bps.Anzpers; i++)
                {
                    // The first person becomes the main person and gets the guest's full address,
                    // contact and birth data. The passport number is always cleared because the
                    // guest record provides none.
                    if (m_dPersonsAdded == 0)
                    {
                        Util.selectComboBoxValue(cbHAnrede, gs.AnredeId);
                        this.tbHVorname.Text = gs.Vorname;
                        this.tbHNachname.Text = gs.Nachname;
                        this.tbHStrasse.Text = gs.Strasse;
                        this.tbHPlz.Text = gs.Plz;
                        this.tbHOrt.Text = gs.Ort;
                        this.tbHEmail.Text = gs.EMail;
                        this.tbHPassnummer.Text = "";
                        this.tbHGastId.Text = String.Format("{0}", bs.GastId);
                        Util.selectComboBoxValue(cbHLand, gs.Landid);
                        Util.selectComboBoxValue(cbHStaatsangeh, gs.Staatsangehid);
                        this.tbHGebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        // After the main person is used, first name, salutation, country,
                        // nationality and birth date are blanked on the loaded guest. Later
                        // companion rows therefore inherit only the surname.
                        gs.Vorname = "";
                        gs.AnredeId = 0;
                        gs.Landid = 0;
                        gs.Staatsangehid = 0;
                        gs.Geburtsdatum = DateTime.MinValue;
                    }
                    else if (m_dPersonsAdded == 1)
                    {
                        // The companion guest id is cleared, so on save it parses to 0 unless a
                        // guest is later picked for this row.
                        this.tbB1GastId.Text = "";
                        Util.selectComboBoxValue(cbB1Anrede, gs.AnredeId);
                        this.tbB1Nachname.Text = gs.Nachname;
                        this.tbB1Vorname.Text = gs.Vorname;
                        // `DateTime.MinValue` marks "no birth date"; the text box is then left as
                        // it was instead of being overwritten.
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB1GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        // Every filled row updates the position id, so it ends at the current
                        // booking position.
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        // Cleared again so any further rows also get only the surname.
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB1Vorname.Text.Length == 0)
                        {
                            // Yellow marks an empty first name or birth date, prompting the user
                            // to complete the row. The colour is not reset when the row is later
                            // filled.
                            this.tbB1Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB1GebDatum.Text.Length == 0)
                        {
                            this.tbB1GebDatum.BackColor = Color.Yellow;
                        }

                    }
                    else if (m_dPersonsAdded == 2)
                    {
                        // Row B2; identical logic to B1, only the target controls differ. Rows B3
                        // to B7 below repeat the same pattern.
                        this.tbB2GastId.Text = "";
                        Util.selectComboBoxValue(cbB2Anrede, gs.AnredeId);
                        this.tbB2Nachname.Text = gs.Nachname;
                        this.tbB2Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB2GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB2Vorname.Text.Length == 0)
                        {
                            this.tbB2Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB2GebDatum.Text.Length == 0)
                        {
                            this.tbB2GebDatum.BackColor = Color.Yellow;
                        }
                    }
                    else if (m_dPersonsAdded == 3)
                    {
                        this.tbB3GastId.Text = "";
                        Util.selectComboBoxValue(cbB3Anrede, gs.AnredeId);
                        this.tbB3Nachname.Text = gs.Nachname;
                        this.tbB3Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB3GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB3Vorname.Text.Length == 0)
                        {
                            this.tbB3Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB3GebDatum.Text.Length == 0)
                        {
                            this.tbB3GebDatum.BackColor = Color.Yellow;
                        }
                    }
                    else if (m_dPersonsAdded == 4)
                    {
                        this.tbB4GastId.Text = "";
                        Util.selectComboBoxValue(cbB4Anrede, gs.AnredeId);
                        this.tbB4Nachname.Text = gs.Nachname;
                        this.tbB4Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB4GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB4Vorname.Text.Length == 0)
                        {
                            this.tbB4Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB4GebDatum.Text.Length == 0)
                        {
                            this.tbB4GebDatum.BackColor = Color.Yellow;
                        }
                    }
                    else if (m_dPersonsAdded == 5)
                    {
                        this.tbB5GastId.Text = "";
                        Util.selectComboBoxValue(cbB5Anrede, gs.AnredeId);
                        this.tbB5Nachname.Text = gs.Nachname;
                        this.tbB5Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB5GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB5Vorname.Text.Length == 0)
                        {
                            this.tbB5Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB5GebDatum.Text.Length == 0)
                        {
                            this.tbB5GebDatum.BackColor = Color.Yellow;
                        }
                    }
                    else if (m_dPersonsAdded == 6)
                    {
                        this.tbB6GastId.Text = "";
                        Util.selectComboBoxValue(cbB6Anrede, gs.AnredeId);
                        this.tbB6Nachname.Text = gs.Nachname;
                        this.tbB6Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB6GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB6Vorname.Text.Length == 0)
                        {
                            this.tbB6Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB6GebDatum.Text.Length == 0)
                        {
                            this.tbB6GebDatum.BackColor = Color.Yellow;
                        }
                    }
                    else if (m_dPersonsAdded == 7)
                    {
                        // Row B7 is the last slot; once it is filled, `m_dPersonsAdded` reaches 8
                        // and no branch matches any more.
                        this.tbB7GastId.Text = "";
                        Util.selectComboBoxValue(cbB7Anrede, gs.AnredeId);
                        this.tbB7Nachname.Text = gs.Nachname;
                        this.tbB7Vorname.Text = gs.Vorname;
                        if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                        {
                            this.tbB7GebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                        }
                        m_dBuchPosId = bps.Id;
                        ++m_dPersonsAdded;
                        gs.Vorname = "";
                        gs.Geburtsdatum = DateTime.MinValue;
                        // ungesetztes Geburtsdatum und Vorname als potentiell unvollständig kennzeichnen
                        if (this.tbB7Vorname.Text.Length == 0)
                        {
                            this.tbB7Vorname.BackColor = Color.Yellow;
                        }
                        if (this.tbB7GebDatum.Text.Length == 0)
                        {
                            this.tbB7GebDatum.BackColor = Color.Yellow;
                        }
                    }
                }
            }

            // Either the success code or the "no valid guest" code from `Constants`.
            return iRet;
        }

        #endregion Buchung hinzufügen

        #region Aux private functions

        /// <summary>
        /// Hides the picker and close button without changing any row.
        /// </summary>
        private void btnXteAuswahlClose_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(false, 0);
        }

        /// <summary>
        /// Shows or hides the single shared companion picker. When showing, the row number 1 to 7
        /// is stored in the combo's `Tag`, and the row's current guest id is preselected if it
        /// parses to a value above 0. The picker and its close button are then moved to the row's
        /// first-name text box's top position. A row number outside 1 to 7 still shows the picker,
        /// but leaves its position and `Tag` target unmatched by the selection handler.
        /// </summary>
        private void ShowHideXteAusawhl (bool bShow, int nte)
        {
            if (bShow)
            {
                int iValue = 0;
                // `cbXteAuswahl_SelectedIndexChanged` reads this tag to decide which row receives
                // the chosen guest.
                cbXteAuswahl.Tag = nte;
                switch (nte)
                {
                    case 1:
                        // An empty or non-numeric guest id leaves `iValue` at 0, so nothing is
                        // preselected.
                        try
                        {
                            iValue = Int32.Parse(tbB1GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        // Only a positive id is selected, because 0 is what unsaved or cleared
                        // rows hold.
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }                        
                        // Only the vertical position changes. The horizontal position from the
                        // designer places the picker over the surname column.
                        cbXteAuswahl.Top = tbB1Vorname.Top;
                        btnXteAuswahlClose.Top = tbB1Vorname.Top;
                        break;
                    case 2:
                        try
                        {
                            iValue = Int32.Parse(tbB2GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }                        
                        cbXteAuswahl.Top = tbB2Vorname.Top;
                        btnXteAuswahlClose.Top = tbB2Vorname.Top;
                        break;
                    case 3:
                        try 
                        {
                            iValue = Int32.Parse(tbB3GastId.Text); 
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }                        
                        cbXteAuswahl.Top = tbB3Vorname.Top;
                        btnXteAuswahlClose.Top = tbB3Vorname.Top;
                        break;
                    case 4:
                        try
                        {
                            iValue = Int32.Parse(tbB4GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }
                        cbXteAuswahl.Top = tbB4Vorname.Top;
                        btnXteAuswahlClose.Top = tbB4Vorname.Top;
                        break;
                    case 5:
                        try
                        {
                            iValue = Int32.Parse(tbB5GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }
                        cbXteAuswahl.Top = tbB5Vorname.Top;
                        btnXteAuswahlClose.Top = tbB5Vorname.Top;
                        break;
                    case 6:
                        try
                        {
                            iValue = Int32.Parse(tbB6GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }
                        cbXteAuswahl.Top = tbB6Vorname.Top;
                        btnXteAuswahlClose.Top = tbB6Vorname.Top;
                        break;
                    case 7:
                        try
                        {
                            iValue = Int32.Parse(tbB7GastId.Text);
                        }
                        catch (FormatException)
                        {
                        }
                        if (iValue > 0)
                        {
                            Util.selectComboBoxValue(cbXteAuswahl, iValue);    
                        }
                        cbXteAuswahl.Top = tbB7Vorname.Top;
                        btnXteAuswahlClose.Top = tbB7Vorname.Top;
                        break;
                }
                // Both controls become visible together and are hidden together below, so the
                // close button always accompanies the picker.
                cbXteAuswahl.Visible = true;
                btnXteAuswahlClose.Visible = true;
            }
            else
            {
                // The tag is left as it was; it is set again before the next showing.
                cbXteAuswahl.Visible = false;
                btnXteAuswahlClose.Visible = false;
            }
        }

        /// <summary>
        /// Each of the seven "..." buttons opens the picker for its own row number.
        /// </summary>
        private void btn1teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 1);            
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

        private void btn6teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 6);
        }

        private void btn7teAuswahl_Click(object sender, EventArgs e)
        {
            ShowHideXteAusawhl(true, 7);
        }

        /// <summary>
        /// Copies the chosen guest's salutation, extra salutation, names, id and birth date into
        /// the row stored in the picker's `Tag`, then hides the picker.
        /// </summary>
        private void cbXteAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, for example after the item list is cleared, only the final hide
            // runs.
            if (cbXteAuswahl.SelectedItem != null)
            {
                GastdatenStruct gs = m_gb.getGast(((ComboValue)cbXteAuswahl.SelectedItem).Value);
                // Stays empty when the guest has no birth date. Both `DateTime.MinValue` and
                // `Constants.MIN_DATE_VALUE` count as "none", so neither is shown as a date.
                string sGeb = "";
                if (gs != null)
                {
                    if (!gs.Geburtsdatum.Equals(DateTime.MinValue))
                    {
                        if (!gs.Geburtsdatum.Equals(Constants.MIN_DATE_VALUE))
                        {
                            sGeb = gs.Geburtsdatum.ToShortDateString();
                        }
                    }
                }
                // The tag was set as an int by `ShowHideXteAusawhl`; values outside 1 to 7 match
                // no case and change no row.
                switch ((int) cbXteAuswahl.Tag)
                {
                    case 1:
                        Util.selectComboBoxValue(cbB1Anrede, gs.AnredeId);
                        tbB1ZusAnrede.Text = gs.Anrede;
                        tbB1Vorname.Text = gs.Vorname;
                        tbB1Nachname.Text = gs.Nachname;
                        tbB1GastId.Text = String.Format("{0}", gs.Id);
                        tbB1GebDatum.Text = sGeb;
                        break;
                    case 2:
                        Util.selectComboBoxValue(cbB2Anrede, gs.AnredeId);
                        tbB2ZusAnrede.Text = gs.Anrede;
                        tbB2Vorname.Text = gs.Vorname;
                        tbB2Nachname.Text = gs.Nachname;
                        tbB2GastId.Text = String.Format("{0}", gs.Id);
                        tbB2GebDatum.Text = sGeb;
                        break;
                    case 3:
                        Util.selectComboBoxValue(cbB3Anrede, gs.AnredeId);
                        tbB3ZusAnrede.Text = gs.Anrede;
                        tbB3Vorname.Text = gs.Vorname;
                        tbB3Nachname.Text = gs.Nachname;
                        tbB3GastId.Text = String.Format("{0}", gs.Id);
                        tbB3GebDatum.Text = sGeb;
                        break;
                    case 4:
                        Util.selectComboBoxValue(cbB4Anrede, gs.AnredeId);
                        tbB4ZusAnrede.Text = gs.Anrede;
                        tbB4Vorname.Text = gs.Vorname;
                        tbB4Nachname.Text = gs.Nachname;
                        tbB4GastId.Text = String.Format("{0}", gs.Id);
                        tbB4GebDatum.Text = sGeb;
                        break;
                    case 5:
                        Util.selectComboBoxValue(cbB5Anrede, gs.AnredeId);
                        tbB5ZusAnrede.Text = gs.Anrede;
                        tbB5Vorname.Text = gs.Vorname;
                        tbB5Nachname.Text = gs.Nachname;
                        tbB5GastId.Text = String.Format("{0}", gs.Id);
                        tbB5GebDatum.Text = sGeb;
                        break;
                    case 6:
                        Util.selectComboBoxValue(cbB6Anrede, gs.AnredeId);
                        tbB6ZusAnrede.Text = gs.Anrede;
                        tbB6Vorname.Text = gs.Vorname;
                        tbB6Nachname.Text = gs.Nachname;
                        tbB6GastId.Text = String.Format("{0}", gs.Id);
                        tbB6GebDatum.Text = sGeb;
                        break;
                    case 7:
                        Util.selectComboBoxValue(cbB7Anrede, gs.AnredeId);
                        tbB7ZusAnrede.Text = gs.Anrede;
                        tbB7Vorname.Text = gs.Vorname;
                        tbB7Nachname.Text = gs.Nachname;
                        tbB7GastId.Text = String.Format("{0}", gs.Id);
                        tbB7GebDatum.Text = sGeb;
                        break;
                }
            }
            // Runs whether or not a guest was chosen, so any selection change closes the picker.
            ShowHideXteAusawhl(false, 0);
        }

        /// <summary>
        /// Rebuilds the list from scratch on each call, so repeated `init` calls do not duplicate
        /// entries.
        /// </summary>
        private void FillAnreden(ComboBox cb)
        {
            cb.Items.Clear();

            List<AnredenStruct> anreden = m_anrede.getAnreden();
            for (int i = 0; i < anreden.Count; i++)
            {
                // Display text is the salutation name and the value is its id;
                // `Util.selectComboBoxValue` and the save path both rely on this id.
                cb.Items.Add(new ComboValue(anreden[i].Anrede, anreden[i].Id));
            }
        }

        /// <summary>
        /// Same clear-and-refill approach as `FillAnreden`, for country lists.
        /// </summary>
        private void FillLaender(ComboBox cb)
        {
            cb.Items.Clear();
            List<LaenderStruct> laender = m_laender.getLaender();
            for (int i = 0; i < laender.Count; i++)
            {
                // Countries are shown by their German name and keyed by `LandId`, which is what
                // `HLandid` and `HStaatsangehid` store.
                cb.Items.Add(new ComboValue(laender[i].Deutsch, laender[i].LandId));
            }
        }

        /// <summary>
        /// Fills the companion picker with the guest's recorded relations. Only when there are none
        /// does it fall back to the guest's family. Each item shows the guest name with the guest
        /// id as value.
        /// </summary>
        private void FillBglAuswahl(GastdatenStruct gs)
        {
            cbXteAuswahl.Items.Clear();
            List<GastdatenStruct> ret = m_gb.getBeziehungen(gs);
            // Relations take priority; the family lookup is only a fallback when relations come
            // back empty.
            if (ret.Count > 0)
            {
                foreach (var g in ret)
                {
                    cbXteAuswahl.Items.Add(new ComboValue(g.getGastname(), g.Id));
                }
            }
            else
            {
                // Family members appear only when their street is non-empty; those without an
                // address are left out of the picker.
                ret = m_gb.getFamilie(gs);
                foreach (var g in ret)
                {
                    if (g.Strasse.Length > 0)
                    {
                        cbXteAuswahl.Items.Add(new ComboValue(g.getGastname(), g.Id));
                    }
                }
            }
        }
        #endregion
        #region Loeschen
        /// <summary>
        /// Removes the record loaded by `fill`. The button is hidden and the id reset to 0 before
        /// closing, so a second click cannot target the same id.
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            new XmsDatenBean(m_db).delete(m_dLoadedId);
            btnLoeschen.Visible = false;
            m_dLoadedId = 0;
            // Closes with the OK result rather than the saved or cancelled one.
            m_parent.CloseFormOK();
        }
        #endregion
    }
}
