/*
 * Builds the home form's content area, a single flowLayoutPanel1 whose controls are replaced
 * whenever a navigation bar item is clicked or a refresh method runs. Each section filler adds
 * tiles in a fixed order and shows a tile only when hsb.isVisible approves that item for the
 * current user id and the user holds the matching permission. The three fill...Work methods keep
 * live list widgets up to date. Each creates its widget on first use, or reuses the control found
 * at a stored panel index, then clears it and reloads its rows through database beans over m_db.
 * Clearing the panel and nulling the cached list fields go together for the front office. The
 * splitter between navigation and content is pinned at a fixed width.
 */
using System;
using Janus.Windows.ButtonBar;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DatabaseHandling;
using SollaVio;

namespace myAccomodation
{
    public partial class Home : Form
    {
        /// <summary>
        /// Fills the online-bookings list from two sources: OTA bookings, filtered by what the
        /// widget reports through getErledigteAnzeigen, and then TOMAS bookings, which are loaded
        /// without a filter. Each row gets a room name, a guest name, a from-to period, and a
        /// colour and mode chosen from its work status.
        /// </summary>
        public void fillOnlineBuchungenWork()
        {
            // On the first call after a reset, the widget is built with four column captions and
            // widths and both action modes, then appended to the panel.
            if (hliOnlineBuchungen == null)
            {
                hliOnlineBuchungen = new HomeListItem3(this, Constants.EVENT_FILLONLINEBUCHUNGEN, 675);
                hliOnlineBuchungen.Ueberschrift = "Online-Buchungen";
                hliOnlineBuchungen.Anzeige.Columns[0].Width = 200;
                hliOnlineBuchungen.Anzeige.Columns[0].Text = "ID";
                hliOnlineBuchungen.Anzeige.Columns[1].Width = 170;
                hliOnlineBuchungen.Anzeige.Columns[1].Text = "Zimmer";
                hliOnlineBuchungen.Anzeige.Columns[2].Width = 170;
                hliOnlineBuchungen.Anzeige.Columns[2].Text = "Gastname";
                hliOnlineBuchungen.Anzeige.Columns[3].Width = 150;
                hliOnlineBuchungen.Anzeige.Columns[3].Text = "Zeitraum";
                hliOnlineBuchungen.Anzeige.Font = new Font("Arial", 10); ;
                hliOnlineBuchungen.aktionMode1 = Constants.ACTION_MODE_OTA_BUCHUNGEN;
                hliOnlineBuchungen.aktionMode2 = Constants.ACTION_MODE_OTA_BUCHUNGEN_IGNORE;
                hliOnlineBuchungen.Anzeige.SmallImageList = imageList2;
                flowLayoutPanel1.Controls.Add(hliOnlineBuchungen);
            }
            else if (flowLayoutPanel1.Controls.Count > dOnlineBuchungenIdx)
            {
                // The type is compared by its full name string, so only an exact HomeListItem3
                // matches, not a subclass. The heading check then confirms it is this list and not
                // another HomeListItem3 at that index. On any mismatch the method returns without
                // loading rows.
                if (flowLayoutPanel1.Controls[dOnlineBuchungenIdx].GetType().ToString().Equals("myAccomodation.HomeListItem3"))
                {
                    hliOnlineBuchungen = (HomeListItem3)flowLayoutPanel1.Controls[dOnlineBuchungenIdx];
                    if (!hliOnlineBuchungen.Ueberschrift.Equals("Online-Buchungen"))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Rows are rebuilt on every call, so clearing first keeps earlier rows from appearing
            // twice.
            hliOnlineBuchungen.clearAnzeige();

            // One LeistungBean serves the service-name lookups of both loops below.
            LeistungBean lb = new LeistungBean(m_db);

            // The OTA query takes the widget's getErledigteAnzeigen result as its argument, so
            // what it returns depends on state held by the list widget itself. The TOMAS query
            // further down takes no such argument.
            List<OtaBuchungenStruct> hotelbuchungen = new OtaBuchungenBean(m_db).getNew(hliOnlineBuchungen.getErledigteAnzeigen());
            OtaMappingBean omb = new OtaMappingBean(m_db);
            foreach (OtaBuchungenStruct o in hotelbuchungen)
            {
                // This is the fallback room name when no mapping or no local service is found: the
                // external service id in question marks, so ExtLeistungId DZ1 shows as ?DZ1?.
                string sLeistungname = string.Format("?{0}?", o.ExtLeistungId);
                // The mapping is found by external system plus external service id. Its Leistungid
                // then yields the local service's Bezeichnung.
                OtaMappingStruct oms = omb.getMapping(o.ExtSystem, o.ExtLeistungId);
                if (oms != null)
                {
                    LeistungStruct ls = lb.getLeistung(oms.Leistungid);
                    if (ls != null)
                    {
                        sLeistungname = ls.Bezeichnung;
                    }
                }
                // The period is the two dates in the current culture's short date format, joined
                // by a hyphen.
                string sZeitraum = string.Format("{0}-{1}", o.Von.ToShortDateString(), o.Bis.ToShortDateString());

                // Status sets colour and mode. A new booking to insert is blue with mode 0, a
                // change to do is orange with mode 1, and a cancellation to do is orange-red with
                // mode 2. Any other status stays black with mode 0, the same mode as a new
                // booking.
                Color c = Color.Black;
                int mode = 0;
                if (o.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                {
                    c = Color.Blue;
                    mode = 0;
                }
                else if (o.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                {
                    c = Color.Orange;
                    mode = 1;
                }
                else if (o.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                {
                    c = Color.OrangeRed;
                    mode = 2;
                }
                // The first argument pairs external system and external id as the row key. The
                // last two pass the system name and IdxNumber through to the widget.
                hliOnlineBuchungen.addAnzeigeItem(new object [] { o.ExtSystem, o.ExtId }, o.ExtId, sLeistungname, o.Gastname, sZeitraum, c, mode, o.ExtSystem, o.IdxNumber);
            }
            // TOMAS bookings are added after all OTA rows of this call.
            List<OtaTomasBuchungenStruct> otbsList = new OtaTomasBuchungenBean(m_db).getNew();
            OtaTomasMappingBean otmb = new OtaTomasMappingBean(m_db);
            foreach (OtaTomasBuchungenStruct otbs in otbsList)
            {
                string sLeistungname = string.Format("?{0}?", otbs.Invcode);
                // TOMAS mappings need three keys: hotel code, inventory code and rate. The
                // fallback name uses the inventory code, so Invcode ABC shows as ?ABC?.
                OtaTomasMappingStruct otms = otmb.getMapping(otbs.Hotelcode, otbs.Invcode, otbs.Rate);
                if (otms != null)
                {
                    LeistungStruct ls = lb.getLeistung(otms.Leistungid);
                    if (ls != null)
                    {
                        sLeistungname = ls.Bezeichnung;
                    }
                }
                string sZeitraum = string.Format("{0}-{1}", otbs.Start.ToShortDateString(), otbs.Ende.ToShortDateString());

                // Same status-to-colour and mode rules as the OTA loop above.
                Color c = Color.Black;
                int mode = 0;
                if (otbs.Status4Work == Constants.OTA_STATUS_NEW_TOINSERT)
                {
                    c = Color.Blue;
                    mode = 0;
                }
                else if (otbs.Status4Work == Constants.OTA_STATUS_CHANGE_TODO)
                {
                    c = Color.Orange;
                    mode = 1;
                }
                else if (otbs.Status4Work == Constants.OTA_STATUS_STORNO_TODO)
                {
                    c = Color.OrangeRed;
                    mode = 2;
                }
                // The key pairs hotel code with the reservation id value. The system name is the
                // fixed label TOMAS, and the index number is always 0 for these rows.
                hliOnlineBuchungen.addAnzeigeItem(new object[] { otbs.Hotelcode, otbs.ResidValue }, otbs.ResidValue, sLeistungname, otbs.Gastname, sZeitraum, c, mode, "TOMAS", 0);
            }
        }

        /// <summary>
        /// Fills the open-items list with unpaid invoices, one row per invoice that carries a
        /// non-zero amount.
        /// </summary>
        public void fillOffenePostenWork()
        {
            if (hliOffenePosten == null)
            {
                // This list has only one action, so the second button is hidden and only
                // aktionMode1 is set.
                hliOffenePosten = new HomeListItem2(this, Constants.EVENT_FILLOFFENEPOSTEN, 450);
                hliOffenePosten.Ueberschrift = "Offene Posten";
                hliOffenePosten.bHideButton2 = true;
                hliOffenePosten.aktionMode1 = Constants.ACTION_MODE_OFFENEN_POSTEN_AUFRUFEN;
                flowLayoutPanel1.Controls.Add(hliOffenePosten);
            }
            else
            {
                // Unlike the online-bookings list, the control at dOffenePostenIdx is checked only
                // for its type, not its heading. Any other control type there makes this return.
                // If the panel holds no more than the index, the current field is kept.
                if (flowLayoutPanel1.Controls.Count > dOffenePostenIdx)
                {
                    if (!(flowLayoutPanel1.Controls[dOffenePostenIdx] is HomeListItem2))
                    {
                        return;
                    }
                    hliOffenePosten = (HomeListItem2)flowLayoutPanel1.Controls[dOffenePostenIdx];
                }
            }
            hliOffenePosten.clearAnzeige();
            // The header is set on every call after clearing, so the captions are right whether
            // the widget was just built or reused.
            hliOffenePosten.setHeader("Re.Nr.", "Rechnungsempfänger", "Betrag");
            
            RechkopfBean rkb = new RechkopfBean(m_db);
            List<RechkopfStruct> openrk = rkb.getRechkoepfeUnbezahlt(0);
            foreach (RechkopfStruct rk in openrk)
            {
                // Invoices whose two amounts are both exactly zero are skipped. The shown amount
                // prefers Rechnungsbetrag and falls back to Bruttobetrag only when that is zero:
                // Rechnungsbetrag 0 and Bruttobetrag 84.5 shows 84.50 €. The number column joins
                // Rechnr and Rechjahr with a hyphen, so 12 and 24 give 12-24.
                if(rk.Rechnungsbetrag != 0.00 || rk.Bruttobetrag != 0.00)
                    hliOffenePosten.addAnzeigeItem(rk.Id, string.Format("{0}-{1}", rk.Rechnr, rk.Rechjahr), rk.RechEmpfaenger, string.Format("{0:0.00} €", (rk.Rechnungsbetrag != 0.00 ? rk.Rechnungsbetrag : rk.Bruttobetrag)), Color.Black, "");
            }
        }

        /// <summary>
        /// Fills the reservation-deadline list with the current mandant's reservations that carry a
        /// deadline. Deadlines that are due are shown in red.
        /// </summary>
        public void fillReservierungWork()
        {
            if (hliReservierung == null)
            {
                // Both buttons are used here, one to confirm a reservation and one to delete it.
                hliReservierung = new HomeListItem2(this, Constants.EVENT_FILLRESERVIERUNG, 450);
                hliReservierung.Ueberschrift = "Reservierungsfristen";
                hliReservierung.aktionMode1 = Constants.ACTION_MODE_RESERVIERUNG_BESTAETIGT;
                hliReservierung.aktionMode2 = Constants.ACTION_MODE_RESERVIERUNG_LOESCHEN;
                flowLayoutPanel1.Controls.Add(hliReservierung);
            }
            else
            {
                // The control at dReservierungIdx is reused only if it is a HomeListItem2.
                // Otherwise this returns. If the panel holds no more than the index, the current
                // field is kept.
                if (flowLayoutPanel1.Controls.Count > dReservierungIdx)
                {
                    if (!(flowLayoutPanel1.Controls[dReservierungIdx] is HomeListItem2))
                    {
                        return;
                    }
                    hliReservierung = (HomeListItem2)flowLayoutPanel1.Controls[dReservierungIdx];
                }
            }
            hliReservierung.clearAnzeige();
            hliReservierung.setHeader("ZiNr", "Anreise/Gastname", "Reserv.bis");
            BelegungenBean bg = new BelegungenBean(m_db);
            LeistungseinheitBean lb = new LeistungseinheitBean(m_db);
            List<BelegungenStruct> reservierungen = bg.getReservierungen(m_f.getCurrentMandant());
            foreach (BelegungenStruct b in reservierungen)
            {
                // A ReservierungBis equal to Util.getMinDate() means the reservation has no
                // deadline, so that entry is left out completely.
                if (!b.ReservierungBis.Equals(Util.getMinDate()))
                {
                    string sGastname = "";
                    // The guest name comes from Info with one leading [ removed and, only in that
                    // case, one trailing ] as well. So [Meier] and [Meier both give Meier, while
                    // Meier] is kept unchanged.
                    if (b.Info.StartsWith("["))
                    {
                        sGastname = b.Info.Substring(1);
                        if (b.Info.EndsWith("]"))
                        {
                            sGastname = sGastname.Substring(0, sGastname.Length - 1);
                        }
                    }
                    else
                    {
                        sGastname = b.Info;
                    }
                    // The arrival date is put in front, so the middle column reads as the short
                    // date followed by the guest name.
                    sGastname = string.Format("{0} {1}", b.Von.ToShortDateString(), sGastname);
                    String leinheitNummer = "";
                    // A unit id with no matching unit shows ??? in place of a room number.
                    LeistungseinheitStruct eehs = lb.getEinheit(b.Leistungseinheitid);
                    if (eehs != null)
                    {
                        leinheitNummer = eehs.Nummer;
                    }
                    else
                    {
                        leinheitNummer = "???";
                    }
                    // A deadline up to DateTime.Today, which is midnight, counts as due and is
                    // red. CompareTo also weighs the time of day, so a deadline at a later hour
                    // today compares as later and stays black.
                    if (b.ReservierungBis.CompareTo(DateTime.Today) <= 0)
                    {
                        hliReservierung.addAnzeigeItem(b.Id, leinheitNummer, sGastname, b.ReservierungBis.ToShortDateString(), Color.Red, "");
                    }
                    else
                    {
                        hliReservierung.addAnzeigeItem(b.Id, leinheitNummer, sGastname, b.ReservierungBis.ToShortDateString(), Color.Black, "");
                    }
                }                
            }
        }

        /// <summary>
        /// Adds the print tiles of the lists section, each with its own default date range. Nothing
        /// is added when no user info is set.
        /// </summary>
        private void fillListenPanel()
        {
            if (m_f.m_userinfo != null)
            {
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANREISELISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // The default range is today to tomorrow. A numeric StdAnreiseListeIntervall
                    // of n replaces it with today to today plus n minus 1, so 1 gives only today
                    // and 3 gives today through the day after tomorrow. A non-numeric value raises
                    // FormatException, which is caught, and the default is kept.
                    DateTime from = DateTime.Today;
                    DateTime to = DateTime.Today.AddDays(1.0);

                    ParameterStruct ps = new ParameterBean(m_db).get("StdAnreiseListeIntervall");
                    if (ps != null)
                    {
                        int iDays = 0;
                        try
                        {
                            iDays = int.Parse(ps.Wert);
                            to = from.AddDays(iDays - 1);
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    // Tiles appear in the order they are added, because the flow layout places its
                    // controls in sequence.
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Anreiseliste", "drucken", imageList1.Images[21], "druckenAnreiseliste", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ABREISELISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // Same default and override rule as the arrival list, read from
                    // StdAbreiseListeIntervall.
                    DateTime from = DateTime.Today;
                    DateTime to = DateTime.Today.AddDays(1.0);

                    ParameterStruct ps = new ParameterBean(m_db).get("StdAbreiseListeIntervall");
                    if (ps != null)
                    {
                        int iDays = 0;
                        try
                        {
                            iDays = int.Parse(ps.Wert);
                            to = from.AddDays(iDays - 1);
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Abreiseliste", "drucken", imageList1.Images[18], "druckenAbreiseliste", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_GEBURTSTAGSLISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // The birthday list takes a single date, today, rather than a range.
                    flowLayoutPanel1.Controls.Add(new HomeCalendarItem(DateTime.Today, "Geburtstagsliste", "drucken", imageList1.Images[25], "druckenGeburtstagsliste", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_VERPFLEGUNGSLISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // Same default and override rule again, read from StdVerpflListeIntervall.
                    DateTime from = DateTime.Today;
                    DateTime to = DateTime.Today.AddDays(1.0);

                    ParameterStruct ps = new ParameterBean(m_db).get("StdVerpflListeIntervall");
                    if (ps != null)
                    {
                        int iDays = 0;
                        try
                        {
                            iDays = int.Parse(ps.Wert);
                            to = from.AddDays(iDays - 1);
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Verpflegungsliste", "drucken", imageList1.Images[30], "druckenVerpflegungsliste", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BELEGUNGSLISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    // The occupancy list starts and ends today and has no configurable interval.
                    DateTime from = DateTime.Today;
                    DateTime to = DateTime.Today;
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Belegungsliste", "drucken", imageList1.Images[24], "druckenBelegungsliste", m_f));
                }
                // Payment-related tiles require darfZahlungErfassen instead of the occupancy
                // permission.
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ZAHLUNGSLISTE_DRUCKEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    // The window runs from three days back to three days ahead of today: on the
                    // 10th of a month it spans the 7th to the 13th.
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    // Unlike the other range tiles, HomeItem2CISB also receives a second caption
                    // and the database handle m_db.
                    flowLayoutPanel1.Controls.Add(new HomeItem2CISB(from, to, "Zahlungsjournal", "drucken", imageList1.Images[32], "druckenZahlungsliste", m_f, "Zahlungskonten", m_db));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_KASSENBUCH_DRUCKEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new HomeItem2CISB(from, to, "Kassenbuch", "drucken", imageList1.Images[33], "druckenKassenbuch", m_f, "Kassenbuch", m_db));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGSLISTE_DRUCKEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Anzahlungsvereinbarungen drucken", "(Selektion nach Aufenthalt)", imageList1.Images[23], "druckenAnzahlungsliste", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGSLISTEOFFENE_DRUCKEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    // The open down-payment agreements tile takes no date range at all.
                    flowLayoutPanel1.Controls.Add(new HomeItem("Offene Anzahlungsvereinbarungen", "drucken", imageList1.Images[22], "druckenAnzahlungslisteOffene", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANZAHLUNGEN_DRUCKEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Geleistete Anzahlungen drucken", "(Selektion nach Zahlungsdatum)", imageList1.Images[26], "druckenAnzahlungen", m_f));
                }
                // The invoice list is gated by darfRechnungenVerwalten, with the same
                // three-days-either-side window.
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_RECHNUNGSLISTE_DRUCKEN) && m_f.m_userinfo.darfRechnungenVerwalten())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Rechnungsliste", "(Selektion nach Rechnungsdatum)", imageList1.Images[34], "druckenRechnungsliste", m_f));
                }
                // The invoice and payment cancellation lists need darfRechnungenStornieren. The
                // booking cancellation list below needs darfBuchungenStornieren instead.
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_RECHNUNGEN_DRUCKEN) && m_f.m_userinfo.darfRechnungenStornieren())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Stornoliste Rechnungen", "(Selektion nach Stornodatum)", imageList1.Images[28], "druckenStornolisteRechnungen", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_ZAHLUNGEN_DRUCKEN) && m_f.m_userinfo.darfRechnungenStornieren())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Stornoliste Zahlungen", "(Selektion nach Stornodatum)", imageList1.Images[29], "druckenStornolisteZahlungen", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_STORNOLISTE_BUCHUNGEN_DRUCKEN) && m_f.m_userinfo.darfBuchungenStornieren())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Stornoliste Buchungen", "(Selektion nach Stornodatum)", imageList1.Images[27], "druckenStornolisteBuchungen", m_f));
                }
                // Both offer-list tiles share one visibility item and one permission, so they are
                // shown or hidden together. They differ only in selection, by arrival or by
                // creation date.
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANGEBOTSLISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Angebotsliste", "(Selektion nach Anreise)", imageList1.Images[20], "druckenAngebotslisteNachAnreise", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANGEBOTSLISTE_DRUCKEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    DateTime from = DateTime.Today.Subtract(new TimeSpan(3, 0, 0, 0));
                    DateTime to = DateTime.Today.AddDays(3.0);
                    flowLayoutPanel1.Controls.Add(new Home2CalendarItem(from, to, "Angebotsliste", "(Selektion nach Angebotsdatum)", imageList1.Images[19], "druckenAngebotslisteNachErstellung", m_f));
                }
            }
        }
        /// <summary>
        /// Adds the back-office tiles, each a single-image button. Like the lists section, it adds
        /// nothing when no user info is set.
        /// </summary>
        private void fillBackOfficePanel()
        {
            if (m_f.m_userinfo != null)
            {
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ANGEBOT_ERSTELLEN) && m_f.m_userinfo.darfBelegungenVerwalten())
                {
                    flowLayoutPanel1.Controls.Add(new HomeItem1Image("Angebot", "erstellen", imageList1.Images[19], "startAngebot", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_KONTEN_UND_SALDEN) && m_f.m_userinfo.darfZahlungErfassen())
                {
                    flowLayoutPanel1.Controls.Add(new HomeItem1Image("Konten und Salden", "Übersicht", imageList1.Images[34], "startKontenUndSalden", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_TAGESABSCHLUSS_DURCHFUEHREN) && m_f.m_userinfo.darfTagesabschluss())
                {
                    flowLayoutPanel1.Controls.Add(new HomeItem1Image("Tagesabschluss", "durchführen", imageList1.Images[33], "startTagesabschluss", m_f));
                }
                if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_TAGESABSCHLUSS_ARCHIV) && m_f.m_userinfo.darfTagesabschluss())
                {
                    flowLayoutPanel1.Controls.Add(new HomeItem1Image("Tagesabschluss", "Archiv", imageList1.Images[32], "startTagesabschlussArchiv", m_f));
                }
            }
        }
        /// <summary>
        /// Unlike fillListenPanel and fillBackOfficePanel, this filler and the event and export
        /// fillers read m_f.m_userinfo.Id without a null check, so a set user is a precondition for
        /// them.
        /// </summary>
        private void fillManagerPanel()
        {
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_AUFENTHALT_STATISTIK) && m_f.m_userinfo.darfUebernachtungStatistik())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Aufenthalt", "Statistik", imageList1.Images[3], "startAufenthaltStatistik2", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_UMSATZ_STATISTIK) && m_f.m_userinfo.darfUmsatzStatistik())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Umsatz", "Statistik", imageList1.Images[3], "startUmsatzStatistik", m_f));
            }
            // The eStatistik tile needs the licence flag AnbindungEStatistik in addition to
            // visibility and the overnight-statistics permission.
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_BUNDESAMT_STATISTIK) && m_f.m_userinfo.darfUebernachtungStatistik() && m_f.Lizenz.AnbindungEStatistik) 
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("eStatistik", "Bundesamt", imageList1.Images[6], "startEStatistik", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_UMSATZ_STATISTIK_ZL) && m_f.m_userinfo.darfUmsatzStatistik())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Umsatz", "Zusatzleistungen", imageList1.Images[3], "startUmsatzStatistikZL", m_f));
            }
        }

        /// <summary>
        /// Each event tile is checked against its own permission: managing events, booking events,
        /// and showing the event plan.
        /// </summary>
        private void fillEventPanel()
        {
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_VERWALTEN) && m_f.m_userinfo.darfEventsVerwalten())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Events", "verwalten", imageList1.Images[35], "startEventVerwalten", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_BUCHEN) && m_f.m_userinfo.darfEventsBuchen())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Events", "buchen", imageList1.Images[16], "startEventBuchen", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_EVENT_KALENDER) && m_f.m_userinfo.darfEventplanAnzeigen())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Eventplan", "anzeigen", imageList1.Images[0], "startEventplan", m_f));
            }
        }

        /// <summary>
        /// Each export or import tile is checked against its own visibility item and its own
        /// permission, independently of the others.
        /// </summary>
        private void fillExportPanel()
        {
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ADRESS_SELEKTION) && m_f.m_userinfo.darfAdressSelektion() )
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Adressen", "selektieren", imageList1.Images[38], "startAdressSelektion", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_DATEV_EXPORT) && m_f.m_userinfo.darfDatevExport())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Datev", "Export", imageList1.Images[4], "startDatevExport", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_IMPORTPROFILE) && m_f.m_userinfo.darfImportProfileVerwalten())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Import-Profile", "verwalten", imageList1.Images[37], "startImportProfile", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_ADRESSIMPORT) && m_f.m_userinfo.darfAdressenImportieren())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Adressen", "Import", imageList1.Images[36], "startAdressImport", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_MSEXPORT) && m_f.m_userinfo.darfMeldescheineExportieren())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Meldescheine", "exportieren", imageList1.Images[18], "startMSExport", m_f));
            }
            if (hsb.isVisible(m_f.m_userinfo.Id, Constants.HOME_ITEM_TRUSTYOUEXPORT) && m_f.m_userinfo.darfTrustYouExport())
            {
                flowLayoutPanel1.Controls.Add(new HomeItem1Image("Trust-You", "Datenexport", imageList1.Images[18], "startTrustYouExport", m_f));
            }
        }

        /// <summary>
        /// Switches the section. The panel is emptied first, then the filler for the clicked item's
        /// key runs. A key matching none of the branches leaves the panel empty.
        /// </summary>
        private void bbNavigation_ItemClick(object sender, ItemEventArgs e)
        {
            flowLayoutPanel1.Controls.Clear();
            if (e.Item.Key.Equals("FO"))
            {
                // Only the front office resets the cached list fields. The panel was just cleared,
                // so the old widgets are no longer on it. With the fields null, work methods such
                // as fillReservierungWork build and add fresh widgets instead of refilling removed
                // ones.
                hliGuest = null;
                hliAnmeldung = null;
                hliVerpflegung = null;
                hliAnmeldung = null;
                hliReservierung = null;
                hliOffenePosten = null;
                hliOnlineBuchungen = null;
                hliListenHeute = null;
                hliGastNachrichten = null;
                hliEvents = null;
                fillFrontOfficePanel();
            }
            else if (e.Item.Key.Equals("Listen"))
            {
                fillListenPanel();
            }
            else if (e.Item.Key.Equals("BO"))
            {
                fillBackOfficePanel();
            }
            else if (e.Item.Key.Equals("Mgr"))
            {
                fillManagerPanel();
            }
            else if (e.Item.Key.Equals("Export"))
            {
                fillExportPanel();
            }
            else if (e.Item.Key.Equals("Event"))
            {
                fillEventPanel();
            }
        }

        /// <summary>
        /// Performs the same clearing and field reset as the FO branch of bbNavigation_ItemClick,
        /// but can be called directly.
        /// </summary>
        public void refreshFrontOfficePanel()
        {
            flowLayoutPanel1.Controls.Clear();
            hliGuest = null;
            hliAnmeldung = null;
            hliVerpflegung = null;
            hliReservierung = null;
            hliOffenePosten = null;
            hliOnlineBuchungen = null;
            hliListenHeute = null;
            hliGastNachrichten = null;
            hliEvents = null;
            fillFrontOfficePanel();
        }

        /// <summary>
        /// The other refresh methods only clear and refill, and they leave the cached list fields
        /// untouched.
        /// </summary>
        public void refreshEventPanel()
        {
            flowLayoutPanel1.Controls.Clear();
            fillEventPanel();
        }

        public void refreshListenPanel()
        {
            flowLayoutPanel1.Controls.Clear();
            fillListenPanel();
        }

        public void refreshBackOfficePanel()
        {
            flowLayoutPanel1.Controls.Clear();
            fillBackOfficePanel();
        }

        public void refreshManagerPanel()
        {
            flowLayoutPanel1.Controls.Clear();
            fillManagerPanel();
        }

        public void refreshExportPanel()
        {
            flowLayoutPanel1.Controls.Clear();
            fillExportPanel();
        }

        private void Home_Load(object sender, EventArgs e)
        {
            // Sets the navigation pane to 170 pixels when the form loads.
            splitContainer1.SplitterDistance = 170;
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // The distance is set again on every size change so the navigation pane keeps 170
            // pixels after resizing.
            splitContainer1.SplitterDistance = 170;
        }

        /// <summary>
        /// Standard form disposal. The components container is disposed only when disposing is
        /// true, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
