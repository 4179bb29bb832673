/*
 * Turns one channel booking (OtaBuchungenStruct) into local records. For every booked unit it
 * saves an occupancy, then a booking, then an adult booking position whose channel price is split
 * across accounts, then zero-priced child positions, then positions for the extra services the
 * channel sent. Each saved Id feeds the next record: the occupancy Id goes into the positions, and
 * the booking Id goes into the positions and extras. Free units are sought first in the booked
 * category and, if too few, among all free units of the mandant. After the loop, a LeistungBuchen
 * dialog opens for each saved occupancy Id.
 */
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
        /// Returns false only when the booked service is unmapped (LeistungId 0) or too few free
        /// units exist; otherwise it returns true, whatever the individual save calls returned.
        /// </summary>
        public bool doAutoBuchungDRATATRA(database db, OtaBuchungenStruct obs)
        {
            // ret is set to false only in the shortage branch at the end.
            bool ret = true;

            BelegungenBean belBean = new BelegungenBean(db);
            BuchungenBean buchBean = new BuchungenBean(db);
            BuchungposBean busoBean = new BuchungposBean(db);
            // These four beans are built on the form's m_db, while the others use the db
            // parameter.
            BuchungposZusatzleistungenBean buszBean = new BuchungposZusatzleistungenBean(m_db);
            ZusatzleistungenBean zlbean = new ZusatzleistungenBean(m_db);
            OtaServicesBean otaservicesBean = new OtaServicesBean(m_db);
            OtaMappingServicesBean ota2zlMappingBean = new OtaMappingServicesBean(m_db);
            LogieBean lbean = new LogieBean(db);
            ArrangementBean arrbean = new ArrangementBean(db);
            ServiceleistungenBean sebean = new ServiceleistungenBean(db);

            // Both totals live outside the unit loop. kurtaxe grows by each unit's tax and is not
            // read again in this method. servicepreis is not reset per unit, so if no rule below
            // assigns it, the previous unit's value is reused.
            double kurtaxe = 0;
            double servicepreis = 0;



            // A LeistungId of 0 means the channel's room type has no local mapping; nothing is
            // saved and false is returned.
            if (obs.LeistungId == 0)
            {
                MessageBox.Show("Buchung kann nicht eingetragen werden, da die gebuchte Leistung anscheinend nicht gemappt ist!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            //we try to get free units of requested category
            List<int> leistungsEinheiten = belBean.getVerfuegbarkeiten(obs.LeistungId, obs.Von, obs.Bis);

            // Fallback example: two rooms booked but only one free in the category, so the list is
            // replaced by all free units of the mandant for the same dates.
            if (leistungsEinheiten.Count < obs.AnzahlLeistungen)
            {
                MessageBox.Show("Es sind nicht genügend Zimmer in der online gebuchten Kategorie frei, es werden deshalb generell verfügbare Einheiten verwendet!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                leistungsEinheiten = belBean.getAllVerfuegbarkeitenOnMandant(obs.MandantId, obs.Von, obs.Bis);
            }

            // Checked again after the fallback; if even the mandant-wide list is too short, the
            // else branch warns and returns false without saving anything.
            if (leistungsEinheiten.Count >= obs.AnzahlLeistungen)
            {
                //create "belegung" and insert new buchungsdaten

                List<int> buchungsIds = new List<int>();
                // One iteration per booked unit, taking the first AnzahlLeistungen entries of the
                // free-unit list in order; the check above guarantees index i exists.
                for (int i = 0; i < obs.AnzahlLeistungen; i++)
                {
                    ///belegung creation
                    BelegungenStruct bs = new BelegungenStruct();
                    bs.Id = 0;
                    // The guest name from the channel becomes the occupancy's info text.
                    bs.Info = obs.Gastname;
                    bs.Lastchange = DateTime.Now;
                    bs.Lastchangeuser = 0;
                    bs.Leistungid = obs.LeistungId;
                    bs.Leistungseinheitid = leistungsEinheiten[i];
                    bs.Mandantid = obs.MandantId;


                    // Arrival and departure get the fixed times from Constants appended to the
                    // date part, then are parsed back by Util.ToDateTime.
                    bs.Bis = Util.ToDateTime(obs.Bis.ToShortDateString() + " " + Constants.abreise_zeit);
                    bs.Buchungskanal = 0;
                    bs.Externalid = obs.ExtId;
                    bs.ExternalidIdxNumber = 0;
                    bs.Status = Constants.STATUS_GUELTIG;
                    bs.Von = Util.ToDateTime(obs.Von.ToShortDateString() + " " + Constants.anreise_zeit);
                    // This assignment overrides the 0 set a few lines above, so the occupancy is
                    // stored with the online-booking channel.
                    bs.Buchungskanal = Constants.CHANNEL_ONLINEBUCHUNG;
                    // Everything for this unit depends on the occupancy save; when it returns
                    // false the unit gets no booking, positions or extras, and the loop moves to
                    // the next unit.
                    if (belBean.save(bs))
                    {
                        // bs.Id is read after the save. obs.BelegungId is overwritten per unit, so
                        // the positions below always link to the current unit's occupancy.
                        obs.BelegungId = bs.Id;
                        buchungsIds.Add(bs.Id);
                        ///buchung creation
                        BuchungenStruct b = new BuchungenStruct();
                        b.GastId = 0;
                        b.Id = 0;
                        b.Lastchange = DateTime.Now;
                        b.Lastchangeuser = 0;
                        b.Status = 0;
                        b.Storniert = Util.getMinDate();
                        // A channel remark is stored after a leading line break; without one, the
                        // guest name is stored with an online-booking prefix.
                        if (obs.Bemerkung != null && obs.Bemerkung.Length > 0)
                        {
                            b.Besonderheit = "\r\n" + obs.Bemerkung;
                        }
                        else
                        {
                            b.Besonderheit = "Online-Buchung: " + obs.Gastname;
                        }
                        // The following positions use b.Id whether or not this save returned true.
                        if (buchBean.save(b))
                        {
                            obs.BuchungId = b.Id;
                        }


                        //buchungspos calculation -> arrangement and logie
                        BuchungposStruct bposs = new BuchungposStruct();
                        bposs.Id = 0;
                        DateTime von = obs.Von;
                        DateTime bis = obs.Bis;
                        // Nights are whole days between the two dates; for example, from the 10th
                        // to the 13th gives 3.
                        bposs.AnzNaechte = bis.Subtract(von).Days; ;
                        // Only adults go on this position; children get their own positions
                        // further down.
                        bposs.Anzpers = obs.AnzahlErwachsene;
                        bposs.Arrangementid = arrbean.getStd(obs.MandantId).Id;
                        bposs.Buchungid = b.Id;
                        bposs.Lastchange = DateTime.Now;
                        bposs.Lastchangeuser = 0;

                        int logieId = 0;
                        // With a rate plan, the logie comes from the channel mapping, and an
                        // unmapped plan leaves 0. Without a rate plan, the mandant's standard
                        // logie is used.
                        if (obs.RatePlanID != null)
                        {
                            OtaMappingLogiesStruct oaux = (new OtaMappingLogiesBean(m_db)).getMapping(obs.ExtSystem, obs.RatePlanID);
                            if (oaux != null)
                            {
                                logieId = oaux.LogieId;
                            }
                            else
                            {
                                logieId = 0;
                            }
                        }
                        else
                        {
                            logieId = lbean.getStdLogie(obs.MandantId).Id;
                        }
                        bposs.Logieid = logieId;
                        bposs.Mandantid = obs.MandantId;
                        // The full channel price is stored as both daily and total price, marked
                        // as a manual price.
                        bposs.ManuellerPreis = true;
                        bposs.MsNr = "";
                        bposs.NichtUmbuchen = false;
                        bposs.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                        bposs.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                        bposs.Status = 0;
                        bposs.Tagespreis = obs.Gesamtpreis;
                        bposs.FVAbgabe = 0;
                        bposs.Gesamtpreis = obs.Gesamtpreis;
                        bposs.Leistungid = obs.LeistungId;
                        bposs.Leistungseinheitid = bs.Leistungseinheitid;
                        bposs.Storniert = Util.getMinDate();
                        bposs.Belegungid = obs.BelegungId;
                        busoBean.save(bposs);


                        //Using the calculated data to split the amounds into accomodation "Beherbergung" and food service "Verpflegung"
                        LogieStruct ls = null;
                        double preisUnterkunft = 0;
                        double preisVerpflegung = 0;
                        int hvart_konto = 0;
                        int fvart_konto = 0;
                        if (bposs.Logieid > 0) // buchungen ohne Übernachtung sollen auch gespeichert werden können
                        {
                            ls = lbean.getLogie(bposs.Logieid);
                        }
                        // When there is no logie (Id 0 or not found), both split amounts stay 0
                        // and the whole price stays in the remainder.
                        if (ls != null)
                        {
                            // Example: price1 30 and price2 10 for the arrival date, 2 adults, 3
                            // nights give 30 × 2 × 3 = 180 for lodging and 10 × 2 × 3 = 60 for
                            // food.
                            preisUnterkunft = ls.getPreis1(von) * bposs.Anzpers * bposs.AnzNaechte;
                            preisVerpflegung = ls.getPreis2(von) * bposs.Anzpers * bposs.AnzNaechte;

                            // An account of 0 on the logie falls back to KONTO_VERPFLEGUNG for
                            // either part.
                            hvart_konto = ls.Konto == 0 ? Constants.KONTO_VERPFLEGUNG : ls.Konto;
                            fvart_konto = ls.Konto2 == 0 ? Constants.KONTO_VERPFLEGUNG : ls.Konto2;
                        }
                        double rest = 0;
                        try
                        {
                            // The remainder is the channel price minus the two logie parts; for
                            // example, 500 − 180 − 60 = 260.
                            rest = obs.Gesamtpreis;
                            rest -= preisUnterkunft;
                            rest -= preisVerpflegung;

                            // The remainder always gets the first detail on KONTO_UEBERNACHTUNG,
                            // even when it is zero or negative. The two logie parts are added only
                            // when they are positive.
                            List<PreisdetailStruct> auxPreisdetails = new List<PreisdetailStruct>();
                            PreisdetailStruct auxPreisdetail = new PreisdetailStruct();
                            auxPreisdetail.Id = 0;
                            auxPreisdetail.Konto = Constants.KONTO_UEBERNACHTUNG;
                            auxPreisdetail.MandantId = obs.MandantId;
                            auxPreisdetail.Betrag = rest;
                            auxPreisdetails.Add(auxPreisdetail);

                            if (preisUnterkunft > 0)
                            {
                                auxPreisdetail = new PreisdetailStruct();
                                auxPreisdetail.Id = 0;
                                auxPreisdetail.Konto = hvart_konto;
                                auxPreisdetail.MandantId = obs.MandantId;
                                auxPreisdetail.Betrag = preisUnterkunft;
                                auxPreisdetails.Add(auxPreisdetail);
                            }

                            if (preisVerpflegung > 0)
                            {
                                auxPreisdetail = new PreisdetailStruct();
                                auxPreisdetail.Id = 0;
                                auxPreisdetail.Konto = fvart_konto;
                                auxPreisdetail.MandantId = obs.MandantId;
                                auxPreisdetail.Betrag = preisVerpflegung;
                                auxPreisdetails.Add(auxPreisdetail);
                            }

                            //add kurtaxe
                            ArrangementStruct astmp = arrbean.getArrangement(bposs.Arrangementid);
                            double kurtaxe_tmp = astmp.FVAbgabe * bposs.Anzpers * bposs.AnzNaechte;
                            int kurtaxeKonto = astmp.KontoId;

                            // The warning does not stop the booking; the tax detail is still saved
                            // with account 0.
                            if (kurtaxe_tmp > 0 && kurtaxeKonto == 0)
                            {
                                MessageBox.Show("Achtung, mindestens einem Arrangement wurde noch kein Konto für die Kurtaxe zugewiesen! Bitte legen Sie ggf. ein Konto für Kurtaxe an und ordnen Sie es den Arrangements zu!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }

                            if (kurtaxe_tmp > 0)
                            {
                                auxPreisdetail = new PreisdetailStruct();
                                auxPreisdetail = new PreisdetailStruct();
                                auxPreisdetail.Id = 0;
                                auxPreisdetail.Konto = kurtaxeKonto;
                                auxPreisdetail.MandantId = obs.MandantId;
                                auxPreisdetail.Betrag = kurtaxe_tmp;
                                auxPreisdetails.Add(auxPreisdetail);
                                kurtaxe += kurtaxe_tmp;

                            }

                            //Dienstleistung
                            ServiceleistungenStruct servdef = sebean.getStdServiceleistung(obs.MandantId);
                            int serv_konto = 0;
                            if (servdef != null)
                            {
                                serv_konto = servdef.Konto;
                                if (servdef.Berechnung == Constants.BERECHNUNG_STAMM_PRO_PERSON_TAG)
                                {
                                    servicepreis = servdef.Preis * bposs.AnzNaechte * bposs.Anzpers;
                                }
                                else if (servdef.Berechnung == Constants.BERECHNUNG_STAMM_PRO_TAG)
                                {
                                    servicepreis = servdef.Preis * bposs.AnzNaechte;
                                }
                                else if (servdef.Berechnung == Constants.BERECHNUNG_STAMM_PROZENTUAL)
                                {
                                    // The percentage rule applies to the remainder only; a
                                    // remainder of 260 at Preis 10 gives 260 / 100 × 10 = 26.
                                    servicepreis = rest / 100 * servdef.Preis;
                                }
                            }
                            if (servicepreis > 0)
                            {
                                auxPreisdetail = new PreisdetailStruct();
                                auxPreisdetail.Id = 0;
                                auxPreisdetail.Konto = serv_konto;
                                auxPreisdetail.MandantId = obs.MandantId;
                                auxPreisdetail.Betrag = servicepreis;
                                auxPreisdetails.Add(auxPreisdetail);
                            }


                            //save price details into database
                            PreisdetailBean pdbean = new PreisdetailBean(db);
                            BuchungposPreisdetailsBean bpdbean = new BuchungposPreisdetailsBean(db);
                            // The service amount is passed both inside the detail list and as the
                            // last argument. The detail rows hang off bposs.Id, which is read
                            // after the position save.
                            bpdbean.savePreisdetails(auxPreisdetails, bposs.Id, 0, bposs.AnzNaechte, 0, 0, 0, servicepreis);

                            BuchposPreiseBean buchposPreiseBean = new BuchposPreiseBean(db);
                            // The price record stores the remainder, not the full channel price,
                            // against the adult position's arrangement and price group.
                            PreisStruct p = new PreisStruct();
                            p.Id = 0;
                            p.Leistungid = bposs.Leistungid;
                            p.Mandantid = obs.MandantId;
                            p.Preisgruppeid = bposs.Preisgruppe;
                            p.Anznaechte = bposs.AnzNaechte;
                            p.Anzpers = bposs.Anzpers;
                            p.Arrangementid = bposs.Arrangementid;
                            p.Betrag = rest;
                            buchposPreiseBean.savePreis(p, bposs.Id, 0);
                        }
                        catch (FormatException)
                        {
                        }


                        //checken, ob Kinder mitgebucht wurden
                        if (obs.AnzahlKinder > 0)
                        {
                            // Child ages come as a semicolon-separated list; with no ages, the
                            // else branch books all children on one position.
                            if (obs.AlterKinder.Length > 0)
                            {
                                // The first child arrangement of the mandant collects children
                                // without an age or without an arrangement found for their age.
                                int defaultKind = arrbean.getFirstKind(obs.MandantId).Id;

                                string[] alter = obs.AlterKinder.Split(';');
                                Hashtable kinder = new Hashtable();

                                // Example: 3 children with ages "5;12" put 1 child on the default
                                // arrangement first; the loop then adds one count per listed age.
                                if (alter.Length < obs.AnzahlKinder)
                                {
                                    kinder.Add(defaultKind, obs.AnzahlKinder - alter.Length);
                                }

                                foreach (string act in alter)
                                {
                                    int arrangementId = 0;
                                    try
                                    {
                                        // A non-numeric age throws FormatException, which is
                                        // caught here. arrangementId stays 0 and that child counts
                                        // under the default arrangement. An empty entry, such as
                                        // after a trailing ';', counts the same way.
                                        arrangementId = arrbean.getArrangementOnAge(obs.MandantId, int.Parse(act)).Id;
                                    }
                                    catch (FormatException)
                                    {
                                    }
                                    // The Hashtable counts children per arrangement; two ages that
                                    // map to arrangement 7 end as kinder[7] = 2.
                                    if (arrangementId > 0)
                                    {
                                        int k = 0;
                                        if (kinder.ContainsKey(arrangementId))
                                        {
                                            k = (int)kinder[arrangementId];
                                            k += 1;
                                            kinder[arrangementId] = k;
                                        }
                                        else
                                        {
                                            k += 1;
                                            kinder.Add(arrangementId, k);
                                        }
                                    }
                                    else
                                    {
                                        int k = 0;
                                        if (kinder.ContainsKey(defaultKind))
                                        {
                                            k = (int)kinder[defaultKind];
                                            k += 1;
                                            kinder[defaultKind] = k;
                                        }
                                        else
                                        {
                                            k += 1;
                                            kinder.Add(defaultKind, k);
                                        }
                                    }
                                }


                                // One zero-priced position per distinct child arrangement, with
                                // Anzpers set to that arrangement's count; Hashtable order is not
                                // defined.
                                foreach (DictionaryEntry act in kinder)
                                {
                                    ///buchungspos calculation -> arrangement
                                    bposs = new BuchungposStruct();
                                    bposs.Id = 0;
                                    bposs.AnzNaechte = bis.Subtract(von).Days; ;
                                    bposs.Anzpers = (int)act.Value;
                                    bposs.Arrangementid = (int)act.Key;
                                    bposs.Buchungid = b.Id;
                                    bposs.Lastchange = DateTime.Now;
                                    bposs.Lastchangeuser = 0;
                                    // Children share the adult position's logie, including 0 when
                                    // the rate plan was unmapped.
                                    bposs.Logieid = logieId;
                                    bposs.Mandantid = obs.MandantId;
                                    bposs.ManuellerPreis = true;
                                    bposs.MsNr = "";
                                    bposs.NichtUmbuchen = false;
                                    bposs.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                                    bposs.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                                    bposs.Status = 0;
                                    bposs.Tagespreis = 0; //we don't know the prices
                                    bposs.FVAbgabe = 0;
                                    bposs.Gesamtpreis = bposs.Tagespreis;
                                    bposs.Leistungid = obs.LeistungId;
                                    bposs.Leistungseinheitid = bs.Leistungseinheitid;
                                    bposs.Storniert = Util.getMinDate();
                                    bposs.Belegungid = obs.BelegungId;
                                    busoBean.save(bposs);

                                    try
                                    {
                                        // A single zero-amount detail on KONTO_UEBERNACHTUNG gives
                                        // the child position a price row; a FormatException here
                                        // is swallowed and the loop continues.
                                        List<PreisdetailStruct> auxPreisdetails = new List<PreisdetailStruct>();
                                        PreisdetailStruct auxPreisdetail = new PreisdetailStruct();
                                        auxPreisdetail.Id = 0;
                                        auxPreisdetail.Konto = Constants.KONTO_UEBERNACHTUNG;
                                        auxPreisdetail.MandantId = obs.MandantId;
                                        auxPreisdetail.Betrag = 0;
                                        auxPreisdetails.Add(auxPreisdetail);
                                        //save price details into database
                                        PreisdetailBean pdbean = new PreisdetailBean(db);
                                        BuchungposPreisdetailsBean bpdbean = new BuchungposPreisdetailsBean(db);
                                        bpdbean.savePreisdetails(auxPreisdetails, bposs.Id, 0, bposs.AnzNaechte, 0, 0, 0, 0.0);

                                        BuchposPreiseBean buchposPreiseBean = new BuchposPreiseBean(db);
                                        PreisStruct p = new PreisStruct();
                                        p.Id = 0;
                                        p.Leistungid = bposs.Leistungid;
                                        p.Mandantid = obs.MandantId;
                                        p.Preisgruppeid = bposs.Preisgruppe;
                                        p.Anznaechte = bposs.AnzNaechte;
                                        p.Anzpers = bposs.Anzpers;
                                        p.Arrangementid = bposs.Arrangementid;
                                        p.Betrag = 0;
                                        buchposPreiseBean.savePreis(p, bposs.Id, 0);
                                    }
                                    catch (FormatException)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                //Buchung wurde ohne Alter der Kinder auf den Online-Portalen erstellt -> Kinder mit dem ersten Kinder-Arrangement buchen

                                ///buchungspos calculation -> arrangement
                                bposs = new BuchungposStruct();
                                // This position carries all children on the first child
                                // arrangement. Unlike the age-based branch, it uses the mandant's
                                // standard logie instead of the rate-plan mapping.
                                bposs.Id = 0;
                                bposs.AnzNaechte = bis.Subtract(von).Days; ;
                                bposs.Anzpers = obs.AnzahlKinder;
                                bposs.Arrangementid = arrbean.getFirstKind(obs.MandantId).Id;
                                bposs.Buchungid = b.Id;
                                bposs.Lastchange = DateTime.Now;
                                bposs.Lastchangeuser = 0;
                                bposs.Logieid = lbean.getStdLogie(obs.MandantId).Id;
                                bposs.Mandantid = obs.MandantId;
                                bposs.ManuellerPreis = true;
                                bposs.MsNr = "";
                                bposs.NichtUmbuchen = false;
                                bposs.Preisgruppe = PreisgruppenBean.getStd(db, obs.MandantId);
                                bposs.Serviceleistungid = ServiceleistungenBean.getStd(db, obs.MandantId);
                                bposs.Status = 0;
                                // Children are priced at zero. The whole channel price sits on
                                // the adult position.
                                bposs.Tagespreis = 0;
                                bposs.FVAbgabe = 0;
                                bposs.Gesamtpreis = bposs.Tagespreis;
                                bposs.Leistungid = obs.LeistungId;
                                bposs.Leistungseinheitid = bs.Leistungseinheitid;
                                bposs.Storniert = Util.getMinDate();
                                bposs.Belegungid = obs.BelegungId;
                                busoBean.save(bposs);

                                try
                                {
                                    List<PreisdetailStruct> auxPreisdetails = new List<PreisdetailStruct>();
                                    PreisdetailStruct auxPreisdetail = new PreisdetailStruct();
                                    auxPreisdetail.Id = 0;
                                    auxPreisdetail.Konto = Constants.KONTO_UEBERNACHTUNG;
                                    auxPreisdetail.MandantId = obs.MandantId;
                                    auxPreisdetail.Betrag = 0;
                                    auxPreisdetails.Add(auxPreisdetail);
                                    //save price details into database
                                    PreisdetailBean pdbean = new PreisdetailBean(db);
                                    BuchungposPreisdetailsBean bpdbean = new BuchungposPreisdetailsBean(db);
                                    // Same zero-priced detail and price record as in the age-based
                                    // branch, so both kinds of child positions look alike in price
                                    // data.
                                    bpdbean.savePreisdetails(auxPreisdetails, bposs.Id, 0, bposs.AnzNaechte, 0, 0, 0, 0.0);

                                    BuchposPreiseBean buchposPreiseBean = new BuchposPreiseBean(db);
                                    PreisStruct p = new PreisStruct();
                                    p.Id = 0;
                                    p.Leistungid = bposs.Leistungid;
                                    p.Mandantid = obs.MandantId;
                                    p.Preisgruppeid = bposs.Preisgruppe;
                                    p.Anznaechte = bposs.AnzNaechte;
                                    p.Anzpers = bposs.Anzpers;
                                    p.Arrangementid = bposs.Arrangementid;
                                    p.Betrag = 0;
                                    buchposPreiseBean.savePreis(p, bposs.Id, 0);
                                }
                                catch (FormatException)
                                {
                                }
                            }
                        }

                        //check extras
                        foreach (OtaServicesStruct oss in otaservicesBean.getAll(obs.ExtSystem, obs.ExtId))
                        {
                            // Only services with Inklusiv equal to 0 are booked as extra
                            // positions; other services are left out.
                            if (oss.Inklusiv == 0)
                            {
                                ///we handle a Zusatzleistung
                                OtaMappingServicesStruct zlmapping = ota2zlMappingBean.getMapping(oss.extSystem, oss.Bezeichnung);
                                if (zlmapping != null)
                                {
                                    ZusatzleistungenStruct zls = zlbean.getZusatzleistung(zlmapping.ZLeistungid);
                                    if (zls != null)
                                    {
                                        ///buchungsposzusatzleistungen erstellen
                                        BuchungposZusatzleistungenStruct bpzustmp = new BuchungposZusatzleistungenStruct();
                                        bpzustmp.Id = 0;
                                        bpzustmp.LeistungseinheitId = bs.Leistungseinheitid;
                                        bpzustmp.ZusatzleistungId = zlmapping.ZLeistungid;

                                        //number of services will depend on dates, per definition, this kind of service should be able to be for the entire period
                                        if (zls.PreiseinheitId == 2 || zls.PreiseinheitId == 4)
                                        {
                                            // Day-based quantities count the days inclusively. For
                                            // example, 2 per day from the 10th to the 12th gives 2
                                            // × 3 = 6. A date the channel did not send is taken
                                            // from the stay, as for the dates set below.
                                            bpzustmp.Anzahl = oss.Anzahl * ((oss.Bis.Equals(Constants.MIN_DATE_VALUE) ? bs.Bis : oss.Bis).Date.Subtract((oss.Von.Equals(Constants.MIN_DATE_VALUE) ? bs.Von : oss.Von).Date).Days + 1);
                                        }
                                        else
                                        {
                                            // Other price units take the channel's quantity
                                            // unchanged.
                                            bpzustmp.Anzahl = oss.Anzahl;
                                        }

                                        bpzustmp.KontoId = zls.KontoId;
                                        // Total is quantity × channel unit price; for example, 6 ×
                                        // 4.0 = 24.0.
                                        bpzustmp.GPreis = bpzustmp.Anzahl * oss.Betrag;
                                        bpzustmp.EPreis = oss.Betrag;
                                        bpzustmp.Beschreibung1 = zlmapping.ExtBez;
                                        // MIN_DATE_VALUE marks a date the channel did not send;
                                        // the occupancy's arrival or departure, with its fixed
                                        // time, is used instead.
                                        if (oss.Von.Equals(Constants.MIN_DATE_VALUE))
                                        {
                                            bpzustmp.Von = bs.Von;
                                        }
                                        else
                                        {
                                            bpzustmp.Von = oss.Von;
                                        }
                                        if (oss.Bis.Equals(Constants.MIN_DATE_VALUE))
                                        {
                                            bpzustmp.Bis = bs.Bis;
                                        }
                                        else
                                        {
                                            bpzustmp.Bis = oss.Bis;
                                        }
                                        bpzustmp.ManuellerPreis = true;
                                        bpzustmp.Status = 0;
                                        bpzustmp.PreiseinheitId = zls.PreiseinheitId;
                                        bpzustmp.Buchungid = b.Id;
                                        bpzustmp.Lastchange = DateTime.Now;
                                        // Lastchangeuser is taken from m_f.m_userinfo.Id here,
                                        // while the other records in this method use 0.
                                        bpzustmp.Lastchangeuser = m_f.m_userinfo.Id;

                                        // The extra is saved with the unit's mandant passed
                                        // separately from the struct.
                                        buszBean.save(bpzustmp, bs.Mandantid);
                                    }
                                    else
                                    {
                                        // A mapping that points to a missing extra service only
                                        // warns; the rest of the booking is kept.
                                        MessageBox.Show(string.Format("Die Zusatzleistung mit Id {0} wurde nicht gefunden und kann daher nicht automatisch gebucht werden!", zlmapping.ZLeistungid), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("Die Zusatzleistung {0} (Berechnung: {1}) wurde nicht gemappt und kann daher nicht automatisch gebucht werden!", oss.Bezeichnung, oss.Berechnung), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }

                // After all units are processed, a modal dialog opens for each saved occupancy Id,
                // one after another; the next opens only when the previous closes.
                foreach (int bid in buchungsIds)
                {
                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                    lb.load(bid);
                    lb.ShowDialog();
                }

                // Reached even when some saves inside the loop failed.
                return ret;
            }
            else
            {
                // Nothing was saved on this path, so false tells the caller the booking was not
                // entered.
                ret = false;
                MessageBox.Show("Buchung konnte nicht automatisch eingetragen werden, da nicht genügend freie Einheiten zur Verfügung stehen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            return ret;
        }//doAutoBuchungDRATATRA

    }//class
}//namespace
