/*
 * Turns one channel booking (an OtaBuchungenStruct) into local records and then opens the booking
 * dialog for each new occupation. It first finds enough free units, either in the booked category
 * or, failing that, across the whole mandant. For each unit it saves, in order: an occupation, a
 * booking, an adult position with its price details and stored price, optional child positions
 * with zero prices, and the mapped extra services. The saved ids flow forward through the shared
 * locals bS, bBuS and bBpS, and through obs.BelegungId, which later steps read. The method returns
 * false only when the service is unmapped or too few units are free.
 */
using myAccomodationStatCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class Home : Form
    {
        /// <summary>
        /// Writes into obs as it goes: BelegungId and BuchungId receive the ids of the most
        /// recently saved occupation and booking. The caller's struct reflects the last unit
        /// processed.
        /// </summary>
        public bool doAutoBuchungDirs21(database db, OtaBuchungenStruct obs)
        {
            // Becomes false only in the final else branch. Failed saves inside the loop still
            // leave it true.
            bool _ret = true;
            BelegungenBean bB = new BelegungenBean(db);
            BuchungenBean bBu = new BuchungenBean(db);
            BuchungposBean bBp = new BuchungposBean(db);
            BuchungposZusatzleistungenBean bBpZ = new BuchungposZusatzleistungenBean(m_db);
            ZusatzleistungenBean bZ = new ZusatzleistungenBean(m_db);
            OtaServicesBean bOS = new OtaServicesBean(m_db);
            OtaMappingServicesBean bOMS = new OtaMappingServicesBean(m_db);
            LogieBean bLogi = new LogieBean(db);
            ArrangementBean bAr = new ArrangementBean(db);
            ServiceleistungenBean bSe = new ServiceleistungenBean(db);
            // _newpriceServi is reassigned for each unit from the same standard service. It is
            // passed as the last argument to savePreisdetails.
            double _newpriceLogi = 0;
            double _newpriceServi = 0;
            // A LeistungId of 0 means no local service was resolved, so the method stops here
            // before anything is written to the database.
            if (obs.LeistungId == 0)
            {
                MessageBox.Show("Buchung kann nicht eingetragen werden, da die gebuchte Leistung anscheinend nicht gemappt ist!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Free units are looked up for the booked service over the stay from obs.Von to
            // obs.Bis. The returned ids are consumed in list order below.
            List<int> lstVerfue = bB.getVerfuegbarkeiten(obs.LeistungId, obs.Von, obs.Bis);
            // Too few free units in the booked category triggers a warning, then a second lookup
            // over all units of the mandant.
            if (lstVerfue.Count < obs.AnzahlLeistungen)
            {
                MessageBox.Show("Es sind nicht genügend Zimmer in der online gebuchten Kategorie frei, es werden deshalb generell verfügbare Einheiten verwendet!", "Hinweis",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Units taken from this wider list may belong to another category, yet the
                // occupations and positions below still carry obs.LeistungId.
                lstVerfue = bB.getAllVerfuegbarkeitenOnMandant(obs.MandantId, obs.Von, obs.Bis);
            }
            // If even the mandant-wide list is short, nothing is saved and the else branch reports
            // failure.
            if (lstVerfue.Count >= obs.AnzahlLeistungen)
            {
                // Collects the id of every occupation saved successfully; each one gets its own
                // dialog at the end.
                List<int> lstBelegungIDs = new List<int>();
                // One full set of records is created per booked unit. With an AnzahlLeistungen of
                // 0 or less the loop is skipped, no dialog opens, and true is returned.
                for (int i = 0; i < obs.AnzahlLeistungen; i++)
                {
                    BelegungenStruct bS = new BelegungenStruct();
                    bS.Id = 0;
                    bS.Info = obs.Gastname;
                    bS.Lastchange = DateTime.Now;
                    bS.Lastchangeuser = 0;
                    bS.Leistungid = obs.LeistungId;
                    // Takes the i-th free unit, so the first AnzahlLeistungen entries of the list
                    // are used.
                    bS.Leistungseinheitid = lstVerfue[i];
                    bS.Mandantid = obs.MandantId;
                    // The end date is rebuilt from the short date string of obs.Bis plus
                    // Constants.abreise_zeit and passed through Util.ToDateTime. Whatever time
                    // obs.Bis carried is replaced.
                    bS.Bis = Util.ToDateTime(obs.Bis.ToShortDateString() + " " + Constants.abreise_zeit);
                    bS.Buchungskanal = 0;
                    bS.Externalid = obs.ExtId;
                    bS.ExternalidIdxNumber = obs.IdxNumber;
                    bS.Status = Constants.STATUS_GUELTIG;
                    // The start is built the same way, with Constants.anreise_zeit.
                    bS.Von = Util.ToDateTime(obs.Von.ToShortDateString() + " " + Constants.anreise_zeit);
                    bS.Buchungskanal = Constants.CHANNEL_ONLINEBUCHUNG;
                    // If this save fails, the whole iteration is skipped: no booking, no positions
                    // and no extras are created for that unit, and no dialog is queued.
                    if (bB.save(bS))
                    {
                        // obs.BelegungId is overwritten on every iteration. All positions created
                        // later in this iteration read it, so they attach to this unit's
                        // occupation.
                        obs.BelegungId = bS.Id;
                        lstBelegungIDs.Add(bS.Id);
                        BuchungenStruct bBuS = new BuchungenStruct();
                        bBuS.GastId = 0;
                        bBuS.Id = 0;
                        bBuS.Lastchange = DateTime.Now;
                        bBuS.Lastchangeuser = 0;
                        bBuS.Status = 0;
                        // Storniert gets Util.getMinDate(). Every position created below receives
                        // the same value.
                        bBuS.Storniert = Util.getMinDate();
                        // A non-empty remark becomes Besonderheit prefixed by a line break,
                        // without the guest name. Otherwise the text is "Online-Buchung: "
                        // followed by the guest name.
                        if (obs.Bemerkung != null && obs.Bemerkung.Length > 0)
                            bBuS.Besonderheit = "\r\n" + obs.Bemerkung;
                        else
                            bBuS.Besonderheit = "Online-Buchung: " + obs.Gastname;
                        // obs.BuchungId changes only when the save succeeds. The positions below
                        // take bBuS.Id directly either way.
                        if (bBu.save(bBuS)) 
                            obs.BuchungId = bBuS.Id;
                        BuchungposStruct bBpS = new BuchungposStruct();
                        bBpS.Id = 0;
                        // Nights are the whole days between Von and Bis. For example, Von on the
                        // 10th and Bis on the 13th give 3. Any time parts on obs.Von and obs.Bis
                        // can lower this count.
                        bBpS.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;

                        // nach Personen aufteilen!
                        bBpS.Anzpers = obs.AnzahlErwachsene;

                        // The adult position uses the mandant's standard arrangement. Its FVAbgabe
                        // is read again further down.
                        bBpS.Arrangementid = bAr.getStd(obs.MandantId).Id;
                        bBpS.Buchungid = bBuS.Id;
                        bBpS.Lastchange = DateTime.Now;
                        bBpS.Lastchangeuser = 0;
                        int logiId = 0;
                        // A rate plan id selects the Logie through the channel mapping. Without a
                        // rate plan id, the mandant's standard Logie is used instead.
                        if (obs.RatePlanID != null)
                        {
                            OtaMappingLogiesBean bOML = new OtaMappingLogiesBean(m_db);
                            // The mapping is looked up by channel system and rate plan id.
                            OtaMappingLogiesStruct otaMap = bOML.getMapping(obs.ExtSystem, obs.RatePlanID);
                            if (otaMap != null)
                            {
                                logiId = otaMap.LogieId;
                            }
                            else
                            {
                                // A rate plan with no mapping leaves logiId at 0. The board shares
                                // below then stay 0, and the child positions inherit this 0.
                                logiId = 0;
                            }
                        } else
                            logiId = bLogi.getStdLogie(obs.MandantId).Id;
                        bBpS.Logieid = logiId; 
                        bBpS.Mandantid = obs.MandantId;
                        // The channel total is used as given. Both Tagespreis and Gesamtpreis
                        // receive the full obs.Gesamtpreis, not a per-night share.
                        bBpS.ManuellerPreis = true;
                        bBpS.MsNr = "";
                        bBpS.NichtUmbuchen = false;
                        // The price group and service ids come from the mandant's standard entries
                        // through static getStd calls.
                        bBpS.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                        bBpS.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);

                        bBpS.Status = 0;

                        bBpS.Tagespreis = obs.Gesamtpreis;
                        bBpS.FVAbgabe = 0;
                        bBpS.Gesamtpreis = obs.Gesamtpreis;

                        bBpS.Leistungid = obs.LeistungId;
                        bBpS.Leistungseinheitid = bS.Leistungseinheitid;
                        bBpS.Storniert = Util.getMinDate();
                        bBpS.Belegungid = obs.BelegungId;
                        // Saved before the price rows because savePreisdetails and savePreis are
                        // keyed by bBpS.Id, which is read after this call.
                        bBp.save(bBpS);
                        // Preisdetails
                        LogieStruct lS = null;
                        double logiD1 = 0;
                        double logiD2 = 0;
                        int buchPKonto = 0;
                        int ld2Konto = 0;
                        // With Logieid 0 no Logie is loaded, so logiD1, logiD2 and both accounts
                        // stay 0. The whole total then goes to the KONTO_UEBERNACHTUNG row.
                        if (bBpS.Logieid > 0)
                            lS = bLogi.getLogie(bBpS.Logieid);
                        if (lS != null)
                        {
                            // Each board share is the Logie price at the arrival date, times
                            // persons, times nights. For example, a price of 12 with 2 adults over
                            // 3 nights gives 72.
                            logiD1 = lS.getPreis1(obs.Von) * bBpS.Anzpers * bBpS.AnzNaechte;
                            logiD2 = lS.getPreis2(obs.Von) * bBpS.Anzpers * bBpS.AnzNaechte;
                            // A Logie account of 0 falls back to Constants.KONTO_VERPFLEGUNG. The
                            // same fallback applies to the second account.
                            buchPKonto = lS.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : lS.Konto;
                            ld2Konto = lS.Konto2 == 0 ? Constants.KONTO_VERPFLEGUNG : lS.Konto2;
                        }
                        double restpreis = 0;
                        // A FormatException anywhere in this block is swallowed. The remaining
                        // price rows for this position are then skipped, while the position saved
                        // above remains.
                        try
                        {
                            // The overnight remainder is the channel total minus both board
                            // shares. For example, 300 − 72 − 36 = 192. If the shares exceed the
                            // total, the remainder is negative.
                            restpreis = obs.Gesamtpreis;
                            restpreis -= logiD1;
                            restpreis -= logiD2;
                            List<PreisdetailStruct> lDetails = new List<PreisdetailStruct>();
                            PreisdetailStruct detail = new PreisdetailStruct();
                            detail.Id = 0;
                            // The remainder row on KONTO_UEBERNACHTUNG is always added, even when
                            // its amount is 0 or below. The board rows follow only when positive.
                            detail.Konto = Constants.KONTO_UEBERNACHTUNG;
                            detail.MandantId = obs.MandantId;
                            detail.Betrag = restpreis;
                            lDetails.Add(detail);
                            if (logiD1 > 0)
                            {
                                detail = new PreisdetailStruct();
                                detail.Id = 0;
                                detail.Konto = buchPKonto;
                                detail.MandantId = obs.MandantId;
                                detail.Betrag = logiD1;
                                lDetails.Add(detail);
                            }
                            if (logiD2 > 0)
                            {
                                detail = new PreisdetailStruct();
                                detail.Id = 0;
                                detail.Konto = ld2Konto;
                                detail.MandantId = obs.MandantId;
                                detail.Betrag = logiD2;
                                lDetails.Add(detail);
                            }
                            // The standard arrangement chosen for this position is loaded again to
                            // read its FVAbgabe and account.
                            ArrangementStruct aS = bAr.getArrangement(bBpS.Arrangementid);
                            // The levy is FVAbgabe times persons times nights; for example, 1.5 ×
                            // 2 × 3 = 9. It is not subtracted from restpreis.
                            double vAbgabe = aS.FVAbgabe * bBpS.Anzpers * bBpS.AnzNaechte;
                            int vAKonto = aS.KontoId;
                            // A positive levy with account 0 only produces a warning. The row
                            // below is still added with Konto 0.
                            if (vAbgabe > 0 && vAKonto == 0)
                                MessageBox.Show("Achtung, mindestens einem Arrangement wurde noch kein Konto für die Kurtaxe zugewiesen! Bitte legen Sie ggf. ein Konto für Kurtaxe an und ordnen Sie es den Arrangements zu!", "Fehler", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            if (vAbgabe > 0)
                            {
                                detail = new PreisdetailStruct();
                                detail = new PreisdetailStruct();
                                detail.Id = 0;
                                detail.Konto = vAKonto;
                                detail.MandantId = obs.MandantId;
                                detail.Betrag = vAbgabe;
                                lDetails.Add(detail);
                                _newpriceLogi += vAbgabe;
                            }
                            // The standard service fee comes on top of the channel total. Only the
                            // three Berechnung values handled here set _newpriceServi.
                            ServiceleistungenStruct sS = bSe.getStdServiceleistung(obs.MandantId);
                            int sAKonto = 0;
                            if (sS != null)
                            {
                                sAKonto = sS.Konto;
                                // Per person and day: Preis × nights × persons. For example, 2 × 3
                                // × 2 = 12.
                                if (sS.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
                                {
                                    _newpriceServi = sS.Preis * bBpS.AnzNaechte * bBpS.Anzpers;
                                }
                                else if (sS.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
                                {
                                    _newpriceServi = sS.Preis * bBpS.AnzNaechte;
                                }
                                else if (sS.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
                                {
                                    // The percentage applies to restpreis. For example, a
                                    // remainder of 192 at a Preis of 10 gives 19.2.
                                    _newpriceServi = restpreis / 100.0 * sS.Preis;
                                }
                            }
                            // A fee of 0, or an unmatched Berechnung, adds no row. An unmatched
                            // Berechnung also leaves _newpriceServi at its previous value, which
                            // is 0 on the first unit.
                            if (_newpriceServi > 0)
                            {
                                detail = new PreisdetailStruct();
                                detail.Id = 0;
                                detail.Konto = sAKonto;
                                detail.MandantId = obs.MandantId;
                                detail.Betrag = _newpriceServi;
                                lDetails.Add(detail);
                            }


                            PreisdetailBean detb = new PreisdetailBean(db);
                            BuchungposPreisdetailsBean bppd = new BuchungposPreisdetailsBean(db);
                            // The rows are stored for this position together with its night count
                            // and the service fee. The remaining numeric arguments are 0.
                            bppd.savePreisdetails(lDetails, bBpS.Id, 0, bBpS.AnzNaechte, 0, 0, 0, _newpriceServi);
                            BuchposPreiseBean buchPP = new BuchposPreiseBean(db);
                            PreisStruct newba = new PreisStruct();
                            newba.Id = 0;
                            newba.Leistungid = bBpS.Leistungid;
                            newba.Mandantid = obs.MandantId;
                            newba.Preisgruppeid = bBpS.Preisgruppe;
                            newba.Anznaechte = bBpS.AnzNaechte;
                            newba.Anzpers = bBpS.Anzpers;
                            newba.Arrangementid = bBpS.Arrangementid;
                            // The stored price is the overnight remainder after board, not the
                            // full channel total.
                            newba.Betrag = restpreis;
                            buchPP.savePreis(newba, bBpS.Id, 0);
                        }
                        catch (FormatException) { }
                        // Berechnung von Kindern
                        if (obs.AnzahlKinder > 0)
                        {
                            // alternativ eingetragene Alter der Kinder übernehmen im Feld ALTERN
                            if (obs.AlterKinder.Length > 0)
                            {
                                // The mandant's first child arrangement collects every child whose
                                // age is missing or cannot be mapped.
                                int stdKindId = bAr.getFirstKind(obs.MandantId).Id;
                                // Ages are separated by ';'. A trailing ';' yields an empty entry,
                                // which then fails int.Parse and is counted under stdKindId.
                                string[] kinder = obs.AlterKinder.Split(';');
                                Hashtable gruppenZ = new Hashtable();
                                // Children without an age entry are assigned to the standard child
                                // arrangement up front. As a result, the group counts add up to
                                // AnzahlKinder, or to the number of entries if there are more
                                // entries than that.
                                if (kinder.Length < obs.AnzahlKinder)
                                {
                                    gruppenZ.Add(stdKindId, obs.AnzahlKinder - kinder.Length);
                                }
                                foreach (string aK in kinder)
                                {
                                    int aId = 0;
                                    try
                                    {
                                        // A non-numeric age throws a FormatException here. The
                                        // exception is caught, aId stays 0, and the child is
                                        // counted under stdKindId.
                                        aId = bAr.getArrangementOnAge(obs.MandantId, int.Parse(aK)).Id;
                                    }
                                    catch (FormatException) { }
                                    // Counts children per arrangement id. For example, 3 children
                                    // with "4;x" give stdKindId 1 (missing entry), then the
                                    // arrangement for age 4 gets 1, then "x" raises stdKindId to
                                    // 2.
                                    if (aId > 0)
                                    {
                                        int currA = 0;
                                        if (gruppenZ.ContainsKey(aId))
                                        {
                                            currA = (int)gruppenZ[aId];
                                            currA++;
                                            gruppenZ[aId] = currA;
                                        }
                                        else
                                        {
                                            currA++;
                                            gruppenZ.Add(aId, currA);
                                        }
                                    }
                                    else
                                    {
                                        int currA = 0;
                                        if (gruppenZ.ContainsKey(stdKindId))
                                        {
                                            currA = (int)gruppenZ[stdKindId];
                                            currA++;
                                            gruppenZ[stdKindId] = currA;
                                        }
                                        else
                                        {
                                            currA++;
                                            gruppenZ.Add(stdKindId, currA);
                                        }
                                    }
                                }
                                // One position is created per arrangement group. Hashtable
                                // enumeration order is unspecified, so the groups are saved in no
                                // defined order.
                                foreach (DictionaryEntry dE in gruppenZ)
                                {
                                    // Replaces the adult position in bBpS. The adult data is not
                                    // read again after this point.
                                    bBpS = new BuchungposStruct();
                                    bBpS.Id = 0;
                                    bBpS.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;

                                    // nach Personen aufteilen!

                                    bBpS.Anzpers = (int)dE.Value;

                                    bBpS.Arrangementid = (int)dE.Key;
                                    bBpS.Buchungid = bBuS.Id;
                                    bBpS.Lastchange = DateTime.Now;
                                    bBpS.Lastchangeuser = 0;
                                    // Uses the same logiId as the adult position, so an unmapped
                                    // rate plan gives these positions a Logieid of 0 as well.
                                    bBpS.Logieid = logiId;
                                    bBpS.Mandantid = obs.MandantId;
                                    bBpS.ManuellerPreis = true;
                                    bBpS.MsNr = "";
                                    bBpS.NichtUmbuchen = false;
                                    bBpS.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId); ;
                                    bBpS.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);

                                    bBpS.Status = 0;

                                    // These positions carry no price. Tagespreis, Gesamtpreis, the
                                    // single KONTO_UEBERNACHTUNG row and the stored price are all
                                    // 0.
                                    bBpS.Tagespreis = 0;
                                    bBpS.FVAbgabe = 0;
                                    bBpS.Gesamtpreis = bBpS.Tagespreis;

                                    bBpS.Leistungid = obs.LeistungId;
                                    bBpS.Leistungseinheitid = bS.Leistungseinheitid;
                                    bBpS.Storniert = Util.getMinDate();
                                    bBpS.Belegungid = obs.BelegungId;
                                    // Saved first so that the zero price rows below can be keyed
                                    // by its id.
                                    bBp.save(bBpS);
                                    try
                                    {
                                        List<PreisdetailStruct> lDetails = new List<PreisdetailStruct>();
                                        PreisdetailStruct detail = new PreisdetailStruct();
                                        detail.Id = 0;
                                        detail.Konto = Constants.KONTO_UEBERNACHTUNG;
                                        detail.MandantId = obs.MandantId;
                                        detail.Betrag = 0;
                                        lDetails.Add(detail);
                                        PreisdetailBean detb = new PreisdetailBean(db);
                                        BuchungposPreisdetailsBean bppd = new BuchungposPreisdetailsBean(db);
                                        bppd.savePreisdetails(lDetails, bBpS.Id, 0, bBpS.AnzNaechte, 0, 0, 0, 0);
                                        BuchposPreiseBean buchPP = new BuchposPreiseBean(db);
                                        PreisStruct newba = new PreisStruct();
                                        newba.Id = 0;
                                        newba.Leistungid = bBpS.Leistungid;
                                        newba.Mandantid = obs.MandantId;
                                        newba.Preisgruppeid = bBpS.Preisgruppe;
                                        newba.Anznaechte = bBpS.AnzNaechte;
                                        newba.Anzpers = bBpS.Anzpers;
                                        newba.Arrangementid = bBpS.Arrangementid;
                                        newba.Betrag = 0;
                                        buchPP.savePreis(newba, bBpS.Id, 0);
                                    }
                                    catch (FormatException) { }
                                }
                            }
                            else
                            {
                                // Without listed ages, all children share one position on the
                                // mandant's first child arrangement.
                                bBpS = new BuchungposStruct();
                                bBpS.Id = 0;
                                bBpS.AnzNaechte = obs.Bis.Subtract(obs.Von).Days;

                                // nach Personen aufteilen!
                                bBpS.Anzpers = obs.AnzahlKinder;

                                bBpS.Arrangementid = bAr.getFirstKind(obs.MandantId).Id;
                                bBpS.Buchungid = bBuS.Id;
                                bBpS.Lastchange = DateTime.Now;
                                bBpS.Lastchangeuser = 0;
                                // This branch takes the mandant's standard Logie, not the
                                // rate-plan logiId used by the age-grouped branch.
                                bBpS.Logieid = bLogi.getStdLogie(obs.MandantId).Id;
                                bBpS.Mandantid = obs.MandantId;
                                bBpS.ManuellerPreis = true;
                                bBpS.MsNr = "";
                                bBpS.NichtUmbuchen = false;
                                bBpS.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId); ;
                                bBpS.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);

                                bBpS.Status = 0;

                                // The child item carries no price, as the whole channel total stays
                                // on the adult item. The price detail and stored price stay 0.
                                bBpS.Tagespreis = 0;
                                bBpS.FVAbgabe = 0;
                                bBpS.Gesamtpreis = bBpS.Tagespreis;

                                bBpS.Leistungid = obs.LeistungId;
                                bBpS.Leistungseinheitid = bS.Leistungseinheitid;
                                bBpS.Storniert = Util.getMinDate();
                                bBpS.Belegungid = obs.BelegungId;
                                // Saved before its zero price rows, for the same id reason as the
                                // other positions.
                                bBp.save(bBpS);
                                try
                                {
                                    List<PreisdetailStruct> lDetails = new List<PreisdetailStruct>();
                                    PreisdetailStruct detail = new PreisdetailStruct();
                                    detail.Id = 0;
                                    detail.Konto = Constants.KONTO_UEBERNACHTUNG;
                                    detail.MandantId = obs.MandantId;
                                    detail.Betrag = 0;
                                    lDetails.Add(detail);
                                    PreisdetailBean detb = new PreisdetailBean(db);
                                    BuchungposPreisdetailsBean bppd = new BuchungposPreisdetailsBean(db);
                                    bppd.savePreisdetails(lDetails, bBpS.Id, 0, bBpS.AnzNaechte, 0, 0, 0, 0);
                                    BuchposPreiseBean buchPP = new BuchposPreiseBean(db);
                                    PreisStruct newba = new PreisStruct();
                                    newba.Id = 0;
                                    newba.Leistungid = bBpS.Leistungid;
                                    newba.Mandantid = obs.MandantId;
                                    newba.Preisgruppeid = bBpS.Preisgruppe;
                                    newba.Anznaechte = bBpS.AnzNaechte;
                                    newba.Anzpers = bBpS.Anzpers;
                                    newba.Arrangementid = bBpS.Arrangementid;
                                    newba.Betrag = 0;
                                    buchPP.savePreis(newba, bBpS.Id, 0);
                                }
                                catch (FormatException) { }
                            }
                        }
                        // Loads every service the channel listed for this external booking. The
                        // loop runs once per saved unit, so with 2 units each extra is booked
                        // twice.
                        List<OtaServicesStruct> lstOSer = bOS.getAll(obs.ExtSystem, obs.ExtId);
                        foreach (OtaServicesStruct oss in lstOSer)
                        {
                            // Inklusiv-Leistungen werden nicht gebucht natürlich!
                            if (oss.Inklusiv == 0)
                            {
                                // The channel's service name, together with its system, is mapped
                                // to a local extra service. A missing mapping produces the warning
                                // at the bottom of this loop.
                                OtaMappingServicesStruct msss = bOMS.getMapping(oss.extSystem, oss.Bezeichnung);
                                if (msss != null)
                                {
                                    ZusatzleistungenStruct zl = bZ.getZusatzleistung(msss.ZLeistungid);
                                    if (zl != null)
                                    {
                                        BuchungposZusatzleistungenStruct bpz = new BuchungposZusatzleistungenStruct();
                                        bpz.Id = 0;
                                        bpz.LeistungseinheitId = bS.Leistungseinheitid;
                                        bpz.ZusatzleistungId = msss.ZLeistungid;
                                        // For PreiseinheitId 2 or 4, the quantity is multiplied by
                                        // the inclusive day span. Missing channel dates are
                                        // replaced by the occupation dates without their time of
                                        // day. For example, Anzahl 2 from the 10th to the 13th
                                        // gives 2 × (3 + 1) = 8.
                                        if (zl.PreiseinheitId == 2
                                            || zl.PreiseinheitId == 4)
                                            bpz.Anzahl = oss.Anzahl * ((oss.Bis.Equals(Constants.MIN_DATE_VALUE) ? bS.Bis.Date : oss.Bis)
                                                .Subtract(oss.Von.Equals(Constants.MIN_DATE_VALUE) ? bS.Von.Date : oss.Von).Days + 1);
                                        else
                                            bpz.Anzahl = oss.Anzahl;
                                        bpz.KontoId = zl.KontoId;
                                        // The total is quantity times the channel's unit price;
                                        // the unit price is stored unchanged as EPreis.
                                        bpz.GPreis = bpz.Anzahl * oss.Betrag;
                                        bpz.EPreis = oss.Betrag;
                                        bpz.Beschreibung1 = msss.ExtBez;
                                        // Channel dates equal to Constants.MIN_DATE_VALUE are
                                        // replaced by the occupation's dates, including their
                                        // arrival and departure times.
                                        if (oss.Von.Equals(Constants.MIN_DATE_VALUE))
                                            bpz.Von = bS.Von;
                                        else
                                            bpz.Von = oss.Von;
                                        if (oss.Bis.Equals(Constants.MIN_DATE_VALUE))
                                            bpz.Bis = bS.Bis;
                                        else
                                            bpz.Bis = oss.Bis;
                                        bpz.ManuellerPreis = true;
                                        bpz.Status = 0;
                                        bpz.PreiseinheitId = zl.PreiseinheitId;
                                        bpz.Buchungid = bBuS.Id;
                                        bpz.Lastchange = DateTime.Now;
                                        // The user id comes from m_f.m_userinfo, whereas every
                                        // other record here sets Lastchangeuser to 0.
                                        bpz.Lastchangeuser = m_f.m_userinfo.Id;
                                        // The extra is saved under the occupation's mandant and
                                        // tied to the booking via Buchungid.
                                        bBpZ.save(bpz, bS.Mandantid);
                                    }
                                    else
                                    {
                                        // A mapping that points to a missing extra service is
                                        // reported, and that item is skipped.
                                        MessageBox.Show($"Die Zusatzleistung mit Id {msss.ZLeistungid} wurde nicht gefunden und kann daher nicht automatisch gebucht werden!", "Fehler",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    // The warning names the service and its Berechnung. The item
                                    // is not booked.
                                    MessageBox.Show($"Die Zusatzleistung {oss.Bezeichnung} (Berechnung: {oss.Berechnung}) wurde nicht gemappt und kann daher nicht automatisch gebucht werden!", "Fehler",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }

                // jeweils den Buchungsdialog aufrufen, um den neue Leistungen zu buchen
                foreach (int bS in lstBelegungIDs)
                {
                    // Opens one modal dialog per saved occupation, loaded by its id. Each dialog
                    // blocks until it is closed, and only then does the next one open. Here bS is
                    // an int id, not the struct used above.
                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                    lb.load(bS);
                    lb.ShowDialog();
                }
            }
            else
            {
                // Nothing was written on this path; it is reached only when both unit lookups
                // returned fewer units than requested.
                _ret = false;
                MessageBox.Show("Buchung konnte nicht automatisch eingetragen werden, da nicht genügend freie Einheiten zur Verfügung stehen!", "Fehler",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // True also when individual saves in the loop failed; false only for an unmapped
            // service or too few free units.
            return _ret;
        }
    }
}
