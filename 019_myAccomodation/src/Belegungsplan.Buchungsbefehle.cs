/*
 * Ribbon command and control handlers for the Belegungsplan form act on the timeline item held in
 * currentTLI or on the guest search panel. Each timeline command turns the item's bound data row
 * into a Belegung id. From there it walks the beans from Belegung to Buchung positions, to price
 * details or additional services, and on to invoice heads. Along the way it toggles check-in,
 * check-out and reservation flags, opens the last stored document, or opens the payment dialog.
 * Most handlers that change a Belegung save it through BelegungenBean and then call
 * aktualisiereTerminplan so the timeline shows the change. The guest search is debounced by
 * timerGasteingabe. Clicking a result places three link labels over empty list columns, and these
 * carry the guest id to the handlers that follow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DatabaseHandling;

namespace myAccomodation
{
    public partial class Belegungsplan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Toggles check-in for every Belegung of the Buchung that the clicked item belongs to. The
        /// new state is the inverse of the clicked Belegung's CheckedIn and is applied to all of
        /// them: if the clicked one has CheckedIn 1, each Belegung of that Buchung gets 0.
        /// </summary>
        private void btnEincheckenAlle_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            // The handler works on the item in the form field currentTLI; an item with no bound
            // data row has no Belegung to act on, so nothing happens.
            if (currentTLI.DataRow == null)
                return;

            // The timeline's DataRow is a DataRowView, and its underlying typed row carries the
            // Belegung id in pid.
            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BelegungenBean bbean = new BelegungenBean(m_db);
            BelegungenStruct x = bbean.getBelegung(belegungId);
            // Only 0 or 1 results: a stored 1 becomes 0, and any other stored value becomes 1.
            int dNewCheckIn = 0;
            if (x.CheckedIn == 1)
                dNewCheckIn = 0;
            else
                dNewCheckIn = 1;

            BuchungposBean bpbean = new BuchungposBean(m_db);
            BuchungenBean bbean2 = new BuchungenBean (m_db);
            LeistungseinheitBean einheitenBean = new LeistungseinheitBean(m_db);

            List<BuchungposStruct> col2 = new List<BuchungposStruct>();
            // The Belegung's own positions serve only to find its Buchung; the first position's
            // Buchungid is used. If the Belegung has no position, nothing is changed and the plan
            // is not refreshed.
            col2 = bpbean.getBuchungposFromBelegungid(belegungId);
            if (col2.Count > 0) 
            {
                // Re-fetches the positions by Buchung, so the loop covers every Belegung of that
                // booking, including the clicked one.
                col2 = bpbean.getBuchungposFromBuchungid(col2[0].Buchungid);
                foreach (BuchungposStruct myitem in col2) 
                {
                    BelegungenStruct b1 = bbean.getBelegung(myitem.Belegungid);
                    LeistungseinheitStruct l0 = einheitenBean.getEinheit (b1.Leistungseinheitid);
                    // The same target value goes to every Belegung, whatever its own state was
                    // before.
                    b1.CheckedIn = dNewCheckIn;
                    if (b1.CheckedIn == 1) 
                    {
                        // The check-in time is set on each check-in toggle, before the counter
                        // handling below.
                        b1.CheckInDatum = System.DateTime.Now;

                        // Counter and power-unit handling runs only when m_f.useBAOS is set;
                        // otherwise only the flag, date, save and history run.
                        if (m_f.useBAOS) 
                        {
                            double val = m_f.getZaehlerwert(b1.Leistungseinheitid);
                            // getZaehlerwert returning -1 is taken as "no reading", and the whole
                            // counter and unlock block is then skipped for this unit.
                            if (val != -1)
                            {   
                                bool updateChecking = true;
                                // CheckInDatum was set to the current time above, so in effect the
                                // question comes up whenever a counter reading above zero is
                                // already stored. Its default button is No.
                                if (!(b1.CheckInDatum.Equals(DateTime.MinValue) == true || 
                                    b1.CheckInZaehlerstand <= 0)) 
                                {
                                    if (MessageBox.Show("Es wurde bereits vorher ein wieder rückgänig gemachter Check-In durchgeführt. Dabei wurde bereits CheckIn-Zeitpunkt und ein Zählerstand registriert. Wollen Sie die Werte mit diesem Check-In neu setzen?",
                                        "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                                        updateChecking = false;
                                    }
                                }
                                // The reading is overwritten unless the user chose No above.
                                if (updateChecking) {
                                    b1.CheckInZaehlerstand = val;
                                }

                                // When the unit's power is off, the user is offered to switch it
                                // on. isStromAktiv is queried again after switching so the message
                                // reports the actual state, not the request.
                                if (!m_f.isStromAktiv(b1.Leistungseinheitid)) 
                                {
                                    if (MessageBox.Show(string.Format("Soll die hinterlegte Zählereinheit von Einheit {0} freigeschaltet werden?", l0.Nummer),
                                        "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                                            m_f.stromSauleSchalten(b1.Leistungseinheitid, true);
                                            // Success and failure are both reported with the
                                            // caption "Fehler"; only the icon differs.
                                            if (!m_f.isStromAktiv(b1.Leistungseinheitid))
                                                MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} konnte nicht freigeschaltet werden!", l0.Nummer),
                                                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                            else
                                                MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} wurde freigeschaltet!", l0.Nummer),
                                                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else {
                                    MessageBox.Show(string.Format("Achtung, die Zählereinheit von Einheit {0} ist bereits freigeschaltet!", l0.Nummer),
                                        "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                    else 
                    {
                        // Undoing a check-in offers to lock the unit if it is still active, then
                        // re-reads the state to report the result.
                        if (m_f.useBAOS) 
                        {
                            if (m_f.isStromAktiv(b1.Leistungseinheitid)) 
                            {
                                if (MessageBox.Show(string.Format("Soll die hinterlegte Zählereinheit von Einheit {0} gesperrt werden?", l0.Nummer),
                                    "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) 
                                {
                                    m_f.stromSauleSchalten(b1.Leistungseinheitid, false);
                                    if (m_f.isStromAktiv(b1.Leistungseinheitid))
                                        MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} konnte nicht gesperrt werden!", l0.Nummer),
                                            "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    else
                                        MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} wurde gesperrt!", l0.Nummer),
                                            "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                    // Saved with MinValue for both date arguments, as the other status toggles do;
                    // the Von/Bis range is passed only in the reservation-date and blocker
                    // handlers.
                    bbean.save(b1, b1.Id, System.DateTime.MinValue, System.DateTime.MinValue);

                    BuchungenStruct buchung;
                    buchung = bbean2.getBuchung(myitem.Buchungid);
                    // An arrival history entry is written for each Belegung on every run, whether
                    // check-in was set or undone.
                    HistorieBean.fireGastAngereist(m_db, b1.Mandantid, buchung.GastId, b1.Id, m_f.m_userinfo.Id);
                }

                aktualisiereTerminplan();
            }
        }

        /// <summary>
        /// Resolves the Buchung of the clicked Belegung and hands the toggle to doCheckOUTAll.
        /// Nothing happens if the Belegung has no position.
        /// </summary>
        private void btnAuscheckenAlle_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BelegungenBean bbean = new BelegungenBean(m_db);
            BelegungenStruct x = bbean.getBelegung(belegungId);
            // Same inversion as for check-in: a stored CheckedOut of 1 gives 0, and any other
            // value gives 1.
            int dNewCheckOut = 0;
            if (x.CheckedOut == 1)
                dNewCheckOut = 0;
            else
                dNewCheckOut = 1;

            BuchungposBean bpbean = new BuchungposBean(m_db);
            List<BuchungposStruct> col2 = new List<BuchungposStruct>();
            col2 = bpbean.getBuchungposFromBelegungid(belegungId);
            if (col2.Count > 0)
            {
                // As with check-in, only the first position's Buchungid is used to pick the
                // booking.
                doCheckOUTAll (col2[0].Buchungid, dNewCheckOut);
            }
        }

        /// <summary>
        /// Applies dNewCheckOut (0 or 1) to every Belegung of Buchung dBuchungId. It handles
        /// counters and power units when m_f.useBAOS is set, saves each one, writes a departure
        /// history entry, sets the guest flag, and refreshes the plan once at the end.
        /// </summary>
        private void doCheckOUTAll(int dBuchungId, int dNewCheckOut)
        {   
            GastdatenBean gaesteBean = new GastdatenBean(m_db);
            BuchungenBean bbean2 = new BuchungenBean(m_db);
            BelegungenBean bbean = new BelegungenBean(m_db);
            BuchungposBean bpbean = new BuchungposBean(m_db);
            // An empty position list still reaches aktualisiereTerminplan below, so the plan is
            // refreshed even when nothing changed.
            List<BuchungposStruct> col2 = bpbean.getBuchungposFromBuchungid(dBuchungId);

            foreach (BuchungposStruct myitem in col2)
            {
                BelegungenStruct b1 = bbean.getBelegung(myitem.Belegungid);
                LeistungseinheitBean einheitenBean = new LeistungseinheitBean(m_db);
                LeistungseinheitStruct l0 = einheitenBean.getEinheit(b1.Leistungseinheitid);
                // On check-out the date and, when available, the end counter reading are stored;
                // on undo they are left as they were.
                b1.CheckedOut = dNewCheckOut;
                if (b1.CheckedOut == 1)
                {
                    b1.CheckOutDatum = System.DateTime.Now;
                    if (m_f.useBAOS)
                    {
                        double val = m_f.getZaehlerwert(b1.Leistungseinheitid);
                        // A reading of -1 leaves CheckOutZaehlerstand unchanged, but the lock
                        // offer below still runs.
                        if (val != -1)
                            b1.CheckOutZaehlerstand = val;

                        // Offers to lock a unit that is still active, then re-reads the state so
                        // the message reflects whether the lock worked.
                        if (m_f.isStromAktiv(b1.Leistungseinheitid))
                        {
                            if (MessageBox.Show(string.Format("Soll die hinterlegte Zählereinheit von Einheit {0} gesperrt werden?", l0.Nummer),
                                "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                m_f.stromSauleSchalten(b1.Leistungseinheitid, false);
                                if (m_f.isStromAktiv(b1.Leistungseinheitid))
                                    MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} konnte nicht gesperrt werden!", l0.Nummer),
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                else
                                    MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} wurde gesperrt!", l0.Nummer),
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
                else
                {
                    if (m_f.useBAOS)
                    {
                        // Undoing a check-out offers to unlock a locked unit, mirroring the
                        // check-in path.
                        if (!m_f.isStromAktiv(b1.Leistungseinheitid))
                        {
                            if (MessageBox.Show(string.Format("Aktuell ist die hinterlegte Zählereinheit von Einheit {0} gesperrt, soll Sie freigeschaltet werden?", l0.Nummer),
                                "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                m_f.stromSauleSchalten(b1.Leistungseinheitid, true);
                                if (!m_f.isStromAktiv(b1.Leistungseinheitid))
                                    MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} konnte nicht freigeschaltet werden!", l0.Nummer),
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                else
                                    MessageBox.Show(string.Format("Die Zählereinheit von Einheit {0} wurde freigeschaltet!", l0.Nummer),
                                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
                // The Belegung is saved after any prompts, so cancelling a prompt does not stop
                // the flag from being saved.
                bbean.save(b1, b1.Id, System.DateTime.MinValue, System.DateTime.MinValue);

                BuchungenStruct buchung;
                buchung = bbean2.getBuchung(myitem.Buchungid);
                HistorieBean.fireGastAbgereist(m_db, b1.Mandantid, buchung.GastId, b1.Id, m_f.m_userinfo.Id);

                // Runs for each position in both directions, with the Belegung's start date Von as
                // the second argument.
                gaesteBean.setGastFlag(buchung.GastId, b1.Von);
            }

            // A single refresh after the loop avoids redrawing the plan once per Belegung.
            aktualisiereTerminplan();
        }

        /// <summary>
        /// Sets the clicked Belegung to a reservation, but only when it is not already one, has
        /// neither check-in nor check-out, and is not yet billed. Otherwise a message explains why
        /// the change was refused.
        /// </summary>
        private void btnReservierung_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BelegungenBean bbean = new BelegungenBean(m_db);
            BelegungenStruct x = bbean.getBelegung(belegungId);
            // Nothing changes when Reservierung is already non-zero, but the record is still saved
            // and the plan refreshed below.
            if (x.Reservierung == 0) 
            {
                if (x.CheckedIn == 0 && x.CheckedOut == 0) 
                {
                    // BuchungUtils.isAbgerechnet must report Constants.NICHT_ABGERECHNET; any
                    // other result blocks the change.
                    if (BuchungUtils.isAbgerechnet (m_db, belegungId) == Constants.NICHT_ABGERECHNET) {
                        x.Reservierung = 1;
                    }
                    else {
                        MessageBox.Show (
                            "Es ist ein Abrechnung vorhanden, Statusänderung als Reservierung deshalb nicht möglich!",
                            "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else 
                {
                    MessageBox.Show ("Es ist ein Check-IN / Check-OUT vorhanden, Statusänderung als Reservierung deshalb nicht möglich!", 
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // Runs on every path, including refusals, so an unchanged Belegung is written back
            // too.
            bbean.save(x, x.Id, System.DateTime.MinValue, System.DateTime.MinValue);
            aktualisiereTerminplan();
        }

        /// <summary>
        /// Turns a reservation into a fixed booking by clearing Reservierung from 1 to 0; any other
        /// value is saved as it is.
        /// </summary>
        private void btnFesteBuchung_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BelegungenBean bbean = new BelegungenBean(m_db);
            BelegungenStruct x = bbean.getBelegung(belegungId);
            if (x != null)
            {
                // Only the value 1 is reset; the Belegung is saved and the plan refreshed in
                // either case.
                if (x.Reservierung == 1)
                    x.Reservierung = 0;
                bbean.save(x, x.Id, System.DateTime.MinValue, System.DateTime.MinValue);
                aktualisiereTerminplan();
            }
        }

        /// <summary>
        /// Opens the last document stored for the clicked Belegung's booking in the document
        /// editor. The booking is the Buchung of the Belegung's first position.
        /// </summary>
        private void btnSchriftverkehrBestaetigung_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BuchungposBean bpbean = new BuchungposBean(m_db);
            // With no position, no booking and no document can be found, so the handler ends
            // silently.
            List<BuchungposStruct> col2 = bpbean.getBuchungposFromBelegungid(belegungId);
            if (col2.Count > 0)
            {
                BuchungenBean bbean = new BuchungenBean(m_db);
                BuchungenStruct b = bbean.getBuchung(col2[0].Buchungid);
                if (b != null)
                {
                    SchriftverkehrBean sv = null;
                    ParameterBean pb = new ParameterBean(m_db);
                    // The parameter "usedokdb" with the exact value "ja" selects the true flag for
                    // the SchriftverkehrBean constructor; a missing parameter or any other value
                    // selects false.
                    ParameterStruct p = pb.get("usedokdb");
                    if (p != null && p.Wert.Equals("ja"))
                        sv = new SchriftverkehrBean(m_db, true);
                    else
                        sv = new SchriftverkehrBean(m_db, false);
                    // Documents are looked up by the reference type "bb" and the booking id; only
                    // the last one is opened.
                    SchriftverkehrStruct sv2 = sv.getLastDocumentOnRefId ("bb", b.Id);
                    if (sv2 != null) 
                    {
                        // The document body is read separately from column docdata of table
                        // schriftverkehr by the document's id.
                        dbfield[] returnValue = sv.m_db.aSelectSQL(string.Format(
                            "select docdata from schriftverkehr where id = {0}", sv2.Id));
                        if (returnValue != null) 
                        {
                            // The editor is built for the found document record and shown before
                            // its text control is filled.
                            SchriftverkehrEditor sve = new SchriftverkehrEditor (m_db,m_f,sv2);
                            sve.getDocumentHandling();
                            sve.Show();
                            // Only the first field of the query result is used; its value is
                            // loaded as bytes in the text control's internal Unicode format.
                            sve.getTextControl().Load (returnValue[0].getValue() as byte[], TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the invoice heads reached from the clicked Belegung's price details, then opens
        /// the stored document of the first head for which one exists.
        /// </summary>
        private void btnSchriftverkehrRechnung_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row)((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            Hashtable zTable = new Hashtable();

            BuchungposBean bpbean = new BuchungposBean(m_db);
            BuchungposPreisdetailsBean bppbean = new BuchungposPreisdetailsBean(m_db);
            RechposBean rpbean = new RechposBean(m_db);

            // Path per Belegung: positions, then price details of each position, then invoice
            // positions of each price detail, then Rechkopfid.
            List<BuchungposStruct> col2 = bpbean.getBuchungposFromBelegungid(belegungId);
            if (col2.Count > 0)
            {
                foreach (BuchungposStruct bposmember in col2)
                {
                    List<BuchungposPreisdetailsStruct> colBppd = bppbean.getBuchungposPreisdetailsFromBuchposid (bposmember.Id, false);
                    foreach (BuchungposPreisdetailsStruct bppdmember in colBppd) 
                    {
                        List<RechposStruct> colRp = rpbean.getRechpositionenOnPreisdetailsId(bppdmember.Id);
                        foreach (RechposStruct rpmember in colRp) 
                        {
                            // The hashtable serves as a set of head ids, with key and value both
                            // the id. Heads reached through several price details are kept once.
                            if (!zTable.ContainsKey(rpmember.Rechkopfid) )
                                zTable.Add (rpmember.Rechkopfid, rpmember.Rechkopfid);
                        }
                    }
                }
            }

            // No invoice head found means no document to open, and the handler ends without a
            // message.
            if (zTable.Count > 0) 
            {
                RechkopfBean rkbean = new RechkopfBean (m_db);

                SchriftverkehrBean sv = null;
                ParameterBean pb = new ParameterBean(m_db);
                ParameterStruct p = pb.get("usedokdb");
                if (p != null && p.Wert.Equals("ja"))
                    sv = new SchriftverkehrBean(m_db, true);
                else
                    sv = new SchriftverkehrBean(m_db, false);

                foreach (DictionaryEntry item in zTable)
                {
                    RechkopfStruct rkItem = rkbean.getRechkopf ((int)item.Value);

                    SchriftverkehrStruct sv2 = null; 
                    // SvUseReId 1 means the document is stored under the head's own id with 0 as
                    // the second key. Otherwise it is stored under invoice number and
                    // Ausfertigung.
                    if (rkItem.SvUseReId == 1) 
                    {
                        // Looked up by the "re" reference type for invoices.
                        sv2 = sv.getLastDocumentOnRefIds ("re", rkItem.Id, 0);
                    }
                    else 
                    {
                        // Example: Rechnr 1042 with Ausfertigung 2 finds the last "re" document
                        // stored under keys 1042 and 2.
                        sv2 = sv.getLastDocumentOnRefIds ("re", rkItem.Rechnr, rkItem.Ausfertigung);
                    }

                    if (sv2 != null) 
                    {
                        dbfield[] returnValue = sv.m_db.aSelectSQL(string.Format(
                            "select docdata from schriftverkehr where id = {0}", sv2.Id));
                        // A null document body stops the search over all heads instead of trying
                        // the next one.
                        if (returnValue == null)
                            break;

                        SchriftverkehrEditor sve = new SchriftverkehrEditor (m_db,m_f,sv2);
                        sve.getDocumentHandling();
                        sve.Show();
                        sve.getTextControl().Load (returnValue[0].getValue() as byte[], TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                        // Only one document is opened: the first found in the hashtable's
                        // enumeration order, which is not sorted.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the payment dialog for the clicked item; the bezahlt command below does exactly
        /// the same.
        /// </summary>
        private void btnZahlungErfassen_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;
            doZahlungErfassen();
        }

        /// <summary>
        /// Shares doZahlungErfassen with the payment entry command, so both buttons lead to the
        /// same dialog.
        /// </summary>
        private void btnBezahlt_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Janus.Windows.TimeLine.TimeLineItem mytli = (Janus.Windows.TimeLine.TimeLineItem)e.Command.Tag;

            if (currentTLI.DataRow == null)
                return;
            doZahlungErfassen();
        }

        /// <summary>
        /// Collects every invoice head tied to the clicked Belegung, through price details and
        /// through the booking's additional services, and opens the payment dialog modally for that
        /// set. Callers must check currentTLI.DataRow for null first, since it is cast here without
        /// a check.
        /// </summary>
        private void doZahlungErfassen()
        {
            belegungsplanDataSet.DataTable1Row xrow = (belegungsplanDataSet.DataTable1Row) ((DataRowView) (currentTLI.DataRow)).Row;
            string id = xrow.id;
            int belegungId = xrow.pid;

            BuchungposBean bpbean = new BuchungposBean(m_db);
            BuchungposPreisdetailsBean bppbean = new BuchungposPreisdetailsBean(m_db);
            BuchungposZusatzleistungenBean bpzbean = new BuchungposZusatzleistungenBean(m_db);
            RechposBean rpbean = new RechposBean(m_db);

            Hashtable zTable = new Hashtable();

            // No positions means an empty set and no dialog.
            List<BuchungposStruct> col2 = bpbean.getBuchungposFromBelegungid(belegungId);
            if (col2.Count > 0)
            {
                foreach (BuchungposStruct bposmember in col2)
                {
                    List<BuchungposPreisdetailsStruct> colBppd = bppbean.getBuchungposPreisdetailsFromBuchposid (bposmember.Id, false);
                    foreach (BuchungposPreisdetailsStruct bppdmember in colBppd) 
                    {
                        List<RechposStruct> colRp = rpbean.getRechpositionenOnPreisdetailsId(bppdmember.Id);
                        foreach (RechposStruct rpmember in colRp) 
                        {
                            if (!zTable.ContainsKey(rpmember.Rechkopfid) )
                                zTable.Add (rpmember.Rechkopfid, rpmember.Rechkopfid);
                        }
                    }
                    // Additional services belong to the Buchung, not to the position. With several
                    // positions in the same booking they are read again each time, and the
                    // hashtable drops the repeated head ids.
                    List<BuchungposZusatzleistungenStruct> colBpz = bpzbean.getBuchungposZusatzleistungenFromBuchungid(bposmember.Buchungid, false);
                    foreach (BuchungposZusatzleistungenStruct bpzmember in colBpz)
                    {
                        List<RechposStruct> colRp = rpbean.getRechpositionenOnZusatzleistungId(bpzmember.Id);
                        foreach (RechposStruct rpmember in colRp) 
                        {
                            // Adds a head only if it is not yet in the set; Hashtable.Add would
                            // throw on a duplicate key.
                            if (!zTable.ContainsKey(rpmember.Rechkopfid) )
                                zTable.Add (rpmember.Rechkopfid, rpmember.Rechkopfid);
                        }
                    }
                }
            }

            // The Zahlung dialog receives the whole hashtable of head ids and is shown modally;
            // with no heads it is not shown.
            if (zTable.Count > 0) 
            {
                Zahlung z = new Zahlung (m_f,m_db, zTable);
                z.ShowDialog();
            }
        }
        #region Methoden

        /// <summary>
        /// Writes the reservation end date typed into tbReservierungBis to the Belegung whose id is
        /// in the box's Tag, when the box loses focus.
        /// </summary>
        private void tbReservierungBis_TextBox_Leave(object sender, EventArgs e)
        {
            try 
            {
                // The Tag must hold a boxed int Belegung id; the cast fails for any other content.
                int belegungId = (int) (tbReservierungBis.Tag);

			    BelegungenBean bbean = new BelegungenBean(m_db);
                BelegungenStruct x = bbean.getBelegung(belegungId);

                // An empty box clears the date by storing DateTime.MinValue; other text is parsed
                // with the current culture.
                if (tbReservierungBis.TextBox.Text.Length > 0)
                    x.ReservierungBis = System.DateTime.Parse(tbReservierungBis.TextBox.Text);
                else
                    x.ReservierungBis = System.DateTime.MinValue;

                // Here the Belegung's own Von and Bis are passed rather than MinValue. Only a
                // successful save refreshes the home view's reservation work list.
                if (bbean.save (x, belegungId, x.Von, x.Bis))
                { 
                    m_f.getHome().fillReservierungWork();
                }
            } 
            catch (System.FormatException) 
            {
                // Only a parse failure is caught; the Belegung is then not saved.
                MessageBox.Show("Fehlerhafte Datumseingabe!", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
		}

        #endregion

        /// <summary>
        /// Polls a shared dirty flag for the timeline of this workstation and redraws only when
        /// another party has set it.
        /// </summary>
        private void dirtyValTimer_Tick(object sender, EventArgs e)
        {
            // Resets the splitter to 25 pixels on every tick.
            splitContainer1.SplitterDistance = 25;
            // The flag is keyed by m_f.ArbeitsplatzIP and Constants.DIRTYVAL_KEY_TERMINPLAN, so
            // each workstation clears only its own entry.
            if (DirtyValsBean.isDirty(m_db, m_f.ArbeitsplatzIP, Constants.DIRTYVAL_KEY_TERMINPLAN)) 
            {
                // Clearing happens before the refresh, so a flag set during the refresh is seen on
                // the next tick.
                DirtyValsBean.setClean(m_db, m_f.ArbeitsplatzIP, Constants.DIRTYVAL_KEY_TERMINPLAN);
                aktualisiereTerminplan();
            }
        }

        /// <summary>
        /// The timer fires once per typing pause: it disables itself and then runs the guest
        /// search.
        /// </summary>
        private void timerGasteingabe_Tick(object sender, EventArgs e)
        {
            timerGasteingabe.Enabled = false;
            fillGastAuswahl();
        }

        /// <summary>
        /// Fills the guest result list from the search box text, or hides the panel when fewer than
        /// two characters are typed.
        /// </summary>
        private void fillGastAuswahl()
        {
            // One character is not enough to search; the list is emptied and the panel hidden
            // instead.
            if (tstbGasteingabe.Text.Length > 1)
            {
                if (panelGastauswahl.Visible == false)
                    panelGastauswahl.Visible = true;
                lvGastauswahl.Items.Clear();

                ListViewItem lvi = null;
                List<GastdatenStruct> ll = null;
                GastdatenBean gastbean = new GastdatenBean(m_db);
                
                GastdatenStruct gast = new GastdatenStruct();
                // A comma switches to a last-name plus first-name search. Text without a comma is
                // matched against both last name and company.
                string[] namen = tstbGasteingabe.Text.Split(new char[] {','});
                // Example: "Mei" searches Nachname "Mei*" or Firma "Mei*" through
                // searchGaesteFirmaNachname.
                if (namen.Length <= 1)
                {
                    gast.Nachname = tstbGasteingabe.Text + "*";
                    gast.Firma = tstbGasteingabe.Text + "*";
                    ll = gastbean.searchGaesteFirmaNachname(gast);
                }
                else
                {
                    // Example: "Meier, Ha" becomes Nachname "Meier*" and Vorname "Ha*". Any text
                    // after a second comma is ignored.
                    gast.Nachname = namen[0].Trim() + "*";
                    gast.Vorname = namen[1].Trim() + "*";
                    ll = gastbean.searchGaesteVorNachname(gast);
                }

                foreach (GastdatenStruct gastlist in ll)
                {
                    lvi = new ListViewItem();
                    // The first column shows the last name, with the company in parentheses when
                    // one is stored.
                    lvi.Text = gastlist.Firma.Length > 0 ? gastlist.Nachname + " (" + gastlist.Firma + ")" : gastlist.Nachname;
                    // The guest id in Tag is what the link labels read later on a click.
                    lvi.Tag = gastlist.Id;
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem (lvi, gastlist.Vorname));
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem (lvi, gastlist.Strasse));
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem (lvi, gastlist.Ort));
                    // Columns 4, 5 and 6 stay empty; lvGastauswahl_MouseClick places the three
                    // link labels over them.
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem ());
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem ());
                    lvi.SubItems.Add (new System.Windows.Forms.ListViewItem.ListViewSubItem ());
                    lvGastauswahl.Items.Add (lvi);
                }

                // Moves the caret to the end of the text after the search.
                tstbGasteingabe.SelectionStart = tstbGasteingabe.Text.Length;
            }
            else
            {
                // Also runs for an empty box, so clearing the search hides the panel.
                lvGastauswahl.Items.Clear();
                panelGastauswahl.Visible = false;
            }
        }

        /// <summary>
        /// Debounces typing: turning the timer off and on again restarts its interval on each
        /// keystroke, so the search runs only after a pause.
        /// </summary>
        private void tstbGasteingabe_TextChanged(object sender, EventArgs e)
        {
            timerGasteingabe.Enabled = false;
            timerGasteingabe.Enabled = true;
        }

        /// <summary>
        /// Hides the result panel together with the three link labels, which are positioned
        /// separately and would otherwise stay visible.
        /// </summary>
        private void btnCloseGastauswahl_Click(object sender, EventArgs e)
        {
            panelGastauswahl.Visible = false;
            linkTerminplan.Visible = false;
            linkBuchung.Visible = false;
            linkGastStamm.Visible = false;
        }

        /// <summary>
        /// Places link labels over the empty columns of the clicked row: the guest master data link
        /// always, and the plan and booking links only when the guest has bookings for the current
        /// Mandant.
        /// </summary>
        private void lvGastauswahl_MouseClick(object sender, MouseEventArgs e)
        {
            // A click outside any row or cell leaves the labels where they are.
            ListViewHitTestInfo info = lvGastauswahl.HitTest(e.X, e.Y);
            if (info.Item == null)
                return;
            if (info.SubItem == null)
                return;
            
            int width = 0;
            int dX = 0;
            System.Windows.Forms.ListViewItem.ListViewSubItem s = null;
            
            width = linkGastStamm.Width;
            // Subitem 4 is the first of the empty columns; the label is offset 4 pixels into it
            // and converted to panel coordinates by adding the list's Left and Top.
            s = info.Item.SubItems[4];
            dX = s.Bounds.Left+4;
            linkGastStamm.SetBounds(dX + lvGastauswahl.Left, s.Bounds.Top +lvGastauswahl.Top, width, s.Bounds.Height + 2);
            linkGastStamm.Tag = info.Item.Tag;
            linkGastStamm.Links.Clear();
            // LinkData is an array of subitem Tag, guest id and subitem. The click handlers read
            // index 1, the guest id, so that order has to be kept.
            linkGastStamm.Links.Add (0,0,new object[] { s.Tag,info.Item.Tag,s });
            linkGastStamm.Show();

            // The bookings are counted for the current Mandant only.
            List<BuchungenStruct> liste = m_bb.getBuchungenFromGastId ((int)info.Item.Tag, m_f.getCurrentMandant ());
            if (liste.Count > 0)
            {
                width = linkTerminplan.Width;
                s = info.Item.SubItems[5];
                dX = s.Bounds.Left+4;
                linkTerminplan.SetBounds(dX + lvGastauswahl.Left, s.Bounds.Top +lvGastauswahl.Top, width, s.Bounds.Height + 2);
                linkTerminplan.Tag = info.Item.Tag;
                linkTerminplan.Links.Clear();
                linkTerminplan.Links.Add (0,0,new object[] { s.Tag,info.Item.Tag,s });
                linkTerminplan.Show();

                width = linkBuchung.Width;
                s = info.Item.SubItems[6];
                dX = s.Bounds.Left+4;
                linkBuchung.SetBounds(dX + lvGastauswahl.Left, s.Bounds.Top +lvGastauswahl.Top, width, s.Bounds.Height + 2);
                linkBuchung.Tag = info.Item.Tag;
                linkBuchung.Links.Clear();
                linkBuchung.Links.Add (0,0,new object[] { s.Tag,info.Item.Tag,s });
                linkBuchung.Show();
            }
            else
            {
                // Guests without bookings get only the master data link; stale plan and booking
                // links from an earlier row are hidden.
                linkBuchung.Visible = false;
                linkTerminplan.Visible = false;
            }
        }

        /// <summary>
        /// Scrolls the timeline to one of the guest's Belegungen. When the guest has several
        /// bookings, the choice is made in a dialog.
        /// </summary>
        private void linkTerminplan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index 1 of the LinkData array set in lvGastauswahl_MouseClick is the guest id.
            int dGastId = (int) ((object[])e.Link.LinkData)[1];
            List<BuchungenStruct> l = m_bb.getBuchungenFromGastId (dGastId);
            if (l.Count == 0)
                return;

            int dBelegungId = 0;
            // Cancelling the selection dialog leaves dBelegungId at 0, and the plan is not moved.
            if (l.Count > 1) 
            {
                BuchungenWaehlen bw = new BuchungenWaehlen (m_db);
                if (bw != null) {
                    bw.insertBuchungen (l);
                    if (bw.ShowDialog () == System.Windows.Forms.DialogResult.OK) {
                        dBelegungId = bw.m_dSelectedBelegungId;
                    }
                }
            }
            else 
            {
                // With a single booking, its first position's Belegung is used.
                List<BuchungposStruct> col2 = m_bpb.getBuchungposFromBuchungid(l[0].Id);
                if (col2.Count > 0)
                    dBelegungId = col2[0].Belegungid;
            }
            if (dBelegungId > 0) {
                BelegungenBean bbean = new BelegungenBean(m_db);
                BelegungenStruct x = bbean.getBelegung(dBelegungId);
                // The plan starts seven days before the Belegung's start date, so the stay appears
                // with a week of lead time.
                terminplan.FirstDate = x.Von.Subtract(new TimeSpan(7,0,0,0));
            }
        }

        /// <summary>
        /// Opens the LeistungBuchen dialog for one of the guest's Belegungen in the current
        /// Mandant.
        /// </summary>
        private void linkBuchung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int dGastId = (int) ((object[])e.Link.LinkData)[1];
            List<BuchungenStruct> l = m_bb.getBuchungenFromGastId (dGastId,m_f.getCurrentMandant());
            if (l.Count == 0)
                return;

            int dBelegungId = 0;
            if (l.Count > 1) 
            {
                BuchungenWaehlen bw = new BuchungenWaehlen (m_db);
                if (bw != null) {
                    // A non-zero result from insertBuchungen is used directly and the selection
                    // dialog is skipped. Only 0 leads to the dialog.
                    dBelegungId = bw.insertBuchungen (l);
                    if (dBelegungId == 0) {
                        if (bw.ShowDialog () == System.Windows.Forms.DialogResult.OK) {
                            dBelegungId = bw.m_dSelectedBelegungId;
                        }
                    }
                }
            }
            else 
            {
                // A single booking picks its first position's Belegung, as in the plan link.
                List<BuchungposStruct> col2 = m_bpb.getBuchungposFromBuchungid(l[0].Id);
                if (col2.Count > 0)
                    dBelegungId = col2[0].Belegungid;
            }

            // Only a positive id opens the dialog, which is modal and loaded before it is shown.
            if (dBelegungId > 0) {
                LeistungBuchen leistungBuchen = new LeistungBuchen (m_f,m_db,0,0);
                leistungBuchen.load (dBelegungId);
                leistungBuchen.ShowDialog ();
            }
        }

        /// <summary>
        /// Opens the guest master data window, non-modal, for the guest id carried in the link.
        /// </summary>
        private void linkGastStamm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int dGastId = (int) ((object[])e.Link.LinkData)[1];
            Gastdaten gd = new Gastdaten (m_f,m_db);
            gd.CurrentGastId = dGastId;
            gd.loadData();
            gd.Show ();
        }

        /// <summary>
        /// Brings an existing overview window to the front, or creates a new one if the old one has
        /// been disposed. Nothing happens while bu is null.
        /// </summary>
        private void tsbtnUebersichtStarten_Click(object sender, EventArgs e)
        {
            if (bu != null) 
            {
                // A live window is reused rather than opened a second time.
                if (!bu.IsDisposed) {
                    bu.BringToFront();
                    return;
                }
                // The new window gets ms.Grafikdatei and this form as owner-related arguments.
                bu = new BelegungUebersicht(m_f, m_db, ms.Grafikdatei,null, this);
                bu.Show();
            }
        }

        /// <summary>
        /// Opens LeistungBuchen for the first Belegung of the booking whose id is typed into
        /// tbBuchungId, when the box loses focus.
        /// </summary>
        private void tbBuchungId_Leave(object sender, EventArgs e)
        {
            try 
            {
                // Non-numeric or empty text throws FormatException and is silently ignored below.
                int buchungid = int.Parse (tbBuchungId.Text);
                List<BuchungposStruct> cb = m_bpb.getBuchungposFromBuchungid(buchungid);

                if (cb.Count > 0)
                {
                    int dBelegungId = cb[0].Belegungid;
                    if (dBelegungId > 0) {
                        LeistungBuchen leistungBuchen = new LeistungBuchen (m_f,m_db,0,0);
                        leistungBuchen.load (dBelegungId);
                        leistungBuchen.ShowDialog ();
                    }
                }
            }
            catch (System.FormatException) 
            {
            }
        }

        /// <summary>
        /// Toggles the service filter list; the plan is refreshed only when the list is closed, so
        /// the chosen filter applies then.
        /// </summary>
        private void tsbtnLeistungFilter_Click(object sender, EventArgs e)
        {
            // Opening the list does not refresh, so several entries can be changed first.
            if (clbLeistungen.Visible == false) {
                clbLeistungen.Visible = true;
            }
            else {
                clbLeistungen.Visible = false;
                aktualisiereTerminplan();
            }
        }

        /// <summary>
        /// Stores a comment edited on a blocker booking into that Belegung's Info field while the
        /// timeline item is being changed.
        /// </summary>
        private void terminplan_ItemChanging(object sender, Janus.Windows.TimeLine.ItemChangeCancelEventArgs e)
        {
            if (e.Item.DataRow == null)
                return;

            belegungsplanDataSet.DataTable1Row x = (belegungsplanDataSet.DataTable1Row) ((DataRowView) (e.Item.DataRow)).Row;

            // Only items with buchungskanal Constants.CHANNEL_BLOCKERBUCHUNG and a Comment change
            // are handled; other edits pass through.
            if (x.buchungskanal == Constants.CHANNEL_BLOCKERBUCHUNG &&
                e.PropertyChanged == Janus.Windows.TimeLine.ItemChange.Comment) {
                    string bit = e.ProposedValue.ToString ();
                    // A blank or whitespace-only comment is not saved, so Info keeps its old
                    // value.
                    if (bit.Trim().Length > 0) {
                        BelegungenBean bbean = new BelegungenBean (m_db);
                        BelegungenStruct b = bbean.getBelegung (x.pid);
                        b.Info = bit;
                        // Saved with the Belegung's own Von and Bis.
                        bbean.save (b, b.Id, b.Von, b.Bis);
                    }
                }
        }
    }
}
