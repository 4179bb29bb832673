/*
 * Decides whether a Belegung may be cancelled and, if so, cancels it. The query helpers each read
 * database state for one Belegung: the check-in and check-out flags, a billing state derived from
 * the status of price details and extra services, and whether every position of its booking is
 * paid. StornierenWork calls all of them first. Only if none blocks it does it ask the user, then
 * mark the booking, its positions and Belegungen as cancelled, soft-delete price details, prices
 * and extra services, and write a history entry. Each helper creates its own bean objects from the
 * database that is passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public class BuchungUtils
    {
        /// <summary>
        /// True only when the Belegung's CheckedIn flag is exactly 1; any other value counts as not
        /// checked in.
        /// </summary>
        public static bool isEingecheckt(database db, int dBelegungId)
        {
            BelegungenStruct                    belStruct;

            BelegungenBean belBean = new BelegungenBean(db);
            belStruct = belBean.getBelegung(dBelegungId);
            return (belStruct.CheckedIn == 1);
        }

        /// <summary>
        /// True only when CheckedOut is exactly 1; StornierenWork treats this the same as a
        /// check-in.
        /// </summary>
        public static bool isAusgecheckt(database db, int dBelegungId)
        {
            BelegungenStruct                    belStruct;

            BelegungenBean belBean = new BelegungenBean(db);
            belStruct = belBean.getBelegung(dBelegungId);
            return (belStruct.CheckedOut == 1);
        }

        /// <summary>
        /// Returns one of the Constants billing states, or 0 when the Belegung has no booking
        /// positions. Open items (status 0) and billed items (status 2) are collected over the
        /// price details of all the Belegung's positions and over the extra services of the booking
        /// reached through the first position.
        /// </summary>
        public static int isAbgerechnet(database db, int dBelegungId)
        {
            int                                 iRet = 0;

            BuchungposBean buchBean = new BuchungposBean(db);
            List<BuchungposStruct> vBuchungPositionen = buchBean.getBuchungposFromBelegungid(dBelegungId);

            if (vBuchungPositionen.Count > 0)
            {
                BuchungenBean buchungenBean = new BuchungenBean(db);
                BuchungenStruct buchungStruct = buchungenBean.getBuchung(vBuchungPositionen[0].Buchungid);

                BuchungposPreisdetailsBean buchPosDetailbean    = new BuchungposPreisdetailsBean(db);
                // bRetBPPD records a status-2 item and bRetBPPD1 a status-0 item; bAllInvoice
                // stays true only while no price detail row has been seen at all.
                bool                                bRetBPPD        = false;
                bool                                bRetBPPD1 = false;
                bool                                bAllInvoice     = true;
                List<BuchungposZusatzleistungenStruct>   vBZs;

                for (int i = 0; i < vBuchungPositionen.Count; i++)
                {
                  
                    // The false argument is passed through to the bean, which decides the
                    // filtering.
                    List<BuchungposPreisdetailsStruct> vBPPDs = buchPosDetailbean.getBuchungposPreisdetailsFromBuchposid(vBuchungPositionen[i].Id, false);
                    for (int j = 0; j < vBPPDs.Count; j++)
                    {
                        bAllInvoice = false;
                        if (vBPPDs[j].Status == 0)
                        {
                            bRetBPPD1 = true;
                        }
                        else
                        {
                            if (vBPPDs[j].Status == 2)
                            {
                                bRetBPPD = true;
                            }
                        }
                    }
                    
                 
                }

                // buchungpos_zusatzleistungen
                BuchungposZusatzleistungenBean bzLeistungenBean = new BuchungposZusatzleistungenBean(db);
                // Extra services are read per booking, not per Belegung, and the false flag
                // includes both STATUS_GUELTIG and STATUS_VERRECHNET rows.
                vBZs = bzLeistungenBean.getBuchungposZusatzleistungenFromBuchungid(vBuchungPositionen[0].Buchungid, false);
                for (int i = 0; i < vBZs.Count; i++)
                {
                    if (vBZs[i].Status == 0)
                    {
                        bRetBPPD1 = true;
                    }
                    else
                    {
                        if (vBZs[i].Status == 2)
                        {
                            bRetBPPD = true;
                        }
                    }
                }

                // No extra services and no price details gives NICHT_ABGERECHNET, only open items
                // also gives NICHT_ABGERECHNET, and only status-2 items gives
                // KOMPLETT_ABGERECHNET. Anything else gives TEILWEISE_ABGERECHNET, for example one
                // detail at 0 and one at 2, or rows with neither status.
                if (vBZs.Count == 0 && bAllInvoice)
                {
                    iRet = Constants.NICHT_ABGERECHNET;
                }
                else
                {
                    if (bRetBPPD1 && !bRetBPPD)
                    {
                        iRet = Constants.NICHT_ABGERECHNET;
                    }
                    else
                    {
                        if (bRetBPPD && !bRetBPPD1)
                        {
                            iRet = Constants.KOMPLETT_ABGERECHNET;
                        }
                        else
                        {
                            iRet = Constants.TEILWEISE_ABGERECHNET;
                        }
                    }
                }
            }
          
            return iRet;
        }

        /// <summary>
        /// Checks payment for the whole booking: the first position of the Belegung supplies the
        /// Buchungid, and every position of that booking is tested. Returns false when the Belegung
        /// has no positions, and stops at the first unpaid position.
        /// </summary>
        public static bool isAllBezahlt(database db, int dBelegungId)
        {
            bool                                bRet = true;
        
           
            BuchungposBean buchBean = new BuchungposBean(db);
            List<BuchungposStruct> vBuchungPositionen = buchBean.getBuchungposFromBelegungid(dBelegungId);
            if ( vBuchungPositionen.Count > 0)
            {
                vBuchungPositionen = buchBean.getBuchungposFromBuchungid(vBuchungPositionen[0].Buchungid);
                foreach (BuchungposStruct buchungposStruct in vBuchungPositionen)
                {
                    if (!BuchungposPreisdetailsBean.isBezahlt(db, buchungposStruct.Id))
                    {
                        bRet = false;
                        break;
                    }

                }
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Returns true only when the cancellation ran and the final save of the Belegung
        /// succeeded; a blocked cancellation or a No answer returns false. With bAlle every
        /// position of the booking is cancelled, otherwise only the positions of dBelId.
        /// </summary>
        public static bool StornierenWork(database db, int dBelId, bool bAlle, int dUserId)
        {
            bool                                bRet            = false;
            bool                                bWillDelete     = true;
            bool                                bRechnungBezahlt;

            // Any of these blocks the cancellation: a billing state other than NICHT_ABGERECHNET,
            // a fully paid booking, a check-in or a check-out.
            bRechnungBezahlt = isAllBezahlt(db, dBelId);
            if (isAbgerechnet(db,dBelId) != Constants.NICHT_ABGERECHNET || bRechnungBezahlt)
            {
                bWillDelete = false;            
            }
            if (isEingecheckt(db, dBelId))
            {
                bWillDelete = false;
            }
            if (isAusgecheckt(db, dBelId))
            {
                bWillDelete = false;
            }

            // hole die buchung
            BuchungenBean                       bBean = new BuchungenBean(db);
            BuchungenStruct                     bStruct;

            BuchungposBean                      buchungposBean  = new BuchungposBean(db);
            List<BuchungposStruct>              vBPs            = buchungposBean.getBuchungposFromBelegungid(dBelId);
            int                                 iBuchungId      = 0;
            int                                 iGastId         = 0;
            // The booking id and the guest id for the history entry come from the first position.
            // Both stay 0 when the Belegung has no positions.
            if (vBPs != null  && vBPs.Count > 0)
            {
                iBuchungId  = vBPs[0].Buchungid;

                bStruct = bBean.getBuchung(iBuchungId);
                if (bStruct != null)
                {
                    iGastId = bStruct.GastId;
                }

                // und jetzt die gueltigen zusatzleistungen holen und pruefen, ob sie schon einer rechnung zugeordnet sind
                BuchungposZusatzleistungenBean  bzlBean = new BuchungposZusatzleistungenBean(db);
                // The true flag limits the check to STATUS_GUELTIG extra services; one already
                // carrying a RechKopfId greater than 0 blocks the cancellation.
                List<BuchungposZusatzleistungenStruct> vBZLs = bzlBean.getBuchungposZusatzleistungenFromBuchungid(iBuchungId, true);
                foreach (BuchungposZusatzleistungenStruct b in vBZLs)
                {
                    if (b.RechKopfId > 0)
                    {
                        bWillDelete = false;
                        break;
                    }
                }
            }
            

            if (bWillDelete)
            {
                string message = "Soll die Buchung wirklich storniert werden? Falls Zusatzleistungen in der Buchung vorhanden sind werden diese ebenfalls gelöscht!";
                if (bAlle)
                {
                    message = "Sollen die Buchungen wirklich storniert werden? Falls Zusatzleistungen in den Buchungen vorhanden sind werden diese ebenfalls gelöscht!";
 
                }
                // Button2 makes No the default answer, so pressing Enter does not cancel.
                if (MessageBox.Show(message, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool                        bStornoBuchung = true;

                    // With bAlle the loop works on all positions of the booking instead of only
                    // the Belegung's own.
                    if (bAlle)
                    {
                        vBPs    = buchungposBean.getBuchungposFromBuchungid(iBuchungId);
                    }
                    else
                    {
                        List<BuchungposStruct>   h = buchungposBean.getBuchungposFromBuchungid(iBuchungId);
                        // Example: a booking with three positions, of which this Belegung holds
                        // one, gives 3 > 1, so the booking header stays active.
                        if (h.Count > vBPs.Count)
                        {
                            // dann sind mehrere bup und wir wollen nur 1 Position stornieren, also auf jeden Fall kein Buchungstorno
                            bStornoBuchung    = false;
                        }
                    }
                    BelegungenBean  belBean     = new BelegungenBean(db);
                    BelegungenStruct belStruct  = null;

                    foreach (BuchungposStruct buchungposStruct in vBPs)
                    {
                        // The booking header is cancelled once, on the first position whose
                        // booking is found. Resetting the flag stops later positions from saving
                        // it again.
                        if (bStornoBuchung)
                        {
                            // Buchung auf storniert setzen 
                            bStruct = bBean.getBuchung(buchungposStruct.Buchungid);
                            if (bStruct != null)
                            {
                                bStruct.Storniert   = DateTime.Now;
                                bStruct.Stornogrund = "X";
                                bStruct.Stornouser  = dUserId;
                                bStruct.Status      = 1;
                                bBean.save(bStruct, bStruct.Id);

                                bStornoBuchung      = false;
                            }
                        }

                        // jetzt die Buchung Stornieren
                        buchungposStruct.Storniert   = DateTime.Now;
                        buchungposStruct.Stornogrund = "X";
                        buchungposStruct.Stornouser  = dUserId;
                        buchungposStruct.Status      = 1;
                        buchungposBean.save(buchungposStruct, buchungposStruct.Id);
                        // Price details and prices of the position are removed through static
                        // helpers that record the user id.
                        BuchungposPreisdetailsBean.deleteOnBuchposid(db, buchungposStruct.Id, dUserId);
                
                        BuchposPreiseBean.deleteOnBuchposid(db, buchungposStruct.Id, dUserId);
                
                
                        // jetzt die Zusatzleistungen stornieren
                        if (buchungposStruct.Belegungid > 0)
                        {
                            // A position linked to a Belegung removes the extra services of that
                            // Belegung. A position with Belegungid 0 removes every extra service
                            // of the booking.
                            BuchungposZusatzleistungenBean.deleteOnBelegungid(db, buchungposStruct.Belegungid, dUserId);
                        }
                        else
                        {
                            BuchungposZusatzleistungenBean.deleteOnBuchungid(db, buchungposStruct.Buchungid, dUserId);
                        }
                        // Jetzt die Belegung auf Storniert setzen...
                        belStruct = belBean.getBelegung(buchungposStruct.Belegungid);
                        if (belStruct != null)
                        {
                            belStruct.Status            = 1;
                            belStruct.Lastchangeuser    = dUserId;
                            belStruct.Lastchange        = DateTime.Now;
                            // The two DateTime.MinValue arguments are passed to the bean's save,
                            // which decides what they mean.
                            belBean.save(belStruct, belStruct.Id, DateTime.MinValue, DateTime.MinValue);
                        }
                    }
               
                    // jetzt die Belegung auf Storniert setzen...
                    belStruct = belBean.getBelegung(dBelId);
                    // The Belegung dBelId is saved again after the loop, and only this save's
                    // result is returned.
                    belStruct.Status            = 1;
                    belStruct.Lastchangeuser    = dUserId;
                    belStruct.Lastchange        = DateTime.Now;
                    bRet = belBean.save(belStruct, belStruct.Id, DateTime.MinValue, DateTime.MinValue);
                    // Jetzt Historieneintrag zur Stornierung
                    if (belStruct.Reservierung == 1)
                    {
                        // Reservierung == 1 records a cancelled reservation; any other value
                        // records a cancelled booking.
                        HistorieBean.fireReservierungStorniert(db, belStruct.Mandantid, iGastId,
                            dBelId, dUserId);
                    }
                    else
                    {
                        HistorieBean.fireBuchungStorniert(db, belStruct.Mandantid, iGastId,
                            dBelId, dUserId);
                    }
                }
            }
            else
            {
                // One message covers every blocking condition, and the method then returns false.
                MessageBox.Show("Buchung wurde bereits eingecheckt, ausgechecket oder ganz oder teilweise abgerechnet und kann daher nicht storniert werden! Stornieren Sie die Rechnung bevor Sie die Buchung stornieren!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }


            return bRet;
        }


    }
}
