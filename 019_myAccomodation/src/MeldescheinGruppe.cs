/*
 * Provides a WinForms control for editing one group registration slip: the main person's data, the
 * stay dates, some extra details, and up to ten counts of additional persons by classification.
 * init must run first, because it creates the data beans and fills the combo boxes that later
 * selections depend on. After that, one of two paths loads data. On one path, fill shows a stored
 * local record and marks every field that differs from its exchange record. On the other,
 * addBuchung is called once per booking position and setZusaetzlichePersonen is called afterwards,
 * so the summed class counts in htPersonen get listed. The buttons then either just save the form
 * through MeldescheinSpeichern, or save it and pass it to MeldescheinWorker, which returns a slip
 * number that is written into the local record and into a linked exchange copy.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace myAccomodation
{
	/// <summary>
	/// The parent Meldeschein receives every close or tab-drop request; this control never closes
	/// itself.
	/// </summary>
	public class MeldescheinGruppe : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Label labelMeldescheinNummer;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbKfzKennzeichen;
        private System.Windows.Forms.TextBox tbAGVersNr;
        private System.Windows.Forms.TextBox tbWieOft;
        private System.Windows.Forms.ComboBox cbAnreiseart;
        private System.Windows.Forms.ComboBox cbAufmerksam;
        private System.Windows.Forms.ComboBox cbAufenthaltsart;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DateTimePicker dtpAbreise;
        private System.Windows.Forms.DateTimePicker dtpAnreise;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbHStaatsangeh;
        private System.Windows.Forms.ComboBox cbHAnrede;
        private System.Windows.Forms.TextBox tbHEmail;
        private System.Windows.Forms.TextBox tbHOrt;
        private System.Windows.Forms.TextBox tbHPlz;
        private System.Windows.Forms.TextBox tbHStrasse;
        private System.Windows.Forms.TextBox tbHPassnummer;
        private System.Windows.Forms.TextBox tbHNachname;
        private System.Windows.Forms.TextBox tbHVorname;
        private System.Windows.Forms.TextBox tbHGastId;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Lists the current additional persons. Each item's Tag is the classification id, and its
		/// second column holds the count as text, which MeldescheinSpeichern parses back.
		/// </summary>
		private System.Windows.Forms.ListView lvZusaetzlichePersonen;
        private System.Windows.Forms.ColumnHeader colKlassifizierung;
        private System.Windows.Forms.ColumnHeader colAnzahl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only through init, and used by every bean created later.
		/// </summary>
		private database m_db = null;
        private AnredenBean m_anrede;
        private LaenderBean m_laender;
        private OmsKlassenBean m_klassen;
        private OmsKlassenKonfigBean m_klassenKonfig;
        private OmsAufenthaltsgruendeBean m_aufenthaltsgruende;
        private OmsAnreiseartenBean m_anreisearten;
        private OmsAufmerksamBean m_aufmerksam;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnMsErstellen;
        private System.Windows.Forms.ComboBox cbHLand;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbHGebDatum;
        private System.Windows.Forms.Label labelMeldung;
        /// <summary>
        /// Shows input errors found while saving. Only the birth date check uses it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Shows the "local &lt;-&gt; exchange" difference markers set by the checkDiff overloads.
        /// fill clears it first.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbHZusAnrede;
        private CheckBox cbEMailErlaubt;
        /// <summary>
        /// Counts persons taken from booking positions. While it is 0, addBuchung copies the
        /// booking guest into the main person fields. A position with zero persons leaves it at 0,
        /// so the next position copies the guest again.
        /// </summary>
        private int m_dPersonsAdded = 0;
        private Button btnNurSpeichern;
        private int m_dMandantid = 0;
        private OmsDatenBean m_daten;
        /// <summary>
        /// The local record shown by fill. In MeldescheinSpeichern it is the record that gets saved
        /// when no booking id is set.
        /// </summary>
        private OmsDatenStruct odsLocal;
        /// <summary>
        /// The exchange record that fill compares against the local one, field by field.
        /// </summary>
        private OmsDatenStruct odsXchg;
        private TextBox tbFirma;
        private Label label3;
        /// <summary>
        /// Holds the number taken from an accepted store, and is reset to empty when a store fails.
        /// </summary>
        private string sMsNr = "";
        /// <summary>
        /// Set by addBuchung. A value above 0 makes MeldescheinSpeichern look up or create the
        /// group record for this booking instead of using odsLocal.
        /// </summary>
        private int m_dBuchungId;
        private MainForm m_f;
        private TextBox tbReisegruppe;
        private Label label8;
        private Meldeschein m_parent;
        private GroupBox groupBox3;
        /// <summary>
        /// Lists the classification slots of the exchange record, so they can be compared with the
        /// current list beside it.
        /// </summary>
        private ListView lvZusaetzlichePersonenBisher;
        private ColumnHeader colKlassifzierungBisher;
        private ColumnHeader colAnzahlBisher;
        /// <summary>
        /// Maps a classification id to its summed person count. Being sorted, it lists classes in
        /// ascending id order, and that order fixes which of the ten slots each class takes on
        /// save.
        /// </summary>
        private SortedDictionary<int, int> htPersonen = 
            new SortedDictionary<int, int>();
        private Button btnMsErstellenOhneDruck;
        /// <summary>
        /// When true, a successful finalize asks the parent to drop this control's tab instead of
        /// closing the form.
        /// </summary>
        private bool m_bDontClose = false;
        private CheckBox cbElektrGastkartenEmail;
        private LinkLabel linkLabelHauptpersonWaehlen;
        /// <summary>
        /// The key passed to the parent's DropTabPage after a successful finalize while DontClose
        /// is set.
        /// </summary>
        private string m_sTabKey = "";
        private OmsKonfigStruct oks = null;

        public MeldescheinGruppe(OmsKonfigStruct o)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Clears the designer placeholder text, so no message shows until a store fails.
            this.labelMeldung.Text = "";
            oks = o;
		}

		private void setDatabase(database db)
		{
			this.m_db = db;
		}

        public string MsNr
        {
            get
            {
                return this.sMsNr;
            }

            set
            {
                this.sMsNr = value;
            }
        }

        /// <summary>
        /// Must be called before fill, addBuchung or any save. It stores the context, creates one
        /// bean per lookup table, and fills the combo boxes so that later value selections can find
        /// their entries.
        /// </summary>
        public void init (
            database db,
            int mandantid,
            MainForm mf,
            Meldeschein parent)
        {
            this.setDatabase(db);
            this.m_dMandantid = mandantid;
            this.m_f = mf;
            m_parent = parent;
            m_anrede = new AnredenBean(m_db);
            m_laender = new LaenderBean(m_db);
            m_aufenthaltsgruende = new OmsAufenthaltsgruendeBean(m_db);
            m_anreisearten = new OmsAnreiseartenBean(m_db);
            m_aufmerksam = new OmsAufmerksamBean(m_db);
            m_klassen = new OmsKlassenBean(m_db);
            m_daten = new OmsDatenBean(m_db);
            m_klassenKonfig = new OmsKlassenKonfigBean(m_db);

            // The country list fills both the country and the nationality combos, because both
            // store a LandId.
            this.FillAnreden(this.cbHAnrede);
            this.FillLaender(this.cbHLand);
            this.FillLaender(this.cbHStaatsangeh);
            this.FillAufenthaltsarten(this.cbAufenthaltsart);
            this.FillAnreisearten(this.cbAnreiseart);
            this.FillAufmerksamDurch(this.cbAufmerksam);
        }

        public bool DontClose
        {
            get
            {
                return m_bDontClose;
            }

            set
            {
                m_bDontClose = value;
            }
        }

        public String TabKey
        {
            get
            {
                return this.m_sTabKey;
            }

            set
            {
                this.m_sTabKey = value;
            }
        }

        /// <summary>
        /// Writes each local value into its control, and marks it with errorProvider2 when the
        /// exchange value differs. A null local record returns before any control changes. A null
        /// exchange record is replaced by a clone of the local one with Id and RefId set to 0 and
        /// the exchange record type, so no markers appear. Only a differing guest id triggers the
        /// reload prompt.
        /// </summary>
        public void fill(OmsDatenStruct l, OmsDatenStruct x)
        {
            odsLocal = l;
            odsXchg = x;

            if (odsLocal == null)
            {
                return;
            }

            if (odsXchg == null)
            {
                odsXchg = odsLocal.clone();
                odsXchg.Id = 0;
                odsXchg.RefId = 0;
                odsXchg.Satzart = Constants.OMS_SATZART_XCHG;
            }

            // Removes the markers from an earlier call, so only the current differences stay
            // visible.
            this.errorProvider2.Clear();

            labelMeldescheinNummer.Text = odsLocal.MsNr;

            checkDiff(dtpAnreise, odsLocal.Anreise, odsXchg.Anreise);
            checkDiff(dtpAbreise, odsLocal.Abreise, odsXchg.Abreise);
            checkDiff(tbAGVersNr, odsLocal.AGVersNr, odsXchg.AGVersNr);
            checkDiff(tbHEmail, odsLocal.HEmail, odsXchg.HEmail);
            // The only comparison whose result is kept, because a different guest may mean the
            // displayed person data belongs to someone else.
            bool bDiffHGastId = checkDiff(tbHGastId, odsLocal.HGastId, odsXchg.HGastId);
            checkDiff(this.tbHGebDatum, odsLocal.HGebDatum, odsXchg.HGebDatum);
            checkDiff(tbHNachname, odsLocal.HNachname, odsXchg.HNachname);
            checkDiff(tbHOrt, odsLocal.HOrt, odsXchg.HOrt);
            checkDiff(tbHPassnummer, odsLocal.HPassnummer, odsXchg.HPassnummer);
            checkDiff(tbHPlz, odsLocal.HPlz, odsXchg.HPlz);
            checkDiff(tbHStrasse, odsLocal.HStrasse, odsXchg.HStrasse);
            checkDiff(tbHVorname, odsLocal.HVorname, odsXchg.HVorname);
            // The free-text salutation field is compared here, while the salutation id is handled
            // by the combo box overload further down.
            checkDiff(tbHZusAnrede, odsLocal.HAnrede, odsXchg.HAnrede);
            checkDiff(tbKfzKennzeichen, odsLocal.KfzKennzeichen, odsXchg.KfzKennzeichen);
            checkDiff(tbWieOft, odsLocal.WieOft, odsXchg.WieOft);
            checkDiff(cbAnreiseart, odsLocal.Anreiseart, odsXchg.Anreiseart);
            checkDiff(cbAufenthaltsart, odsLocal.Aufenthaltsart, odsXchg.Aufenthaltsart);
            checkDiff(cbAufmerksam, odsLocal.AufmerksamDurch, odsXchg.AufmerksamDurch);
            checkDiff(cbHAnrede, odsLocal.HAnredeId, odsXchg.HAnredeId);
            checkDiff(cbHLand, odsLocal.HLandid, odsXchg.HLandid);
            checkDiff(cbHStaatsangeh, odsLocal.HStaatsangehid, odsXchg.HStaatsangehid);
            checkDiff(cbEMailErlaubt, odsLocal.HEmailErlaubt, odsXchg.HEmailErlaubt);

            // Each of the ten slot pairs goes to the list-building overload, which fills the
            // current and earlier lists instead of marking differences.
            checkDiff (odsLocal.GruppeKlassifizierung0, odsXchg.GruppeKlassifizierung0, 
                odsLocal.GruppeKlassifizierungAnzahl0, odsXchg.GruppeKlassifizierungAnzahl0);
            checkDiff (odsLocal.GruppeKlassifizierung1, odsXchg.GruppeKlassifizierung1, 
                odsLocal.GruppeKlassifizierungAnzahl1, odsXchg.GruppeKlassifizierungAnzahl1);
            checkDiff (odsLocal.GruppeKlassifizierung2, odsXchg.GruppeKlassifizierung2, 
                odsLocal.GruppeKlassifizierungAnzahl2, odsXchg.GruppeKlassifizierungAnzahl2);
            checkDiff (odsLocal.GruppeKlassifizierung3, odsXchg.GruppeKlassifizierung3, 
                odsLocal.GruppeKlassifizierungAnzahl3, odsXchg.GruppeKlassifizierungAnzahl3);
            checkDiff (odsLocal.GruppeKlassifizierung4, odsXchg.GruppeKlassifizierung4, 
                odsLocal.GruppeKlassifizierungAnzahl4, odsXchg.GruppeKlassifizierungAnzahl4);
            checkDiff (odsLocal.GruppeKlassifizierung5, odsXchg.GruppeKlassifizierung5, 
                odsLocal.GruppeKlassifizierungAnzahl5, odsXchg.GruppeKlassifizierungAnzahl5);
            checkDiff (odsLocal.GruppeKlassifizierung6, odsXchg.GruppeKlassifizierung6, 
                odsLocal.GruppeKlassifizierungAnzahl6, odsXchg.GruppeKlassifizierungAnzahl6);
            checkDiff (odsLocal.GruppeKlassifizierung7, odsXchg.GruppeKlassifizierung7, 
                odsLocal.GruppeKlassifizierungAnzahl7, odsXchg.GruppeKlassifizierungAnzahl7);
            checkDiff (odsLocal.GruppeKlassifizierung8, odsXchg.GruppeKlassifizierung8, 
                odsLocal.GruppeKlassifizierungAnzahl8, odsXchg.GruppeKlassifizierungAnzahl8);
            checkDiff (odsLocal.GruppeKlassifizierung9, odsXchg.GruppeKlassifizierung9, 
                odsLocal.GruppeKlassifizierungAnzahl9, odsXchg.GruppeKlassifizierungAnzahl9);

            // Answering Yes overwrites the main person fields with the stored guest data for the
            // local guest id. Answering No keeps the slip's own values and their markers.
            if (bDiffHGastId)
            {
                if (MessageBox.Show(
                    "In der Buchung wurde ein anderer Gast ausgewählt, sollen die Daten " + 
                    "des Gastes im Meldeschein geladen werden?",
                    "Frage",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.loadGastDatenFromGastId(odsLocal.HGastId);
                }
            }
        }

        /// <summary>
        /// Despite its name, this overload compares nothing. It adds an exchange slot to the
        /// earlier list and a local slot to the current list, and only adds a slot whose class id
        /// is above 0. For example, lk = 3 and la = 2 adds a current row with class 3's name and
        /// "2", with Tag 3 and sub-item Tag 2.
        /// </summary>
        private void checkDiff (int lk, int xk, int la, int xa)
        {
            ListViewItem lvi = null;
            if (xk > 0)
            {
                lvi = new ListViewItem();
                lvi.Text = this.m_klassen.getKlasse(xk, m_dMandantid).Bezeichnung;
                lvi.Tag = xk;

                ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = string.Format ("{0}", xa);
                lvsi.Tag = xa;

                lvi.SubItems.Add(lvsi);
                this.lvZusaetzlichePersonenBisher.Items.Add(lvi);
            }

            if (lk > 0)
            {
                lvi = new ListViewItem();
                lvi.Text = this.m_klassen.getKlasse(lk, m_dMandantid).Bezeichnung;
                lvi.Tag = lk;

                ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = string.Format ("{0}", la);
                lvsi.Tag = la;

                lvi.SubItems.Add(lvsi);
                this.lvZusaetzlichePersonen.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The control always shows the local string. The marker tooltip shows both values, local
        /// first.
        /// </summary>
        private void checkDiff (Control ctrl, String sLocal, String sXchg)
        {
            ctrl.Text = sLocal;
            if (!sLocal.Equals (sXchg))
            {
                this.errorProvider2.SetError(ctrl, sLocal + " <-> " + sXchg);
            }
        }

        /// <summary>
        /// Shows an int as text and returns true when the two values differ. fill uses the result
        /// to decide whether to offer reloading the guest.
        /// </summary>
        private bool checkDiff (Control ctrl, int dLocal, int dXchg)
        {
            bool bDiff = false;

            ctrl.Text = string.Format ("{0}", dLocal);
            if (dLocal != dXchg)
            {
                this.errorProvider2.SetError(ctrl, string.Format("{0} <-> {1}", dLocal, dXchg));
                bDiff = true;
            }

            return bDiff;
        }

        /// <summary>
        /// Selects the combo entry whose value equals the local id, rather than setting text, so
        /// the list filled in init must already hold that id.
        /// </summary>
        private bool checkDiff (ComboBox ctrl, int dLocal, int dXchg)
        {
            bool bDiff = false;

            Util.selectComboBoxValue(ctrl, dLocal);
            if (dLocal != dXchg)
            {
                this.errorProvider2.SetError(ctrl, string.Format("{0} <-> {1}", dLocal, dXchg));
                bDiff = true;
            }

            return bDiff;
        }

        /// <summary>
        /// The tooltip shows J or N for each side, local first, e.g. "J &lt;-&gt; N" when only the
        /// local record allows email.
        /// </summary>
        private void checkDiff (CheckBox ctrl, Boolean bLocal, Boolean bXchg)
        {
            ctrl.Checked = bLocal;
            if (bLocal != bXchg)
            {
                this.errorProvider2.SetError(ctrl, string.Format("{0} <-> {1}", 
                    bLocal ? "J" : "N", bXchg ? "J" : "N"));
            }
        }

        /// <summary>
        /// CompareTo compares the full DateTime, time of day included, while the tooltip shows only
        /// the short dates of both sides.
        /// </summary>
        private void checkDiff (DateTimePicker ctrl, DateTime dtLocal, DateTime dtXchg)
        {
            ctrl.Value = dtLocal;
            if (dtLocal.CompareTo(dtXchg) != 0)
            {
                this.errorProvider2.SetError
                    (ctrl, dtLocal.ToShortDateString() + " <-> " + dtXchg.ToShortDateString());
            }
        }

        /// <summary>
        /// Used for the birth date text box, which is disabled, so its text only ever comes from
        /// code like this.
        /// </summary>
        private void checkDiff (Control ctrl, DateTime dtLocal, DateTime dtXchg)
        {
            ctrl.Text = dtLocal.ToShortDateString();
            if (dtLocal.CompareTo(dtXchg) != 0)
            {
                this.errorProvider2.SetError
                    (ctrl, dtLocal.ToShortDateString() + " <-> " + dtXchg.ToShortDateString());
            }
        }

        /// <summary>
        /// Adds one booking position to the slip. An open pre-check-in request for the booking
        /// guest is taken over before the guest record is read. The stay dates come from this
        /// position's occupancy, so the last position processed sets them. The position's
        /// arrangement must map to a classification, or the method returns
        /// MS_BUCHUNG_NO_VALID_CLASSIFY. By then the dates and booking id are already set, but
        /// nothing has been counted.
        /// </summary>
        public int addBuchung(BuchungposStruct bps)
        {
            BuchungenBean buchungenBean = new BuchungenBean(this.m_db);
            GastdatenBean gastdatenBean = new GastdatenBean(m_db);
            BuchungenStruct bs = buchungenBean.getBuchung(bps.Buchungid);
            OmsPreCheckInRequestBean pbean = new OmsPreCheckInRequestBean(m_db);
            // Looked up by the booking's guest id, so every position of the same booking checks
            // the same guest.
            OmsPreCheckInRequestStruct pcirs = pbean.getOpenRecordOnGastid(bs.GastId);
            LaenderBean lbean = new LaenderBean(m_db);
            if (pcirs != null)
            {
                PreCheckInRequests pcir = new PreCheckInRequests(
                    this.m_f,
                    this.m_db);
                pcir.doUebernahme(pcirs.id, true);
            }
            GastdatenStruct gs = gastdatenBean.getGast(bs.GastId);
            // Stays at success unless the classification check fails below.
            int iRltn = Constants.MS_BUCHUNG_FILLED_SUCCESS;
            m_dBuchungId = bps.Buchungid;
            BelegungenBean belBean = new BelegungenBean(m_db);
            BelegungenStruct belStruct = belBean.getBelegung(bps.Belegungid);
            dtpAnreise.Value = belStruct.Von;
            dtpAbreise.Value = belStruct.Bis;
            OmsKlassenKonfigStruct klassenStruct =
                m_klassenKonfig.getAssignmentOnArrangement(bps.Arrangementid);
            if (klassenStruct == null)
            {
                iRltn = Constants.MS_BUCHUNG_NO_VALID_CLASSIFY;
                return iRltn;
            }
            // Only the first counting position copies the guest into the main person block, so
            // later positions add counts without overwriting edits.
            if (m_dPersonsAdded == 0)
            {
                Util.selectComboBoxValue(cbHAnrede, gs.AnredeId);
                this.tbFirma.Text = gs.Firma;
                this.tbHVorname.Text = gs.Vorname;
                this.tbHNachname.Text = gs.Nachname;
                this.tbHStrasse.Text = gs.Strasse;
                this.tbHPlz.Text = gs.Plz;
                this.tbHOrt.Text = gs.Ort;
                this.tbHEmail.Text = gs.EMail;
                // A null passport number is turned into an empty string before it is shown.
                this.tbHPassnummer.Text = gs.Passnummer != null ? gs.Passnummer : "";
                tbHGastId.Text = string.Format("{0}", bs.GastId);
                Util.selectComboBoxValue(cbHLand, gs.Landid);
                Util.selectComboBoxValue(cbHStaatsangeh, gs.Staatsangehid);
                tbHGebDatum.Text = gs.Geburtsdatum.ToShortDateString();
                m_dPersonsAdded += bps.Anzpers;
                gs.Geburtsdatum = DateTime.MinValue;
                this.tbKfzKennzeichen.Text = gs.KfzKennzeichen;
            }
            // Sums persons per class. For example, positions (class 5, 2 persons) and (class 5, 1
            // person) leave htPersonen[5] = 3.
            if (!htPersonen.ContainsKey(klassenStruct.KlassenId))
            {
                htPersonen.Add(klassenStruct.KlassenId, bps.Anzpers);
            }
            else
            {
                int iVal = htPersonen[klassenStruct.KlassenId];
                iVal = iVal + bps.Anzpers;
                // Removing and re-adding the key stores the new sum in place of the old one.
                htPersonen.Remove(klassenStruct.KlassenId);
                htPersonen.Add(klassenStruct.KlassenId, iVal);
            }
            return iRltn;
        }

        /// <summary>
        /// Rebuilds the current list from htPersonen, one row per class. Call it after the last
        /// addBuchung, since addBuchung only updates the dictionary.
        /// </summary>
        public void setZusaetzlichePersonen()
        {
            this.lvZusaetzlichePersonen.Items.Clear();
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            OmsKlassenBean ok = new OmsKlassenBean(m_db);
            foreach (KeyValuePair<int, int> kvp in htPersonen)
            {
                OmsKlassenStruct o = ok.getKlasse(kvp.Key, this.m_dMandantid);
                lvi = new ListViewItem();
                lvi.Text = o.Bezeichnung;
                // The Tag holds the class id as loaded, which MeldescheinSpeichern casts back to
                // int for the slot.
                lvi.Tag = o.Id;
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = string.Format("{0}", kvp.Value);
                lvsi.Tag = kvp.Value;
                lvi.SubItems.Add(lvsi);
                this.lvZusaetzlichePersonen.Items.Add(lvi);
            }
        }


        /// <summary>
        /// Overwrites the main person fields with the stored guest data. The guest id box, company,
        /// vehicle plate and email permission are left as they are, and the callers set the guest
        /// id themselves.
        /// </summary>
        private void loadGastDatenFromGastId(int dGastId)
        {
            GastdatenStruct gs = new GastdatenBean(
                this.m_db).getGast(dGastId);

            tbHEmail.Text = gs.EMail;
            tbHGebDatum.Text = gs.Geburtsdatum.ToShortDateString();
            tbHNachname.Text = gs.Nachname;
            tbHOrt.Text = gs.Ort;
            tbHPassnummer.Text = gs.Passnummer;
            tbHPlz.Text = gs.Plz;
            tbHStrasse.Text = gs.Strasse;
            tbHVorname.Text = gs.Vorname;
            tbHZusAnrede.Text = gs.Anrede;

            Util.selectComboBoxValue(this.cbHAnrede, gs.AnredeId);
            Util.selectComboBoxValue(this.cbHLand, gs.Landid);
            Util.selectComboBoxValue(this.cbHStaatsangeh, gs.Staatsangehid);
        }

        /// <summary>
        /// Each entry pairs its display text with its id as a ComboValue. That is the shape
        /// selectComboBoxValue and the SelectedItem casts rely on. Clearing first keeps a repeated
        /// init from adding entries twice.
        /// </summary>
        private void FillAnreden(ComboBox cb)
        {
            cb.Items.Clear();

            List<AnredenStruct> vAnreden = m_anrede.getAnreden();

            for (int i = 0; i < vAnreden.Count; i++)
            {
                cb.Items.Add(new ComboValue(vAnreden[i].Anrede, vAnreden[i].Id));
            }
        }

        private void FillKlassen(ComboBox cb)
        {
            cb.Items.Clear();

            List<OmsKlassenStruct> vKlassen = m_klassen.getList(m_dMandantid);

            for (int i = 0; i < vKlassen.Count; i++)
            {
                cb.Items.Add(new ComboValue(vKlassen[i].Bezeichnung, vKlassen[i].Id));
            }
        }

        /// <summary>
        /// Filled the same way as the salutations; the id becomes Aufenthaltsart on save.
        /// </summary>
        private void FillAufenthaltsarten (ComboBox cb)
        {
            cb.Items.Clear();

            List<OmsAufenthaltsgruendeStruct> vAufenthaltsarten =
                m_aufenthaltsgruende.getList();

            for (int i = 0; i < vAufenthaltsarten.Count; i++)
            {
                cb.Items.Add(new ComboValue(
                    vAufenthaltsarten[i].Bezeichnung,
                    vAufenthaltsarten[i].Id));
            }
        }

        /// <summary>
        /// Filled the same way; the id becomes Anreiseart on save.
        /// </summary>
        private void FillAnreisearten(ComboBox cb)
        {
            cb.Items.Clear();

            List<OmsAnreiseartenStruct> vAnreisearten =
                m_anreisearten.getList();

            for (int i = 0; i < vAnreisearten.Count; i++)
            {
                cb.Items.Add(new ComboValue(
                    vAnreisearten[i].Bezeichnung,
                    vAnreisearten[i].Id));
            }
        }

        /// <summary>
        /// Filled the same way; the id becomes AufmerksamDurch on save.
        /// </summary>
        private void FillAufmerksamDurch(ComboBox cb)
        {
            cb.Items.Clear();

            List<OmsAufmerksamStruct> vAufmerksam =
                m_aufmerksam.getList();

            for (int i = 0; i < vAufmerksam.Count; i++)
            {
                cb.Items.Add(new ComboValue(
                    vAufmerksam[i].Bezeichnung,
                    vAufmerksam[i].Id));
            }
        }

        /// <summary>
        /// Uses the German country name as display text and LandId as value, so both combos using
        /// this list store the same kind of id.
        /// </summary>
        private void FillLaender(ComboBox cb)
        {
            cb.Items.Clear();

            List<LaenderStruct> vLaender =
                m_laender.getLaender();

            for (int i = 0; i < vLaender.Count; i++)
            {
                cb.Items.Add(new ComboValue(
                    vLaender[i].Deutsch, vLaender[i].LandId));
            }
        }

        /// <summary>
        /// Copies the form into a record and saves it, returning the saved record, or null when
        /// there is no record to fill, no parseable birth date, or a failed save. A null result
        /// means nothing was saved. Combos with nothing selected leave the record's earlier value
        /// in place.
        /// </summary>
        private OmsDatenStruct MeldescheinSpeichern()
        {
            OmsDatenStruct ds = null;

            // With a booking, the first group slip stored for that booking is reused, or else a
            // new local group record is started. BuchposId is 0 because a group slip covers the
            // whole booking rather than one position.
            if (m_dBuchungId > 0)
            {
                List<OmsDatenStruct> list = m_daten.getMeldescheinOnBuchungId(m_dBuchungId, false);
                if (list != null)
                {
                    if (list.Count > 0)
                    {
                        ds = list.Find(o => o.MsArt.Equals(Constants.OMS_MSART_GRUPPE));
                    }
                }
                if (ds == null)
                {
                    ds = new OmsDatenStruct();
                    ds.MsNr			= "";
                    ds.MandantId	= m_dMandantid;
                    ds.OrtId		= 0;
                    ds.HausId		= 0;
                    ds.Satzart		= Constants.OMS_SATZART_LOCAL;
                    ds.Testzugang	= 1;
                    ds.MsArt		= Constants.OMS_MSART_GRUPPE;
                }
                ds.BuchungId	= m_dBuchungId;
                ds.BuchposId	= 0;
            }
            else
            {
                // Without a booking, the record shown by fill is updated in place. If fill never
                // got a record, ds stays null and null is returned.
                ds = odsLocal;
            }

            if (ds != null)
            {
                ds.Abreise = dtpAbreise.Value;
                ds.AGVersNr = tbAGVersNr.Text;
                ds.Anreise = dtpAnreise.Value;
                if (cbAnreiseart.SelectedItem != null)
                {
                    ds.Anreiseart = ((ComboValue)cbAnreiseart.SelectedItem).Value;
                }
                if (cbAufenthaltsart.SelectedItem != null)
                {
                    ds.Aufenthaltsart = ((ComboValue)cbAufenthaltsart.SelectedItem).Value;
                }
                if (cbAufmerksam.SelectedItem != null)
                {
                    ds.AufmerksamDurch = ((ComboValue)cbAufmerksam.SelectedItem).Value;
                }
                // An empty or non-numeric visit count is stored as 1.
                try
                {
                    ds.WieOft = int.Parse(tbWieOft.Text);
                }
                catch (System.FormatException)
                {
                    ds.WieOft = 1;
                }
                ds.Firma = tbFirma.Text;
                ds.Reisegruppe = this.tbReisegruppe.Text;
                ds.HAnrede = tbHZusAnrede.Text;
                if (cbHAnrede.SelectedItem != null)
                {
                    ds.HAnredeId = ((ComboValue)cbHAnrede.SelectedItem).Value;
                }
                ds.HEmail = tbHEmail.Text;
                ds.HEmailErlaubt = cbEMailErlaubt.Checked;
                // An empty or non-numeric guest id is stored as 0.
                try
                {
                    ds.HGastId = int.Parse(tbHGastId.Text);
                }
                catch (System.FormatException)
                {
                    ds.HGastId = 0;
                }
                // The birth date is required. Unparseable text sets a marker on the field and
                // returns null before anything is saved.
                try
                {
                    ds.HGebDatum = DateTime.Parse(tbHGebDatum.Text);
                }
                catch (System.FormatException)
                {
                    this.errorProvider1.SetError(tbHGebDatum, "Geburtsdatum muss erfasst werden!");
                    ds = null;
                    return ds;
                }
                if (cbHLand.SelectedItem != null)
                {
                    ds.HLandid = ((ComboValue)cbHLand.SelectedItem).Value;
                }
                ds.HNachname = tbHNachname.Text;
                ds.HOrt = tbHOrt.Text;
                ds.HPassnummer = tbHPassnummer.Text;
                ds.HPlz = tbHPlz.Text;
                if (cbHStaatsangeh.SelectedItem != null)
                {
                    ds.HStaatsangehid = ((ComboValue)cbHStaatsangeh.SelectedItem).Value;
                }
                ds.HStrasse = tbHStrasse.Text;
                ds.HVorname = tbHVorname.Text;
                ds.KfzKennzeichen = this.tbKfzKennzeichen.Text;
                ds.Lastchange = DateTime.Now;
                ds.LastchangeUserId = m_f.m_userinfo.Id;
                ds.Status = Constants.STATUS_GUELTIG;

                // l is the next free slot. Only rows with text are considered, and l advances only
                // after a row's count parses. A row with a bad count is skipped, but its class id
                // may already be written, and the next good row then overwrites that slot. Rows
                // after the tenth pass through the switch without effect, and slots past the last
                // row keep whatever ds already held.
                int l = 0;
                foreach (ListViewItem lvi in this.lvZusaetzlichePersonen.Items)
                {
                    if (lvi.Text.Length > 0)
                    {
                        try
                        {
                            switch (l)
                            {
                                case 0:
                                    ds.GruppeKlassifizierung0 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl0 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 1:
                                    ds.GruppeKlassifizierung1 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl1 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 2:
                                    ds.GruppeKlassifizierung2 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl2 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 3:
                                    ds.GruppeKlassifizierung3 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl3 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 4:
                                    ds.GruppeKlassifizierung4 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl4 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 5:
                                    ds.GruppeKlassifizierung5 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl5 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 6:
                                    ds.GruppeKlassifizierung6 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl6 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 7:
                                    ds.GruppeKlassifizierung7 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl7 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 8:
                                    ds.GruppeKlassifizierung8 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl8 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                                case 9:
                                    ds.GruppeKlassifizierung9 = (int)lvi.Tag;
                                    ds.GruppeKlassifizierungAnzahl9 = int.Parse(lvi.SubItems[1].Text);
                                    break;
                            }
                            l++;
                        }
                        catch (System.FormatException)
                        {
                            continue;
                        }
                    }
                }

                // The save goes through a new bean instance; m_daten is used in doMSErstellen.
                OmsDatenBean o = new OmsDatenBean(m_db);

                // The guest card email flag is only written when an email address is present;
                // otherwise the record keeps its earlier flag.
                if (tbHEmail.Text.Length > 0)
                {
                    ds.SendElektrGastkartenEMail = this.cbElektrGastkartenEmail.Checked;
                }

                // Saved under its own Id. A failed save turns the result into null, which the
                // callers treat as "not saved".
                if (!o.save(ds, ds.Id))
                {
                    ds = null;
                }
            }
            return ds;
        }

        /// <summary>
        /// Saves without getting a slip number, and closes the form as saved only when the save
        /// succeeded.
        /// </summary>
        private void btnNurSpeichern_Click(object sender, System.EventArgs e)
        {
            if (MeldescheinSpeichern() == null)
            {
                MessageBox.Show("Der Meldeschein konnte nicht gespeichert werden!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            m_parent.CloseFormSaved();
        }

        private void btnMsErstellenOhneDruck_Click(object sender, EventArgs e)
        {
            this.doMSErstellen(false);
        }

        private void btnMsErstellen_Click(object sender, System.EventArgs e)
        {
            this.doMSErstellen (true);
        }

        /// <summary>
        /// Saves the form, then hands the record to MeldescheinWorker, printing only when asked to.
        /// An accepted result has the form "store accepted: &lt;number&gt;", e.g. "store accepted:
        /// 123" gives sMsNr "123". The number goes into an exchange copy and into the local record,
        /// the form is redisplayed, and then the form closes or the tab is dropped. Any other
        /// result leaves the form open and shows the text after "store error: ".
        /// </summary>
        private void doMSErstellen(bool bPrintIt)
        {
            this.labelMeldung.Text = "";
            // Repaints at once so an old message disappears before the store runs.
            this.labelMeldung.Refresh();
            OmsDatenStruct ds = MeldescheinSpeichern();

            MeldescheinWorker ms = new MeldescheinWorker(m_dMandantid,
                m_db, m_f, false, "");

            String sRslt = ms.storeMS(ds, bPrintIt);
            if (sRslt.StartsWith("store accepted:"))
            {
                sMsNr = sRslt.Replace("store accepted: ", "");
                // An existing exchange record found through RefId is reused by its Id, so it gets
                // updated. Otherwise the Id 0 below makes the save create a new one.
                int dXchgId = 0;
                if (ds.RefId > 0)
                {
                    OmsDatenStruct dsXchg = m_daten.getMeldeschein(ds.RefId);
                    if (dsXchg != null)
                    {
                        dXchgId = dsXchg.Id;
                    }
                }
                OmsDatenStruct dsXchg2 = ds.clone();
                dsXchg2.Id = dXchgId;
                dsXchg2.Satzart = Constants.OMS_SATZART_XCHG;
                dsXchg2.RefId = ds.Id;
                dsXchg2.MsNr = sMsNr;
                // Saved before the local record, because ds.RefId is read from dsXchg2.Id after
                // this save. The two saves must stay in this order.
                m_daten.save(dsXchg2, dXchgId);
                ds.MsNr = sMsNr;
                ds.RefId = dsXchg2.Id;
                m_daten.save(ds, ds.Id);

                // Both records now hold the same values, so redisplaying them shows the new number
                // without difference markers.
                this.fill(ds, dsXchg2);

                if (!this.DontClose)
                {
                    this.m_parent.CloseFormOK();
                }
                else
                {
                    this.m_parent.DropTabPage(this.TabKey);
                }
            }
            else
            {
                sMsNr = "";
                labelMeldung.Text = sRslt.Replace("store error: ", "");
            }
        }

        /// <summary>
        /// Closes through the parent as cancelled without saving, so changes since the last save
        /// are dropped.
        /// </summary>
        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            this.m_parent.CloseFormCancel();
        }

        /// <summary>
        /// Opens the guest dialog, preloaded with the current guest when an id is present. Cancel
        /// changes nothing. A different or newly chosen guest replaces the id and reloads the main
        /// person fields, while choosing the same guest keeps any edits.
        /// </summary>
        private void linkLabelHauptpersonWaehlen_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            Gastdaten frGast = new Gastdaten(this.m_f, this.m_db);
            frGast.setAdressUebernahme();
            frGast.resetExternalBelvoRioGastdaten();
            if (tbHGastId.Text.Length > 0)
            {
                frGast.CurrentGastId = int.Parse(tbHGastId.Text);
                frGast.loadData();
            }
            if (frGast.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The empty-text check comes first, so int.Parse never sees an empty string here.
            if (tbHGastId.Text.Length == 0 || int.Parse(tbHGastId.Text) != frGast.CurrentGastId)
            {
                tbHGastId.Text = 
                    string.Format("{0}", frGast.CurrentGastId);
                loadGastDatenFromGastId(frGast.CurrentGastId);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container, and with it the two error providers that were
            // created with it.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeldescheinGruppe));
            this.labelMeldescheinNummer = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbReisegruppe = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.dtpAbreise = new System.Windows.Forms.DateTimePicker();
            this.dtpAnreise = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.linkLabelHauptpersonWaehlen = new System.Windows.Forms.LinkLabel();
            this.cbElektrGastkartenEmail = new System.Windows.Forms.CheckBox();
            this.tbFirma = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbEMailErlaubt = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbHZusAnrede = new System.Windows.Forms.TextBox();
            this.tbHGebDatum = new System.Windows.Forms.TextBox();
            this.cbHLand = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvZusaetzlichePersonen = new System.Windows.Forms.ListView();
            this.colKlassifizierung = new System.Windows.Forms.ColumnHeader();
            this.colAnzahl = new System.Windows.Forms.ColumnHeader();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnMsErstellen = new System.Windows.Forms.Button();
            this.labelMeldung = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnNurSpeichern = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvZusaetzlichePersonenBisher = new System.Windows.Forms.ListView();
            this.colKlassifzierungBisher = new System.Windows.Forms.ColumnHeader();
            this.colAnzahlBisher = new System.Windows.Forms.ColumnHeader();
            this.btnMsErstellenOhneDruck = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMeldescheinNummer
            // 
            this.labelMeldescheinNummer.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeldescheinNummer.Location = new System.Drawing.Point(764, 7);
            this.labelMeldescheinNummer.Name = "labelMeldescheinNummer";
            this.labelMeldescheinNummer.Size = new System.Drawing.Size(300, 21);
            this.labelMeldescheinNummer.TabIndex = 93;
            this.labelMeldescheinNummer.Text = "noch keine MS-Nr vorhanden";
            this.labelMeldescheinNummer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbReisegruppe);
            this.groupBox4.Controls.Add(this.label8);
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
            this.groupBox4.Location = new System.Drawing.Point(764, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 220);
            this.groupBox4.TabIndex = 92;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Zusatzinformationen ";
            // 
            // tbReisegruppe
            // 
            this.tbReisegruppe.Location = new System.Drawing.Point(136, 137);
            this.tbReisegruppe.Name = "tbReisegruppe";
            this.tbReisegruppe.Size = new System.Drawing.Size(148, 23);
            this.tbReisegruppe.TabIndex = 90;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 15);
            this.label8.TabIndex = 91;
            this.label8.Text = "Reisegruppe:";
            // 
            // tbKfzKennzeichen
            // 
            this.tbKfzKennzeichen.Location = new System.Drawing.Point(136, 194);
            this.tbKfzKennzeichen.Name = "tbKfzKennzeichen";
            this.tbKfzKennzeichen.Size = new System.Drawing.Size(148, 23);
            this.tbKfzKennzeichen.TabIndex = 20;
            // 
            // tbAGVersNr
            // 
            this.tbAGVersNr.Location = new System.Drawing.Point(136, 108);
            this.tbAGVersNr.Name = "tbAGVersNr";
            this.tbAGVersNr.Size = new System.Drawing.Size(148, 23);
            this.tbAGVersNr.TabIndex = 18;
            // 
            // tbWieOft
            // 
            this.tbWieOft.Location = new System.Drawing.Point(136, 167);
            this.tbWieOft.Name = "tbWieOft";
            this.tbWieOft.Size = new System.Drawing.Size(27, 23);
            this.tbWieOft.TabIndex = 19;
            // 
            // cbAnreiseart
            // 
            this.cbAnreiseart.FormattingEnabled = true;
            this.cbAnreiseart.Location = new System.Drawing.Point(136, 79);
            this.cbAnreiseart.Name = "cbAnreiseart";
            this.cbAnreiseart.Size = new System.Drawing.Size(148, 23);
            this.cbAnreiseart.TabIndex = 17;
            // 
            // cbAufmerksam
            // 
            this.cbAufmerksam.FormattingEnabled = true;
            this.cbAufmerksam.Location = new System.Drawing.Point(136, 50);
            this.cbAufmerksam.Name = "cbAufmerksam";
            this.cbAufmerksam.Size = new System.Drawing.Size(148, 23);
            this.cbAufmerksam.TabIndex = 16;
            // 
            // cbAufenthaltsart
            // 
            this.cbAufenthaltsart.FormattingEnabled = true;
            this.cbAufenthaltsart.Location = new System.Drawing.Point(136, 21);
            this.cbAufenthaltsart.Name = "cbAufenthaltsart";
            this.cbAufenthaltsart.Size = new System.Drawing.Size(148, 23);
            this.cbAufenthaltsart.TabIndex = 15;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(9, 109);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(114, 15);
            this.label41.TabIndex = 89;
            this.label41.Text = "Arbeitgeber/Vers.Nr:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(81, 169);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(48, 15);
            this.label40.TabIndex = 88;
            this.label40.Text = "Wie oft:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(53, 197);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 15);
            this.label39.TabIndex = 87;
            this.label39.Text = "KFZ-Kennz.:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(63, 81);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(63, 15);
            this.label38.TabIndex = 86;
            this.label38.Text = "Anreiseart:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(13, 52);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(112, 15);
            this.label37.TabIndex = 85;
            this.label37.Text = "Aufmerksam durch:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(42, 24);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(85, 15);
            this.label36.TabIndex = 84;
            this.label36.Text = "Aufenthaltsart:";
            // 
            // dtpAbreise
            // 
            this.dtpAbreise.Location = new System.Drawing.Point(401, 7);
            this.dtpAbreise.Name = "dtpAbreise";
            this.dtpAbreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAbreise.TabIndex = 1;
            // 
            // dtpAnreise
            // 
            this.dtpAnreise.Location = new System.Drawing.Point(80, 7);
            this.dtpAnreise.Name = "dtpAnreise";
            this.dtpAnreise.Size = new System.Drawing.Size(239, 23);
            this.dtpAnreise.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(339, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 89;
            this.label2.Text = "Abreise:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 15);
            this.label1.TabIndex = 88;
            this.label1.Text = "Anreise:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.linkLabelHauptpersonWaehlen);
            this.groupBox2.Controls.Add(this.cbElektrGastkartenEmail);
            this.groupBox2.Controls.Add(this.tbFirma);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbEMailErlaubt);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tbHZusAnrede);
            this.groupBox2.Controls.Add(this.tbHGebDatum);
            this.groupBox2.Controls.Add(this.cbHLand);
            this.groupBox2.Controls.Add(this.label42);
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
            this.groupBox2.Location = new System.Drawing.Point(9, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(749, 207);
            this.groupBox2.TabIndex = 94;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Hauptperson ";
            // 
            // linkLabelHauptpersonWaehlen
            // 
            this.linkLabelHauptpersonWaehlen.AutoSize = true;
            this.linkLabelHauptpersonWaehlen.Location = new System.Drawing.Point(433, 12);
            this.linkLabelHauptpersonWaehlen.Name = "linkLabelHauptpersonWaehlen";
            this.linkLabelHauptpersonWaehlen.Size = new System.Drawing.Size(276, 15);
            this.linkLabelHauptpersonWaehlen.TabIndex = 98;
            this.linkLabelHauptpersonWaehlen.TabStop = true;
            this.linkLabelHauptpersonWaehlen.Text = "andere Hauptperson aus Adress-Stamm auswählen";
            this.linkLabelHauptpersonWaehlen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHauptpersonWaehlen_LinkClicked);
            // 
            // cbElektrGastkartenEmail
            // 
            this.cbElektrGastkartenEmail.AutoSize = true;
            this.cbElektrGastkartenEmail.Location = new System.Drawing.Point(526, 180);
            this.cbElektrGastkartenEmail.Name = "cbElektrGastkartenEmail";
            this.cbElektrGastkartenEmail.Size = new System.Drawing.Size(192, 19);
            this.cbElektrGastkartenEmail.TabIndex = 97;
            this.cbElektrGastkartenEmail.Text = "elektr. Gastkarten-eMail senden";
            this.cbElektrGastkartenEmail.UseVisualStyleBackColor = true;
            // 
            // tbFirma
            // 
            this.tbFirma.Location = new System.Drawing.Point(516, 123);
            this.tbFirma.Name = "tbFirma";
            this.tbFirma.Size = new System.Drawing.Size(220, 23);
            this.tbFirma.TabIndex = 95;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(469, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 96;
            this.label3.Text = "Firma:";
            // 
            // cbEMailErlaubt
            // 
            this.cbEMailErlaubt.AutoSize = true;
            this.cbEMailErlaubt.Location = new System.Drawing.Point(422, 180);
            this.cbEMailErlaubt.Name = "cbEMailErlaubt";
            this.cbEMailErlaubt.Size = new System.Drawing.Size(95, 19);
            this.cbEMailErlaubt.TabIndex = 94;
            this.cbEMailErlaubt.Text = "eMail erlaubt";
            this.cbEMailErlaubt.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(216, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 15);
            this.label9.TabIndex = 93;
            this.label9.Text = "zus. Anrede:";
            // 
            // tbHZusAnrede
            // 
            this.tbHZusAnrede.Location = new System.Drawing.Point(299, 38);
            this.tbHZusAnrede.Name = "tbHZusAnrede";
            this.tbHZusAnrede.Size = new System.Drawing.Size(108, 23);
            this.tbHZusAnrede.TabIndex = 92;
            this.tbHZusAnrede.TabStop = false;
            // 
            // tbHGebDatum
            // 
            this.tbHGebDatum.Enabled = false;
            this.tbHGebDatum.Location = new System.Drawing.Point(516, 37);
            this.tbHGebDatum.Name = "tbHGebDatum";
            this.tbHGebDatum.Size = new System.Drawing.Size(89, 23);
            this.tbHGebDatum.TabIndex = 91;
            this.tbHGebDatum.TabStop = false;
            // 
            // cbHLand
            // 
            this.cbHLand.FormattingEnabled = true;
            this.cbHLand.Location = new System.Drawing.Point(99, 149);
            this.cbHLand.Name = "cbHLand";
            this.cbHLand.Size = new System.Drawing.Size(308, 23);
            this.cbHLand.TabIndex = 13;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(53, 152);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 15);
            this.label42.TabIndex = 90;
            this.label42.Text = "Land:";
            // 
            // cbHStaatsangeh
            // 
            this.cbHStaatsangeh.FormattingEnabled = true;
            this.cbHStaatsangeh.Location = new System.Drawing.Point(516, 152);
            this.cbHStaatsangeh.Name = "cbHStaatsangeh";
            this.cbHStaatsangeh.Size = new System.Drawing.Size(220, 23);
            this.cbHStaatsangeh.TabIndex = 7;
            // 
            // cbHAnrede
            // 
            this.cbHAnrede.FormattingEnabled = true;
            this.cbHAnrede.Location = new System.Drawing.Point(99, 38);
            this.cbHAnrede.Name = "cbHAnrede";
            this.cbHAnrede.Size = new System.Drawing.Size(76, 23);
            this.cbHAnrede.TabIndex = 4;
            // 
            // tbHEmail
            // 
            this.tbHEmail.Location = new System.Drawing.Point(99, 177);
            this.tbHEmail.Name = "tbHEmail";
            this.tbHEmail.Size = new System.Drawing.Size(308, 23);
            this.tbHEmail.TabIndex = 14;
            // 
            // tbHOrt
            // 
            this.tbHOrt.Location = new System.Drawing.Point(178, 123);
            this.tbHOrt.Name = "tbHOrt";
            this.tbHOrt.Size = new System.Drawing.Size(229, 23);
            this.tbHOrt.TabIndex = 12;
            // 
            // tbHPlz
            // 
            this.tbHPlz.Location = new System.Drawing.Point(99, 123);
            this.tbHPlz.Name = "tbHPlz";
            this.tbHPlz.Size = new System.Drawing.Size(73, 23);
            this.tbHPlz.TabIndex = 11;
            // 
            // tbHStrasse
            // 
            this.tbHStrasse.Location = new System.Drawing.Point(99, 96);
            this.tbHStrasse.Name = "tbHStrasse";
            this.tbHStrasse.Size = new System.Drawing.Size(232, 23);
            this.tbHStrasse.TabIndex = 9;
            // 
            // tbHPassnummer
            // 
            this.tbHPassnummer.Location = new System.Drawing.Point(516, 93);
            this.tbHPassnummer.Name = "tbHPassnummer";
            this.tbHPassnummer.Size = new System.Drawing.Size(220, 23);
            this.tbHPassnummer.TabIndex = 8;
            // 
            // tbHNachname
            // 
            this.tbHNachname.Location = new System.Drawing.Point(516, 65);
            this.tbHNachname.Name = "tbHNachname";
            this.tbHNachname.Size = new System.Drawing.Size(220, 23);
            this.tbHNachname.TabIndex = 6;
            // 
            // tbHVorname
            // 
            this.tbHVorname.Location = new System.Drawing.Point(99, 68);
            this.tbHVorname.Name = "tbHVorname";
            this.tbHVorname.Size = new System.Drawing.Size(160, 23);
            this.tbHVorname.TabIndex = 5;
            // 
            // tbHGastId
            // 
            this.tbHGastId.Location = new System.Drawing.Point(660, 37);
            this.tbHGastId.Name = "tbHGastId";
            this.tbHGastId.Size = new System.Drawing.Size(76, 23);
            this.tbHGastId.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(53, 181);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(39, 15);
            this.label35.TabIndex = 73;
            this.label35.Text = "eMail:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(425, 97);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 15);
            this.label16.TabIndex = 72;
            this.label16.Text = "Passnummer:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(425, 155);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 15);
            this.label15.TabIndex = 71;
            this.label15.Text = "Staatsangeh.:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 15);
            this.label14.TabIndex = 70;
            this.label14.Text = "Anrede:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(432, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 15);
            this.label12.TabIndex = 69;
            this.label12.Text = "Geb. Datum:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 15);
            this.label7.TabIndex = 67;
            this.label7.Text = "PLZ / Ort:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 66;
            this.label6.Text = "Straße:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 65;
            this.label5.Text = "Vorname:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(440, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 64;
            this.label4.Text = "Nachname:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvZusaetzlichePersonen);
            this.groupBox1.Location = new System.Drawing.Point(9, 244);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 298);
            this.groupBox1.TabIndex = 95;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zusätzliche Personen (aktuell)";
            // 
            // lvZusaetzlichePersonen
            // 
            this.lvZusaetzlichePersonen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKlassifizierung,
            this.colAnzahl});
            this.lvZusaetzlichePersonen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZusaetzlichePersonen.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvZusaetzlichePersonen.FullRowSelect = true;
            this.lvZusaetzlichePersonen.GridLines = true;
            this.lvZusaetzlichePersonen.HideSelection = false;
            this.lvZusaetzlichePersonen.Location = new System.Drawing.Point(3, 19);
            this.lvZusaetzlichePersonen.MultiSelect = false;
            this.lvZusaetzlichePersonen.Name = "lvZusaetzlichePersonen";
            this.lvZusaetzlichePersonen.Size = new System.Drawing.Size(364, 276);
            this.lvZusaetzlichePersonen.TabIndex = 21;
            this.lvZusaetzlichePersonen.UseCompatibleStateImageBehavior = false;
            this.lvZusaetzlichePersonen.View = System.Windows.Forms.View.Details;
            // 
            // colKlassifizierung
            // 
            this.colKlassifizierung.Text = "Klassifizierung";
            this.colKlassifizierung.Width = 260;
            // 
            // colAnzahl
            // 
            this.colAnzahl.Text = "Anzahl";
            this.colAnzahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAnzahl.Width = 70;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.BackColor = System.Drawing.Color.LightCoral;
            this.btnAbbrechen.Location = new System.Drawing.Point(786, 359);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(265, 43);
            this.btnAbbrechen.TabIndex = 22;
            this.btnAbbrechen.Text = "Vorgang abbrechen, nicht speichern";
            this.btnAbbrechen.UseVisualStyleBackColor = false;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnMsErstellen
            // 
            this.btnMsErstellen.BackColor = System.Drawing.Color.Lime;
            this.btnMsErstellen.Location = new System.Drawing.Point(786, 500);
            this.btnMsErstellen.Name = "btnMsErstellen";
            this.btnMsErstellen.Size = new System.Drawing.Size(265, 43);
            this.btnMsErstellen.TabIndex = 23;
            this.btnMsErstellen.Text = "Meldeschein abschließen und drucken";
            this.btnMsErstellen.UseVisualStyleBackColor = false;
            this.btnMsErstellen.Click += new System.EventHandler(this.btnMsErstellen_Click);
            // 
            // labelMeldung
            // 
            this.labelMeldung.ForeColor = System.Drawing.Color.Red;
            this.labelMeldung.Location = new System.Drawing.Point(780, 279);
            this.labelMeldung.Name = "labelMeldung";
            this.labelMeldung.Size = new System.Drawing.Size(268, 77);
            this.labelMeldung.TabIndex = 96;
            this.labelMeldung.Text = "Meldung";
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
            // btnNurSpeichern
            // 
            this.btnNurSpeichern.BackColor = System.Drawing.Color.MediumTurquoise;
            this.btnNurSpeichern.Location = new System.Drawing.Point(786, 406);
            this.btnNurSpeichern.Name = "btnNurSpeichern";
            this.btnNurSpeichern.Size = new System.Drawing.Size(265, 43);
            this.btnNurSpeichern.TabIndex = 97;
            this.btnNurSpeichern.Text = "Meldeschein vorbereitend speichern";
            this.btnNurSpeichern.UseVisualStyleBackColor = false;
            this.btnNurSpeichern.Click += new System.EventHandler(this.btnNurSpeichern_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvZusaetzlichePersonenBisher);
            this.groupBox3.Location = new System.Drawing.Point(388, 244);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 298);
            this.groupBox3.TabIndex = 98;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zusätzliche Personen (bisher)";
            // 
            // lvZusaetzlichePersonenBisher
            // 
            this.lvZusaetzlichePersonenBisher.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKlassifzierungBisher,
            this.colAnzahlBisher});
            this.lvZusaetzlichePersonenBisher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZusaetzlichePersonenBisher.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvZusaetzlichePersonenBisher.FullRowSelect = true;
            this.lvZusaetzlichePersonenBisher.GridLines = true;
            this.lvZusaetzlichePersonenBisher.HideSelection = false;
            this.lvZusaetzlichePersonenBisher.Location = new System.Drawing.Point(3, 19);
            this.lvZusaetzlichePersonenBisher.MultiSelect = false;
            this.lvZusaetzlichePersonenBisher.Name = "lvZusaetzlichePersonenBisher";
            this.lvZusaetzlichePersonenBisher.Size = new System.Drawing.Size(364, 276);
            this.lvZusaetzlichePersonenBisher.TabIndex = 21;
            this.lvZusaetzlichePersonenBisher.UseCompatibleStateImageBehavior = false;
            this.lvZusaetzlichePersonenBisher.View = System.Windows.Forms.View.Details;
            // 
            // colKlassifzierungBisher
            // 
            this.colKlassifzierungBisher.Text = "Klassifizierung";
            this.colKlassifzierungBisher.Width = 260;
            // 
            // colAnzahlBisher
            // 
            this.colAnzahlBisher.Text = "Anzahl";
            this.colAnzahlBisher.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colAnzahlBisher.Width = 70;
            // 
            // btnMsErstellenOhneDruck
            // 
            this.btnMsErstellenOhneDruck.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnMsErstellenOhneDruck.Location = new System.Drawing.Point(786, 453);
            this.btnMsErstellenOhneDruck.Name = "btnMsErstellenOhneDruck";
            this.btnMsErstellenOhneDruck.Size = new System.Drawing.Size(265, 43);
            this.btnMsErstellenOhneDruck.TabIndex = 99;
            this.btnMsErstellenOhneDruck.Text = "Meldeschein abschließen ohne Druck";
            this.btnMsErstellenOhneDruck.UseVisualStyleBackColor = false;
            this.btnMsErstellenOhneDruck.Click += new System.EventHandler(this.btnMsErstellenOhneDruck_Click);
            // 
            // MeldescheinGruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMsErstellenOhneDruck);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnNurSpeichern);
            this.Controls.Add(this.labelMeldung);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnMsErstellen);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelMeldescheinNummer);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.dtpAbreise);
            this.Controls.Add(this.dtpAnreise);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MeldescheinGruppe";
            this.Size = new System.Drawing.Size(1076, 550);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
