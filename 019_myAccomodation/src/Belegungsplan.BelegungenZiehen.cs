/*
 * Lets the user move existing occupancies on the Janus timeline and draw new bookings or blockers
 * with the mouse, writing the results through the Belegungen beans. A changed timeline item is
 * reloaded from the database, checked, given its 13:00 arrival and 11:00 departure hours, and
 * saved with its old range; ordinary bookings first pass through the LeistungBuchen dialog. Mouse
 * moves stretch a rubber-band rectangle from a start point while bInsertBuchung or bInsertBlocker
 * is set. Mouse-up turns that rectangle into a date range and a unit taken from the group row
 * texts. The field etmp supplies the new times and group rows to ItemChanged and is reset to null
 * afterwards; a start point X of -1 means no drag began.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Janus.Windows.TimeLine;

namespace myAccomodation
{
    /// <summary>
    /// Belegungsplanumsetzung
    /// </summary>
    public partial class Belegungsplan : Form
    {
        /// <summary>
        /// Änderung einer Belegung im Belegungsplan übernehmen
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">akt. Parameter</param>
        private void terminplan_ItemChanged(object sender, ItemChangeEventArgs e)
        {
            // Any exception inside is reported by the catch block, which then reloads the plan so
            // the timeline shows the stored state again.
            try
            {
                // Only items bound to a data row are handled; for other items nothing happens
                // except that etmp is still cleared in finally.
                if (e.Item.DataRow != null)
                {
                    // The bound DataRowView is unwrapped to the typed row of the plan data set;
                    // its pid is the occupancy id used for all lookups below.
                    myAccomodation.belegungsplanDataSet.DataTable1Row dr = (myAccomodation.belegungsplanDataSet.DataTable1Row)((System.Data.DataRowView)e.Item.DataRow).Row;
                    // Rows whose sixth column holds an empty string are skipped before any
                    // database access; the cast requires that column to hold a string.
                    if (((string)dr.ItemArray[5]).Length == 0)
                    {
                        return;
                    }
                    // um welche Belegung handelt es sich
                    if (dr.buchungskanal != Constants.CHANNEL_BLOCKERBUCHUNG)
                    {
                        // Rows labelled exactly " - Ereignisse -" are not moved: nothing is saved
                        // for them, though the plan is still reloaded at the end of the try block.
                        if (!dr.bezeichnung.Equals(" - Ereignisse -"))
                        {
                            // The occupancy is read fresh from the database by its id, and its
                            // stored range is kept because save receives it as the old range.
                            BelegungenBean belb = new BelegungenBean(m_db);
                            BelegungenStruct beleg = belb.getBelegung(dr.pid);

                            DateTime oldVon = beleg.Von;
                            DateTime oldBis = beleg.Bis;

                            // Änderung durchgeführt?
                            if (etmp != null)
                            {
                                // prüfen, ob schon abgerechnet? 
                                // wenn ja, dann muss er abbrechen
                                bool bRCFound = false;
                                // An occupancy counts as billed as soon as any one of its booking
                                // positions has billed price details; the loop stops at the first
                                // hit.
                                foreach (BuchungposStruct b in new BuchungposBean(m_db).getBuchungposFromBelegungid(beleg.Id))
                                {
                                    if (BuchungposPreisdetailsBean.isAbgerechnet(m_db, b.Id))
                                    {
                                        bRCFound = true;
                                        break;
                                    }
                                }
                                // Checked-out or billed occupancies keep their period; this return
                                // happens before any write and before the reload at the end of the
                                // try block.
                                if (beleg.CheckedOut == 1 || bRCFound)
                                {
                                    MessageBox.Show("Buchung ist ausgecheckt oder es ist eine Rechnung vorhanden, keine Zeitraum-Änderung möglich!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                                // A checked-in occupancy may still have its departure moved; only
                                // a changed arrival is refused, compared against the raw start
                                // time of the item before the 13:00 normalisation below.
                                if (beleg.CheckedIn == 1 && !oldVon.Equals(etmp.StartTime))
                                {
                                    MessageBox.Show("Buchung ist eingecheckt, Anreisedatum kann nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return;
                                }

                                // The new range is taken exactly as the timeline reports it; the
                                // hours are normalised further down.
                                beleg.Von = etmp.StartTime;
                                beleg.Bis = etmp.EndTime;

                                LeistungBean lb1 = new LeistungBean(m_db);
                                // The unit lookup only runs when the item's group row has a
                                // parent; otherwise the occupancy keeps its stored Leistung and
                                // unit and only the times change.
                                if (etmp.GroupRow.ParentRow != null)
                                {
                                    // The parent text is split at ']' and the part after the first
                                    // ']' is cut at '-' to get the Leistung key: "[3] ABC - x"
                                    // gives "[3" and " ABC - x", then "ABC". A parent text without
                                    // ']' skips the lookup and keeps the stored ids.
                                    string[] s = etmp.GroupRow.ParentRow.Value.ToString().Split(']');
                                    if (s != null && s.Length > 1)
                                    {
                                        String[] s2 = s[1].Trim().Split('-');
                                        // The key is resolved together with the Mandantid stored
                                        // on the occupancy, not the one selected in the form.
                                        LeistungStruct ls = lb1.getLeistung(beleg.Mandantid, s2[0].Trim());
                                        if (ls != null)
                                        {
                                            LeistungseinheitBean lb = new LeistungseinheitBean(m_db);

                                            // The unit key comes from the group row's own text by
                                            // the same ']' then '-' rule and is looked up within
                                            // the Leistung just found.
                                            string[] s1 = etmp.GroupRow.Value.ToString().Split(']');
                                            if (s1 != null && s1.Length > 1)
                                            {
                                                String[] s3 = s1[1].Trim().Split('-');
                                                LeistungseinheitStruct ein = lb.getEinheit(ls.Id, s3[0].Trim());
                                                // Leistung and unit ids are replaced together, and
                                                // only after both texts could be parsed.
                                                beleg.Leistungid = ls.Id;
                                                beleg.Leistungseinheitid = ein.Id;
                                            }
                                            else
                                            {
                                                MessageBox.Show("Fehler beim Ermitteln der Leistungseinheit!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // A key that resolves to no Leistung aborts the change
                                            // without saving.
                                            MessageBox.Show("Fehler beim Ermitteln der Leistung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            return;
                                        }
                                    }
                                }
                            }
                            // wenn die Buchung keine Blocker und keine Ereignisbuchung ist, dann setze die Uhrzeit zu Beginn auf 13:00 und am Ende auf 11:00 Uhr
                            if (dr.buchungskanal != Constants.CHANNEL_BLOCKERBUCHUNG && dr.buchungskanal != Constants.CHANNEL_EVENTBUCHUNG)
                            {
                                // wenn Beginn 00:00 dann, auf 13:00 setzen, sonst übernehmen
                                if (beleg.Von.Hour == 0)
                                {
                                    // Applies to all non-blocker, non-event occupancies, also when
                                    // etmp is null, then on the stored dates. A start at 00:00 on
                                    // day D becomes 13:00 on D.
                                    beleg.Von = new System.DateTime(beleg.Von.Year, beleg.Von.Month, beleg.Von.Day, 13, 0, 0);
                                }
                                else if (beleg.Von.Hour != 13)
                                {
                                    // Any other start hour except 13 moves to 13:00 of the next
                                    // day, so 08:00 or 15:00 on day D both become 13:00 on D+1.
                                    beleg.Von = (new System.DateTime(beleg.Von.Year, beleg.Von.Month, beleg.Von.Day, 13, 0, 0)).AddDays(1);
                                }

                                // wenn Ende 00:00 dann, auf 11:00 setzen, bzw. einen Tag später
                                if (beleg.Bis.Hour == 0)
                                {
                                    // An end at 00:00 is taken as belonging to the previous night:
                                    // 00:00 on day D becomes 11:00 on D-1.
                                    beleg.Bis = (new System.DateTime(beleg.Bis.Year, beleg.Bis.Month, beleg.Bis.Day, 11, 0, 0)).Subtract(new TimeSpan(1, 0, 0, 0));
                                }
                                else if (beleg.Bis.Hour != 11)
                                {
                                    // Any other end hour except 11 becomes 11:00 of the next day,
                                    // so 14:00 on day D gives 11:00 on D+1.
                                    beleg.Bis = (new System.DateTime(beleg.Bis.Year, beleg.Bis.Month, beleg.Bis.Day, 11, 0, 0)).AddDays(1);
                                }
                            }


                            // Hier die Buchungsposition ermitteln welche noch vorhanden ist.
                            // Grund: Kann auch GK-Buchungen sein, die einen Zeitwert beinhalten.
                            foreach (BuchungposStruct t in m_bpb.getBuchungposFromBelegungid(beleg.Id))
                            {
                                // For each booking position the bean is asked for an occupancy of
                                // the target unit in the new range under that position's booking;
                                // 0 or this occupancy's own id passes, any other id is a clash.
                                // Without booking positions this check does not run.
                                int id = m_belb.getBelegung(beleg.Leistungseinheitid, beleg.Von, beleg.Bis, t.Buchungid);
                                if (id > 0 && beleg.Id != id)
                                {
                                    // The unit is loaded only to show its number in the message.
                                    LeistungseinheitStruct il_l = m_leib.getEinheit(beleg.Leistungseinheitid);
                                    MessageBox.Show("In der Leistungseinheit " + il_l.Nummer + " existiert bereits im Buchungszeitraum eine Belegung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }

                            // die LeistungBuchen-Form soll die Details abrufen.
                            LeistungBuchen leib = new LeistungBuchen(m_f, m_db, beleg.Id, beleg.Leistungseinheitid);
                            // The dialog gets the occupancy id, the new range and the target unit
                            // before it is shown.
                            leib.load(beleg.Id, true, beleg.Von, beleg.Bis);
                            leib.changeLeistungseinheit(beleg.Id, beleg.Leistungseinheitid);
                            // Any result other than Cancel saves; after Cancel nothing is written
                            // and the reload below shows the stored position again.
                            if (leib.ShowDialog() != DialogResult.Cancel)
                            {
                                // save receives the changed occupancy together with its old range.
                                belb.save(beleg, beleg.Id, oldVon, oldBis);
                            }
                        }
                    }
                    else
                    {
                        // sollen Blocker versetzt werden?
                        BelegungenBean belb = new BelegungenBean(m_db);
                        // Blockers skip the billing, check-in, overlap and dialog steps and are
                        // saved directly.
                        BelegungenStruct beleg = belb.getBelegung(dr.pid);
                        DateTime oldVon = beleg.Von;
                        DateTime oldBis = beleg.Bis;

                        // Änderung durchgeführt?
                        if (etmp != null)
                        {
                            // Blocker times are normalised before the unit lookup, the reverse
                            // order of the booking branch.
                            beleg.Von = etmp.StartTime;
                            beleg.Bis = etmp.EndTime;

                            // wenn Blocker, dann setze die Uhrzeit zu Beginn auf 13:00 und am Ende 11:00 Uhr
                            // wenn Beginn 00:00 dann, auf 13:00 setzen, sonst übernehmen
                            if (beleg.Von.Hour == 0)
                            {
                                // Same hour rule as for bookings: 00:00 start gives 13:00 the same
                                // day, any other start hour except 13 gives 13:00 the next day.
                                beleg.Von = new System.DateTime(beleg.Von.Year, beleg.Von.Month, beleg.Von.Day, 13, 0, 0);
                            }
                            else if (beleg.Von.Hour != 13)
                            {
                                beleg.Von = (new System.DateTime(beleg.Von.Year, beleg.Von.Month, beleg.Von.Day, 13, 0, 0)).AddDays(1);
                            }

                            // wenn Ende 00:00 dann, auf 11:00 setzen, bzw. einen Tag später
                            if (beleg.Bis.Hour == 0)
                            {
                                // End at 00:00 gives 11:00 of the previous day; any other end hour
                                // except 11 gives 11:00 of the next day.
                                beleg.Bis = (new System.DateTime(beleg.Bis.Year, beleg.Bis.Month, beleg.Bis.Day, 11, 0, 0)).Subtract(new TimeSpan(1, 0, 0, 0));
                            }
                            else if (beleg.Bis.Hour != 11)
                            {
                                beleg.Bis = (new System.DateTime(beleg.Bis.Year, beleg.Bis.Month, beleg.Bis.Day, 11, 0, 0)).AddDays(1);
                            }

                            LeistungBean lb1 = new LeistungBean(m_db);
                            // Parent and group texts are parsed as in the booking branch; without
                            // a parent row only the times change.
                            if (etmp.GroupRow.ParentRow != null)
                            {
                                string[] s = etmp.GroupRow.ParentRow.Value.ToString().Split(']');
                                if (s != null && s.Length > 1)
                                {
                                    String[] s2 = s[1].Trim().Split('-');
                                    LeistungStruct ls = lb1.getLeistung(beleg.Mandantid, s2[0].Trim());
                                    if (ls != null)
                                    {
                                        LeistungseinheitBean lb = new LeistungseinheitBean(m_db);

                                        string[] s1 = etmp.GroupRow.Value.ToString().Split(']');
                                        if (s1 != null && s1.Length > 1)
                                        {
                                            String[] s3 = s1[1].Trim().Split('-');
                                            LeistungseinheitStruct ein = lb.getEinheit(ls.Id, s3[0].Trim());
                                            beleg.Leistungid = ls.Id;
                                            beleg.Leistungseinheitid = ein.Id;
                                        }
                                        else
                                        {
                                            MessageBox.Show("Fehler beim Ermitteln der Leistungseinheit!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Fehler beim Ermitteln der Leistung!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                        }
                        // Saved also when etmp is null, then with unchanged values and the old
                        // range repeated.
                        belb.save(beleg, beleg.Id, oldVon, oldBis);
                    }
                    // Reload after the edit, also when the dialog was cancelled or the Ereignisse
                    // row was skipped; the earlier returns bypass this call.
                    aktualisiereTerminplan();
                }

            }
            catch (Exception fe)
            {
                // Fehler melden und Belegungsplan neu laden
                MessageBox.Show("Fehler beim Ändern der Belegung: " + fe.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Reloading after an error discards whatever the timeline shows from the drag and
                // displays the stored data.
                aktualisiereTerminplan();
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns, so the next ItemChanged never
                // sees the item from this one.
                etmp = null;
            }
        }

        /// <summary>
        /// Mouse bewegen im Belegungsplan
        /// </summary>
        private void terminplan_MouseMove(object sender, MouseEventArgs e)
        {
            // While a booking drag is active the rectangle spans from the start point to the
            // cursor in any direction: min gives the corner and max minus min the size, e.g. start
            // (100,40) and cursor (60,70) give x 60, y 40, width 40, height 30.
            if (bInsertBuchung)
            {
                // ermitteln von Rechteck
                int _x = Math.Min(ptStartCoordsBuchung.X, e.X);
                int _y = Math.Min(ptStartCoordsBuchung.Y, e.Y);
                int _w = Math.Max(ptStartCoordsBuchung.X, e.X) - Math.Min(ptStartCoordsBuchung.X, e.X);
                int _h = Math.Max(ptStartCoordsBuchung.Y, e.Y) - Math.Min(ptStartCoordsBuchung.Y, e.Y);

                rect = new Rectangle(_x, _y, _w, _h);
                // Refresh repaints the form on every move so the rectangle follows the cursor.
                this.Refresh();
            }
            else if (bInsertBlocker)
            {
                // The blocker drag has its own start point but shares rect; if both flags were
                // set, the else-if lets the booking start point win.
                int _x = Math.Min(ptStartCoordsBlocker.X, e.X);
                int _y = Math.Min(ptStartCoordsBlocker.Y, e.Y);
                int _w = Math.Max(ptStartCoordsBlocker.X, e.X) - Math.Min(ptStartCoordsBlocker.X, e.X);
                int _h = Math.Max(ptStartCoordsBlocker.Y, e.Y) - Math.Min(ptStartCoordsBlocker.Y, e.Y);

                rect = new Rectangle(_x, _y, _w, _h);
                this.Refresh();
            }
        }

        /// <summary>
        /// Mausklick im Belegungsplan
        /// </summary>
        private void terminplan_MouseUp(object sender, MouseEventArgs e)
        {
            // X of -1 on both start points means no drag was started, so both modes are switched
            // off and rect is left unchanged.
            if ((ptStartCoordsBuchung.X == -1) && (ptStartCoordsBlocker.X == -1))
            {
                bInsertBuchung = false;
                bInsertBlocker = false;
                return;
            }

            // The drag must end at least 10 pixels right of its start; short drags and drags to
            // the left give less than 10 and cancel both modes. With bInsertBuchung false the
            // blocker start is used, e.g. start X 200, release X 205 gives 5 and cancels.
            if ((e.Location.X - (bInsertBuchung ? ptStartCoordsBuchung.X : ptStartCoordsBlocker.X)) < 10)
            {
                // Lassen wir nur vernünftige Nummern zu
                bInsertBuchung = false;
                bInsertBlocker = false;
                return;
            }

            if (bInsertBlocker)
            {
                // The flag is cleared before any lookup, so blocker mode ends even if nothing is
                // created.
                bInsertBlocker = false;

                // herausfinden wo ich timemässig bin
                if (terminplan.HitTest(rect.X, rect.Y) == TimeLineArea.MainTimerLinesArea)
                {
                    // hier nun eine Blockung hinzufügen
                    DateTime von = terminplan.GetDateTimeAt(ptStartCoordsBlocker.X, ptStartCoordsBlocker.Y);
                    // Only a rectangle whose top-left lies in the main time lines area proceeds;
                    // the arrival is the day under the start point at 13:00, whatever hour the
                    // pointer hit.
                    von = new DateTime(von.Year, von.Month, von.Day, 13, 0, 0, 0);

                    // The departure is read at the rectangle's right edge, which after the
                    // 10-pixel check is the release X, and set to 11:00 of that day; unlike a new
                    // booking, no day is added here.
                    DateTime bis = terminplan.GetDateTimeAt(rect.X + rect.Width, rect.Y);
                    bis = new DateTime(bis.Year, bis.Month, bis.Day, 11, 0, 0, 0);

                    // The rectangle is cleared and the form repainted before the modal question so
                    // the rubber band is gone while it is shown.
                    rect = new Rectangle();
                    this.Refresh();

                    // alles blocken?
                    if (MessageBox.Show("Soll der Blocker in allen Leistungen eingetragen werden?", "Alles blocken?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Yes (No is the default button) writes one blocker per unit returned for
                        // getCurrentMandant, but only on units with no occupancy in the range;
                        // occupied units are skipped without notice.
                        BelegungenBean belab = new BelegungenBean(m_db);
                        foreach (LeistungseinheitStruct einheiten in m_leib.getAllEinheiten(m_f.getCurrentMandant()))
                        {
                            // ist hier noch alles frei?
                            if (belab.getBelegung(einheiten.Id, von, bis) == 0)
                            {
                                BelegungenStruct beleg = new BelegungenStruct();
                                beleg.Id = 0;
                                beleg.Buchungskanal = Constants.CHANNEL_BLOCKERBUCHUNG;
                                beleg.Info = "Blocker";
                                beleg.Von = von;
                                beleg.Bis = bis;
                                beleg.Status = Constants.STATUS_GUELTIG;
                                // The Mandantid stored on each blocker comes from the selected
                                // entry of tscbMandanten, not from getCurrentMandant.
                                beleg.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                                beleg.Lastchangeuser = 0;
                                beleg.Lastchange = DateTime.Now;
                                beleg.Leistungid = einheiten.LeistungId;
                                beleg.Leistungseinheitid = einheiten.Id;
                                // The save result is not checked per unit; the plan is reloaded
                                // once after the loop.
                                belab.save(beleg);
                            }
                        }
                        aktualisiereTerminplan();
                    }
                    else
                    {
                        // Otherwise the group row under the start point decides the unit, parsed
                        // as in ItemChanged: the text after the first ']' cut at '-', first for
                        // the Leistung from the parent text, then for the unit from the row text.
                        Janus.Windows.TimeLine.TimeLineGroupRow row = terminplan.GetGroupRowAt(ptStartCoordsBlocker.X, ptStartCoordsBlocker.Y);
                        if (row.ParentRow != null)
                        {
                            string[] s = row.ParentRow.Value.ToString().Split(']');
                            if (s != null && s.Length > 1)
                            {
                                LeistungBean lb1 = new LeistungBean(m_db);
                                String[] s2 = s[1].Trim().Split('-');
                                LeistungStruct ls = lb1.getLeistung(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, s2[0].Trim());
                                if (ls != null)
                                {
                                    LeistungseinheitBean lb = new LeistungseinheitBean(m_db);
                                    String[] s1 = row.Value.ToString().Split(']');
                                    if (s1 != null && s1.Length > 1)
                                    {
                                        String[] s3 = s1[1].Trim().Split('-');
                                        LeistungseinheitStruct ein = lb.getEinheit(ls.Id, s3[0].Trim());

                                        // A unit that cannot be found ends here without a message;
                                        // an existing occupancy in the range is reported and
                                        // nothing is written.
                                        if (ein != null)
                                        {
                                            // ist hier noch alles frei?
                                            if (new BelegungenBean(m_db).getBelegung(ein.Id, von, bis) > 0)
                                            {
                                                MessageBox.Show("Es existiert bereits eine Belegung in diesem Zeitraum!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                            }
                                            else
                                            {
                                                BelegungenBean belb = new BelegungenBean(m_db);
                                                BelegungenStruct belre = new BelegungenStruct();
                                                belre.Id = 0;
                                                belre.Buchungskanal = Constants.CHANNEL_BLOCKERBUCHUNG;
                                                belre.Info = "Blocker";
                                                belre.Von = von;
                                                belre.Bis = bis;
                                                belre.Status = Constants.STATUS_GUELTIG;
                                                belre.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                                                belre.Lastchangeuser = 0;
                                                belre.Lastchange = DateTime.Now;
                                                belre.Leistungid = ls.Id;
                                                belre.Leistungseinheitid = ein.Id;
                                                // The plan is reloaded only when save reports
                                                // success.
                                                if (belb.save(belre))
                                                {
                                                    aktualisiereTerminplan();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (bInsertBuchung)
            {
                // Booking mode is cleared first; the range follows the blocker rules, arrival
                // 13:00 on the start day and departure 11:00 on the day under the release point.
                bInsertBuchung = false;

                // herausfinden wo ich timemässig bin
                if (terminplan.HitTest(rect.X, rect.Y) == TimeLineArea.MainTimerLinesArea)
                {
                    // hier nun eine Buchung hinzufügen
                    DateTime von = terminplan.GetDateTimeAt(ptStartCoordsBuchung.X, ptStartCoordsBuchung.Y);
                    von = new DateTime(von.Year, von.Month, von.Day, 13, 0, 0, 0);

                    DateTime bis = terminplan.GetDateTimeAt(rect.X + rect.Width, rect.Y);
                    bis = new DateTime(bis.Year, bis.Month, bis.Day, 11, 0, 0, 0);
                    // prüfen, ob End- u. Anreisedatum gleich ist, wenn ja, dann bis-Datum um ein Tage erhöhen, sonst wird keine Belegung gespeichert
                    if (von.ToShortDateString().Equals(bis.ToShortDateString()))
                    {
                        // A drag inside one day column would end before it starts, so a day is
                        // added: start and end on day D give 13:00 on D to 11:00 on D+1, a single
                        // night. The dates are compared as short date strings of the current
                        // culture.
                        bis = bis.AddDays(1);
                    }

                    // The rubber band is removed before the dialogs below are shown.
                    rect = new Rectangle();
                    this.Refresh();

                    Janus.Windows.TimeLine.TimeLineGroupRow row = terminplan.GetGroupRowAt(ptStartCoordsBuchung.X, ptStartCoordsBuchung.Y);
                    if (row.ParentRow != null)
                    {
                        // The cast requires the parent row value to be a string; this branch
                        // parses it differently from the blocker and move paths.
                        string s = (string)row.ParentRow.Value;
                        string[] s5 = s.Split('-');
                        string[] s1 = null;
                        string s3 = "";
                        // The text is split at '-' first, and the Leistung key is what follows ']'
                        // in the first part, or in the second part if the first has none: "[3] ABC
                        // - x" gives "ABC". A text without '-' leaves the key empty and nothing is
                        // created.
                        if (s5.Length > 1)
                        {
                            s1 = s5[0].Split(']');
                            if (s1.Length > 1)
                            {
                                s3 = s1[1].Trim();
                            }
                            else
                            {
                                s1 = s5[1].Split(']');
                                if (s1.Length > 1)
                                {
                                    s3 = s1[1].Trim();
                                }
                            }
                        }
                        if (s3.Length >= 1)
                        {
                            s = s3;
                            String s2 = row.Value.ToString();
                            // The unit key is everything after the first ']' of the row text,
                            // trimmed, without the '-' cut used elsewhere; the row text must
                            // contain ']'.
                            s2 = s2.Split(']')[1].Trim();
                            LeistungBean lb1 = new LeistungBean(m_db);
                            LeistungStruct ls = lb1.getLeistung(((ComboValue)m_f.tscbMandanten.SelectedItem).Value, s);
                            if (ls != null)
                            {
                                LeistungseinheitBean lb = new LeistungseinheitBean(m_db);
                                // The unit is searched within the Leistung resolved from the
                                // selected Mandant's entry in tscbMandanten.
                                LeistungseinheitStruct ein = lb.getEinheit(ls.Id, s2);

                                if (ein != null)
                                {
                                    // ist hier noch alles frei?
                                    if (new BelegungenBean(m_db).getBelegung(ein.Id, von, bis) > 0)
                                    {
                                        MessageBox.Show("Es existiert bereits eine Belegung in diesem Zeitraum!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        BelegungenBean belb = new BelegungenBean(m_db);
                                        BelegungenStruct belre = new BelegungenStruct();
                                        belre.Id = 0;
                                        // A new occupancy is written as a standard-channel booking
                                        // labelled "Neue Buchung" with Lastchangeuser 0 and the
                                        // current time.
                                        belre.Buchungskanal = Constants.CHANNEL_STANDARDBUCHUNG;
                                        belre.Info = "Neue Buchung";
                                        belre.Von = von;
                                        belre.Bis = bis;
                                        belre.Status = Constants.STATUS_GUELTIG;
                                        belre.Mandantid = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                                        belre.Lastchangeuser = 0;
                                        belre.Lastchange = DateTime.Now;
                                        belre.Leistungid = ls.Id;
                                        belre.Leistungseinheitid = ein.Id;
                                        if (belb.save(belre))
                                        {
                                            aktualisiereTerminplan();
                                            // The dialog is opened with the id held by belre after
                                            // save and with the new unit.
                                            LeistungBuchen leib = new LeistungBuchen(m_f, m_db, belre.Id, belre.Leistungseinheitid);
                                            if (leib != null)
                                            {
                                                // insertBuchungen receives the single unit id and
                                                // the normalised range.
                                                leib.insertBuchungen(new int[] { ein.Id }, von, bis);
                                                // Only OK keeps the new occupancy; any other result
                                                // deletes it again by its id.
                                                if (leib.ShowDialog() != DialogResult.OK)
                                                {
                                                    // wenn kein OK, dann diese Belegung wieder löschen.
                                                    belb.delete(belre.Id);
                                                }
                                                // Reloaded after the dialog in both cases so a
                                                // deleted occupancy disappears from the plan.
                                                aktualisiereTerminplan();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every path that reaches the end clears the rubber band and repaints; the early
            // returns above leave rect as it was.
            rect = new Rectangle();
            this.Refresh();
        }
    }
}
