/*
 * Handles the actions raised by the home-screen tiles of the Home form and builds several of those
 * tiles. actionEventFunction reads a MyEventArgs and branches on its mode. Depending on the mode
 * it confirms or cancels a reservation, opens guest messages, opens the payment dialog for an open
 * item, or marks or processes an online booking from one of five channels. It can also save a
 * per-user tile visibility setting, open an event plan, or show or print one of today's lists.
 * After a change it rebuilds the affected tile through the matching fill or refresh method, and
 * for cancellations it also refreshes the main form's schedule. The fill...Work methods create
 * their tile on the first call and add it to flowLayoutPanel1. On later calls they fetch the tile
 * back by a stored index into that panel, clear it and add its rows again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DatabaseHandling;

namespace myAccomodation
{
    public partial class Home : Form
    {
        /// <summary>
        /// Modes are tested in one else-if chain, so exactly one branch runs per call, and a mode
        /// matching none of them does nothing. For most modes oValue is an object array whose
        /// element 1 carries the record id. The online booking modes instead put a channel name at
        /// index 0, a two-element key array at index 1 and an optional object id at index 2.
        /// </summary>
        public void actionEventFunction(object sender, object param)
        {
            // The direct cast throws InvalidCastException when param is some other type. A null
            // param gives a null e_action, which fails on the first access to mode.
            MyEventArgs e_action = (MyEventArgs)param;
            if ((e_action.mode == Constants.ACTION_MODE_RESERVIERUNG_BESTAETIGT) ||
                (e_action.mode == Constants.ACTION_MODE_RESERVIERUNG_LOESCHEN))
            {
                BelegungenBean belegungenBean = new BelegungenBean(m_db);
                // Element 1 of oValue must be a boxed int: unboxing with (int) fails for any other
                // numeric type, for example a boxed long. Element 0 is not read here.
                BelegungenStruct bptmp = belegungenBean.getBelegung((int)((object[])e_action.oValue)[1]);
                // When no occupancy exists for the id, nothing is saved or cancelled and neither
                // the schedule nor the reservation tile is refreshed.
                if (bptmp != null)
                {
                    if (e_action.mode == Constants.ACTION_MODE_RESERVIERUNG_BESTAETIGT)
                    {
                        // Only the value 1 is cleared. Any other Reservierung value is kept, but
                        // the record is still saved in the next step.
                        if (bptmp.Reservierung == 1)
                        {
                            bptmp.Reservierung = 0;
                        }
                        // The save also runs when Reservierung was already 0, so confirming an
                        // entry twice just rewrites it unchanged.
                        belegungenBean.save(bptmp, bptmp.Id, DateTime.MinValue, DateTime.MinValue);
                    }
                    else if (e_action.mode == Constants.ACTION_MODE_RESERVIERUNG_LOESCHEN)
                    {
                        // The result of StornierenWork is not checked in this branch. The schedule
                        // and the reservation tile below are refreshed whether or not the
                        // cancellation succeeded.
                        BuchungUtils.StornierenWork(m_db, bptmp.Id, false, m_f.m_userinfo.Id);
                    }
                    // Both branches end here: the main form's schedule is redrawn first and then
                    // the reservation tile is rebuilt from the database.
                    m_f.aktualisiereTerminplan();
                    fillReservierungWork();
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_GASTNACHRICHT_AUFRUFEN)
            {
                object[] oa = (object[])e_action.oValue;
                // Anything other than a two-element array is ignored. Only element 0 is used, and
                // it must be a string, since the (string) cast throws for other types.
                if ((oa != null) && (oa.Length == 2))
                {
                    try
                    {
                        // The string is parsed as a decimal number. For example, "42" opens the
                        // messages for 42, while "abc" raises FormatException, which the empty
                        // catch swallows, so nothing opens.
                        m_f.showNachrichten(Int32.Parse((string)oa[0]));
                    }
                    catch (System.FormatException)
                    {
                    }
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_OFFENEN_POSTEN_AUFRUFEN)
            {
                // The payment dialog takes a Hashtable of ids. Here it holds exactly one entry,
                // keyed and valued by element 1 of oValue. Hashtable.Add throws when that element
                // is null.
                Hashtable ht = new Hashtable();
                object[] oa = (object[])e_action.oValue;
                ht.Add(oa[1], oa[1]);
                if (ht.Count > 0)
                {
                    Zahlung z = new Zahlung(m_f, m_db, ht);
                    // The dialog is modal and owned by the main form. The open-items tile is
                    // rebuilt only when it closes with OK, so a cancelled dialog leaves the tile
                    // as it was.
                    if (z.ShowDialog(m_f) == DialogResult.OK)
                    {
                        this.fillOffenePostenWork();
                    }
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_OTA_BUCHUNGEN_IGNORE)
            {
                // Element 0 is the channel name and element 1 is an object array holding the
                // reservation id and the process number. Casting element 1 throws if it is not an
                // object array.
                object[] oa = (object[])e_action.oValue;
                object[] o_tmp = (object[])oa[1];
                int iObjId = 0;
                // Without a third element the object id stays 0. Only the Dorderel and Dirs21 lookups
                // use it. Evlerex and DRATATRA always query with 0, and the TOMAS lookup takes no object
                // id.
                if (oa.Length == 3)
                {
                    iObjId = (int)oa[2];
                }
                // If the key pair is null or does not have exactly two elements, the action is
                // ignored.
                if ((o_tmp != null) && (o_tmp.Length == 2))
                {
                    // Both key parts are turned into strings with ToString, so numeric and string
                    // ids are accepted alike. A null element throws here.
                    String s_rid = o_tmp[0].ToString();
                    String s_vrgnr = o_tmp[1].ToString();
                    // The channel names are compared case-sensitively with Equals, so "evlerex"
                    // matches no branch. The checks are separate ifs, but the names differ, so at
                    // most one of them runs. An unknown name does nothing.
                    if (((string)oa[0]).Equals("Evlerex"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        // The bean returns null when no entry matches the key, and in that case
                        // nothing is saved or refreshed.
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, 0);
                        if (os != null)
                        {
                            // Ignoring only sets the display status to done and saves the entry.
                            // Status4Work, BelegungId and the occupancy itself stay untouched.
                            os.Status4Show = Constants.OTA_STATUS_DONE;
                            ob.save(os);
                            this.fillOnlineBuchungenWork();
                        }
                    }
                    if (((string)oa[0]).Equals("DRATATRA"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, 0);
                        if (os != null)
                        {
                            os.Status4Show = Constants.OTA_STATUS_DONE;
                            ob.save(os);
                            this.fillOnlineBuchungenWork();
                        }
                    }
                    if (((string)oa[0]).Equals("TOMAS"))
                    {
                        // TOMAS entries live in their own bean and struct, which are looked up by
                        // the two key strings alone.
                        OtaTomasBuchungenBean ob = new OtaTomasBuchungenBean(m_db);
                        OtaTomasBuchungenStruct os = ob.get(s_rid, s_vrgnr);
                        if (os != null)
                        {
                            os.Status4Show = Constants.OTA_STATUS_DONE;
                            ob.save(os);
                            this.fillOnlineBuchungenWork();
                        }
                    }
                    if (((string)oa[0]).Equals("Dorderel"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, iObjId);
                        if (os != null)
                        {
                            os.Status4Show = Constants.OTA_STATUS_DONE;
                            ob.save(os);
                            this.fillOnlineBuchungenWork();
                        }
                    }
                    if (((string)oa[0]).Equals("Dirs21"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, iObjId);
                        if (os != null)
                        {
                            os.Status4Show = Constants.OTA_STATUS_DONE;
                            ob.save(os);
                            this.fillOnlineBuchungenWork();
                        }
                    }
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_OTA_BUCHUNGEN)
            {
                // This branch uses the same layout of oValue as the ignore branch. Here each
                // channel is processed by its work status: a new entry is booked automatically, a
                // change is booked automatically or edited in a dialog, and a cancellation removes
                // the linked occupancy. Status4Show becomes done and is saved only after that step
                // succeeds.
                object[] oa = (object[])e_action.oValue;
                object[] o_tmp = (object[])oa[1];
                int iObjId = 0;
                if (oa.Length == 3)
                {
                    iObjId = (int)oa[2];
                }
                // A missing or malformed key pair makes the whole action a no-op, just as in the
                // ignore branch.
                if ((o_tmp != null) && (o_tmp.Length == 2))
                {
                    String s_rid = o_tmp[0].ToString();
                    String s_vrgnr = o_tmp[1].ToString();
                    if (((string)oa[0]).Equals("Evlerex"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, 0);
                        if (os != null)
                        {
                            // Only the three work states NEW_TOINSERT, CHANGE_TODO and STORNO_TODO
                            // are handled. An entry in any other state is left as it is.
                            if (os.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                            {
                                // The entry is marked done only if the automatic booking reports
                                // true. On false the display status is not saved, so the entry
                                // stays open and can be processed again.
                                if (this.doAutoBuchung(m_db, os) == true)
                                {
                                    os.Status4Show = Constants.OTA_STATUS_DONE;
                                    ob.save(os);
                                    this.fillOnlineBuchungenWork();
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                            {
                                // A change that has no linked occupancy yet (BelegungId 0) is
                                // booked automatically, the same way as a new entry.
                                if (os.BelegungId == 0)
                                {
                                    if (this.doAutoBuchung(m_db, os) == true)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                                else
                                {
                                    // When an occupancy is linked, the change goes through the
                                    // booking dialog instead of an automatic update. The dialog is
                                    // loaded with the existing occupancy and the arrival and
                                    // departure dates of the online entry.
                                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                                    lb.load(os.BelegungId, true, os.Von, os.Bis);
                                    // This dialog is shown without an owner, unlike the payment
                                    // dialog above. The entry is marked done only when the dialog
                                    // closes with OK.
                                    if (lb.ShowDialog() == DialogResult.OK)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                            {
                                // A cancellation for an entry that never got an occupancy
                                // (BelegungId 0 or less) changes nothing, so its display status is
                                // not set to done.
                                if (os.BelegungId > 0)
                                {
                                    // Only a cancellation that returns true marks the entry done.
                                    // A failed cancellation leaves the entry open.
                                    if (BuchungUtils.StornierenWork(m_db, os.BelegungId, false, m_f.m_userinfo.Id))
                                    {
                                        // The schedule is refreshed as soon as the occupancy is
                                        // cancelled, before the online entry is saved as done.
                                        m_f.aktualisiereTerminplan();
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                        }
                    }
                    if (((string)oa[0]).Equals("DRATATRA"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        // DRATATRA is looked up with object id 0, like Evlerex, and runs through
                        // the same three states, but it uses its own automatic booking method.
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, 0);
                        if (os != null)
                        {
                            // For DRATATRA, an entry that already has both an occupancy and a booking
                            // is handled as a change whatever its stored status says, so it is
                            // never inserted a second time. Cancellations keep their status. The
                            // changed status reaches the database only if the step below succeeds,
                            // because save is called only then.
                            if ((os.BelegungId > 0) && (os.BuchungId > 0) && (os.Status4Work != Constants.OTA_STATUS_STORNO_TODO))
                            {
                                os.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                            }
                            if (os.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                            {
                                // The channel-specific booking method decides success. The done
                                // status is saved only on true.
                                if (this.doAutoBuchungDRATATRA(m_db, os) == true)
                                {
                                    os.Status4Show = Constants.OTA_STATUS_DONE;
                                    ob.save(os);
                                    this.fillOnlineBuchungenWork();
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                            {
                                if (os.BelegungId == 0)
                                {
                                    if (this.doAutoBuchungDRATATRA(m_db, os) == true)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                                else
                                {
                                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                                    // Unlike the Evlerex path, the DRATATRA, Dorderel and Dirs21 paths also
                                    // hand the online record itself to the dialog.
                                    lb.load(os.BelegungId, true, os.Von, os.Bis, os);
                                    if (lb.ShowDialog() == DialogResult.OK)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                            {
                                if (os.BelegungId > 0)
                                {
                                    if (BuchungUtils.StornierenWork(m_db, os.BelegungId, false, m_f.m_userinfo.Id))
                                    {
                                        m_f.aktualisiereTerminplan();
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                        }
                    }
                    // TOMAS entries get no override of the work status. Their dates are read from
                    // Start and Ende instead of Von and Bis.
                    if (((string)oa[0]).Equals("TOMAS"))
                    {
                        OtaTomasBuchungenBean ob = new OtaTomasBuchungenBean(m_db);
                        OtaTomasBuchungenStruct os = ob.get(s_rid, s_vrgnr);
                        if (os != null)
                        {
                            if (os.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                            {
                                // TOMAS has its own automatic booking method, which takes the
                                // TOMAS struct.
                                if (this.doTomasAutoBuchung(m_db, os) == true)
                                {
                                    os.Status4Show = Constants.OTA_STATUS_DONE;
                                    ob.save(os);
                                    this.fillOnlineBuchungenWork();
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                            {
                                if (os.BelegungId == 0)
                                {
                                    if (this.doTomasAutoBuchung(m_db, os) == true)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                                else
                                {
                                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                                    // The dialog gets the occupancy and the TOMAS dates only. The
                                    // online entry itself is not passed to it.
                                    lb.load(os.BelegungId, true, os.Start, os.Ende);
                                    if (lb.ShowDialog() == DialogResult.OK)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                            {
                                if (os.BelegungId > 0)
                                {
                                    if (BuchungUtils.StornierenWork(m_db, os.BelegungId, false, m_f.m_userinfo.Id))
                                    {
                                        m_f.aktualisiereTerminplan();
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                        }
                    }
                    if (((string)oa[0]).Equals("Dorderel"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        // Dorderel and Dirs21 entries are looked up with the object id from
                        // element 2 of oValue, or with 0 when that element is missing.
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, iObjId);
                        if (os != null)
                        {
                            // This is the same override as for DRATATRA. An entry already linked to an
                            // occupancy and a booking is treated as a change unless it is a
                            // cancellation. If the following step fails or is abandoned, the
                            // stored record keeps its old status.
                            if ((os.BelegungId > 0) && (os.BuchungId > 0) && (os.Status4Work != Constants.OTA_STATUS_STORNO_TODO))
                            {
                                os.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                            }
                            if (os.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                            {
                                // A successful automatic booking for Dorderel marks the entry done
                                // and rebuilds the online bookings tile.
                                if (this.doAutoBuchungDorderel(m_db, os) == true)
                                {
                                    os.Status4Show = Constants.OTA_STATUS_DONE;
                                    ob.save(os);
                                    this.fillOnlineBuchungenWork();
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                            {
                                if (os.BelegungId == 0)
                                {
                                    if (this.doAutoBuchungDorderel(m_db, os) == true)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                                else
                                {
                                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                                    // As for DRATATRA, the online entry is passed along with the
                                    // occupancy and its dates.
                                    lb.load(os.BelegungId, true, os.Von, os.Bis, os);
                                    if (lb.ShowDialog() == DialogResult.OK)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                            {
                                if (os.BelegungId > 0)
                                {
                                    if (BuchungUtils.StornierenWork(m_db, os.BelegungId, false, m_f.m_userinfo.Id))
                                    {
                                        m_f.aktualisiereTerminplan();
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                        }
                    }
                    if (((string)oa[0]).Equals("Dirs21"))
                    {
                        OtaBuchungenBean ob = new OtaBuchungenBean(m_db);
                        OtaBuchungenStruct os = ob.get(s_rid, s_vrgnr, iObjId);
                        if (os != null)
                        {
                            // This is the same override as for DRATATRA and Dorderel. Evlerex and TOMAS
                            // entries are processed by their stored work status only.
                            if ((os.BelegungId > 0) && (os.BuchungId > 0) && (os.Status4Work != Constants.OTA_STATUS_STORNO_TODO))
                            {
                                os.Status4Work = Constants.OTA_STATUS_CHANGE_TODO;
                            }
                            if (os.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                            {
                                // Dirs21 has its own automatic booking method. The done status is
                                // saved only when it returns true.
                                if (this.doAutoBuchungDirs21(m_db, os) == true)
                                {
                                    os.Status4Show = Constants.OTA_STATUS_DONE;
                                    ob.save(os);
                                    this.fillOnlineBuchungenWork();
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                            {
                                if (os.BelegungId == 0)
                                {
                                    if (this.doAutoBuchungDirs21(m_db, os) == true)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                                else
                                {
                                    LeistungBuchen lb = new LeistungBuchen(m_f, m_db, 0, 0);
                                    lb.load(os.BelegungId, true, os.Von, os.Bis, os);
                                    if (lb.ShowDialog() == DialogResult.OK)
                                    {
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                            else if (os.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                            {
                                if (os.BelegungId > 0)
                                {
                                    // As in the other channels, only a successful cancellation
                                    // refreshes the schedule and marks the entry done.
                                    if (BuchungUtils.StornierenWork(m_db, os.BelegungId, false, m_f.m_userinfo.Id))
                                    {
                                        m_f.aktualisiereTerminplan();
                                        os.Status4Show = Constants.OTA_STATUS_DONE;
                                        ob.save(os);
                                        this.fillOnlineBuchungenWork();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_HOME_EINSTELLUNG_AENDERN)
            {
                // While bLoading is true, visibility changes are dropped completely: nothing is
                // saved and no panel is refreshed.
                if (this.bLoading == false)
                {
                    // A new settings record is built from the tile id in eventid and the current
                    // user's id, so each user keeps their own tile visibility.
                    HomeSettingsStruct h_tmp = new HomeSettingsStruct();
                    h_tmp.ItemId = e_action.eventid;
                    h_tmp.UserId = m_f.m_userinfo.Id;
                    // A value of 1 means the tile is shown (Hide 0). Every other value hides it;
                    // for example, value 0 stores Hide 1.
                    if (e_action.value == 1)
                    {
                        h_tmp.Hide = 0;
                    }
                    else
                    {
                        h_tmp.Hide = 1;
                    }
                    // The setting is saved before the panel refresh below is chosen and run.
                    hsb.save(h_tmp);

                    // The tile id chooses the panel that is rebuilt. Printable lists go to the
                    // lists panel, statistics to the manager panel, import and export items to the
                    // export panel, and event management items to the event panel. Most of the
                    // remaining items go to the front office panel. An id that is not listed here
                    // is saved, but no panel is refreshed.
                    if (e_action.eventid == Constants.HOME_ITEM_ABREISELISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANGEBOT_ERSTELLEN)
                    {
                        // Making an offer and the daily closing belong to the back office panel.
                        refreshBackOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANREISELISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_BELEGUNGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_BELEGUNGSPLAN_STARTEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_EVENT_ANMELDUNG)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_LISTEN_HEUTE)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_GAESTE_HEUTE)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_GAESTEKARTEI_STARTEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_GEBURTSTAGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_OFFENE_POSTEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ONLINE_BUCHUNGEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_RECHNUNG_ERSTELLEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_RESERVIERUNGSFRISTEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_TAGESABSCHLUSS_DURCHFUEHREN)
                    {
                        refreshBackOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_VERPFLEGUNG_HEUTE)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_VERPFLEGUNGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_UMSATZ_STATISTIK)
                    {
                        // Revenue, stay, federal office and ZL statistics all refresh the manager
                        // panel.
                        refreshManagerPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_AUFENTHALT_STATISTIK)
                    {
                        refreshManagerPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ZAHLUNGEN_BUCHEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ZAHLUNGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_KASSENBUCH_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANZAHLUNGSLISTEOFFENE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANZAHLUNGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANZAHLUNGEN_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ADRESS_SELEKTION)
                    {
                        // Address selection, the DATEV export, import profiles and the address
                        // import share the export panel.
                        refreshExportPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_DATEV_EXPORT)
                    {
                        refreshExportPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_IMPORTPROFILE)
                    {
                        refreshExportPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ADRESSIMPORT)
                    {
                        refreshExportPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_RECHNUNGSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_STORNOLISTE_RECHNUNGEN_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_STORNOLISTE_ZAHLUNGEN_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_STORNOLISTE_BUCHUNGEN_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_ANGEBOTSLISTE_DRUCKEN)
                    {
                        refreshListenPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_BUNDESAMT_STATISTIK)
                    {
                        refreshManagerPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_UMSATZ_STATISTIK_ZL)
                    {
                        refreshManagerPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_GASTNACHRICHTEN)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_EVENT_VERWALTEN)
                    {
                        // Event management, event booking and the event calendar refresh the event
                        // panel, while HOME_ITEM_EVENTS and HOME_ITEM_EVENT_ANMELDUNG refresh the
                        // front office panel.
                        refreshEventPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_EVENT_BUCHEN)
                    {
                        refreshEventPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_EVENT_KALENDER)
                    {
                        refreshEventPanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_GAESTE_MAILING)
                    {
                        refreshFrontOfficePanel();
                    }
                    else if (e_action.eventid == Constants.HOME_ITEM_EVENTS)
                    {
                        refreshFrontOfficePanel();
                    }
                }
            }
            else if (e_action.mode == Constants.ACTION_MODE_EVENT_AUFRUFEN)
            {
                object[] oa = (object[])e_action.oValue;
                // Element 1 of oValue must be a boxed int holding the event id. Element 0 is not
                // read.
                m_f.startEventplan((int)oa[1]);
            }
            else if (e_action.mode == Constants.ACTION_MODE_LISTEN_HEUTE)
            {
                // oValue must be a string here, since the (string) cast throws for other types.
                // The five pairs are separate if chains, but oValue can equal only one of the
                // strings, so at most one list is produced. An unknown string produces nothing.
                if ((string)e_action.oValue == "Anreiseliste")
                {
                    // A name without the Print suffix calls the overload without the extra
                    // argument. The variant ending in Print passes an additional empty string to
                    // the other overload.
                    m_f.druckenAnreiseliste(DateTime.Today, DateTime.Today);
                }
                else if ((string)e_action.oValue == "AnreiselistePrint")
                {
                    m_f.druckenAnreiseliste(DateTime.Today, DateTime.Today, "");
                }
                if ((string)e_action.oValue == "Abreiseliste")
                {
                    // The departure list passes DateTime.MinValue as its second date, while the
                    // arrival and occupancy lists pass today for both dates.
                    m_f.druckenAbreiseliste(DateTime.Today, DateTime.MinValue);
                }
                else if ((string)e_action.oValue == "AbreiselistePrint")
                {
                    m_f.druckenAbreiseliste(DateTime.Today, DateTime.MinValue, "");
                }
                if ((string)e_action.oValue == "Belegungsliste")
                {
                    m_f.druckenBelegungsliste(DateTime.Today, DateTime.Today);
                }
                else if ((string)e_action.oValue == "BelegungslistePrint")
                {
                    m_f.druckenBelegungsliste(DateTime.Today, DateTime.Today, "");
                }
                if ((string)e_action.oValue == "Geburtstagsliste")
                {
                    // The birthday list takes only one date, today.
                    m_f.druckenGeburtstagsliste(DateTime.Today);
                }
                else if ((string)e_action.oValue == "GeburtstagslistePrint")
                {
                    m_f.druckenGeburtstagsliste(DateTime.Today, "");
                }
                if ((string)e_action.oValue == "Verpflegungsliste")
                {
                    // The meal list is called like the departure list: today and
                    // DateTime.MinValue.
                    m_f.druckenVerpflegungsliste(DateTime.Today, DateTime.MinValue);
                }
                else if ((string)e_action.oValue == "VerpflegungslistePrint")
                {
                    m_f.druckenVerpflegungsliste(DateTime.Today, DateTime.MinValue, "");
                }
            }
        }

        /// <summary>
        /// The tile is created once and kept in hliGuest. Later calls take it back from
        /// flowLayoutPanel1 at dGuestIdx, so that index must still point to this tile. Another
        /// control at that position either fails the HomeListItem cast or gets cleared in its
        /// place.
        /// </summary>
        private void fillGuestWork()
        {
            if (this.hliGuest == null)
            {
                hliGuest = new HomeListItem(this, Constants.EVENT_FILLGUEST);
                hliGuest.Ueberschrift = "Gäste heute";
                this.flowLayoutPanel1.Controls.Add(this.hliGuest);
            }
            else
            {
                hliGuest = (HomeListItem)this.flowLayoutPanel1.Controls[this.dGuestIdx];
                // Clearing before the rows are added again keeps a refresh from doubling the four
                // entries.
                hliGuest.clearAnzeige();
            }
            // Each count is taken for today and shown as plain text through the {0} format.
            hliGuest.addAnzeigeItem("inHouse", string.Format("{0}", InfoDataBean.getInHouseGuest(m_db, DateTime.Today)));
            hliGuest.addAnzeigeItem("Check-IN", string.Format("{0}", InfoDataBean.getCheckInGuest(m_db, DateTime.Today)));
            hliGuest.addAnzeigeItem("Check-OUT", string.Format("{0}", InfoDataBean.getCheckOutGuest(m_db, DateTime.Today)));
            hliGuest.addAnzeigeItem("Geburtstag", string.Format("{0}", InfoDataBean.getGeburtstagGuest(m_db, DateTime.Today)));
        }

        /// <summary>
        /// This follows the same create-or-reuse pattern as fillGuestWork, using hliVerpflegung and
        /// dVerpflegungIdx.
        /// </summary>
        private void fillVerpflegungWork()
        {
            if (this.hliVerpflegung == null)
            {
                hliVerpflegung = new HomeListItem(this, Constants.EVENT_FILLVERPFLEGUNG);
                hliVerpflegung.Ueberschrift = "Verpflegung heute";
                this.flowLayoutPanel1.Controls.Add(this.hliVerpflegung);
            }
            else
            {
                hliVerpflegung = (HomeListItem)this.flowLayoutPanel1.Controls[this.dVerpflegungIdx];
                hliVerpflegung.clearAnzeige();
            }
            // Each meal type queries its own count for the current Mandant. With a Mandant id of 0
            // or less, every row shows 0, because calcAnzahlVerpflegung then skips the query.
            hliVerpflegung.addAnzeigeItem("Frühstück", string.Format("{0}", calcAnzahlVerpflegung(m_f.getCurrentMandant(), Constants.VERPFLEGUNG_MORGENS, DateTime.Today)));
            hliVerpflegung.addAnzeigeItem("Mittag", string.Format("{0}", calcAnzahlVerpflegung(m_f.getCurrentMandant(), Constants.VERPFLEGUNG_MITTAGS, DateTime.Today)));
            hliVerpflegung.addAnzeigeItem("Nachmittag", string.Format("{0}", calcAnzahlVerpflegung(m_f.getCurrentMandant(), Constants.VERPFLEGUNG_NACHMITTAGS, DateTime.Today)));
            hliVerpflegung.addAnzeigeItem("Abend", string.Format("{0}", calcAnzahlVerpflegung(m_f.getCurrentMandant(), Constants.VERPFLEGUNG_ABENDS, DateTime.Today)));
        }

        /// <summary>
        /// The list tile uses HomeListItem4, which takes three strings per row. The row is reused
        /// through dListenHeuteIdx on later calls.
        /// </summary>
        private void fillListenHeuteWork()
        {
            if (this.hliListenHeute == null)
            {
                hliListenHeute = new HomeListItem4(this, Constants.EVENT_FILLLISTENHEUTE);
                hliListenHeute.Ueberschrift = "Listen heute";
                this.flowLayoutPanel1.Controls.Add(this.hliListenHeute);
            }
            else
            {
                hliListenHeute = (HomeListItem4)this.flowLayoutPanel1.Controls[this.dListenHeuteIdx];
                hliListenHeute.clearAnzeige();
            }
            // The second and third strings are the same values that the ACTION_MODE_LISTEN_HEUTE
            // branch compares against, for example "Anreiseliste" and "AnreiselistePrint".
            // Renaming one here without also renaming it there leaves that row without any effect.
            hliListenHeute.addAnzeigeItem("Anreiseliste", "Anreiseliste", "AnreiselistePrint");
            hliListenHeute.addAnzeigeItem("Abreiseliste", "Abreiseliste", "AbreiselistePrint");
            hliListenHeute.addAnzeigeItem("Geburtstagsliste", "Geburtstagsliste", "GeburtstagslistePrint");
            hliListenHeute.addAnzeigeItem("Belegungsliste", "Belegungsliste", "BelegungslistePrint");
            hliListenHeute.addAnzeigeItem("Verpflegungsliste", "Verpflegungsliste", "VerpflegungslistePrint");
        }

        /// <summary>
        /// Returns the number of persons with the given meal type on the given day for one Mandant.
        /// It first collects the matching occupancy ids through BelegungenBean and then sums
        /// anzpers in buchungpos over those ids. Only rows with status 0 are counted, and only for
        /// logies whose column for the meal type is 1. It returns 0 when the Mandant id is 0 or
        /// less, when no ids are found, or when the sum is empty.
        /// </summary>
        private int calcAnzahlVerpflegung(int dMandantId, int dArt, DateTime dtDatum)
        {
            int iTmp = 0;
            if (dMandantId > 0)
            {
                String sSqlSelect = "";
                List<int> lBelegungIds = new BelegungenBean(this.m_db).getBelegungIds4Verpflegung(dMandantId, dtDatum, dtDatum, dArt);
                String sFilter = "";
                String s_where_in_ids = "";
                // The ids are joined into an OR clause. For example, ids 5 and 9 give "(belegungid
                // = 5) or (belegungid = 9)", and a single id 5 gives just "(belegungid = 5)".
                foreach (int bId in lBelegungIds)
                {
                    if (s_where_in_ids.Length > 0)
                    {
                        s_where_in_ids += " or ";
                    }
                    s_where_in_ids += String.Format("(belegungid = {0})", bId);
                }
                // The meal type chooses the logies column that is tested: morgens, mittags,
                // nachmittags or abends.
                if (dArt == Constants.VERPFLEGUNG_MORGENS)
                {
                    sFilter = "morgens";
                }
                else if (dArt == Constants.VERPFLEGUNG_MITTAGS)
                {
                    sFilter = "mittags";
                }
                else if (dArt == Constants.VERPFLEGUNG_NACHMITTAGS)
                {
                    sFilter = "nachmittags";
                }
                else if (dArt == Constants.VERPFLEGUNG_ABENDS)
                {
                    sFilter = "abends";
                }
                // With no occupancy ids the query is skipped and 0 is returned, so an empty clause
                // such as "()" never reaches SQL.
                if (s_where_in_ids.Length > 0)
                {
                    // In the format string, {0} is the Mandant id, {1} the OR clause and {2} the
                    // column name. All three come from ints or fixed strings in this method.
                    sSqlSelect = string.Format("select sum(anzpers) as cp from buchungpos where ({1}) and mandantid={0} and status=0 and logieid in (select id from logies where {2}=1)", dMandantId, s_where_in_ids, sFilter);
                    dbfield[] dbTest = m_db.aSelectSQL(sSqlSelect);
                    if ((dbTest != null) && (dbTest.Length > 0))
                    {
                        // SUM over no matching rows comes back as NULL, which arrives as DBNull.
                        // It is treated as 0.
                        if ((dbTest[0].getValue() != System.DBNull.Value) && (dbTest[0].getValue() != null))
                        {
                            // The unboxing cast expects the database to deliver the sum as an int.
                            // Any other boxed type throws here.
                            iTmp = (int)dbTest[0].getValue();
                        }
                    }
                }
            }
            return iTmp;
        }

        /// <summary>
        /// The registration tile shows five fixed activity names, each with "-" as its value. No
        /// database query is made. Like the other tiles, it is reused through dAnmeldungIdx after
        /// the first call.
        /// </summary>
        private void fillAnmeldungWork()
        {
            if (this.hliAnmeldung == null)
            {
                hliAnmeldung = new HomeListItem(this, Constants.EVENT_FILLANMELDUNG);
                hliAnmeldung.Ueberschrift = "Anmeldungen";
                this.flowLayoutPanel1.Controls.Add(this.hliAnmeldung);
            }
            else
            {
                hliAnmeldung = (HomeListItem)this.flowLayoutPanel1.Controls[this.dAnmeldungIdx];
                hliAnmeldung.clearAnzeige();
            }
            hliAnmeldung.addAnzeigeItem("Bootstour", "-");
            hliAnmeldung.addAnzeigeItem("Wanderung", "-");
            hliAnmeldung.addAnzeigeItem("Grillabend", "-");
            hliAnmeldung.addAnzeigeItem("Tanzabend", "-");
            hliAnmeldung.addAnzeigeItem("Ausflug", "-");
        }
    }
}
