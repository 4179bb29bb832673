/*
 * Turns one channel booking record into local occupancy, booking, position, price and
 * extra-service records for a number of free units, then opens an edit dialog for each new
 * occupancy. It first finds free units in the booked category and falls back to any free unit of
 * the Mandant. For each unit it saves a Belegung, then a Buchung, then an adult Buchungpos. The
 * adult position's price details split the channel total into lodging and Logie shares, with
 * Kurtaxe and the standard service added on top. Zero-priced child positions and the mapped
 * non-inclusive extra services follow. Each record's Id is read back and carried into the next
 * record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DatabaseHandling;

namespace myAccomodation
{
    public partial class Home : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns false without saving anything when the booked Leistung is unmapped or too few
        /// free units exist. Otherwise it returns true, even when a save inside the loop fails. It
        /// blocks on message boxes and on one modal dialog per saved occupancy. The mapping,
        /// service and extra-service beans are built on the form's m_db, while the other beans use
        /// the db argument.
        /// </summary>
        public bool doAutoBuchungDorderel(database db, OtaBuchungenStruct obs)
        {
            bool bRet = true;
            BelegungenBean bob = new BelegungenBean(db);
            BuchungenBean boob = new BuchungenBean(db);
            BuchungposBean bopb = new BuchungposBean(db);
            BuchungposZusatzleistungenBean bzlb= new BuchungposZusatzleistungenBean(m_db);
            ZusatzleistungenBean zlb= new ZusatzleistungenBean(m_db);
            OtaServicesBean serb = new OtaServicesBean(m_db);
            OtaMappingServicesBean oslb = new OtaMappingServicesBean(m_db);
            LogieBean lb = new LogieBean(db);
            ArrangementBean ab = new ArrangementBean(db);
            ServiceleistungenBean sb = new ServiceleistungenBean(db);
            // Declared at method scope, so its value is not reset at the start of each pass
            // through the unit loop.
            double leistungservice_preis = 0;

            // A LeistungId of 0 means the channel category has no local mapping, so there is no
            // category to book against.
            if (obs.LeistungId == 0)
            {
                MessageBox.Show("Buchung kann nicht eingetragen werden, da die gebuchte Leistung anscheinend nicht gemappt ist!",
                    "Fehler", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // The list holds free unit ids for the stay. Only the first AnzahlLeistungen entries
            // are taken, in list order, one per requested unit.
            List<int> l = bob.getVerfuegbarkeiten(obs.LeistungId, obs.Von, obs.Bis);
            // With AnzahlLeistungen 0 this is never true and the loop below runs zero times.
            if (l.Count < obs.AnzahlLeistungen)
            {
                MessageBox.Show(
                    "Es sind nicht genügend Zimmer in der online gebuchten Kategorie frei, es werden deshalb generell verfügbare Einheiten verwendet!",
                    "Hinweis", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Replaces the category-specific list with every free unit of the Mandant. The
                // Belegung below still records obs.LeistungId even if the chosen unit belongs to
                // another category.
                l = bob.getAllVerfuegbarkeitenOnMandant(obs.MandantId, obs.Von, obs.Bis);
            }

            // This is checked again because the fallback list may still be too short. In that case
            // the else branch reports it and nothing is written.
            if (l.Count >= obs.AnzahlLeistungen)
            {
                // Collects the Id of each saved Belegung so that the edit dialogs can be opened
                // after all records exist.
                List<int> li = new List<int>();
                // Each requested unit gets its own Belegung, Buchung, positions, price details and
                // extra services.
                for (int i = 0; i < obs.AnzahlLeistungen; i++)
                {
                    BelegungenStruct bs = new BelegungenStruct();
                    bs.Id = 0;
                    bs.Info = obs.Gastname;
                    bs.Lastchange = DateTime.Now;
                    bs.Lastchangeuser = 0;
                    bs.Leistungid = obs.LeistungId;
                    bs.Leistungseinheitid = l[i];
                    bs.Mandantid = obs.MandantId;
                    // The date part of obs.Bis is joined with the fixed departure time and parsed
                    // back. The stored end therefore carries the configured time, not the time
                    // from the channel.
                    bs.Bis = Util.ToDateTime(obs.Bis.ToShortDateString() + " " + Constants.abreise_zeit);
                    bs.Buchungskanal = 0;
                    bs.Externalid = obs.ExtId;
                    bs.ExternalidIdxNumber = obs.IdxNumber;
                    bs.Status = Constants.STATUS_GUELTIG;
                    // The same is done for arrival with Constants.anreise_zeit. Night counts below
                    // still use the untouched obs dates.
                    bs.Von = Util.ToDateTime(obs.Von.ToShortDateString() + " " + Constants.anreise_zeit);
                    // This overrides the 0 assigned a few lines earlier, so the stored channel is
                    // always the online-booking channel.
                    bs.Buchungskanal = Constants.CHANNEL_ONLINEBUCHUNG;
                    // When the save fails, this unit is skipped entirely: no Buchung, positions or
                    // services are written for it, and no dialog is opened.
                    if (bob.save(bs))
                    {
                        // obs.BelegungId is overwritten on every pass and read back as Belegungid
                        // by each position of this unit, so those positions point at the current
                        // occupancy.
                        obs.BelegungId = bs.Id;
                        li.Add(bs.Id);

                        BuchungenStruct bus = new BuchungenStruct();
                        // No guest record is linked. The guest name only reaches the Belegung Info
                        // field and, without a remark, the Besonderheit text.
                        bus.GastId = 0;
                        bus.Id = 0;
                        bus.Lastchange = DateTime.Now;
                        bus.Lastchangeuser = 0;
                        bus.Status = 0;
                        bus.Storniert = Util.getMinDate();
                        // A non-empty channel remark replaces the default text and is stored after
                        // a leading line break. An empty or null remark yields "Online-Buchung: "
                        // followed by the guest name.
                        if ((obs.Bemerkung != null) && (obs.Bemerkung.Length > 0))
                        {
                            bus.Besonderheit = "\r\n" + obs.Bemerkung;
                        }
                        else
                        {
                            bus.Besonderheit = "Online-Buchung: " + obs.Gastname;
                        }
                        // obs.BuchungId is only updated when this save succeeds. The positions and
                        // services below still use bus.Id either way.
                        if (boob.save(bus))
                        {
                            obs.BuchungId = bus.Id;
                        }

                        BuchungposStruct bps = new BuchungposStruct();
                        bps.Id = 0;
                        // Whole days between the channel dates give the nights, e.g. arrival on
                        // the 1st and departure on the 4th gives 3.
                        bps.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;
                        bps.Anzpers = obs.AnzahlErwachsene;
                        // The adult position always uses the Mandant's standard Arrangement. Child
                        // positions below pick their own Arrangement.
                        bps.Arrangementid = ab.getStd(obs.MandantId).Id;
                        bps.Buchungid = bus.Id;
                        bps.Lastchange = DateTime.Now;
                        bps.Lastchangeuser = 0;
                        int logie_id = 0;
                        // With a rate plan id, the Logie comes from the channel mapping, and an
                        // unmapped plan leaves it at 0. Only when no rate plan is sent is the
                        // Mandant's standard Logie used.
                        if (obs.RatePlanID != null)
                        {
                            OtaMappingLogiesBean logb = new OtaMappingLogiesBean(m_db);
                            OtaMappingLogiesStruct logs = logb.getMapping(obs.ExtSystem, obs.RatePlanID);
                            if (logs != null)
                            {
                                logie_id = logs.LogieId;
                            }
                            else
                            {
                                logie_id = 0;
                            }
                        }
                        else
                        {
                            logie_id = lb.getStdLogie(obs.MandantId).Id;
                        }
                        // This logie_id is also reused for the child positions built from age
                        // lists.
                        bps.Logieid = logie_id;

                        bps.Mandantid = obs.MandantId;
                        // Both Tagespreis and Gesamtpreis below are set to the full channel total.
                        // ManuellerPreis marks them as given rather than calculated.
                        bps.ManuellerPreis = true;
                        bps.MsNr = "";
                        bps.NichtUmbuchen = false;
                        bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                        bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                        bps.Status = 0;
                        bps.Tagespreis = obs.Gesamtpreis;
                        bps.FVAbgabe = 0;
                        bps.Gesamtpreis = obs.Gesamtpreis;
                        bps.Leistungid = obs.LeistungId;
                        bps.Leistungseinheitid = bs.Leistungseinheitid;
                        bps.Storniert = Util.getMinDate();
                        bps.Belegungid = obs.BelegungId;
                        bopb.save(bps);

                        LogieStruct logS = null;
                        double pl1 = 0;
                        double pl2 = 0;
                        int kontoId = 0;
                        // Logie 0 skips the lookup, so pl1 and pl2 stay 0 and the whole channel
                        // total is booked as lodging.
                        if (bps.Logieid > 0) { logS = lb.getLogie(bps.Logieid); }
                        if (logS != null)
                        {
                            // Each Logie share is the price valid on the arrival date times
                            // persons times nights, e.g. 10 × 2 adults × 3 nights = 60.
                            pl1 = logS.getPreis1(obs.Von) * bps.Anzpers * bps.AnzNaechte;
                            pl2 = logS.getPreis2(obs.Von) * bps.Anzpers * bps.AnzNaechte;
                            // Both Logie shares go to the Logie's own account, or to the meals
                            // account when the Logie has none.
                            kontoId = (logS.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : logS.Konto);
                        }

                        int konto = Constants.KONTO_UEBERNACHTUNG;

                        double lPreis = 0;
                        // A FormatException anywhere in this block ends the price records for this
                        // position without a message, but the remaining steps for this unit and
                        // the other units still run.
                        try
                        {
                            // The lodging share is what remains of the channel total after both
                            // Logie shares, e.g. 300 − 60 − 0 = 240. The lodging line plus the
                            // Logie lines add up to the channel total again.
                            lPreis = obs.Gesamtpreis;
                            lPreis = lPreis - pl1;
                            lPreis = lPreis - pl2;
                            List<PreisdetailStruct> preisList = new List<PreisdetailStruct>();
                            PreisdetailStruct preis = new PreisdetailStruct();
                            preis.Id = 0;
                            preis.Konto = konto;
                            preis.MandantId = obs.MandantId;
                            preis.Betrag = lPreis;
                            preisList.Add(preis);
                            // A Logie line is only added for a positive share. The lodging line is
                            // added even when it is zero or negative.
                            if (pl1 > 0)
                            {
                                preis = new PreisdetailStruct();
                                preis.Id = 0;
                                preis.Konto = kontoId;
                                preis.MandantId = obs.MandantId;
                                preis.Betrag = pl1;
                                preisList.Add(preis);
                            }
                            if (pl2 > 0)
                            {
                                preis = new PreisdetailStruct();
                                preis.Id = 0;
                                preis.Konto = kontoId;
                                preis.MandantId = obs.MandantId;
                                preis.Betrag = pl2;
                                preisList.Add(preis);
                            }
                            double kurtaxe = 0;
                            ArrangementStruct st = ab.getArrangement(bps.Arrangementid);
                            // The Kurtaxe comes from the position's Arrangement: FVAbgabe ×
                            // persons × nights, e.g. 1.5 × 2 × 3 = 9. It is added as an extra line
                            // on top of the channel total, not deducted from it.
                            kurtaxe = st.FVAbgabe * bps.Anzpers * bps.AnzNaechte;
                            int kurtaxe_konto_id = st.KontoId;
                            // This only warns. The Kurtaxe line below is still written, with
                            // account 0.
                            if ((kurtaxe > 0) && (kurtaxe_konto_id == 0))
                            {
                                MessageBox.Show(
                                    "Achtung, mindestens einem Arrangement wurde noch kein Konto für die Kurtaxe zugewiesen! Bitte legen Sie ggf. ein Konto für Kurtaxe an und ordnen Sie es den Arrangements zu!",
                                    "Fehler", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            if (kurtaxe > 0)
                            {
                                preis = new PreisdetailStruct();
                                preis = new PreisdetailStruct();
                                preis.Id = 0;
                                preis.Konto = kurtaxe_konto_id;
                                preis.MandantId = obs.MandantId;
                                preis.Betrag = kurtaxe;
                                preisList.Add(preis);
                            }
                            // The standard service is priced by its calculation mode: per person
                            // and night, per night, or as a percentage of the lodging share. Any
                            // other mode keeps the value left in leistungservice_preis.
                            ServiceleistungenStruct ss = sb.getStdServiceleistung(obs.MandantId);
                            int leistungservice_konto = 0;
                            if (ss != null)
                            {
                                leistungservice_konto = ss.Konto;
                                if (ss.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
                                {
                                    leistungservice_preis = ss.Preis * bps.AnzNaechte * bps.Anzpers;
                                }
                                else if (ss.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
                                {
                                    leistungservice_preis = ss.Preis * bps.AnzNaechte;
                                }
                                else if (ss.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
                                {
                                    // The percentage applies to the lodging share only, not to the
                                    // Logie or Kurtaxe lines, e.g. 240 / 100 × 10 = 24.
                                    leistungservice_preis = ((lPreis / 100) * ss.Preis);
                                }
                            }
                            // Like the Kurtaxe, the service is added on top of the channel total.
                            // The detail lines can therefore add up to more than obs.Gesamtpreis.
                            if (leistungservice_preis > 0)
                            {
                                preis = new PreisdetailStruct();
                                preis.Id = 0;
                                preis.Konto = leistungservice_konto;
                                preis.MandantId = obs.MandantId;
                                preis.Betrag = leistungservice_preis;
                                preisList.Add(preis);
                            }
                            PreisdetailBean pb = new PreisdetailBean(db);
                            BuchungposPreisdetailsBean bppdb = new BuchungposPreisdetailsBean(db);
                            // The position Id read back after bopb.save ties these details to the
                            // adult position. The service amount is passed again separately.
                            bppdb.savePreisdetails(preisList, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, leistungservice_preis);
                            BuchposPreiseBean bppre = new BuchposPreiseBean(db);
                            PreisStruct preis_hist = new PreisStruct();
                            preis_hist.Id = 0;
                            preis_hist.Leistungid = bps.Leistungid;
                            preis_hist.Mandantid = obs.MandantId;
                            preis_hist.Preisgruppeid = bps.Preisgruppe;
                            preis_hist.Anznaechte = bps.AnzNaechte;
                            preis_hist.Anzpers = bps.Anzpers;
                            preis_hist.Arrangementid = bps.Arrangementid;
                            // The history record keeps only the lodging share, not the full
                            // channel total.
                            preis_hist.Betrag = lPreis;
                            bppre.savePreis(preis_hist, bps.Id, 0);
                        }
                        catch (FormatException ) { }

                        // Children get extra positions on the same Buchung and unit. Whether ages
                        // were sent decides how they are split across Arrangements.
                        if (obs.AnzahlKinder > 0)
                        {
                            // Ages are expected as a semicolon-separated list, one entry per
                            // child.
                            if (obs.AlterKinder.Length > 0)
                            {
                                int firstKind = ab.getFirstKind(obs.MandantId).Id;
                                string[] ages = obs.AlterKinder.Split(';');
                                // Maps each child Arrangement id to the number of children on it.
                                // Each entry becomes one position.
                                Hashtable ht = new Hashtable();
                                // Children without an age entry are counted under the first child
                                // Arrangement in advance. For example, 3 children with "4;12"
                                // start with 1 child on that Arrangement.
                                if (ages.Length < obs.AnzahlKinder)
                                {
                                    ht.Add(firstKind, (obs.AnzahlKinder - ages.Length));
                                }
                                foreach (string age in ages)
                                {
                                    int arrId = 0;
                                    try
                                    {
                                        // An entry that is not a number, such as the empty piece
                                        // after a trailing ";", throws a FormatException here.
                                        // That leaves arrId at 0, so the child is counted under
                                        // the first child Arrangement.
                                        arrId = ab.getArrangementOnAge(obs.MandantId, int.Parse(age)).Id;
                                    }
                                    catch (FormatException) { }
                                    // Every age entry is counted, so more ages than AnzahlKinder
                                    // yields more children than the channel reported.
                                    if (arrId > 0)
                                    {
                                        int pers = 0;
                                        if (ht.ContainsKey(arrId))
                                        {
                                            pers = (int)ht[arrId];
                                            pers++;
                                            ht[arrId] = pers;
                                        }
                                        else
                                        {
                                            pers++;
                                            ht.Add(arrId, pers);
                                        }
                                    }
                                    else
                                    {
                                        int pers = 0;
                                        if (ht.ContainsKey(firstKind))
                                        {
                                            pers = (int)ht[firstKind];
                                            pers++;
                                            ht[firstKind] = pers;
                                        }
                                        else
                                        {
                                            pers++;
                                            ht.Add(firstKind, pers);
                                        }
                                    }
                                }
                                // One zero-priced position per Arrangement. Anzpers is the number
                                // of children counted for that Arrangement, and the Logie is the
                                // one chosen for the adult position.
                                foreach (DictionaryEntry de in ht)
                                {
                                    bps = new BuchungposStruct();
                                    bps.Id = 0;
                                    bps.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;
                                    bps.Anzpers = (int)de.Value;
                                    bps.Arrangementid = (int)de.Key;
                                    bps.Buchungid = bus.Id;
                                    bps.Lastchange = DateTime.Now;
                                    bps.Lastchangeuser = 0;
                                    bps.Logieid = logie_id;
                                    bps.Mandantid = obs.MandantId;
                                    bps.ManuellerPreis = true;
                                    bps.MsNr = "";
                                    bps.NichtUmbuchen = false;
                                    bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                                    bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                                    bps.Status = 0;
                                    bps.Tagespreis = 0;
                                    bps.FVAbgabe = 0;
                                    bps.Gesamtpreis = bps.Tagespreis;
                                    bps.Leistungid = obs.LeistungId;
                                    bps.Leistungseinheitid = bs.Leistungseinheitid;
                                    bps.Storniert = Util.getMinDate();
                                    bps.Belegungid = obs.BelegungId;
                                    bopb.save(bps);
                                    try
                                    {
                                        List<PreisdetailStruct> preisList = new List<PreisdetailStruct>();
                                        PreisdetailStruct preis = new PreisdetailStruct();
                                        preis.Id = 0;
                                        preis.Konto = Constants.KONTO_UEBERNACHTUNG;
                                        preis.MandantId = obs.MandantId;
                                        preis.Betrag = 0;
                                        preisList.Add(preis);
                                        PreisdetailBean pb = new PreisdetailBean(db);
                                        BuchungposPreisdetailsBean bppdb = new BuchungposPreisdetailsBean(db);
                                        // The single lodging detail line of 0 gives the child
                                        // position a price record without moving any money from
                                        // the adult position.
                                        bppdb.savePreisdetails(preisList, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, 0);
                                        BuchposPreiseBean bppre = new BuchposPreiseBean(db);
                                        PreisStruct preis_hist = new PreisStruct();
                                        preis_hist.Id = 0;
                                        preis_hist.Leistungid = bps.Leistungid;
                                        preis_hist.Mandantid = obs.MandantId;
                                        preis_hist.Preisgruppeid = bps.Preisgruppe;
                                        preis_hist.Anznaechte = bps.AnzNaechte;
                                        preis_hist.Anzpers = bps.Anzpers;
                                        preis_hist.Arrangementid = bps.Arrangementid;
                                        preis_hist.Betrag = 0;
                                        bppre.savePreis(preis_hist, bps.Id, 0);
                                    }
                                    catch (FormatException ) { }
                                }
                            }
                            else
                            {
                                // Without ages, all children go on one position with the first
                                // child Arrangement. This position uses the Mandant's standard
                                // Logie, not the mapped logie_id.
                                bps = new BuchungposStruct();
                                bps.Id = 0;
                                bps.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;
                                bps.Anzpers = obs.AnzahlKinder;
                                bps.Arrangementid = ab.getFirstKind(obs.MandantId).Id;
                                bps.Buchungid = bus.Id;
                                bps.Lastchange = DateTime.Now;
                                bps.Lastchangeuser = 0;
                                bps.Logieid = lb.getStdLogie(obs.MandantId).Id;
                                bps.Mandantid = obs.MandantId;
                                bps.ManuellerPreis = true;
                                bps.MsNr = "";
                                bps.NichtUmbuchen = false;
                                bps.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                                bps.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                                bps.Status = 0;
                                // Children are priced at zero. The whole channel price sits on
                                // the adult position.
                                bps.Tagespreis = 0;
                                bps.FVAbgabe = 0;
                                bps.Gesamtpreis = bps.Tagespreis;
                                bps.Leistungid = obs.LeistungId;
                                bps.Leistungseinheitid = bs.Leistungseinheitid;
                                bps.Storniert = Util.getMinDate();
                                bps.Belegungid = obs.BelegungId;
                                bopb.save(bps);

                                try
                                {
                                    List<PreisdetailStruct> preisList = new List<PreisdetailStruct>();
                                    PreisdetailStruct preis = new PreisdetailStruct();
                                    preis.Id = 0;
                                    preis.Konto = Constants.KONTO_UEBERNACHTUNG;
                                    preis.MandantId = obs.MandantId;
                                    preis.Betrag = 0;
                                    preisList.Add(preis);
                                    PreisdetailBean pb = new PreisdetailBean(db);
                                    BuchungposPreisdetailsBean bppdb = new BuchungposPreisdetailsBean(db);
                                    bppdb.savePreisdetails(preisList, bps.Id, 0, bps.AnzNaechte, 0, 0, 0, 0);
                                    BuchposPreiseBean bppre = new BuchposPreiseBean(db);
                                    PreisStruct preis_hist = new PreisStruct();
                                    preis_hist.Id = 0;
                                    preis_hist.Leistungid = bps.Leistungid;
                                    preis_hist.Mandantid = obs.MandantId;
                                    preis_hist.Preisgruppeid = bps.Preisgruppe;
                                    preis_hist.Anznaechte = bps.AnzNaechte;
                                    preis_hist.Anzpers = bps.Anzpers;
                                    preis_hist.Arrangementid = bps.Arrangementid;
                                    preis_hist.Betrag = 0;
                                    bppre.savePreis(preis_hist, bps.Id, 0);
                                }
                                catch (FormatException ) { }
                            }
                        }
                        // The extra services are read per unit inside the loop, so each unit's
                        // Buchung receives every listed service.
                        foreach (OtaServicesStruct oss in serb.getAll(obs.ExtSystem, obs.ExtId))
                        {
                            // Only services with Inklusiv 0 are booked as separate extras. The
                            // others are skipped without a message.
                            if (oss.Inklusiv == 0)
                            {
                                // The service is matched by its external system and its name. No
                                // match, or a missing target Zusatzleistung, only shows a warning
                                // and books nothing for that service.
                                OtaMappingServicesStruct osm = oslb.getMapping(oss.extSystem, oss.Bezeichnung);
                                if (osm != null)
                                {
                                    ZusatzleistungenStruct zls = zlb.getZusatzleistung(osm.ZLeistungid);
                                    if (zls != null)
                                    {
                                        BuchungposZusatzleistungenStruct bzls = new BuchungposZusatzleistungenStruct();
                                        bzls.Id = 0;
                                        bzls.LeistungseinheitId = bs.Leistungseinheitid;
                                        bzls.ZusatzleistungId = osm.ZLeistungid;
                                        if ((zls.PreiseinheitId == 2 || zls.PreiseinheitId == 4))
                                        {
                                            // For Preiseinheit 2 or 4 the quantity is multiplied
                                            // by the days from Von to Bis, counting both ends,
                                            // e.g. 2 × (3 + 1) = 8. A date the channel did not
                                            // send is taken from the stay, as for the dates below.
                                            bzls.Anzahl = (oss.Anzahl * ((oss.Bis.Equals(Constants.MIN_DATE_VALUE) ? bs.Bis : oss.Bis).Date.Subtract((oss.Von.Equals(Constants.MIN_DATE_VALUE) ? bs.Von : oss.Von).Date).Days + 1));
                                        }
                                        else
                                        {
                                            bzls.Anzahl = oss.Anzahl;
                                        }
                                        bzls.KontoId = zls.KontoId;
                                       
                                        // The total is quantity times unit price, e.g. 8 × 5 = 40
                                        // when the quantity was scaled by the days above.
                                        bzls.GPreis = (bzls.Anzahl * oss.Betrag);
                                        bzls.EPreis = oss.Betrag;
                                        bzls.Beschreibung1 = osm.ExtBez;
                                        // A MIN_DATE_VALUE date means the channel sent none, so
                                        // the occupancy dates, including the fixed arrival and
                                        // departure times, are used.
                                        if (oss.Von.Equals(Constants.MIN_DATE_VALUE))
                                        {
                                            bzls.Von = bs.Von;
                                        }
                                        else
                                        {
                                            bzls.Von = oss.Von;
                                        }
                                        if (oss.Bis.Equals(Constants.MIN_DATE_VALUE))
                                        {
                                            bzls.Bis = bs.Bis;
                                        }
                                        else
                                        {
                                            bzls.Bis = oss.Bis;
                                        }
                                        bzls.ManuellerPreis = true;
                                        bzls.Status = 0;
                                        bzls.PreiseinheitId = zls.PreiseinheitId;
                                        bzls.Buchungid = bus.Id;
                                        bzls.Lastchange = DateTime.Now;
                                        // These records carry the current user, while the other
                                        // records in this method store 0 as Lastchangeuser.
                                        bzls.Lastchangeuser = m_f.m_userinfo.Id;
                                        bzlb.save(bzls, bs.Mandantid);
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Die Zusatzleistung mit Id {0} wurde nicht gefunden und kann daher nicht automatisch gebucht werden!", osm.ZLeistungid),
                                        "Fehler", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("Die Zusatzleistung {0} (Berechnung: {1}) wurde nicht gemappt und kann daher nicht automatisch gebucht werden!", oss.Bezeichnung, oss.Berechnung),
                                        "Fehler", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
                // The dialogs open one after another only after all units are processed. Each one
                // loads the saved Belegung by its Id.
                foreach (int bid in li)
                {
                    LeistungBuchen lbhome = new LeistungBuchen(m_f, m_db, 0, 0);
                    lbhome.load(bid);
                    lbhome.ShowDialog();
                }
            }
            else
            {
                // Reached when even the Mandant-wide list has fewer free units than requested.
                // Nothing has been written at this point.
                bRet = false;
                MessageBox.Show("Buchung konnte nicht automatisch eingetragen werden, da nicht genügend freie Einheiten zur Verfügung stehen!",
                    "Fehler", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return bRet;
        }
    }
}
