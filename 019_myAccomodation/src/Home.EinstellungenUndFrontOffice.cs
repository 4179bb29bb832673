/*
 * Builds two parts of the Home form: a settings page with one checkbox per home item, grouped
 * under headings across six table panels, and the front-office flow panel filled with tiles and
 * list widgets. Which items appear depends on the per-user visibility stored through
 * hsb.isVisible, on the user's permission checks and, for some items, on license flags. List
 * widgets are created once and kept in fields. fillFrontOfficePanel records each widget's position
 * in flowLayoutPanel1 in an index field right after it is appended. Later calls to the fill…Work
 * methods use that index to find the widget again, check it, clear it and reload its rows from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class Home : Form
    {
        private void fillEinstellungen()
        {
            // All six panels are emptied first so that calling this again rebuilds the rows
            // instead of appending a second copy of every heading and checkbox.
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel2.Controls.Clear();
            tableLayoutPanel3.Controls.Clear();
            tableLayoutPanel4.Controls.Clear();
            tableLayoutPanel5.Controls.Clear();
            tableLayoutPanel6.Controls.Clear();

            // bLoading is raised for the whole build, while each checkbox is created with its
            // stored state, and is lowered at the end. It is lowered even when no user is set and
            // nothing was added.
            bLoading = true;

            // Without a logged-in user, no rows are added and the six panels stay empty.
            if (m_f.m_userinfo != null)
            {
                // Each panel starts with a heading. Each checkbox gets this form, its label, the
                // user's current visibility for the item and the item constant, so the same
                // constant both reads the initial state and is handed to the checkbox.
                tableLayoutPanel1.Controls.Add(new EinstellungenUeberschrift("Front-Office"));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Belegungsplan starten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BELEGUNGSPLAN_STARTEN), Constants.HOME_ITEM_BELEGUNGSPLAN_STARTEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Gästemailing starten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTE_MAILING), Constants.HOME_ITEM_GAESTE_MAILING));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Gästekartei starten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTEKARTEI_STARTEN), Constants.HOME_ITEM_GAESTEKARTEI_STARTEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Rechnung erstellen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RECHNUNG_ERSTELLEN), Constants.HOME_ITEM_RECHNUNG_ERSTELLEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Zahlung buchen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ZAHLUNGEN_BUCHEN), Constants.HOME_ITEM_ZAHLUNGEN_BUCHEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Listen heute", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_LISTEN_HEUTE), Constants.HOME_ITEM_LISTEN_HEUTE));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Gäste heute", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTE_HEUTE), Constants.HOME_ITEM_GAESTE_HEUTE));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Verpflegung heute", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_VERPFLEGUNG_HEUTE), Constants.HOME_ITEM_VERPFLEGUNG_HEUTE));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Reservierungsfristen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RESERVIERUNGSFRISTEN), Constants.HOME_ITEM_RESERVIERUNGSFRISTEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Offene Posten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_OFFENE_POSTEN), Constants.HOME_ITEM_OFFENE_POSTEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Online-Buchungen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ONLINE_BUCHUNGEN), Constants.HOME_ITEM_ONLINE_BUCHUNGEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Gast Nachrichten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GASTNACHRICHTEN), Constants.HOME_ITEM_GASTNACHRICHTEN));
                tableLayoutPanel1.Controls.Add(new EinstellungenCheckBox(this, "Geplante Events", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENTS), Constants.HOME_ITEM_EVENTS));

                tableLayoutPanel2.Controls.Add(new EinstellungenUeberschrift("Listen"));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Anreiseliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANREISELISTE_DRUCKEN), Constants.HOME_ITEM_ANREISELISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Abreiseliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ABREISELISTE_DRUCKEN), Constants.HOME_ITEM_ABREISELISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Geburtstagsliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GEBURTSTAGSLISTE_DRUCKEN), Constants.HOME_ITEM_GEBURTSTAGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Verpflegungsliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_VERPFLEGUNGSLISTE_DRUCKEN), Constants.HOME_ITEM_VERPFLEGUNGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Belegungsliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BELEGUNGSLISTE_DRUCKEN), Constants.HOME_ITEM_BELEGUNGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Zahlungsjournal drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ZAHLUNGSLISTE_DRUCKEN), Constants.HOME_ITEM_ZAHLUNGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Kassenbuch drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_KASSENBUCH_DRUCKEN), Constants.HOME_ITEM_KASSENBUCH_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Anzahl. Vereinbarungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGSLISTE_DRUCKEN), Constants.HOME_ITEM_ANZAHLUNGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Offene Anzahlungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGSLISTEOFFENE_DRUCKEN), Constants.HOME_ITEM_ANZAHLUNGSLISTEOFFENE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Geleist.Anzahlungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGEN_DRUCKEN), Constants.HOME_ITEM_ANZAHLUNGEN_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Rechnungsliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RECHNUNGSLISTE_DRUCKEN), Constants.HOME_ITEM_RECHNUNGSLISTE_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Stornoliste Rechnungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_RECHNUNGEN_DRUCKEN), Constants.HOME_ITEM_STORNOLISTE_RECHNUNGEN_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Stornoliste Zahlungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_ZAHLUNGEN_DRUCKEN), Constants.HOME_ITEM_STORNOLISTE_ZAHLUNGEN_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Stornoliste Buchungen drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_BUCHUNGEN_DRUCKEN), Constants.HOME_ITEM_STORNOLISTE_BUCHUNGEN_DRUCKEN));
                tableLayoutPanel2.Controls.Add(new EinstellungenCheckBox(this, "Angebotsliste drucken", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANGEBOTSLISTE_DRUCKEN), Constants.HOME_ITEM_ANGEBOTSLISTE_DRUCKEN));

                tableLayoutPanel3.Controls.Add(new EinstellungenUeberschrift("Back-Office"));
                tableLayoutPanel3.Controls.Add(new EinstellungenCheckBox(this, "Angebot erstellen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANGEBOT_ERSTELLEN), Constants.HOME_ITEM_ANGEBOT_ERSTELLEN));
                tableLayoutPanel3.Controls.Add(new EinstellungenCheckBox(this, "Konten und Salden", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_KONTEN_UND_SALDEN), Constants.HOME_ITEM_KONTEN_UND_SALDEN));
                tableLayoutPanel3.Controls.Add(new EinstellungenCheckBox(this, "Tagesabschluss durchführen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_TAGESABSCHLUSS_DURCHFUEHREN), Constants.HOME_ITEM_TAGESABSCHLUSS_DURCHFUEHREN));
                tableLayoutPanel3.Controls.Add(new EinstellungenCheckBox(this, "Tagesabschluss Archiv", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_TAGESABSCHLUSS_ARCHIV), Constants.HOME_ITEM_TAGESABSCHLUSS_ARCHIV));

                tableLayoutPanel4.Controls.Add(new EinstellungenUeberschrift("Manager"));
                tableLayoutPanel4.Controls.Add(new EinstellungenCheckBox(this, "Aufenthalt Statistik", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_AUFENTHALT_STATISTIK), Constants.HOME_ITEM_AUFENTHALT_STATISTIK));
                tableLayoutPanel4.Controls.Add(new EinstellungenCheckBox(this, "Umsatz Statistik", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_UMSATZ_STATISTIK), Constants.HOME_ITEM_UMSATZ_STATISTIK));
                tableLayoutPanel4.Controls.Add(new EinstellungenCheckBox(this, "Umsatz Zusatzleistungen Statistik", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_UMSATZ_STATISTIK_ZL), Constants.HOME_ITEM_UMSATZ_STATISTIK_ZL));
                               
                // The eStatistik row is offered only when the license includes that connection.
                // Otherwise the Manager group ends after the three statistics rows.
                if (m_f.Lizenz.AnbindungEStatistik)
                {
                    tableLayoutPanel4.Controls.Add(new EinstellungenCheckBox(this, "eStatistik Bundesamt", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BUNDESAMT_STATISTIK), Constants.HOME_ITEM_BUNDESAMT_STATISTIK));
                }

                tableLayoutPanel5.Controls.Add(new EinstellungenUeberschrift("Export"));
                tableLayoutPanel5.Controls.Add(new EinstellungenCheckBox(this, "Adress-Selektion", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ADRESS_SELEKTION), Constants.HOME_ITEM_ADRESS_SELEKTION));

                // The Datev row exists only with the Datev interface licensed, so the rows after
                // it move up by one when it is absent.
                if (m_f.Lizenz.DatevSchnittstelle)
                {
                    tableLayoutPanel5.Controls.Add(new EinstellungenCheckBox(this, "Datev-Export", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_DATEV_EXPORT), Constants.HOME_ITEM_DATEV_EXPORT));
                }

                tableLayoutPanel5.Controls.Add(new EinstellungenCheckBox(this, "Import-Profile verwalten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_IMPORTPROFILE), Constants.HOME_ITEM_IMPORTPROFILE));
                tableLayoutPanel5.Controls.Add(new EinstellungenCheckBox(this, "Adressen importieren", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ADRESSIMPORT), Constants.HOME_ITEM_ADRESSIMPORT));

                tableLayoutPanel6.Controls.Add(new EinstellungenUeberschrift("Events"));
                tableLayoutPanel6.Controls.Add(new EinstellungenCheckBox(this, "Events verwalten", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_VERWALTEN), Constants.HOME_ITEM_EVENT_VERWALTEN));
                tableLayoutPanel6.Controls.Add(new EinstellungenCheckBox(this, "Events buchen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_BUCHEN), Constants.HOME_ITEM_EVENT_BUCHEN));
                tableLayoutPanel6.Controls.Add(new EinstellungenCheckBox(this, "Eventplan anzeigen", hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_KALENDER), Constants.HOME_ITEM_EVENT_KALENDER));
            }

            bLoading = false;
        }

        /// <summary>
        /// Fills flowLayoutPanel1 in a fixed order: first the image tiles, then the list widgets.
        /// The order of the blocks below is the order shown on screen. Each item needs both the
        /// user's visibility setting and the matching permission. It does nothing when no user is
        /// set.
        /// </summary>
        private void fillFrontOfficePanel()
        {
            if (m_f.m_userinfo != null)
            {
                // The Tag marks the panel's role.
                flowLayoutPanel1.Tag = "FrontOfficePanel";
                //settings
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BELEGUNGSPLAN_STARTEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // Building a tile can fail, for example when imageList1 has no entry at the
                    // given index. The exception is swallowed, so that tile is simply left out and
                    // the remaining items are still built.
                    try
                    {
                        flowLayoutPanel1.Controls.Add(new HomeItem1Image("Belegungsplan", "starten", imageList1.Images[0], "startBelegungsplan", m_f));
                    }
                    catch (Exception) { }
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTE_MAILING) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    try
                    {
                        flowLayoutPanel1.Controls.Add(new HomeItem1Image("Gästemailing", "starten", imageList1.Images[1], "startGaesteMailing", m_f));
                    }
                    catch (Exception) { }
                }

                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTEKARTEI_STARTEN) && m_f.m_userinfo.darfGastdatenVerwalten())
                {
                    try
                    {
                        flowLayoutPanel1.Controls.Add(new HomeItem1Image("Gästekartei", "aufrufen", imageList1.Images[5], "startGastdaten", m_f));
                    }
                    catch (Exception) { }
                }

                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RECHNUNG_ERSTELLEN) && m_f.m_userinfo.darfRechnungenVerwalten())
                {
                    try
                    {
                        flowLayoutPanel1.Controls.Add(new HomeItem1Image("Rechnung", "erstellen", imageList1.Images[4], "rechnungErfassen", m_f));
                    }
                    catch (Exception) { }
                }

                // Payment booking has a third condition: the global Constants.ZAHLUNG_AKTIV switch
                // must be on in addition to visibility and permission.
                if ((Constants.ZAHLUNG_AKTIV) &&
                    (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ZAHLUNGEN_BUCHEN)) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    try
                    {
                        flowLayoutPanel1.Controls.Add(new HomeItem1Image("Zahlung", "buchen", imageList1.Images[16], "zahlungBuchen", m_f));
                    }
                    catch (Exception) { }
                }

                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_LISTEN_HEUTE) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // The widget is appended as the last control, so Count - 1 is its position.
                    // The stored index is what fillListenHeuteWork and its siblings use on later
                    // refreshes to find the widget again.
                    fillListenHeuteWork();
                    dListenHeuteIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GAESTE_HEUTE) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillGuestWork();
                    dGuestIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_VERPFLEGUNG_HEUTE) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillVerpflegungWork();
                    dVerpflegungIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_ANMELDUNG);
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RESERVIERUNGSFRISTEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillReservierungWork();
                    dReservierungIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                // Open items are shown when the user may manage invoices or may record payments;
                // either permission alone is enough.
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_OFFENE_POSTEN) && (m_f.m_userinfo.darfRechnungenVerwalten() || m_f.m_userinfo.darfZahlungErfassen()))
                {
                    fillOffenePostenWork();
                    dOffenePostenIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ONLINE_BUCHUNGEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillOnlineBuchungenWork();
                    dOnlineBuchungenIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GASTNACHRICHTEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillGastNachrichtenWork();
                    dGastNachrichtenIdx = flowLayoutPanel1.Controls.Count - 1;
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENTS) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    fillEventsWork();
                    dEventIdx = flowLayoutPanel1.Controls.Count - 1;
                }
            }
        }

        /// <summary>
        /// Shows upcoming bookable events in a list widget. Each row shows the persons per event
        /// (minimum / booked / maximum), colored by how full the event is. On the first call the
        /// widget is built, its columns are set up and it is appended to flowLayoutPanel1. On later
        /// calls the existing widget is reused and refilled.
        /// </summary>
        public void fillEventsWork()
        {
            if (hliEvents == null)
            {
                // The widget is created with width 675. The column widths set below (180 + 400 +
                // 130) are chosen to fit that width.
                hliEvents = new HomeListItem2(this, Constants.EVENT_FILLEVENTS, 675); // breite 675
                hliEvents.Ueberschrift = "Geplante Events";
                hliEvents.bHideButton2 = true;
                hliEvents.aktionMode1 = Constants.ACTION_MODE_EVENT_AUFRUFEN;

                hliEvents.Anzeige.Columns[0].Width = 180;
                hliEvents.Anzeige.Columns[0].Text = "Pers. min./geb./max.";
                hliEvents.Anzeige.Columns[1].Width = 400;
                hliEvents.Anzeige.Columns[1].Text = "Name des Events";
                hliEvents.Anzeige.Columns[2].Width = 130;
                hliEvents.Anzeige.Columns[2].Text = "am";
                hliEvents.Anzeige.Columns[2].TextAlign = HorizontalAlignment.Left;

                hliEvents.Anzeige.Font = new Font("Arial", 10);
                hliEvents.Anzeige.SmallImageList = imageList2;

                flowLayoutPanel1.Controls.Add(hliEvents);
            }
            else
            {
                // If the stored index is not below the panel's control count, both checks are
                // skipped and the cached hliEvents is refilled as it is.
                if (flowLayoutPanel1.Controls.Count > dEventIdx)
                {
                    // The control at the stored index is accepted only if its runtime type name is
                    // exactly "myAccomodation.HomeListItem2". Any other control there makes the
                    // method return without touching the list.
                    if (flowLayoutPanel1.Controls[dEventIdx].GetType().ToString().Equals("myAccomodation.HomeListItem2"))
                    {
                        hliEvents = (HomeListItem2)flowLayoutPanel1.Controls[dEventIdx];
                        // Several widgets share the HomeListItem2 type, so the heading is compared
                        // as well. If it differs, the index no longer points at the events list
                        // and nothing is refilled.
                        if (!hliEvents.Ueberschrift.Equals("Geplante Events"))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Old rows are removed before the query, so each refresh shows only the current result
            // set.
            hliEvents.clearAnzeige();

            // The query selects valid, bookable events starting today or later, together with the
            // sum of persons over their bookings with valid status; a NULL booking status counts
            // as 0. Because of the inner join, an event with no matching booking row produces no
            // row and is not listed. Today's date is inserted as text in the current culture's
            // short date format.
            String sql = String.Format("select e.id,e.tnunbegrenzt,e.eventstart,e.bezeichnung,e.mindpers,sum(b.anzpers) sanzpers from event e inner join eventbelegungen b on e.id=b.eventid where e.buchbar=1 and e.status={0} and IsNull(b.status,0)={0} and e.eventstart >= '{1}' group by e.id,e.eventstart,e.bezeichnung,e.tnunbegrenzt,e.mindpers",
                Constants.STATUS_GUELTIG,
                DateTime.Today.ToShortDateString());
            // check() reports whether the result has a first row. The do/while then reads that row
            // before calling next(), so an empty result adds nothing.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            EventKategorienBean ekb = new EventKategorienBean(m_db);
            List<EventKategorienStruct> elb;
            int maxpers, minpers, spers;

            if (fdh.check())
            {
                do
                {
                    // The maximum is not stored on the event. It is the sum of MaxPers over the
                    // event's categories, so an event without categories gets a maximum of 0.
                    elb = ekb.getEventkategorien((int)fdh.get("id"));
                    maxpers = 0;
                    minpers = (int)fdh.get("mindpers");
                    spers = (int)fdh.get("sanzpers");
                    foreach (EventKategorienStruct eks in elb)
                    {
                        maxpers += eks.MaxPers;
                    }

                    lvi = new ListViewItem();
                    // When participants are limited, the text is minimum / booked / maximum. For
                    // example, mindpers 5, sanzpers 8 and a category total of 20 give "5 / 8 /
                    // 20". When tnunbegrenzt is nonzero, the maximum is shown as a dash: "5 / 8 /
                    // -".
                    if ((int)fdh.get("tnunbegrenzt") == 0)
                    {
                        lvi.Text = string.Format("{2} / {0} / {1}", spers, maxpers, minpers);
                    }
                    else
                    {
                        lvi.Text = string.Format("{1} / {0} / -", spers, minpers);
                    }
                    // Pink means the booked count is still below the minimum, for example 3 booked
                    // against a minimum of 5. Light green means the booked count has reached the
                    // summed maximum. That green check also runs for unlimited events and for
                    // events without categories, whose maximum is 0. Anything in between keeps the
                    // default color.
                    if (minpers > spers)
                    {
                        lvi.BackColor = Color.Pink;
                    }
                    else if (spers >= maxpers)
                    {
                        lvi.BackColor = Color.LightGreen;
                    }
                    // The Tag carries an empty string and the event id. The id is what the row
                    // hands on when the list's action is triggered.
                    lvi.Tag = new object[] { "", (int)fdh.get("id") };

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = (string)fdh.get("bezeichnung");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = ((DateTime)fdh.get("eventstart")).ToShortDateString() + " " + ((DateTime)fdh.get("eventstart")).ToShortTimeString();
                    lvi.SubItems.Add(lvsi);

                    // Two empty subitems pad the row beyond the three configured columns, so every
                    // row has the same number of cells.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    hliEvents.addAnzeigeItem(lvi);
                } while (fdh.next());
            }
        }

        /// <summary>
        /// Shows guest messages in a list widget, one row per message, with its last-change time,
        /// the guest name and the subject. The find-or-create logic is the same as in
        /// fillEventsWork. Here the index is dGastNachrichtenIdx and the heading "Gast Nachrichten"
        /// confirms that the right widget was found before it is cleared and refilled.
        /// </summary>
        public void fillGastNachrichtenWork()
        {
            if (hliGastNachrichten == null)
            {
                hliGastNachrichten = new HomeListItem2(this, Constants.EVENT_FILLGASTNACHRICHTEN, 675); // breite 675
                hliGastNachrichten.Ueberschrift = "Gast Nachrichten";
                hliGastNachrichten.bHideButton2 = true;
                hliGastNachrichten.aktionMode1 = Constants.ACTION_MODE_GASTNACHRICHT_AUFRUFEN;

                hliGastNachrichten.Anzeige.Columns[0].Width = 130;
                hliGastNachrichten.Anzeige.Columns[0].Text = "Datum/Zeit";
                hliGastNachrichten.Anzeige.Columns[1].Width = 210;
                hliGastNachrichten.Anzeige.Columns[1].Text = "Gast";
                hliGastNachrichten.Anzeige.Columns[2].Width = 350;
                hliGastNachrichten.Anzeige.Columns[2].Text = "Betreff";
                hliGastNachrichten.Anzeige.Columns[2].TextAlign = HorizontalAlignment.Left;

                hliGastNachrichten.Anzeige.Font = new Font("Arial", 10);
                hliGastNachrichten.Anzeige.SmallImageList = imageList2;

                flowLayoutPanel1.Controls.Add(hliGastNachrichten);
            }
            else
            {
                // An out-of-range stored index skips the checks, and the cached widget is refilled
                // directly.
                if (flowLayoutPanel1.Controls.Count > dGastNachrichtenIdx)
                {
                    if (flowLayoutPanel1.Controls[dGastNachrichtenIdx].GetType().ToString().Equals("myAccomodation.HomeListItem2"))
                    {
                        hliGastNachrichten = (HomeListItem2)flowLayoutPanel1.Controls[dGastNachrichtenIdx];
                        if (!hliGastNachrichten.Ueberschrift.Equals("Gast Nachrichten"))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // The list is cleared first so a refresh replaces the rows instead of adding to them.
            hliGastNachrichten.clearAnzeige();

            NachrichtenBean nb = new NachrichtenBean(m_db);
            BuchungenBean bb = new BuchungenBean(m_db);
            // The messages come from getListAllNeue. One booking lookup is made per message to
            // resolve the guest name.
            List<NachrichtenStruct> iliTmp = nb.getListAllNeue();
            string gastname;
            BuchungenStruct bs;

            foreach (NachrichtenStruct ns in iliTmp)
            {
                // The message only holds a booking id. The guest name is read through that
                // booking, and "???" is shown when no booking is found for the id.
                bs = bb.getBuchung(ns.BuchungId);
                if (bs != null)
                {
                    gastname = bs.getGastname(m_db);
                }
                else
                {
                    gastname = "???";
                }

                // Each row carries the message id, the date and time of the last change, the guest
                // name and the subject in black. The last argument passes the booking id as text.
                hliGastNachrichten.addAnzeigeItem(ns.Id, ns.Lastchange.ToShortDateString() + " " + ns.Lastchange.ToShortTimeString(), gastname, ns.Betreff, Color.Black, 0, ns.BuchungId.ToString());
            }
        }
    }
}
