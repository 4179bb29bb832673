/*
 * Edits one Buchung as a list of Positionen in a Windows Forms dialog, where each Position carries
 * its Belegung, and writes them through the Bean classes. load, insertBuchungen and
 * changeLeistungseinheit only change m_listPos in memory. Selecting a row copies that Position
 * into the input controls, and uebernehmePosition writes edits back and reprices with
 * ermittlePreis. speichern first saves the Buchung head, which creates m_bs on first use, and then
 * each Belegung and Position. insertBuchung, updateBuchung, deleteBuchung and calcPreis write to
 * the database at once. bFilling keeps the control events quiet while the list and controls are
 * being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Buchungsdialog: zeigt die Positionen einer Buchung (buchungen, buchungpos) mit ihren
    /// Belegungen, legt neue an und speichert sie mit ihren Preisen. Von hier aus werden der
    /// Assistent für mehrere Zimmer und der Meldeschein geöffnet.
    /// </summary>
    public partial class LeistungBuchen : Form
    {
        private MainForm m_f;
        private database m_db;
        private int m_dBelegungId;
        private int m_dLeistungseinheitId;
        /// <summary>
        /// Id of the chosen guest; 0 means no guest is chosen yet, and then fillGast shows the
        /// selection prompt and speichereBuchung leaves the guest of the Buchung as it is.
        /// </summary>
        private int m_dGastId = 0;
        /// <summary>
        /// Die Buchung, null solange sie noch nicht gespeichert ist.
        /// </summary>
        private BuchungenStruct m_bs = null;
        /// <summary>
        /// Positionen in der Reihenfolge der Liste; jede trägt ihre Belegung (getBelegungen()[0]).
        /// </summary>
        private List<BuchungposStruct> m_listPos = new List<BuchungposStruct>();
        /// <summary>
        /// Position of the selected list row; it stays null until a row is selected, and fillListe
        /// uses it to restore the selection after a redraw.
        /// </summary>
        private BuchungposStruct m_aktPos = null;
        /// <summary>
        /// True while fillListe or the selection handler write to controls, so the selection and
        /// input handlers return early instead of reacting to their own changes.
        /// </summary>
        private bool bFilling = false;
        private BelegungenBean m_bb;
        private BuchungposBean m_bpb;
        private BuchungenBean m_bub;
        private LeistungseinheitBean m_leb;
        private ArrangementBean m_arr;
        private LogieBean m_logie;
        private ServiceleistungenBean m_serviceleistungen;
        private PreisgruppenBean m_pg;

        /// <summary>
        /// Vom Assistenten gesetzt: die Belegung, die nach dem Assistenten angezeigt wird.
        /// </summary>
        public int NewCreatedBelegungid { get; set; }

        public LeistungBuchen(MainForm f, database db, int belegungid, int leistungseinheitid)
        {
            InitializeComponent();

            m_f = f;
            m_db = db;
            m_dBelegungId = belegungid;
            m_dLeistungseinheitId = leistungseinheitid;
            m_bb = new BelegungenBean(m_db);
            m_bpb = new BuchungposBean(m_db);
            m_bub = new BuchungenBean(m_db);
            m_leb = new LeistungseinheitBean(m_db);
            m_arr = new ArrangementBean(m_db);
            m_logie = new LogieBean(m_db);
            m_serviceleistungen = new ServiceleistungenBean(m_db);
            m_pg = new PreisgruppenBean(m_db);

            // All four combo boxes list only the entries of the current Mandant, so Ids from other
            // Mandanten will not be found by comboText or selectComboBoxValue.
            int dMandant = m_f.getCurrentMandant();
            foreach (ArrangementStruct a in m_arr.getList(dMandant))
                cbArrangement.Items.Add(new ComboValue(a.Langform, a.Id));
            foreach (LogieStruct l in m_logie.getList(dMandant))
                cbLogie.Items.Add(new ComboValue(l.Kuerzel, l.Id));
            // The "without service" entry is added first, so a Position whose Serviceleistungid is
            // that constant still has a matching entry.
            cbServiceanteil.Items.Add(new ComboValue(Constants.OHNE_SERVICELEISTUNG_BEZ, Constants.OHNE_SERVICELEISTUNG_ID));
            foreach (ServiceleistungenStruct s in m_serviceleistungen.getList(dMandant))
                cbServiceanteil.Items.Add(new ComboValue(s.Kuerzel, s.Id));
            foreach (PreisgruppeStruct p in m_pg.getPreisgruppen(dMandant))
                cbPreisgruppe.Items.Add(new ComboValue(p.Bezeichnung, p.Id));

            // The single Meldeschein button also serves the export licence, and
            // btnMeldeschein_Click branches on AnbindungMeldeschein. The group button needs the
            // Anbindung licence.
            btnMeldeschein.Visible = m_f.Lizenz.AnbindungMeldeschein || m_f.Lizenz.MeldescheinExport;
            btnGruppenMeldeschein.Visible = m_f.Lizenz.AnbindungMeldeschein;
        }

        public void load(int belegungid)
        {
            load(belegungid, false, DateTime.MinValue, DateTime.MinValue, null);
        }

        public void load(int belegungid, bool bNeuerZeitraum, DateTime von, DateTime bis)
        {
            load(belegungid, bNeuerZeitraum, von, bis, null);
        }

        /// <summary>
        /// Lädt die Buchung der Belegung mit allen Positionen. Mit bNeuerZeitraum bekommt die
        /// Belegung den Zeitraum von-bis, mit os die Personen und den Preis der Online-Buchung.
        /// Gespeichert wird erst mit OK.
        /// </summary>
        public void load(int belegungid, bool bNeuerZeitraum, DateTime von, DateTime bis, OtaBuchungenStruct os)
        {
            // Loading discards the current Positionen and the Buchung head; m_bs stays null unless
            // the Belegung already has Positionen.
            m_dBelegungId = belegungid;
            m_listPos.Clear();
            m_bs = null;
            BelegungenStruct bel = m_bb.getBelegung(belegungid);
            if (bel == null)
                return;
            m_dLeistungseinheitId = bel.Leistungseinheitid;
            // The new period is set only on the in-memory Belegung. Through htBel the same object
            // reaches the Positionen of this Belegung, and it is stored only when speichern runs.
            if (bNeuerZeitraum)
            {
                bel.Von = von;
                bel.Bis = bis;
            }

            List<BuchungposStruct> lp = m_bpb.getBuchungposFromBelegungid(belegungid);
            if (lp.Count > 0)
            {
                // The Buchung is found through the first Position of the Belegung, and all
                // Positionen of that Buchung are then loaded, including those on other Belegungen.
                m_bs = m_bub.getBuchung(lp[0].Buchungid);
                m_dGastId = m_bs.GastId;
                tbBesonderheit.Text = m_bs.Besonderheit;
                lp = m_bpb.getBuchungposFromBuchungid(m_bs.Id);
            }
            // Positionen derselben Belegung teilen sich ein BelegungenStruct.
            Dictionary<int, BelegungenStruct> htBel = new Dictionary<int, BelegungenStruct>();
            // The loaded Belegung is entered first, so its Positionen get the object that carries
            // a new period, not a fresh copy from the database.
            htBel.Add(bel.Id, bel);
            foreach (BuchungposStruct bp in lp)
            {
                if (!htBel.ContainsKey(bp.Belegungid))
                    htBel.Add(bp.Belegungid, m_bb.getBelegung(bp.Belegungid));
                // Positionen whose Belegung can no longer be read are left out of the list.
                if (htBel[bp.Belegungid] == null)
                    continue;
                bp.addBelegung(htBel[bp.Belegungid]);
                // Online booking data is applied only to Positionen of the loaded Belegung.
                // ManuellerPreis makes ermittlePreis keep the given Gesamtpreis instead of
                // searching the price tables.
                if (os != null && bp.Belegungid == belegungid)
                {
                    bp.Anzpers = os.AnzahlErwachsene;
                    bp.ManuellerPreis = true;
                    bp.Gesamtpreis = os.Gesamtpreis;
                }
                m_listPos.Add(bp);
            }
            // Belegung ohne Positionen (z.B. im Belegungsplan neu aufgezogen)
            if (m_listPos.Count == 0)
                m_listPos.Add(neuePosition(bel));
            fillGast();
            fillListe();
        }

        /// <summary>
        /// Legt die Positionen der Belegung auf die Leistungseinheit leid um.
        /// </summary>
        public void changeLeistungseinheit(int belegungid, int leid)
        {
            // If leid has no Leistungseinheit, les is null and no Position changes; the list is
            // still redrawn.
            LeistungseinheitStruct les = m_leb.getEinheit(leid);
            foreach (BuchungposStruct bp in m_listPos)
            {
                BelegungenStruct bel = bp.getBelegungen()[0];
                if (bel.Id == belegungid && les != null)
                {
                    bel.Leistungseinheitid = leid;
                    bel.Leistungid = les.LeistungId;
                    bp.Leistungseinheitid = leid;
                    bp.Leistungid = les.LeistungId;
                    // The price is recalculated because the Leistung, and with it the price tables
                    // searched, may have changed. The details list is thrown away here; only
                    // calcPreis stores details.
                    ermittlePreis(bp, new List<PreisdetailStruct>());
                }
            }
            fillListe();
        }

        /// <summary>
        /// Neue Buchung: je Leistungseinheit eine Position im Zeitraum von-bis mit den
        /// Standardwerten. Die Belegung des Dialogs wird für ihre Einheit übernommen.
        /// </summary>
        public void insertBuchungen(int[] leids, DateTime von, DateTime bis)
        {
            // Replaces any Positionen already in the list; m_bs is not reset, so the new
            // Positionen are saved into the Buchung the dialog already has, if any.
            m_listPos.Clear();
            BelegungenStruct belDialog = m_dBelegungId > 0 ? m_bb.getBelegung(m_dBelegungId) : null;
            foreach (int leid in leids)
            {
                BelegungenStruct bel = belDialog;
                // The Belegung of the dialog is reused only for its own Leistungseinheit; every
                // other unit gets a new unsaved Belegung, which speicherePosition later stores.
                if (bel == null || bel.Leistungseinheitid != leid)
                {
                    bel = new BelegungenStruct();
                    bel.Leistungseinheitid = leid;
                    bel.Leistungid = m_leb.getEinheit(leid).LeistungId;
                    bel.Mandantid = m_f.getCurrentMandant();
                    bel.Buchungskanal = Constants.CHANNEL_STANDARDBUCHUNG;
                    bel.Info = "";
                }
                // The period is set before neuePosition, because neuePosition prices the Position
                // from these dates at once.
                bel.Von = von;
                bel.Bis = bis;
                m_listPos.Add(neuePosition(bel));
            }
            fillGast();
            fillListe();
        }

        /// <summary>
        /// Bucht die Leistungseinheit leid im Zeitraum von-bis zur Buchung dieses Dialogs
        /// (Belegung, Position, Preis) und gibt die Id der Position zurück.
        /// </summary>
        public int insertBuchung(int gruppeid, int leid, DateTime von, DateTime bis, int personen, int arrangementid, int logieid, int serviceanteilid, int preisgruppeid, string preis, bool bPreisAutomatisch, bool bNichtUmbuchen, int marker)
        {
            // Unlike insertBuchungen, this writes at once: a new Belegung and Position are filled
            // from the arguments, the Buchung head is saved or created, and then the Position is
            // saved and priced.
            BelegungenStruct bel = new BelegungenStruct();
            bel.Leistungseinheitid = leid;
            bel.Leistungid = m_leb.getEinheit(leid).LeistungId;
            bel.Mandantid = m_f.getCurrentMandant();
            bel.Buchungskanal = Constants.CHANNEL_STANDARDBUCHUNG;
            bel.Info = "";
            BuchungposStruct bp = neuePosition(bel);
            setzePosition(bp, gruppeid, von, bis, personen, arrangementid, logieid, serviceanteilid, preisgruppeid, preis, bPreisAutomatisch, bNichtUmbuchen, marker);
            // speichereBuchung must run first: speicherePosition reads m_bs for the guest name and
            // the Buchung Id.
            speichereBuchung();
            speicherePosition(bp);
            return bp.Id;
        }

        /// <summary>
        /// Ändert die Belegung belegungid und ihre Position mit den Werten des Assistenten.
        /// </summary>
        public void updateBuchung(int belegungid, int gruppeid, int leid, DateTime von, DateTime bis, int personen, int arrangementid, int logieid, int serviceanteilid, int preisgruppeid, string preis, bool bPreisAutomatisch, bool bNichtUmbuchen, int marker)
        {
            BelegungenStruct bel = m_bb.getBelegung(belegungid);
            List<BuchungposStruct> lp = m_bpb.getBuchungposFromBelegungid(belegungid);
            // An existing Belegung with Positionen updates its first Position, which gets the
            // freshly read Belegung attached. Without Positionen, a new Position is built around
            // the Belegung.
            BuchungposStruct bp = lp.Count > 0 ? lp[0] : neuePosition(bel);
            if (lp.Count > 0)
                bp.addBelegung(bel);
            // Leistungseinheit and Leistung are set on the Belegung; speicherePosition copies both
            // to the Position when it saves.
            bel.Leistungseinheitid = leid;
            bel.Leistungid = m_leb.getEinheit(leid).LeistungId;
            setzePosition(bp, gruppeid, von, bis, personen, arrangementid, logieid, serviceanteilid, preisgruppeid, preis, bPreisAutomatisch, bNichtUmbuchen, marker);
            speichereBuchung();
            speicherePosition(bp);
        }

        /// <summary>
        /// Storniert die Positionen der Belegung und löscht die Belegung; die Buchung wird
        /// storniert, wenn ihr keine gültige Position bleibt.
        /// </summary>
        public void deleteBuchung(int belegungid)
        {
            // Positionen are not removed but saved with the deleted status; only the Belegung
            // itself is deleted.
            foreach (BuchungposStruct bp in m_bpb.getBuchungposFromBelegungid(belegungid))
            {
                bp.Status = Constants.STATUS_GELOESCHT;
                m_bpb.save(bp, bp.Id);
            }
            if (m_bb.getBelegung(belegungid) != null)
                m_bb.delete(belegungid);
            // The Buchung is cancelled only if the dialog holds a Buchung and the query for its
            // Positionen returns none after the marking above. The cancellation time, user and a
            // history entry are then written.
            if (m_bs != null && m_bpb.getBuchungposFromBuchungid(m_bs.Id).Count == 0)
            {
                m_bs.Status = Constants.STATUS_GELOESCHT;
                m_bs.Storniert = DateTime.Now;
                m_bs.Stornouser = m_f.m_userinfo.Id;
                m_bub.save(m_bs, m_bs.Id);
                HistorieBean.fireBuchungStorniert(m_db, m_f.getCurrentMandant(), m_bs.GastId, belegungid, m_f.m_userinfo.Id);
            }
        }

        /// <summary>
        /// Berechnet den Preis der Position buchposid neu und speichert ihn mit bSpeichern samt
        /// Preisdetails; gibt den Gesamtpreis zurück.
        /// </summary>
        public double calcPreis(int buchposid, bool bSpeichern)
        {
            // Works on the stored Position, not on the one in m_listPos, so calling it right after
            // m_bpb.save prices exactly what was saved.
            BuchungposStruct bp = m_bpb.getBuchungpos(buchposid);
            if (bp == null)
                return 0;
            bp.addBelegung(m_bb.getBelegung(bp.Belegungid));
            List<PreisdetailStruct> details = new List<PreisdetailStruct>();
            double dService = ermittlePreis(bp, details);
            if (bSpeichern)
            {
                m_bpb.save(bp, bp.Id);
                // Details are saved together with the night count and the service share returned
                // by ermittlePreis.
                new BuchungposPreisdetailsBean(m_db).savePreisdetails(details, bp.Id, m_f.m_userinfo.Id, bp.AnzNaechte, 0, 0, 0, dService);
                // Besides the details, a price record with the key values of the Position and its
                // final Gesamtpreis is stored for the Position.
                PreisStruct pst = new PreisStruct();
                pst.Leistungid = bp.Leistungid;
                pst.Mandantid = bp.Mandantid;
                pst.Preisgruppeid = bp.Preisgruppe;
                pst.Anznaechte = bp.AnzNaechte;
                pst.Anzpers = bp.Anzpers;
                pst.Arrangementid = bp.Arrangementid;
                pst.Betrag = bp.Gesamtpreis;
                new BuchposPreiseBean(m_db).savePreis(pst, bp.Id, m_f.m_userinfo.Id);
            }
            return bp.Gesamtpreis;
        }

        /// <summary>
        /// Preis einer Position: automatisch aus den Preisen der Leistung (Suche wie im Angebot:
        /// Nächte und Personen, 1 Nacht, 1 Person, 1 Nacht und 1 Person) zuzüglich Verpflegung,
        /// sonst der eingegebene Preis. Füllt die Preisdetails (Rest auf Konto 1000, Unterkunft,
        /// Verpflegung, Kurtaxe, Serviceanteil) und gibt den Serviceanteil zurück.
        /// </summary>
        private double ermittlePreis(BuchungposStruct bp, List<PreisdetailStruct> details)
        {
            BelegungenStruct bel = bp.getBelegungen()[0];
            DateTime von = bel.Von.Date;
            DateTime bis = bel.Bis.Date;
            // Nights are counted from the dates alone, so times of day do not matter; arrival and
            // departure on the same day give n = 0.
            int n = bis.Subtract(von).Days;
            int p = bp.Anzpers;
            bp.AnzNaechte = n;
            details.Clear();
            double dPreis = bp.Gesamtpreis;
            // With a manual price, dPreis stays the entered Gesamtpreis and no price table is
            // searched.
            if (!bp.ManuellerPreis)
            {
                dPreis = 0;
                PreisBean pb = new PreisBean(m_db);
                // Each row holds the nights, the persons and the factor for the price found.
                // Example with n = 3 and p = 2: try 3 nights for 2 persons ×1, then 1 night for 2
                // persons ×3, then 3 nights for 1 person ×2, then 1 night for 1 person ×6. The
                // first hit wins. If none hits, dPreis stays 0.
                int[][] suche = { new int[] { n, p, 1 }, new int[] { 1, p, n }, new int[] { n, 1, p }, new int[] { 1, 1, n * p } };
                foreach (int[] s in suche)
                {
                    List<PreisStruct> lp = pb.getPreise(bp.Preisgruppe, bp.Leistungid, s[0], von, bis, s[1], bp.Arrangementid);
                    if (lp.Count > 0)
                    {
                        dPreis = lp[0].Betrag * s[2];
                        foreach (PreisdetailStruct d in lp[0].Details)
                            details.Add(preisdetail(d.Konto, d.Betrag * s[2]));
                        break;
                    }
                }
            }
            LogieStruct l = bp.Logieid > 0 ? m_logie.getLogie(bp.Logieid) : null;
            // Both board parts are priced per person and night from the Logie prices valid on
            // arrival day; without a Logie they are 0.
            double dUnterkunft = l != null ? l.getPreis1(von) * p * n : 0;
            double dVerpflegung = l != null ? l.getPreis2(von) * p * n : 0;
            if (!bp.ManuellerPreis)
                dPreis += dUnterkunft + dVerpflegung;
            // dRest is what remains of the price after board and the table details. Example of a
            // manual price: 500 with Logie prices 20 and 10, 2 persons and 3 nights gives 120 and
            // 60, so 320 goes to account 1000.
            double dRest = dPreis - dUnterkunft - dVerpflegung;
            foreach (PreisdetailStruct d in details)
                dRest -= d.Betrag;
            // The remainder is booked on account 1000 at the front when it is not about zero, or
            // when no detail exists at all. For instance, an automatic price with no table hit and
            // no Logie gives one detail of 0.
            if (details.Count == 0 || Math.Abs(dRest) > 0.001)
                details.Insert(0, preisdetail(1000, dRest));
            if (dUnterkunft > 0)
                details.Add(preisdetail(l.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : l.Konto, dUnterkunft));
            if (dVerpflegung > 0)
                details.Add(preisdetail(l.Konto2 == 0 ? Constants.KONTO_VERPFLEGUNG : l.Konto2, dVerpflegung));

            ArrangementStruct ar = m_arr.getArrangement(bp.Arrangementid);
            // The FV levy is charged per person and night from the arrangement. It is not part of
            // Gesamtpreis; it appears only as a detail and is added again in the sum in fillListe.
            bp.FVAbgabe = ar != null ? ar.FVAbgabe * p * n : 0;
            if (bp.FVAbgabe > 0)
                details.Add(preisdetail(ar.KontoId, bp.FVAbgabe));

            double dService = 0;
            ServiceleistungenStruct sls = bp.Serviceleistungid > 0 ? m_serviceleistungen.getServiceleistung(bp.Serviceleistungid) : null;
            if (sls != null)
            {
                // The service share is per person and day, per day, or a percentage of dRest.
                // Example of a percentage: a rate of 10 on a dRest of 320 gives 32. It goes into
                // the details but not into Gesamtpreis.
                if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
                    dService = sls.Preis * n * p;
                else if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
                    dService = sls.Preis * n;
                else if (sls.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
                    dService = (dRest / 100) * sls.Preis;
                if (dService > 0)
                    details.Add(preisdetail(sls.Konto, dService));
            }
            bp.Gesamtpreis = dPreis;
            // With 0 nights, the day price equals the whole price, so there is no division by
            // zero.
            bp.Tagespreis = n > 0 ? dPreis / n : dPreis;
            return dService;
        }

        private PreisdetailStruct preisdetail(int konto, double betrag)
        {
            PreisdetailStruct pd = new PreisdetailStruct();
            pd.Konto = konto;
            pd.MandantId = m_f.getCurrentMandant();
            pd.Betrag = betrag;
            return pd;
        }

        /// <summary>
        /// Neue Position mit den Standardwerten des Mandanten für die Belegung bel.
        /// </summary>
        private BuchungposStruct neuePosition(BelegungenStruct bel)
        {
            int dMandant = m_f.getCurrentMandant();
            BuchungposStruct bp = new BuchungposStruct();
            bp.Mandantid = dMandant;
            bp.Leistungid = bel.Leistungid;
            bp.Leistungseinheitid = bel.Leistungseinheitid;
            bp.Belegungid = bel.Id;
            LeistungStruct ls = new LeistungBean(m_db).getLeistung(bel.Leistungid);
            // Persons default to the maximum adults of the Leistung, or 1 if the Leistung cannot
            // be read.
            bp.Anzpers = ls != null ? ls.MaxErw : 1;
            ArrangementStruct arr = m_arr.getStd(dMandant);
            bp.Arrangementid = arr != null ? arr.Id : 0;
            LogieStruct log = m_logie.getStdLogie(dMandant);
            bp.Logieid = log != null ? log.Id : 0;
            bp.Serviceleistungid = ServiceleistungenBean.getStd(m_db, dMandant);
            bp.Preisgruppe = PreisgruppenBean.getStd(m_db, dMandant);
            bp.Storniert = Util.getMinDate();
            bp.Stornogrund = "";
            bp.MsNr = "";
            // The Belegung is attached before pricing, because ermittlePreis reads the dates from
            // getBelegungen()[0].
            bp.addBelegung(bel);
            ermittlePreis(bp, new List<PreisdetailStruct>());
            return bp;
        }

        /// <summary>
        /// Only copies the wizard values into Position and Belegung; the price is recalculated
        /// later, when speicherePosition calls calcPreis.
        /// </summary>
        private void setzePosition(BuchungposStruct bp, int gruppeid, DateTime von, DateTime bis, int personen, int arrangementid, int logieid, int serviceanteilid, int preisgruppeid, string preis, bool bPreisAutomatisch, bool bNichtUmbuchen, int marker)
        {
            BelegungenStruct bel = bp.getBelegungen()[0];
            bel.GruppeId = gruppeid;
            bel.Von = von;
            bel.Bis = bis;
            bp.Anzpers = personen;
            bp.Arrangementid = arrangementid;
            bp.Logieid = logieid;
            bp.Serviceleistungid = serviceanteilid;
            bp.Preisgruppe = preisgruppeid;
            // The price string is parsed with the current culture, and an automatic price replaces
            // this value on the next recalculation anyway.
            bp.Gesamtpreis = double.Parse(preis);
            bp.ManuellerPreis = !bPreisAutomatisch;
            bp.NichtUmbuchen = bNichtUmbuchen;
            bp.Marker = marker;
        }

        /// <summary>
        /// Speichert den Buchungskopf mit dem Gast und den Besonderheiten.
        /// </summary>
        private void speichereBuchung()
        {
            // A new head gets the minimum date for every date field that is not yet set, the
            // booking time, and empty address fields; the guest data is filled in below.
            bool bNeu = m_bs == null;
            if (bNeu)
            {
                m_bs = new BuchungenStruct();
                m_bs.Storniert = Util.getMinDate();
                m_bs.Stornogrund = "";
                m_bs.AnzahlungVereinbarungDatum = Util.getMinDate();
                m_bs.MailingprofilidChange = Util.getMinDate();
                m_bs.Buchungsdatum = DateTime.Now;
                m_bs.Anrede = m_bs.Firma = m_bs.Vorname = m_bs.Nachname = m_bs.Strasse = m_bs.Plz = m_bs.Ort = "";
                m_bs.Telefon = m_bs.TelefonAlt = m_bs.Mobil = m_bs.Telefax = m_bs.EMail = "";
            }
            // Guest data is copied into the Buchung only when the guest changes, so data on an
            // existing Buchung is not overwritten on every save.
            if (m_dGastId > 0 && m_dGastId != m_bs.GastId)
            {
                m_bs.GastId = m_dGastId;
                m_bs.fillGastdaten(new GastdatenBean(m_db).getGast(m_dGastId));
            }
            m_bs.Besonderheit = tbBesonderheit.Text;
            m_bs.Lastchange = DateTime.Now;
            m_bs.Lastchangeuser = m_f.m_userinfo.Id;
            m_bub.save(m_bs, m_bs.Id);
        }

        /// <summary>
        /// Speichert Belegung und Position (die Belegung mit Historie) und rechnet den Preis.
        /// </summary>
        private void speicherePosition(BuchungposStruct bp)
        {
            BelegungenStruct bel = bp.getBelegungen()[0];
            // The stored Belegung is read before saving, so that its old period can be passed to
            // save, which writes the Belegung with history. A Belegung without an Id is saved as
            // new.
            BelegungenStruct org = bel.Id > 0 ? m_bb.getBelegung(bel.Id) : null;
            // The Belegung shows the guest name of the Buchung, which is why the Buchung head must
            // be saved before any Position.
            bel.Info = m_bs.getGastname(m_db);
            bel.Lastchange = DateTime.Now;
            bel.Lastchangeuser = m_f.m_userinfo.Id;
            if (org == null)
                m_bb.save(bel);
            else
                m_bb.save(bel, bel.Id, org.Von, org.Bis);
            // The Position takes the Buchung, the Belegung Id and the Leistung only after the
            // Belegung save, so a moved or newly stored Belegung is reflected in the Position.
            bp.Buchungid = m_bs.Id;
            bp.Belegungid = bel.Id;
            bp.Leistungid = bel.Leistungid;
            bp.Leistungseinheitid = bel.Leistungseinheitid;
            bp.Lastchange = DateTime.Now;
            bp.Lastchangeuser = m_f.m_userinfo.Id;
            m_bpb.save(bp, bp.Id);
            // The Position is saved before calcPreis, because calcPreis reloads it by Id to store
            // price and details.
            calcPreis(bp.Id, true);
        }

        private void fillGast()
        {
            linkGast.Text = m_dGastId > 0 ? new GastdatenBean(m_db).getGast(m_dGastId).getGastname() : "<Gast auswählen>";
            cbAngebot.Items.Clear();
            if (m_dGastId > 0)
            {
                // Offers of the chosen guest are listed by number and date of their last change;
                // without a guest the list stays empty and the apply button is disabled.
                foreach (AngeboteStruct a in new AngeboteBean(m_db).getAngebotFromGastId(m_dGastId))
                    cbAngebot.Items.Add(new ComboValue(string.Format("{0} vom {1}", a.Id, a.Lastchange.ToShortDateString()), a.Id));
            }
            btnAngebotUebernehmen.Enabled = cbAngebot.Items.Count > 0;
        }

        /// <summary>
        /// Eine Zeile je Position; der Tag trägt die Ids für den Meldeschein.
        /// </summary>
        private void fillListe()
        {
            bFilling = true;
            lvBuchungen.Items.Clear();
            double dSumme = 0;
            foreach (BuchungposStruct bp in m_listPos)
            {
                BelegungenStruct bel = bp.getBelegungen()[0];
                LeistungseinheitStruct les = m_leb.getEinheit(bp.Leistungseinheitid);
                ListViewItem lvi = new ListViewItem(les != null ? les.Nummer : "");
                lvi.SubItems.Add(bel.Von.ToShortDateString());
                lvi.SubItems.Add(bel.Bis.ToShortDateString());
                lvi.SubItems.Add(bp.Anzpers.ToString());
                lvi.SubItems.Add(comboText(cbArrangement, bp.Arrangementid));
                lvi.SubItems.Add(comboText(cbLogie, bp.Logieid));
                lvi.SubItems.Add(comboText(cbPreisgruppe, bp.Preisgruppe));
                lvi.SubItems.Add(string.Format("{0:0.00} €", bp.Gesamtpreis));
                // The Tag holds unit, Position, Belegung and group Ids; btnMeldeschein_Click reads
                // it after a save, so it must show saved Ids.
                lvi.Tag = new LeistungBuchenTagData(bp.Leistungseinheitid, bp.Id, bel.Id, bel.GruppeId);
                lvBuchungen.Items.Add(lvi);
                // The shown total adds the FV levy to each Gesamtpreis, because ermittlePreis
                // keeps the levy out of Gesamtpreis.
                dSumme += bp.Gesamtpreis + bp.FVAbgabe;
            }
            labelGesamtpreis.Text = string.Format("Gesamtpreis: {0:0.00} €", dSumme);
            bFilling = false;
            // Rows are added in m_listPos order, so the list index equals the row index. A
            // Position no longer in the list, for example after load, gives -1, and then the first
            // row is selected.
            int idx = m_aktPos != null ? m_listPos.IndexOf(m_aktPos) : 0;
            if (lvBuchungen.Items.Count > 0)
                lvBuchungen.Items[idx >= 0 ? idx : 0].Selected = true;
        }

        private string comboText(ComboBox cb, int value)
        {
            foreach (ComboValue cv in cb.Items)
                if (cv.Value == value)
                    return cv.ToString();
            // Returns an empty cell when the Id is not among the entries of the current Mandant.
            return "";
        }

        private void lvBuchungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFilling || lvBuchungen.SelectedItems.Count == 0)
                return;
            // Row index and m_listPos index match, because fillListe builds the rows in list
            // order.
            m_aktPos = m_listPos[lvBuchungen.SelectedItems[0].Index];
            BelegungenStruct bel = m_aktPos.getBelegungen()[0];
            // bFilling stays set while the controls are written, so their change handler does not
            // write half-filled values back into the Position.
            bFilling = true;
            dtpAnreise.Value = bel.Von;
            dtpAbreise.Value = bel.Bis;
            tbAnzahl.Text = m_aktPos.Anzpers.ToString();
            Util.selectComboBoxValue(cbArrangement, m_aktPos.Arrangementid);
            Util.selectComboBoxValue(cbLogie, m_aktPos.Logieid);
            Util.selectComboBoxValue(cbServiceanteil, m_aktPos.Serviceleistungid);
            Util.selectComboBoxValue(cbPreisgruppe, m_aktPos.Preisgruppe);
            tbPreis.Text = string.Format("{0:0.00}", m_aktPos.Gesamtpreis);
            cbAutomatischerPreis.Checked = !m_aktPos.ManuellerPreis;
            // The price box can be edited only for a manual price, since an automatic price is
            // recalculated anyway.
            tbPreis.Enabled = m_aktPos.ManuellerPreis;
            cbNichtUmbuchen.Checked = m_aktPos.NichtUmbuchen;
            cbMarker.Checked = m_aktPos.Marker != 0;
            bFilling = false;
        }

        /// <summary>
        /// Übernimmt die Eingaben in die gewählte Position und rechnet ihren Preis neu.
        /// </summary>
        private void uebernehmePosition(object sender, EventArgs e)
        {
            if (bFilling || m_aktPos == null)
                return;
            BelegungenStruct bel = m_aktPos.getBelegungen()[0];
            bel.Von = dtpAnreise.Value;
            bel.Bis = dtpAbreise.Value;
            int dAnz;
            // A person count that cannot be parsed keeps the old value; a combo box without a
            // selection also leaves its field as it is.
            if (int.TryParse(tbAnzahl.Text, out dAnz))
                m_aktPos.Anzpers = dAnz;
            if (cbArrangement.SelectedItem != null)
                m_aktPos.Arrangementid = ((ComboValue)cbArrangement.SelectedItem).Value;
            if (cbLogie.SelectedItem != null)
                m_aktPos.Logieid = ((ComboValue)cbLogie.SelectedItem).Value;
            if (cbServiceanteil.SelectedItem != null)
                m_aktPos.Serviceleistungid = ((ComboValue)cbServiceanteil.SelectedItem).Value;
            if (cbPreisgruppe.SelectedItem != null)
                m_aktPos.Preisgruppe = ((ComboValue)cbPreisgruppe.SelectedItem).Value;
            double dPreis;
            m_aktPos.ManuellerPreis = !cbAutomatischerPreis.Checked;
            // The typed price, with the euro sign removed, counts only for a manual price. For an
            // automatic price, ermittlePreis below sets Gesamtpreis again.
            if (m_aktPos.ManuellerPreis && double.TryParse(tbPreis.Text.Replace("€", "").Trim(), out dPreis))
                m_aktPos.Gesamtpreis = dPreis;
            m_aktPos.NichtUmbuchen = cbNichtUmbuchen.Checked;
            m_aktPos.Marker = cbMarker.Checked ? 1 : 0;
            ermittlePreis(m_aktPos, new List<PreisdetailStruct>());
            fillListe();
        }

        private void linkGast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Gastdaten adressAuswahl = new Gastdaten(m_f, m_db);
            // The guest dialog is opened in address-selection mode and preloaded with the current
            // guest. A guest counts as chosen only on OK with an Id above 0.
            adressAuswahl.setAdressUebernahme();
            if (m_dGastId > 0)
            {
                adressAuswahl.CurrentGastId = m_dGastId;
                adressAuswahl.loadData();
            }
            if (adressAuswahl.ShowDialog(this) == DialogResult.OK && adressAuswahl.CurrentGastId > 0)
            {
                m_dGastId = adressAuswahl.CurrentGastId;
                fillGast();
            }
        }

        /// <summary>
        /// Übernimmt Personen, Arrangement, Verpflegung, Preisgruppe und Preis aus der Position des
        /// gewählten Angebots mit derselben Leistung (sonst der ersten) in jede Position.
        /// </summary>
        private void btnAngebotUebernehmen_Click(object sender, EventArgs e)
        {
            if (cbAngebot.SelectedItem == null)
                return;
            int dAngebotId = ((ComboValue)cbAngebot.SelectedItem).Value;
            List<AngebotposStruct> lap = new AngebotPosBean(m_db).getAngebotposFromAngebotid(dAngebotId);
            if (lap.Count == 0)
                return;
            foreach (BuchungposStruct bp in m_listPos)
            {
                // Each Position takes the offer Position with the same Leistung, or otherwise the
                // first one. The service share is not taken over and stays as it was.
                AngebotposStruct ap = lap.Find(a => a.Leistungid == bp.Leistungid) ?? lap[0];
                bp.Anzpers = ap.Anzpers;
                bp.Arrangementid = ap.Arrangementid;
                bp.Logieid = ap.Logieid;
                bp.Preisgruppe = ap.Preisgruppe;
                bp.ManuellerPreis = ap.ManuellerPreis;
                bp.Gesamtpreis = ap.Gesamtpreis;
                ermittlePreis(bp, new List<PreisdetailStruct>());
            }
            AngeboteStruct ang = new AngeboteBean(m_db).getAngebot(dAngebotId);
            // The notes are replaced only when the offer has non-empty notes.
            if (ang != null && ang.Besonderheit != null && ang.Besonderheit.Length > 0)
                tbBesonderheit.Text = ang.Besonderheit;
            fillListe();
        }

        /// <summary>
        /// Speichert die Buchung mit allen Positionen; eine neue Buchung kommt in die Historie des
        /// Gastes.
        /// </summary>
        private void speichern()
        {
            // Whether the Buchung is new must be checked before speichereBuchung, because that
            // call creates m_bs.
            bool bNeu = m_bs == null;
            speichereBuchung();
            foreach (BuchungposStruct bp in m_listPos)
                speicherePosition(bp);
            // The history entry for a new Buchung names the Belegung of the first Position.
            if (bNeu && m_listPos.Count > 0)
                HistorieBean.fireNeueBuchung(m_db, m_f.getCurrentMandant(), m_bs.GastId, m_listPos[0].Belegungid, m_f.m_userinfo.Id);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            speichern();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Speichert und öffnet den Assistenten für mehrere Zimmer mit der Gruppe der gewählten
        /// Belegung (eine neue Gruppe, wenn sie noch keine hat); danach wird neu geladen.
        /// </summary>
        private void btnMehrereZimmer_Click(object sender, EventArgs e)
        {
            BuchungposStruct bp = m_aktPos ?? m_listPos[0];
            BelegungenStruct bel = bp.getBelegungen()[0];
            // A Belegung without a group gets the next group number before the save, so the number
            // is stored before the wizard works with it.
            if (bel.GruppeId == 0)
                bel.GruppeId = new SequenceBean(m_db).getNextSeq(m_f.getCurrentMandant(), "gruppeid", m_f.settings.einst.workstationid, m_f.m_userinfo.Id, 0);
            speichern();
            // Reset before the wizard, so 0 afterwards means the wizard reported no new Belegung,
            // and the dialog reloads the Belegung it showed before.
            NewCreatedBelegungid = 0;
            LeistungBuchenWizard lbw = new LeistungBuchenWizard(m_f, m_db, this, bel.GruppeId, bp.Id);
            lbw.ShowDialog(this);
            load(NewCreatedBelegungid > 0 ? NewCreatedBelegungid : bel.Id);
        }

        /// <summary>
        /// Meldeschein der gewählten Position (mit Lizenz zur Meldeschein-Anbindung, sonst die
        /// Meldescheindaten für den Export); die Meldescheinnummer kommt in die Position.
        /// </summary>
        private void btnMeldeschein_Click(object sender, EventArgs e)
        {
            // Saving and redrawing first makes the Tag of the row hold the stored Ids of Position
            // and Belegung, which the Meldeschein dialog gets.
            speichern();
            fillListe();
            BuchungposStruct bp = m_aktPos ?? m_listPos[0];
            LeistungBuchenTagData lbtd = (LeistungBuchenTagData)lvBuchungen.Items[m_listPos.IndexOf(bp)].Tag;
            // Without the Anbindung licence only the export licence is left, which the button
            // visibility allows; that form is shown without a number, and nothing is stored.
            if (!m_f.Lizenz.AnbindungMeldeschein)
            {
                new Meldeschein(m_f, m_db, lbtd).ShowDialog(this);
                return;
            }
            Meldeschein ms = new Meldeschein(m_f, m_db, lbtd, bp.MsNr);
            if (ms.ShowDialog(this) == DialogResult.OK)
            {
                // Only after OK does the Position get the single Meldeschein number, and it is
                // saved directly without a new price calculation.
                bp.MsNr = ms.getEinzelMsNr("Einzel-Meldeschein");
                m_bpb.save(bp, bp.Id);
            }
        }

        /// <summary>
        /// Gruppen-Meldeschein für alle Positionen der Buchung.
        /// </summary>
        private void btnGruppenMeldeschein_Click(object sender, EventArgs e)
        {
            speichern();
            // Only a group form's number opens the stored form; after a single form a new group form opens.
            string sMsNr = m_listPos[0].MsNr;
            // Looks up the stored forms under the number of the first Position; bGruppe is true if
            // any of them is of the group kind.
            bool bGruppe = new OmsDatenBean(m_db).getMeldescheinOnMsNr(m_f.getCurrentMandant(), sMsNr).Exists(o => o.MsArt.Equals(Constants.OMS_MSART_GRUPPE));
            Meldeschein ms = new Meldeschein(m_f, m_db, m_bs.Id, bGruppe ? sMsNr : "");
            if (ms.ShowDialog(this) == DialogResult.OK)
            {
                // After OK, every Position of the list gets the group number and is saved one by
                // one.
                foreach (BuchungposStruct bp in m_listPos)
                {
                    bp.MsNr = ms.getGruppenMsNr("Gruppen-Meldeschein");
                    m_bpb.save(bp, bp.Id);
                }
            }
        }
    }
}
