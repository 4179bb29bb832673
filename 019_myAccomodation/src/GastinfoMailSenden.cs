/*
 * Builds a list of pending guest messages from the mailing action rules, then sends the checked
 * ones by email, app message or both and records each outcome. getData runs one query per rule and
 * fills lvDaten. Each item keeps the rule on its Tag, the booking id on sub-item 3, the guest id
 * on sub-item 4 and the app-registration flag on sub-item 5. The send and delete handlers read
 * those same slots back. For each checked item, replaceValues fills the rule's Word template from
 * the booking or the guest and returns HTML and plain text. Successes write history rows and
 * failures go to lvFehlerprotokoll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class GastinfoMailSenden : Form
    {
        /// <summary>
        /// The main form supplies the current mandant, the user id for audit fields, the template
        /// directory and the window list that FormClosing updates.
        /// </summary>
        private MainForm m_f = null;
		private database m_db = null;
		/// <summary>
		/// Supplies the action rules that getData loops over; each rule's Tage/TageBis pair sets
		/// the date window of its query.
		/// </summary>
		private MailingprofilAktionenBean m_mab = null;
        private BuchungenBean m_bb = null;
        private GastdatenBean m_gb = null;
        /// <summary>
        /// Used both ways: getData reads it for the done and deleted-suggestion checks, and the
        /// send and delete handlers write new rows through it.
        /// </summary>
        private HistorieBean m_hb = null;
        private BuchungposBean m_bpb = null;
        private BuchungposZusatzleistungenBean m_zl = null;
        private LeistungBean m_lb = null;
        /// <summary>
        /// While false, getData skips every row whose action is already recorded as done;
        /// toolStripButton1 flips it.
        /// </summary>
        private bool bShowErledigte = false;
        /// <summary>
        /// While false, rows that end up with the text "kein Versand möglich" are counted but not
        /// added to lvDaten; tsNichtMoeglicheAnzeigen flips it.
        /// </summary>
        private bool bShowUnavailable = false;

        /// <summary>
        /// The database handle is shared by every bean created here and by the beans that the send
        /// handler and replaceValues create later.
        /// </summary>
        public GastinfoMailSenden(MainForm f, database db)
		{
			InitializeComponent();

			m_f = f;
			m_db = db;
			m_mab = new MailingprofilAktionenBean(m_db);
            m_hb = new HistorieBean(m_db);
            m_bb = new BuchungenBean(m_db);
            m_gb = new GastdatenBean(m_db);
            m_bpb = new BuchungposBean(m_db);
            m_zl = new BuchungposZusatzleistungenBean(m_db);
            m_lb = new LeistungBean(m_db);

            // The two show calls that follow also call getData, so the list is built three times
            // before the form first appears.
            getData();
            showErledigteAnzeigen();
            showUnavailableAnzeigen();
        }

		/// <summary>
		/// Takes this form's entry off the main form's window list; Tag is expected to hold the
		/// ToolStripItem registered for this window, because the cast throws for any other non-null
		/// type.
		/// </summary>
		private void GastinfoMailSenden_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_f.removeFromFensterliste((ToolStripItem)Tag);
		}

        /// <summary>
        /// Rebuilds lvDaten from scratch: each rule picks its own candidates, and each candidate's
        /// icon, check state and text come from the history and the available channels.
        /// </summary>
        private void getData()
        {
	        lvDaten.Items.Clear();
			// The four counters run across all rules and only feed the three status labels; they
			// never limit which rows are shown.
			int cntEmail = 0;
            int cntApp = 0;
            int cntNoSend = 0;
			int cntAlreadySended = 0;
			string sSQL = "";
			// All variables declared inside this loop, including the booking dedup table, start
			// fresh for each rule.
			foreach (MailingprofilAktionenStruct m in m_mab.getList())
			{
				ListViewItem lvi = null;
				ListViewItem.ListViewSubItem lvsi = null;
				// Holds the booking ids already listed for the current rule, so a booking that
				// returns several grouped rows gets only one list item.
				Hashtable htBuchgev = new Hashtable();
				FormDataHandler fdh = null;
				string sQuery = "";
				// Birthday rules read guest master data directly and have no booking, which is why
				// their items carry booking id 0 later on.
				if (m.Art == Constants.MAILING_AM_GEBURTSTAG)
				{
					// Rows with the birth date '01.01.1900' and deceased guests are excluded; the
					// trailing "and " is completed by sQuery.
					sSQL = "select * from gastdaten where geburtsdatum <> '01.01.1900' and verstorben=0 and ";
					// A TageBis of 0, or equal to Tage, means a single day rather than a window.
					if (m.Tage == m.TageBis || m.TageBis == 0)
					{
						// Only day and month are compared, so the year of birth is ignored; with
						// Tage 2, a guest whose birthday was two days ago matches. The date
						// literal uses the current culture's short date format.
						sQuery = string.Format("Day(geburtsdatum)=Day('{0}') and MONTH(geburtsdatum)=Month('{0}')", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
					}
					else
					{
						// The window runs from today minus TageBis to today minus Tage; for
						// example, Tage 1 and TageBis 3 gives von = today-3 and bis = today-1.
						DateTime von = DateTime.Today.Subtract(new TimeSpan(m.TageBis,0,0,0));
						DateTime bis = DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0));
						// Adds one OR-joined day-and-month test for each day that Util.EachDay
						// yields between von and bis.
						foreach (DateTime day in Util.EachDay(von, bis))
						{
							if (sQuery.Length > 0)
							{
								sQuery += " or ";
							}
							sQuery += string.Format("(Day(geburtsdatum)=Day('{0}') and MONTH(geburtsdatum)=Month('{0}'))", day.ToShortDateString());
						}
						// The parentheses keep the OR chain together, so the "verstorben=0 and"
						// before it still applies to every alternative.
						sQuery = "(" + sQuery + ")";
					}
					fdh = new FormDataHandler(m_db.dtrSelectSQL(sSQL + sQuery));
					// An empty result skips the do/while; for non-empty results, fdh is positioned
					// on the first row before the loop runs.
					if (fdh.check())
					{
						do
						{
							lvi = new ListViewItem();
							lvi.ImageIndex = 0;
							lvi.Checked = true;
							// Birthday mailings are looked up in the history with booking id 0,
							// because they never belong to a booking.
							if (m_hb.isMailingprofilAktionDone(m_f.getCurrentMandant(), (int)fdh.get("id"), 0, m.Id))
							{
								if (!bShowErledigte)
								{
									// Inside a do/while, continue jumps to the fdh.next()
									// condition, so the row is skipped and the reader still moves
									// on.
									continue;
								}
								// A done row that was closed by the delete button shows the red
								// dot; a row that was actually sent shows the OK tick.
								if (m_hb.isSendevorschlagGeloescht(m_f.getCurrentMandant(), (int)fdh.get("id"), 0, m.Id))
								{
									lvi.ImageIndex = 1;
								}
								else
								{
									lvi.ImageIndex = 2;
								}
								lvi.Checked = false;
								cntAlreadySended++;
							}
							// The rule is stored on the item, so the send and delete handlers can
							// recover its id, send mode, subject and template.
							lvi.Tag = m;
							// Only the send modes that include email are handled here, because
							// guest master data carries no app registration; any other mode leaves
							// the item text empty.
							if (m.Sendeart == Constants.MAILING_SENDEART_EMAIL_UND_APP || 
								m.Sendeart == Constants.MAILING_SENDEART_EMAIL_WENN_KEINE_APP || 
								m.Sendeart == Constants.MAILING_SENDEART_NUR_EMAIL)
							{
								if (((string)fdh.get("email")).Length > 0)
								{
									lvi.Text = "an eMail";
									if (lvi.Checked)
									{
										cntEmail++;
									}
								}
								else
								{
									// The red icon (image 1) also makes lvDaten_ItemChecked refuse
									// to re-check this item.
									lvi.Text = "kein Versand möglich";
									lvi.ImageIndex = 1;
									lvi.Checked = false;
									cntNoSend++;
								}
							}
			
							// Rows that cannot be sent are still counted in cntNoSend above, even
							// when this filter hides them.
							if (bShowUnavailable || !lvi.Text.Equals("kein Versand möglich"))
							{
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = m.getRegelBez();
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								// Birthday items show the birth date in the stay column.
								lvsi.Text = string.Format("{0}", ((DateTime)fdh.get("geburtsdatum")).ToShortDateString());
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								// This sub-item has no Tag, so the send and delete handlers read
								// its booking id as 0.
								lvsi.Text = "-";
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								// The guest id sits on sub-item 4; both handlers cast it straight
								// to int.
								lvsi.Tag = (int)fdh.get("id");
								// The company name replaces "Nachname, Vorname" whenever it is
								// non-empty.
								if (((string)fdh.get("firma")).Length > 0)
								{
									lvsi.Text = string.Format("{0}", (string)fdh.get("firma"));
								}
								else
								{
									lvsi.Text = string.Format("{0}, {1}", (string)fdh.get("nachname"), (string)fdh.get("vorname"));
								}
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = (string)fdh.get("email");
								if (((string)fdh.get("email")).Length > 0)
								{
									// An address that fails Util.checkEMailAddress gets the
									// warning icon (image 3) and is unchecked; unlike a red row,
									// the user can still check it by hand.
									if (!Util.checkEMailAddress((string)fdh.get("email"))) {
										lvi.ImageIndex = 3;
										lvi.Checked = false;
										cntEmail--;
										cntNoSend++;
									}
								}
								// An app flag of 0 on the email sub-item means the send handler
								// never sends an app message for a birthday row.
								lvsi.Tag = 0;
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = m.Betreff;
								lvi.SubItems.Add(lvsi);
								lvsi = new ListViewItem.ListViewSubItem();
								lvsi.Text = m.Vorlage;
								lvi.SubItems.Add(lvsi);
								// Sub-items are added in column order: rule, stay, booking, guest,
								// email, subject, template. The handlers depend on indices 3 to 5.
								lvDaten.Items.Add(lvi);
							}
						} while (fdh.next());
					}
				}
				else
				{
					// Arrival and departure rules wrap the grouped query in a derived table t, so
					// the date filter can test the aggregated min(von) and max(bis).
					if (m.Art == Constants.MAILING_VOR_ANREISE || m.Art == Constants.MAILING_NACH_ABREISE)
					{
						sSQL = "select * from (SELECT gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg,min(b.von) as von,max(b.bis) as bis FROM [buchungpos] bp inner join belegungen b on bp.belegungid = b.id inner join buchungen bu on bp.buchungid = bu.id where b.status = 0 and bp.status = 0 and bu.status = 0 and bu.mailingprofilid > 0 and b.reservierung=0";
					}
					else
					{
						// The other booking-based rules filter the joined rows directly; the
						// trailing "and " is completed by sQuery.
						sSQL = "SELECT gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg,min(b.von) as von,max(b.bis) as bis FROM [buchungpos] bp inner join belegungen b on bp.belegungid = b.id inner join buchungen bu on bp.buchungid = bu.id where b.status = 0 and bp.status = 0 and bu.status = 0 and bu.mailingprofilid > 0 and ";
						// Example: with Tage 3, bookings made on today minus 3 days match anywhere
						// from 00:00:00 to 23:59:59.
						if (m.Art == Constants.MAILING_NACH_BUCHUNG)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// A missing booking date becomes -1 before the comparison, and
								// this branch already ends with its group by.
								sQuery = string.Format("b.reservierung=0 and IsNull(bu.buchungsdatum,-1) between \'{0} 00:00:00\' and \'{0} 23:59:59\' group by gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
							else
							{
								// The window runs from today minus TageBis at 00:00:00 to today
								// minus Tage at 23:59:59; for example, Tage 1 and TageBis 7 covers
								// the last seven days before today.
								sQuery = string.Format("b.reservierung=0 and IsNull(bu.buchungsdatum,-1) between \'{0} 00:00:00\' and \'{1} 23:59:59\' group by gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg", DateTime.Today.Subtract(new TimeSpan(m.TageBis,0,0,0)).ToShortDateString(), DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
						}
						else if (m.Art == Constants.MAILING_VOR_RESERVIERUNGSFRIST)
						{
							// Only provisional reservations (reservierung=1) take part in the
							// reservation-deadline rules.
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// Example: with Tage 2, every reservation whose deadline falls on
								// or before today plus 2 matches, including deadlines already
								// past.
								sQuery = string.Format("b.reservierung=1 and b.reservierungBis<=\'{0}\'", DateTime.Today.AddDays(m.Tage).ToShortDateString());
							}
							else
							{
								// With a range, the deadline must fall between today plus Tage and
								// today plus TageBis.
								sQuery = string.Format("b.reservierung=1 and (b.reservierungBis between \'{0}\' and \'{1}\')", DateTime.Today.AddDays(m.Tage).ToShortDateString(), DateTime.Today.AddDays(m.TageBis).ToShortDateString());
							}
						}
						else if (m.Art == Constants.MAILING_NACH_RESERVIERUNGSFRIST)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// Example: with Tage 2, deadlines on or after today minus 2 match.
								sQuery = string.Format("b.reservierung=1 and b.reservierungBis>=\'{0}\'", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
							else
							{
								// The range runs from today minus TageBis to today minus Tage; for
								// example, Tage 1 and TageBis 4 covers today-4 to today-1.
								sQuery = string.Format("b.reservierung=1 and (b.reservierungBis between \'{0}\' and \'{1}\')", DateTime.Today.Subtract(new TimeSpan(m.TageBis,0,0,0)).ToShortDateString(), DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
						}
						else if (m.Art == Constants.MAILING_VOR_ANZAHLUNGSFRIST)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// Bookings whose deposit date is '01.01.1900' are excluded. With
								// Tage 5, every deposit date up to today plus 5 at 13:00 matches.
								sQuery = string.Format("b.reservierung=0 and bu.anzvbdatum <> \'01.01.1900\' and bu.anzvbdatum<=\'{0} 13:00:00\'", DateTime.Today.AddDays(m.Tage).ToShortDateString());
							}
							else
							{
								// Both range ends are taken at 13:00, from today plus Tage to
								// today plus TageBis.
								sQuery = string.Format("b.reservierung=0 and bu.anzvbdatum <> \'01.01.1900\' and (bu.anzvbdatum between \'{0} 13:00:00\' and \'{1} 13:00:00\')", DateTime.Today.AddDays(m.Tage).ToShortDateString(), DateTime.Today.AddDays(m.TageBis).ToShortDateString());
							}
						}
						else if (m.Art == Constants.MAILING_NACH_ANZAHLUNGSFRIST)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// With Tage 2, deposit dates from today minus 2 at 13:00 onwards
								// match.
								sQuery = string.Format("b.reservierung=0 and bu.anzvbdatum <> \'01.01.1900\' and bu.anzvbdatum>=\'{0} 13:00:00\'", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
							else
							{
								// The range runs from today minus TageBis at 13:00 to today minus
								// Tage at 13:00.
								sQuery = string.Format("b.reservierung=0 and bu.anzvbdatum <> \'01.01.1900\' and (bu.anzvbdatum between \'{0} 13:00:00\' and \'{1} 13:00:00\')", DateTime.Today.Subtract(new TimeSpan(m.TageBis,0,0,0)).ToShortDateString(), DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
						}
						// After-booking queries already carry the group by, so adding it again
						// would repeat the clause.
						if (m.Art != Constants.MAILING_NACH_BUCHUNG)
						{
							sQuery += " group by gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg";
						}
					}
					if (m.Art == Constants.MAILING_VOR_ANREISE || m.Art == Constants.MAILING_NACH_ABREISE)
					{
						// This closes the derived table opened in the arrival/departure base
						// query, and sQuery supplies the condition on t.
						sSQL += " group by gastid,buchungid,vorname,nachname,firma,email,mailingprofilid,appreg) t where ";
						if (m.Art == Constants.MAILING_VOR_ANREISE)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// Example: with Tage 7, stays arriving up to today plus 7 at 13:00
								// match, and the loop below then drops arrivals before today.
								sQuery = string.Format("t.von <= \'{0} 13:00:00\'", DateTime.Today.AddDays(m.Tage).ToShortDateString());
							}
							else
							{
								// Example: Tage 3 and TageBis 10 gives arrivals from today+3 13:00
								// to today+10 13:00.
								sQuery = string.Format("t.von >= \'{0} 13:00:00\' and t.von <= \'{1} 13:00:00\'", DateTime.Today.AddDays(m.Tage).ToShortDateString(), DateTime.Today.AddDays(m.TageBis).ToShortDateString());
							}
						}
						else if (m.Art == Constants.MAILING_NACH_ABREISE)
						{
							if (m.Tage == m.TageBis || m.TageBis == 0)
							{
								// Example: with Tage 2, stays whose last departure is on or before
								// today minus 2 at 11:00 match.
								sQuery = string.Format("t.bis <= \'{0} 11:00:00\'", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString());
							}
							else
							{
								// Placeholder {1} is the lower bound (today minus TageBis) and {0}
								// the upper bound (today minus Tage), both at 13:00. Example: Tage
								// 1 and TageBis 5 give bis from today-5 13:00 to today-1 13:00.
								sQuery = string.Format("t.bis >= \'{1} 13:00:00\' and t.bis <= \'{0} 13:00:00\'", DateTime.Today.Subtract(new TimeSpan(m.Tage,0,0,0)).ToShortDateString(), DateTime.Today.Subtract(new TimeSpan(m.TageBis,0,0,0)).ToShortDateString());
							}
						}
					}
					// Every booking-based rule runs the same row loop below, whatever its date
					// condition.
					fdh = new FormDataHandler(m_db.dtrSelectSQL(sSQL + sQuery));
					if (fdh.check())
					{
						do
						{
							// Only the first row for each booking id is used within the current
							// rule.
							if (!htBuchgev.ContainsKey((int)fdh.get("buchungid")))
							{
								// The SQL only requires some mailing profile, so this line keeps
								// just the bookings that belong to the profile of the current
								// rule.
								if ((int)fdh.get("mailingprofilid") == m.Mailingprofilid)
								{
									// A before-arrival rule drops bookings whose earliest arrival lies
									// before today, since the single-day query takes every arrival
									// up to the cut-off.
									if (m.Art == Constants.MAILING_VOR_ANREISE)
									{
										if (((DateTime)fdh.get("von")).CompareTo(DateTime.Today) < 0)
										{
											continue;
										}
									}
									// An after-departure rule drops stays whose last departure is later than
									// today at 00:00. A departure today at 10:00 is therefore
									// dropped.
									if (m.Art == Constants.MAILING_NACH_ABREISE)
									{
										if (((DateTime)fdh.get("bis")).CompareTo(DateTime.Today) > 0)
										{
											continue;
										}
									}


									// The booking id is recorded before the done check, so later
									// rows of a done booking are skipped as well.
									htBuchgev.Add((int)fdh.get("buchungid"), (int)fdh.get("buchungid"));
									lvi = new ListViewItem();
									lvi.ImageIndex = 0;
									lvi.Checked = true;
									lvi.Tag = m;
									// Booking rules check the history per guest and booking, so
									// the same guest can receive the same rule again for another
									// booking.
									if (m_hb.isMailingprofilAktionDone(m_f.getCurrentMandant(), (int)fdh.get("gastid"), (int)fdh.get("buchungid"), m.Id))
									{
										if (!bShowErledigte)
										{
											// This continue reaches the fdh.next() condition; the
											// booking is already in htBuchgev.
											continue;
										}
										lvi.ImageIndex = 2;
										lvi.Checked = false;
										cntAlreadySended++;
									}
									// appreg = 1 and a non-empty email decide which channels are
									// possible; the send mode decides which of them get used.
									if (m.Sendeart == Constants.MAILING_SENDEART_EMAIL_UND_APP)
									{
										// Both channels are available here, so the item is
										// labelled for app and email together.
										if ((int)fdh.get("appreg") == 1 &&
											((string)fdh.get("email")).Length > 0)
										{
											lvi.Text = "an APP und eMail";
											cntEmail++;
											if (lvi.Checked)
											{
												cntApp++;
											}
										}
										else if ((int)fdh.get("appreg") == 1)
										{
											// An app-registered guest without an address still
											// gets the app message.
											lvi.Text = "an APP, keine eMail-Adresse";
											if (lvi.Checked)
											{
												cntApp++;
											}
										}
										else if (((string)fdh.get("email")).Length > 0)
										{
											lvi.Text = "an eMail, keine APP-Reg.";
											if (lvi.Checked)
											{
												cntEmail++;
											}
										}
										else
										{
											lvi.Text = "kein Versand möglich";
											lvi.ImageIndex = 1;
											lvi.Checked = false;
											cntNoSend++;
										}
									}
									else if (m.Sendeart == Constants.MAILING_SENDEART_EMAIL_WENN_KEINE_APP)
									{
										// Email is only the fallback: a registered app user gets
										// the app message alone.
										if ((int)fdh.get("appreg") == 1)
										{
											lvi.Text = "an APP";
											if (lvi.Checked)
											{
												cntApp++;
											}
										}
										else if (((string)fdh.get("email")).Length > 0)
										{
											lvi.Text = "an eMail";
											if (lvi.Checked)
											{
												cntEmail++;
											}
										}
										else
										{
											lvi.Text = "kein Versand möglich";
											lvi.ImageIndex = 1;
											lvi.Checked = false;
											cntNoSend++;
										}
									}
									else if (m.Sendeart == Constants.MAILING_SENDEART_NUR_EMAIL)
									{
										// For email-only rules, the app registration is ignored.
										if (((string)fdh.get("email")).Length > 0)
										{
											lvi.Text = "an eMail";
											if (lvi.Checked)
											{
												cntEmail++;
											}
										}
										else
										{
											lvi.Text = "kein Versand möglich";
											lvi.ImageIndex = 1;
											lvi.Checked = false;
											cntNoSend++;
										}
									}
									else if (m.Sendeart == Constants.MAILING_SENDEART_NUR_APP)
									{
										// For app-only rules, the email address is ignored.
										if ((int)fdh.get("appreg") == 1)
										{
											lvi.Text = "an APP";
											if (lvi.Checked)
											{
												cntApp++;
											}
										}
										else
										{
											lvi.Text = "kein Versand möglich";
											lvi.ImageIndex = 1;
											lvi.Checked = false;
											cntNoSend++;
										}
									}
		
									// When hidden, rows that cannot be sent stay in htBuchgev and
									// in the counters.
									if (bShowUnavailable || !lvi.Text.Equals("kein Versand möglich"))
									{
										lvsi = new ListViewItem.ListViewSubItem();
										lvsi.Text = m.getRegelBez();
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										// The stay column shows the earliest arrival and the
										// latest departure returned by the query.
										lvsi.Text = string.Format("{0}-{1}", ((DateTime)fdh.get("von")).ToShortDateString(), ((DateTime)fdh.get("bis")).ToShortDateString());
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										// The booking id goes both into the text and into the Tag;
										// the handlers read the Tag.
										lvsi.Text = string.Format("{0}", (int)fdh.get("buchungid"));
										lvsi.Tag = (int)fdh.get("buchungid");
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										// The guest id Tag here comes from gastid in the booking
										// query, not from gastdaten.id.
										lvsi.Tag = (int)fdh.get("gastid");
										if (((string)fdh.get("firma")).Length > 0)
										{
											lvsi.Text = string.Format("{0}", (string)fdh.get("firma"));
										}
										else
										{
											lvsi.Text = string.Format("{0}, {1}", (string)fdh.get("nachname"), (string)fdh.get("vorname"));
										}
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										lvsi.Text = (string)fdh.get("email");
										if (((string)fdh.get("email")).Length > 0)
										{
											// An invalid address gets the warning icon and is
											// unchecked, just as in the birthday branch.
											if (!Util.checkEMailAddress((string)fdh.get("email"))) {
												lvi.ImageIndex = 3;
												lvi.Checked = false;
												cntEmail--;
												cntNoSend++;
											}
										}
										// The app flag stored here is what the send handler reads
										// to decide whether an app message is possible.
										lvsi.Tag = (int)fdh.get("appreg");
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										lvsi.Text = m.Betreff;
										lvi.SubItems.Add(lvsi);
										lvsi = new ListViewItem.ListViewSubItem();
										lvsi.Text = m.Vorlage;
										lvi.SubItems.Add(lvsi);
										lvDaten.Items.Add(lvi);
									}
								}
							}
						} while (fdh.next());
					}
				}
				// The labels are set after each rule with the running totals, so the last rule
				// leaves the overall figures; if there are no rules at all, the labels keep their
				// earlier text.
				labelMeldung.Text = string.Format("{0} Mails und {1} App-Nachrichten sind zu versenden", cntEmail, cntApp);
				labelMeldung2.Text = string.Format("{0} Gastnachrichten können nicht versendet werden", cntNoSend);
				labelMeldung3.Text = string.Format("{0} Gastnachrichten sind nicht mehr nötig, da bereits versendet", cntAlreadySended);
			}
        }

        /// <summary>
        /// Reloads using the current toggle settings; the check states the user set by hand are
        /// lost.
        /// </summary>
        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
	        getData();
        }

        /// <summary>
        /// Red-dot items (image 1) are not sendable, so checking one is undone straight away; this
        /// also holds for "Alle markieren".
        /// </summary>
        private void lvDaten_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
	        if (e.Item.Checked && e.Item.ImageIndex == 1)
			{
				// Setting Checked to false raises ItemChecked again, but the condition is then
				// false, so the handler does not loop.
				e.Item.Checked = false;
			}
		}

        /// <summary>
        /// Each checked item is rendered, sent through the channels that its rule and data allow,
        /// and logged. An error on one item goes to lvFehlerprotokoll and the batch carries on.
        /// </summary>
        private void tsbtnMailversandStarten_Click(object sender, EventArgs e)
        {
	        HistorieStruct historie = null;
	        MailingprofilBean mpb = new MailingprofilBean(m_db);
	        NachrichtenBean nb = new NachrichtenBean(m_db);
			// The property record of the current mandant supplies the sender display name
			// (Hausname) for every email.
			ObjektStruct objekt = new ObjektBean(m_db).getObjekt(m_f.getCurrentMandant());
	        NachrichtenStruct app = null;
	        tspbFortschritt.Minimum = 0;
	        // The progress bar counts one step per checked item, including items whose template
	        // cannot be rendered.
	        tspbFortschritt.Maximum = lvDaten.CheckedItems.Count;
	        tspbFortschritt.Value = 0;
	        tspbFortschritt.Step = 1;
	        foreach (ListViewItem li in lvDaten.CheckedItems)
	        {
		        MailingprofilAktionenStruct mab = (MailingprofilAktionenStruct)li.Tag;
				// The rule's mailing profile supplies the SMTP server, login, port, sender and
				// reply-to addresses.
				MailingprofilStruct mp = mpb.get(mab.Mailingprofilid);
		        // Birthday items have no Tag on sub-item 3, so they are sent with booking id 0,
		        // which in turn makes replaceValues take its guest-only branch.
		        int iBuchungid = (li.SubItems[3].Tag != null ? (int)li.SubItems[3].Tag : 0);
		        int iGastid = (int)li.SubItems[4].Tag;
		        string sEmail = li.SubItems[5].Text;
		        // A null result, whether from a missing template or a failed load, skips the item
		        // without logging it.
		        string[] sVorlagen = replaceValues(mab.Vorlage, iBuchungid, iGastid);
		        if (sVorlagen != null)
		        {
					bool bSendeApp = false;
			        bool bSendeEmail = false;
			        // The flag stored on the email sub-item by getData; birthday items always
			        // store 0.
			        if ((int)li.SubItems[5].Tag == 1)
			        {
						bSendeApp = true;
			        }
					if (sEmail.Length > 0)
					{
						bSendeEmail = true;
					}
					// Email and app keep both available channels. The other modes narrow them
					// down; for example, email-if-no-app with a registered guest sends only the
					// app message.
					if (mab.Sendeart != Constants.MAILING_SENDEART_EMAIL_UND_APP)
					{
						if (mab.Sendeart == Constants.MAILING_SENDEART_EMAIL_WENN_KEINE_APP)
						{
							if (bSendeApp)
							{
								bSendeEmail = false;
							}
						}
						else if (mab.Sendeart == Constants.MAILING_SENDEART_NUR_APP)
						{
							bSendeEmail = false;
						}
						else if (mab.Sendeart == Constants.MAILING_SENDEART_NUR_EMAIL)
						{
							bSendeApp = false;
						}
					}
					if (bSendeApp)
					{
						app = new NachrichtenStruct();
						app.Betreff = mab.Betreff;
						app.Sender = "Vermieter";
						app.MandantId = m_f.getCurrentMandant();
						app.Gelesen = 0;
						// The app message gets the plain-text rendering, while the email below
						// gets the HTML rendering.
						app.Nachricht = sVorlagen[(int)Constants.MAILING_FORMAT.TXT];
						app.BuchungId = iBuchungid;
						app.SenderUserId = m_f.m_userinfo.Id;
						app.Id = 0;
						app.Lastchange = DateTime.Now;
						app.LastchangeUserId = m_f.m_userinfo.Id;
						app.Status = Constants.STATUS_GUELTIG;
						// A failed save is logged, and the item stays checked with its old icon.
						if (!nb.save(app))
						{
							insertInFehlerprotokoll(string.Format("Fehler beim Speichern der App-Nachricht, Buchid: {0}, Betreff: {1}", iBuchungid, mab.Betreff));
						}
						else
						{
							// Once either channel succeeds, the item shows the OK tick and is
							// unchecked, so a later run does not resend it.
							li.ImageIndex = 2;
							li.Checked = false;
							// Historie anlegen:
							historie = new HistorieStruct();
							historie.Id = 0;
							historie.MandantId = app.MandantId;
							historie.GastId = iGastid;
							// Event 17 marks an app message; the email branch uses 16.
							historie.EventId = 17;
							// The note joins action id, subject and message text with semicolons,
							// after doubling every single quote.
							historie.EventNotiz = string.Format("{0};{1};{2}", mab.Id, mab.Betreff, sVorlagen[(int)Constants.MAILING_FORMAT.TXT]).Replace("'","''");
							historie.ReferenzId = iBuchungid;
							historie.Manuell = 0;
							historie.Status = Constants.STATUS_GUELTIG;
							historie.Lastchange = DateTime.Now;
							historie.LastchangeUserId = m_f.m_userinfo.Id;
							if (!m_hb.save(historie))
							{
								insertInFehlerprotokoll(string.Format("Fehler beim Anlegen des Historiesatz für App-Nachricht, Buchid: {0}, Betreff: {1}", iBuchungid, mab.Betreff));
							}
						}
					}
					// If the app message was already saved, the item is already marked done, even
					// when this email then fails.
					if (bSendeEmail)
					{
						try
						{
							// MailIt reports failure through its returned text; an empty string
							// means success.
							string sMailErr = new MailHandling(mp.SmtpServer, mp.SmtpKennung, mp.SmtpPasswort, mp.SmtpPort).MailIt(mp.AbsenderEMail, objekt.Hausname, mab.Betreff, sVorlagen[(int)Constants.MAILING_FORMAT.HTML], null, new string[] {sEmail}, null, null, mp.AntwortEMail);
							if (sMailErr.Length > 0)
							{
								insertInFehlerprotokoll(string.Format("Fehler beim eMailversand an {0} mit Betreff {2}: {1}", sEmail, sMailErr, mab.Betreff));
							}
							else
							{
								// Unchecking here also affects the remaining CheckedItems while
								// the loop is still running over them.
								li.ImageIndex = 2;
								li.Checked = false;

                                // Historie anlegen zur EMailversand-Adresse der Mail mit Betreff:
                                // Neue struct
                                historie = new HistorieStruct();
								historie.Id = 0;
								historie.MandantId = m_f.getCurrentMandant();
								historie.GastId = iGastid;
								// Event 16 is also written by the delete-suggestion button, with
								// "Sendevorschlag gelöscht" as the subject part of its note.
								historie.EventId = 16;
								historie.EventNotiz = string.Format("{0};{1};{2}", mab.Id, mab.Betreff, sVorlagen[(int)Constants.MAILING_FORMAT.HTML]).Replace("'","''");
								historie.ReferenzId = iBuchungid;
								historie.Manuell = 0;
								historie.Status = Constants.STATUS_GUELTIG;
								historie.Lastchange = DateTime.Now;
								historie.LastchangeUserId = m_f.m_userinfo.Id;
								if (!m_hb.save(historie))
								{
									insertInFehlerprotokoll(string.Format("Fehler beim Anlegen des Historiesatz für eMailversand an {0} mit Betreff {2}: {1}", sEmail, sMailErr, mab.Betreff));
								}
							}
						}
						catch (Exception ex)
						{
							// Any exception from the mail call or the history save is caught and
							// logged in full, so the loop moves on to the next item.
							insertInFehlerprotokoll(string.Format("Ausnahme-Fehler beim eMailversand: {0}", ex.ToString()));
						}
					}
				}
				// Steps for every item, including skipped ones, so the bar always reaches its
				// maximum.
				tspbFortschritt.PerformStep();
			}
        }

        /// <summary>
        /// Entries are only ever added and always get the red-dot icon; nothing shown here clears
        /// the list, so errors pile up for as long as the form is open.
        /// </summary>
        private void insertInFehlerprotokoll(string sFehler)
        {
	        ListViewItem lvi = new ListViewItem();
	        lvi.Text = sFehler;
	        lvi.ImageIndex = 1;
	        lvFehlerprotokoll.Items.Add(lvi);
        }

        /// <summary>
        /// Returns null when there is no template, when the template fails to load, or when both
        /// ids are 0. Otherwise it returns a two-element array holding HTML and plain text, indexed
        /// by the MAILING_FORMAT values.
        /// </summary>
        public string[] replaceValues(string sVorlage, int buchid, int gastid)
        {
	        string[] sData = null;
			if (sVorlage != null)
			{
				// These fields only set up the editor's context record; nothing is saved from it
				// in this method.
				SchriftverkehrStruct sv = new SchriftverkehrStruct();
				sv.Art = "ml";
				sv.DocType = "docx";
				sv.Id = 0;
				sv.Lastchange = DateTime.Now;
				sv.LastchangeUserId = m_f.m_userinfo.Id;
				// The mandant comes from the main form's combo selection, which must hold a
				// ComboValue, or the cast throws.
				sv.MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
				sv.RefId = buchid;
				sv.RefId2 = 0;
				sv.GastId = gastid;
				sv.Status = Constants.STATUS_GUELTIG;
				SchriftverkehrEditor sve = new SchriftverkehrEditor(m_db, m_f, sv);
				DocumentHandling dh = sve.getDocumentHandling();
		        // The editor window is shown while its text control is being filled, and Close at
		        // the end of each branch removes it.
		        sve.Show();
				// A separator is added only when the directory does not already end in one; for
				// example, "Vorlagen" plus "a.docx" gives "Vorlagen\a.docx".
				string sFilename = m_f.VorlagenVerzeichnis + (m_f.VorlagenVerzeichnis.EndsWith("\\") ? "" : "\\") + sVorlage;
				if (sFilename.Length > 0)
				{
					if (sve.LoadWordFile(sFilename) == null)
					{
						return null;
					}
				}
				// A booking id takes priority: the booking path also fills the position tables,
				// while the guest path only fills plain fields.
				if (buchid > 0)
				{
					BuchungenStruct buch = m_bb.getBuchung(buchid);
					VariablenBean vb = new VariablenBean(m_db);
					// Without a booking record, or with guest id 0, the plain field replacement is
					// skipped, but the tables below are still processed.
					if (buch != null && gastid > 0)
					{
						// Each variable maps the placeholder "$Rubrik.Variable$" to a function, a
						// stored setting (Ablageid) or a booking field, checked in that order.
						List<VariablenStruct> ln = vb.getVariablen("bb");
						// Werte der Buchung replacen und auf einen Schwung umwandeln
						foreach (VariablenStruct vs in vb.getVariablen("cmn"))
						{
							// "cmn" variables are common to all documents: only "Datum.Heute" and
							// stored settings are handled here.
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("Datum.Heute"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), DateTime.Now.ToShortDateString());
								}
							}
							else if (vs.Ablageid != null && vs.Ablageid.Length > 0)
							{
								dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), m_f.getAblageWert(vs.Ablageid));
							}
						}
						foreach (VariablenStruct vs in ln)
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("getBriefanrede"))
								{
									// The salutation field is read as an int key and combined with
									// the surname.
									string sBriefanrede = Util.getBriefanrede(m_db, (int)buch.vars[vs.DbFeld], buch.Nachname);
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sBriefanrede);
								}
								else if (vs.Funktion.Equals("Datum.Heute"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), DateTime.Now.ToShortDateString());
								}
							}
							else if (vs.Ablageid != null && vs.Ablageid.Length > 0)
							{
								dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), m_f.getAblageWert(vs.Ablageid));
							}
							else if (vs.DbFeld.Length > 0)
							{
								// The runtime type of the boxed field picks the formatting: Int32,
								// Double and DateTime each have a branch, and anything else is
								// cast to string, which throws for other types.
								if (buch.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
								{
									if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
									{
										// An int field with a reference table is replaced by the
										// referenced description instead of the number.
										string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)buch.vars[vs.DbFeld],
											vs.DbFeldRefId, vs.DbFeldRefBez);
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable),
											string.Format("{0}", (int)buch.vars[vs.DbFeld]));
									}
								}
								else if (buch.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
								{
									// Doubles get two decimals first; quantities and VAT-rate
									// fields may then drop them.
									string sWert = string.Format("{0:0.00}", (double)buch.vars[vs.DbFeld]);
									if (vs.DbFeld.Equals("menge") || vs.DbFeld.StartsWith("mwstsatz"))
									{
										// A VAT-rate value of -1 removes the first table row that
										// has a cell containing the variable name, instead of
										// filling in a value.
										if (vs.DbFeld.StartsWith("mwstsatz") && ((double)buch.vars[vs.DbFeld] == -1))
										{
											bool bFound = false;
											foreach (TXTextControl.Table table in sve.getTextControl().Tables)
											{
												foreach (TXTextControl.TableCell cell in table.Cells)
												{
													if (cell.Text.Contains(vs.Variable))
													{
														// The input position is moved into the matched row
														// before Rows.Remove() is called, then both loops
														// stop after this one removal.
														sve.getTextControl().InputPosition = new TXTextControl.InputPosition(table.Cells.GetItem(cell.Row, 1).Start);
														table.Rows.Remove();
														sve.getTextControl().Refresh();
														bFound = true;
														break;
													}
												}
												if (bFound)
												{
													break;
												}
											}
										}
										else
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												// Example: 7.0 formats as "7,00" and becomes "7",
												// while 7.5 stays "7,50". The ",00" test only
												// matches where the current culture uses a comma as
												// the decimal separator.
												sWert = string.Format("{0:0}", (double)buch.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
									}
								}
								else if (buch.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), ((DateTime)buch.vars[vs.DbFeld]).ToShortDateString());
								}
								else
								{
									// Any other type is cast to string; a DBNull or another type
									// would throw here.
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)buch.vars[vs.DbFeld]);
								}
							}
						}
					}
					// Zusatzleistungen abfragen
					List<BuchungposZusatzleistungenStruct> zlOhneBuchPosList = m_zl.getBuchungposZusatzleistungenFromBuchungid(buchid, false);
					// Buchplätze abfragen
					List<BuchungposStruct> bookPositions = m_bpb.getBuchungposFromBuchungid(buchid);
					// Buchplätze mit Leistungen vom Typ Leistung herausnehmen
					List<BuchungposStruct> bookPositionsMitLeistung = new List<BuchungposStruct>();
					// bookPosCount ends up as the number of positions that are not service-type
					// (Leistung) positions.
					int bookPosCount = bookPositions.Count();
					for (int b = 0;  b < bookPositions.Count; b++)
					{
						BuchungposStruct bps = bookPositions[b];
						// Positions whose service type is LEISTUNGSART_LEISTUNG move to the second
						// table, and their slot in bookPositions is set to null.
						if (m_lb.getLeistung(bps.Leistungid).Leistungart == Constants.LEISTUNGSART_LEISTUNG)
						{
							bookPositionsMitLeistung.Add(bps);
							bookPositions[b] = null;
							bookPosCount--;
						}
					}
					// Tabellen kommen jetzt einmalig in den Balken: IDs zur Identifizierung vergeben
					byte[] oPosTable = new byte[1024];
					byte[] oPosTableKO = new byte[1024];
					byte[] oZbPosTable = new byte[1024];
					byte[] oZlTable = new byte[1024];
					int iTableCounter = 0;
					int iInsTableId = 110;
			        List<int> iDelTableIds = new List<int>();
			        // Every table gets an id of 110 or higher, so tables can be removed by id
			        // after the enumeration.
			        foreach (TXTextControl.Table table in sve.getTextControl().Tables)
			        {
				        table.ID = iInsTableId++;
			        }
			        // By position, the first three tables are the position table, the
			        // service-position table and the extras table; later tables are ignored.
			        foreach (TXTextControl.Table table in sve.getTextControl().Tables)
					{
						if (iTableCounter == 0)
						{
							// The row read by GetItem(2) is saved as the template for further
							// booking positions, and with more than two rows, the row at
							// GetItem(3) is saved as the price-detail row.
							table.Rows.GetItem(2).Select();
							sve.getTextControl().Selection.Save(out oPosTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
							if (table.Rows.Count > 2)
							{
								table.Rows.GetItem(3).Select();
								sve.getTextControl().Selection.Save(out oPosTableKO, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
							}
							// Tables without data are only collected here, because removing them
							// inside this foreach would change the collection being enumerated.
							if (bookPosCount == 0)
							{
								iDelTableIds.Add(table.ID);
							}
						}
						else if (iTableCounter == 1)
						{
							table.Rows.GetItem(1).Select();
							sve.getTextControl().Selection.Save(out oZbPosTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
							if (bookPositionsMitLeistung.Count() == 0)
							{
								iDelTableIds.Add(table.ID);
							}
						}
						else if (iTableCounter == 2)
						{
							table.Rows.GetItem(1).Select();
							sve.getTextControl().Selection.Save(out oZlTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
							if (zlOhneBuchPosList.Count() == 0)
							{
								iDelTableIds.Add(table.ID);
							}
						}
						else
						{
							// weitere Tabellen ignorieren.
						}
						iTableCounter++;
					}
					// After removal, the snippets saved above are still kept in memory, although
					// no rows are inserted for an empty list.
					foreach (int iTableId in iDelTableIds)
					{
						sve.getTextControl().Tables.Remove(iTableId);
						sve.getTextControl().Refresh();
					}
					BelegungenBean blgb = new BelegungenBean(m_db);
					int iZaehler = 1;
					double dBpGesamtpreis = 0.0;
					// Skipped null slots raise the bound, so the loop still handles bookPosCount
					// real positions. Example: [P0, L1, P2] starts at 2, goes to 3 at b=1, and
					// handles P0 and P2.
					for (int b = 0; b < bookPosCount; b++)
					{
						BuchungposStruct bp = bookPositions[b];
						if (bp == null)
						{
							// Raising the bound keeps the b + 1 < bookPosCount test below correct
							// for the last real position as well.
							bookPosCount++;
							continue;
						}
						BelegungenStruct blg = blgb.getBelegung(bp.Belegungid);
						// "bp" variables fill the current position row, reading from either the
						// position or its occupancy record.
						List<VariablenStruct> lo = vb.getVariablen("bp");
						// Werte der Buchungsposition replacen und auf einen Schwung umwandeln
						foreach (VariablenStruct vs in lo)
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("POSZAEHLER"))
								{
									// The counter prints two digits and moves on, so positions are
									// numbered 01, 02 and so on; service rows and extras continue
									// the same sequence.
									string sWert = string.Format("{0:00}", iZaehler++);
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
								}
							}
							else if (vs.DbFeld != null && vs.DbFeld.Length > 0)
							{
								// These are two separate ifs: a variable whose table is
								// "buchungpos" is served from bp, and one whose table is
								// "belegungen" from blg.
								if (vs.DbTabelle.Equals("buchungpos"))
								{
									if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
									{
										if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
										{
											string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)bp.vars[vs.DbFeld],
												vs.DbFeldRefId, vs.DbFeldRefBez);
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable),
												string.Format("{0}", (int)bp.vars[vs.DbFeld]));
										}
									}
									else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
									{
										string sWert = string.Format("{0:0.00}", (double)bp.vars[vs.DbFeld]);
										if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)bp.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
									}
									else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", ((DateTime)bp.vars[vs.DbFeld]).ToShortDateString()));
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)bp.vars[vs.DbFeld]);
									}
								}
								if (vs.DbTabelle.Equals("belegungen"))
								{
									if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
									{
										if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
										{
											string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)blg.vars[vs.DbFeld],
												vs.DbFeldRefId, vs.DbFeldRefBez);
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable),
												string.Format("{0}", (int)blg.vars[vs.DbFeld]));
										}
									}
									else if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
									{
										string sWert = string.Format("{0:0.00}", (double)blg.vars[vs.DbFeld]);
										if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)blg.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
									}
									else if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", ((DateTime)blg.vars[vs.DbFeld]).ToShortDateString()));
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)blg.vars[vs.DbFeld]);
									}
								}
							}
						}
						// If there is no total, the daily price is used, plus the tourist levy;
						// for example, total 0, daily price 80 and levy 2.5 give 82.50.
						dh.replaceText("$bpd.GBetrag$", string.Format("{0:0.00}", (double)(bp.Gesamtpreis > 0.0 ? bp.Gesamtpreis : bp.Tagespreis) + bp.FVAbgabe));
                        // The same base amount without the levy, so 80.00 in the example above.
                        dh.replaceText("$bpd.GBetragoFV$", string.Format("{0:0.00}", bp.Gesamtpreis > 0.0 ? bp.Gesamtpreis : bp.Tagespreis));
						BuchungposPreisdetailsBean pdb = new BuchungposPreisdetailsBean(m_db);
						List<VariablenStruct> lop = vb.getVariablen("bpd");
						// The price details fill the KO row, which repeats once per detail through
						// the KtoInsert marker.
						List<BuchungposPreisdetailsStruct> bpd = pdb.getBuchungposPreisdetailsFromBuchposid(bookPositions[b].Id, false);
						for (int i = 0; i < bpd.Count; i++)
						{
							BuchungposPreisdetailsStruct p = bpd[i];
							// This running sum is later overwritten by the booking total read at
							// $bp.GBetrag$.
							dBpGesamtpreis += p.Brutto;
							// Werte des Buchpos-Preisdetails replacen und auf einen Schwung umwandeln
							foreach (VariablenStruct vsp in lop)
							{
								if (vsp.DbFeld != null && vsp.DbFeld.Length > 0)
								{
									if (vsp.DbTabelle.Equals("buchungpos_preisdetails"))
									{
										if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.Int32"))
										{
											if (vsp.DbTabelleRef != null && vsp.DbTabelleRef.Length > 0)
											{
												string sWert = Util.getRefValue(m_db, vsp.DbTabelleRef, (int)p.vars[vsp.DbFeld], vsp.DbFeldRefId, vsp.DbFeldRefBez);
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable),
													string.Format("{0}", (int)p.vars[vsp.DbFeld]));
											}
										}
										else if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.Double"))
										{
											string sWert = string.Format("{0:0.00}", (double)p.vars[vsp.DbFeld]);
											if (vsp.DbFeld.Equals("menge") || vsp.DbFeld.Equals("mwstsatz"))
											{
												// Nachkommastellen entfernen, falls .00
												if (sWert.EndsWith(",00"))
												{
													sWert = string.Format("{0:0}", (double)p.vars[vsp.DbFeld]);
													dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
												}
												else
												{
													dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
												}
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
											}
										}
										else if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.DateTime"))
										{
											dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), string.Format("{0}", ((DateTime)p.vars[vsp.DbFeld]).ToShortDateString()));
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), (string)p.vars[vsp.DbFeld]);
										}
									}
								}
							}
							// The position variables are filled again for the current detail row,
							// but POSZAEHLER is printed here without moving the counter on.
							foreach (VariablenStruct vs in lo)
							{
								if (vs.Funktion != null && vs.Funktion.Length > 0)
								{
									if (vs.Funktion.Equals("POSZAEHLER"))
									{
										string sWert = string.Format("{0:00}", iZaehler);
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
									}
								}
								else if (vs.DbFeld != null && vs.DbFeld.Length > 0)
								{
									if (vs.DbTabelle.Equals("buchungpos"))
									{
										if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
										{
											if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
											{
												string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)bp.vars[vs.DbFeld], vs.DbFeldRefId, vs.DbFeldRefBez);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", (int)bp.vars[vs.DbFeld]));
											}
										}
										else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
										{
											string sWert = string.Format("{0:0.00}", (double)bp.vars[vs.DbFeld]);
											if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
											{
												// Nachkommastellen entfernen, falls .00
												if (sWert.EndsWith(",00"))
												{
													sWert = string.Format("{0:0}", (double)bp.vars[vs.DbFeld]);
													dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
												}
												else
												{
													dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
												}
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), ((DateTime)bp.vars[vs.DbFeld]).ToShortDateString());
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)bp.vars[vs.DbFeld]);
										}
									}
								}
							}
							// Another KO row is inserted only if more details follow, so n details
							// produce n rows.
							if (i + 1 < bpd.Count)
							{
								// Tabelle nachschieben
								foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
								{
									if (dt.TargetName.Equals("KtoInsert"))
									{
										// The marker is doubled, the first copy is found, and the
										// saved row is loaded there, which leaves one marker
										// behind as the anchor for the next insertion.
										dh.replaceText("$TabRowInsert$", "$TabRowInsert$$TabRowInsert$");
										sve.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
										// Insertion only happens if the template defines the
										// target; without it, the marker stays until the clean-up
										// at the end.
										sve.getTextControl().Selection.Load(oPosTableKO, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
										sve.getTextControl().Refresh();
										break;
									}
								}
							}
						}
						// After each position except the last, a new position row (on a new line)
						// and a new KO row are added for the next position.
						if (b + 1 < bookPosCount)
						{
							// Tabelle nachschieben
							foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
							{
								if (dt.TargetName.Equals("PosInsert"))
								{
									dh.replaceText("$TabRowInsert$", "\n$TabRowInsert$$TabRowInsert$");
									sve.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
									sve.getTextControl().Selection.Load(oPosTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
									sve.getTextControl().Refresh();
									break;
								}
							}
							// The new position also needs a fresh detail row, so the KO snippet is
							// inserted right after the position row.
							foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
							{
								if (dt.TargetName.Equals("KtoInsert"))
								{
									dh.replaceText("$TabRowInsert$", "$TabRowInsert$$TabRowInsert$");
									sve.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
									sve.getTextControl().Selection.Load(oPosTableKO, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
									sve.getTextControl().Refresh();
									break;
								}
							}
						}
					}
					// Zusatzleistungen pro Buchplatz
					for (int b = 0; b < bookPositionsMitLeistung.Count; b++)
					{
						// Service-type positions fill the second table using "zbp" and "zbpd"
						// variables, and the counter continues from the positions above.
						BuchungposStruct bp = bookPositionsMitLeistung[b];
						BelegungenStruct blg = blgb.getBelegung(bp.Belegungid);
						List<VariablenStruct> lo = vb.getVariablen("zbp");
						// Werte der Zusatzbuchungsposition replacen und auf einen Schwung umwandeln
						foreach (VariablenStruct vs in lo)
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								// The numbering continues from the booking positions, so service
								// rows keep counting upwards.
								if (vs.Funktion.Equals("POSZAEHLER"))
								{
									string sWert = string.Format("{0:00}", iZaehler++);
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
								}
							}
							else if (vs.DbFeld != null && vs.DbFeld.Length > 0)
							{
								if (vs.DbTabelle.Equals("buchungpos"))
								{
									if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
									{
										if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
										{
											string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)bp.vars[vs.DbFeld], vs.DbFeldRefId, vs.DbFeldRefBez);
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", (int)bp.vars[vs.DbFeld]));
										}
									}
									else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
									{
										string sWert = string.Format("{0:0.00}", (double)bp.vars[vs.DbFeld]);
										if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)bp.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
									}
									else if (bp.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", ((DateTime)bp.vars[vs.DbFeld]).ToShortDateString()));
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)bp.vars[vs.DbFeld]);
									}
								}
								if (vs.DbTabelle.Equals("belegungen"))
								{
									if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
									{
										if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
										{
											string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)blg.vars[vs.DbFeld], vs.DbFeldRefId, vs.DbFeldRefBez);
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", (int)blg.vars[vs.DbFeld]));
										}
									}
									else if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
									{
										string sWert = string.Format("{0:0.00}", (double)blg.vars[vs.DbFeld]);
										if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)blg.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
									}
									else if (blg.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", ((DateTime)blg.vars[vs.DbFeld]).ToShortDateString()));
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)blg.vars[vs.DbFeld]);
									}

								}
							}
						}
						// Price details of service positions only replace placeholders; no
						// separate row is inserted for each detail.
						List<VariablenStruct> lop = vb.getVariablen("zbpd");
						List<BuchungposPreisdetailsStruct> bpd = new BuchungposPreisdetailsBean(m_db).getBuchungposPreisdetailsFromBuchposid(bookPositionsMitLeistung[b].Id, false);
						for (int i = 0; i < bpd.Count; i++)
						{
							BuchungposPreisdetailsStruct p = bpd[i];
							dBpGesamtpreis += p.Brutto;
							// Werte des Buchpos-Preisdetails replacen und auf einen Schwung umwandeln
							foreach (VariablenStruct vsp in lop)
							{
								// Unlike the position details, this check does not guard against a
								// null DbFeld.
								if (vsp.DbFeld.Length > 0)
								{
									if (vsp.DbTabelle.Equals("buchungpos_preisdetails"))
									{
										if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.Int32"))
										{
											if (vsp.DbTabelleRef != null && vsp.DbTabelleRef.Length > 0)
											{
												string sWert = Util.getRefValue(m_db, vsp.DbTabelleRef, (int)p.vars[vsp.DbFeld], vsp.DbFeldRefId, vsp.DbFeldRefBez);
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), string.Format("{0}", (int)p.vars[vsp.DbFeld]));
											}
										}
										else if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.Double"))
										{
											string sWert = string.Format("{0:0.00}", (double)p.vars[vsp.DbFeld]);
											if (vsp.DbFeld.Equals("menge") || vsp.DbFeld.Equals("mwstsatz"))
											{
												// Nachkommastellen entfernen, falls .00
												if (sWert.EndsWith(",00"))
												{
													sWert = string.Format("{0:0}", (double)p.vars[vsp.DbFeld]);
													dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
												}
												else
												{
													dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
												}
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), sWert);
											}
										}
										else if (p.vars[vsp.DbFeld].GetType().ToString().Equals("System.DateTime"))
										{
											dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), string.Format("{0}", ((DateTime)p.vars[vsp.DbFeld]).ToShortDateString()));
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vsp.Rubrik, vsp.Variable), (string)p.vars[vsp.DbFeld]);
										}
									}
								}
							}
						}
						// Every service position except the last adds another service row at
						// $TabRowInsert2$.
						if (b + 1 < bookPositionsMitLeistung.Count)
						{
							// Tabelle nachschieben
							foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
							{
								if (dt.TargetName.Equals("ZbInsert"))
								{
									dh.replaceText("$TabRowInsert2$", "\n$TabRowInsert2$$TabRowInsert2$");
									sve.getTextControl().Find("$TabRowInsert2$", 0, TXTextControl.FindOptions.NoMessageBox);
									sve.getTextControl().Selection.Load(oZbPosTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
									sve.getTextControl().Refresh();
									break;
								}
							}
						}
					}
					// Falls Tabelle ZB nicht gebraucht wurde, da keine Steuerpositionen enthalten, muss das Target entfernt werden, dass die Tabelle auch nicht angelegt wird
					if (bookPositionsMitLeistung.Count == 0)
					{
						// With no service positions, the second marker is removed here if the
						// template defines ZbInsert.
						foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
						{
							if (dt.TargetName.Equals("ZbInsert"))
							{
								dh.replaceText("$TabRowInsert2$", "");
								sve.getTextControl().Refresh();
								break;
							}
						}
					}
					// Zusatzleistungen für den gesamten buchungsdatensatz
					for (int b = 0; b < zlOhneBuchPosList.Count; b++)
					{
						// Extras without a position fill the third table from "zl" variables, and
						// each one except the last adds another row at $TabRowInsert3$.
						BuchungposZusatzleistungenStruct zl = zlOhneBuchPosList[b];
						foreach (VariablenStruct vs in vb.getVariablen("zl"))
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("POSZAEHLER"))
								{
									string sWert = string.Format("{0:00}", iZaehler++);
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
								}
							}
							else if (vs.DbFeld.Length > 0)
							{
								if (vs.DbTabelle.Equals("buchungpos_zusatzleistungen"))
								{
									if (zl.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
									{
										if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
										{
											string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)zl.vars[vs.DbFeld], vs.DbFeldRefId, vs.DbFeldRefBez);
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), string.Format("{0}", (int)zl.vars[vs.DbFeld]));
										}
									}
									else if (zl.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
									{
										string sWert = string.Format("{0:0.00}", (double)zl.vars[vs.DbFeld]);
										if (vs.DbFeld.Equals("menge") || vs.DbFeld.Equals("mwstsatz"))
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)zl.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
										else
										{
											dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
										}
									}
									else if (zl.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), ((DateTime)zl.vars[vs.DbFeld]).ToShortDateString());
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)zl.vars[vs.DbFeld]);
									}
								}
							}
						}
						if (b + 1 < zlOhneBuchPosList.Count)
						{
							// Tabelle nachschieben
							foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
							{
								if (dt.TargetName.Equals("ZlInsert"))
								{
									dh.replaceText("$TabRowInsert3$", "\n$TabRowInsert3$$TabRowInsert3$");
									sve.getTextControl().Find("$TabRowInsert3$", 0, TXTextControl.FindOptions.NoMessageBox);
									sve.getTextControl().Selection.Load(oZlTable, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
									sve.getTextControl().Refresh();
									break;
								}
							}
						}
					}
					// Falls ZlInsert nicht gebraucht wurde da keine steuerpflichtigen Positionen enthalten sind, muss das Target entfernt werden, dass die Tabelle auch nicht angelegt wird
					if (zlOhneBuchPosList.Count == 0)
					{
						// The third marker is removed here when there are no extras and the
						// template defines ZlInsert.
						foreach (TXTextControl.DocumentTarget dt in sve.getTextControl().DocumentTargets)
						{
							if (dt.TargetName.Equals("ZlInsert"))
							{
								dh.replaceText("$TabRowInsert3$", "");
								sve.getTextControl().Refresh();
								break;
							}
						}
					}
					// Noch die Sonderfelder ersetzen:
					// Buchungsgesamtpreis
					dBpGesamtpreis = m_bb.getBuchungGesamtpreis(buchid, false);
					// The total placeholder uses the booking total read from the database, not the
					// sum built up in the loops.
					string sBpHtmlGesamtpreis = string.Format("{0:0.00}", dBpGesamtpreis);
					dh.replaceText("$bp.GBetrag$", string.Format("{0}", sBpHtmlGesamtpreis));
					// Restliche $TabRowInsert$ entfernen
					dh.replaceText("$TabRowInsert$", "");
					// Every leftover marker is removed, whether or not its target existed, so no
					// marker text reaches the message.
					dh.replaceText("$TabRowInsert2$", "");
					dh.replaceText("$TabRowInsert3$", "");
					// Both renderings come from the same filled document: HTML for the email and
					// plain text for the app message.
					sData = new string[2];
					sve.getTextControl().Save(out sData[(int)Constants.MAILING_FORMAT.HTML], TXTextControl.StringStreamType.HTMLFormat);
					sve.getTextControl().Save(out sData[(int)Constants.MAILING_FORMAT.TXT], TXTextControl.StringStreamType.PlainText);
					// The flag is reset before Close, so closing does not react to the changes
					// made to the document.
					sve.bDirty = false;
					sve.Close();
					// The thread pauses for 200 ms after each render, and the send loop runs on
					// the UI thread.
					System.Threading.Thread.Sleep(200);
				}
				else if (gastid > 0)
				{
					// Gast verschicken
					GastdatenStruct gast = m_gb.getGast(gastid);
					// The guest path fills no position tables; it uses only the "cmn" and "gast"
					// variables.
					VariablenBean vb = new VariablenBean(m_db);
					// A missing guest record skips the replacement, but the document is still
					// saved with its placeholders intact.
					if (gast != null && gastid > 0)
					{
						// "gast" variables are resolved the same way as the booking fields:
						// function, stored setting, then field by runtime type.
						List<VariablenStruct> lnGast = vb.getVariablen("gast");
						// Werte des Gastes replacen und auf einen Schwung umwandeln
						foreach (VariablenStruct vs in vb.getVariablen("cmn"))
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("Datum.Heute"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), DateTime.Now.ToShortDateString());
								}
							}
							else if (vs.Ablageid != null && vs.Ablageid.Length > 0)
							{
								dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), m_f.getAblageWert(vs.Ablageid));
							}
						}
						foreach (VariablenStruct vs in lnGast)
						{
							if (vs.Funktion != null && vs.Funktion.Length > 0)
							{
								if (vs.Funktion.Equals("getBriefanrede"))
								{
									// The salutation comes from the guest record's field and
									// surname, not from a booking.
									string sGast = Util.getBriefanrede(m_db, (int)gast.vars[vs.DbFeld], gast.Nachname);
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sGast);
								}
								else if (vs.Funktion.Equals("Datum.Heute"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), DateTime.Now.ToShortDateString());
								}
							}
							else if (vs.Ablageid != null && vs.Ablageid.Length > 0)
							{
								dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), m_f.getAblageWert(vs.Ablageid));
							}
							else if (vs.DbFeld.Length > 0)
							{
								if (gast.vars[vs.DbFeld].GetType().ToString().Equals("System.Int32"))
								{
									if (vs.DbTabelleRef != null && vs.DbTabelleRef.Length > 0)
									{
										string sWert = Util.getRefValue(m_db, vs.DbTabelleRef, (int)gast.vars[vs.DbFeld],
											vs.DbFeldRefId, vs.DbFeldRefBez);
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable),
											string.Format("{0}", (int)gast.vars[vs.DbFeld]));
									}
								}
								else if (gast.vars[vs.DbFeld].GetType().ToString().Equals("System.Double"))
								{
									string sWert = string.Format("{0:0.00}", (double)gast.vars[vs.DbFeld]);
									if (vs.DbFeld.Equals("menge") || vs.DbFeld.StartsWith("mwstsatz"))
									{
										// As in the booking path, a VAT-rate value of -1 removes
										// the matching table row instead of filling in a value.
										if (vs.DbFeld.StartsWith("mwstsatz") && ((double)gast.vars[vs.DbFeld] == -1))
										{
											bool bFound = false;
											foreach (TXTextControl.Table table in sve.getTextControl().Tables)
											{
												foreach (TXTextControl.TableCell cell in table.Cells)
												{
													if (cell.Text.Contains(vs.Variable))
													{
														sve.getTextControl().InputPosition = new TXTextControl.InputPosition(table.Cells.GetItem(cell.Row, 1).Start);
														table.Rows.Remove();
														sve.getTextControl().Refresh();
														bFound = true;
														break;
													}
												}
												if (bFound)
												{
													break;
												}
											}
										}
										else
										{
											// Nachkommastellen entfernen, falls .00
											if (sWert.EndsWith(",00"))
											{
												sWert = string.Format("{0:0}", (double)gast.vars[vs.DbFeld]);
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
											else
											{
												dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
											}
										}
									}
									else
									{
										dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), sWert);
									}
								}
								else if (gast.vars[vs.DbFeld].GetType().ToString().Equals("System.DateTime"))
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), ((DateTime)gast.vars[vs.DbFeld]).ToShortDateString());
								}
								else
								{
									dh.replaceText(string.Format("${0}.{1}$", vs.Rubrik, vs.Variable), (string)gast.vars[vs.DbFeld]);
								}
							}
						}
					}
					// Die Tabellenplatzhalter replacen
					dh.replaceText("$TabRowInsert$", "");
					// All three table markers are removed, because the guest path never uses them.
					dh.replaceText("$TabRowInsert2$", "");
					dh.replaceText("$TabRowInsert3$", "");
					// As in the booking path, the array holds the HTML and plain-text renderings,
					// indexed by the MAILING_FORMAT values.
					sData = new string[2];
					sve.getTextControl().Save(out sData[(int)Constants.MAILING_FORMAT.HTML], TXTextControl.StringStreamType.HTMLFormat);
					sve.getTextControl().Save(out sData[(int)Constants.MAILING_FORMAT.TXT], TXTextControl.StringStreamType.PlainText);
					sve.bDirty = false;
					sve.Close();
					System.Threading.Thread.Sleep(200);
				}
			}
			// Stays null when sVorlage is null, or when both ids are 0 or less.
			return sData;
        }

        /// <summary>
        /// Flips whether finished rows are shown; showErledigteAnzeigen then updates the button and
        /// reloads.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
	        if (bShowErledigte)
	        {
		        bShowErledigte = false;
	        }
	        else
	        {
		        bShowErledigte = true;
	        }
	        showErledigteAnzeigen();
        }

        /// <summary>
        /// Green means finished rows are included. The reload applies the new filter right away.
        /// </summary>
        private void showErledigteAnzeigen()
        {
	        if (bShowErledigte)
	        {
		        toolStripButton1.BackColor = Color.LightGreen;
	        }
	        else
	        {
		        toolStripButton1.BackColor = Color.LightGray;
	        }
	        getData();
        }

        /// <summary>
        /// Green means rows that cannot be sent are included; the reload applies the new filter.
        /// </summary>
        private void showUnavailableAnzeigen()
        {
	        if (bShowUnavailable)
	        {
		        tsNichtMoeglicheAnzeigen.BackColor = Color.LightGreen;
	        }
	        else
	        {
		        tsNichtMoeglicheAnzeigen.BackColor = Color.LightGray;
	        }
	        getData();
        }

        /// <summary>
        /// Flips bShowUnavailable and then reloads through showUnavailableAnzeigen.
        /// </summary>
        private void tsNichtMoeglicheAnzeigen_Click(object sender, EventArgs e)
        {
	        if (bShowUnavailable)
	        {
		        bShowUnavailable = false;
	        }
	        else
	        {
		        bShowUnavailable = true;
	        }
	        showUnavailableAnzeigen();
        }

        /// <summary>
        /// Marks each checked suggestion as closed by writing a history row instead of sending,
        /// then reloads the list.
        /// </summary>
        private void tsbtnSendevorschlagLoeschen_Click(object sender, EventArgs e)
        {
			if (this.lvDaten.CheckedItems.Count > 0)
			{
				// The default button is No, so pressing Enter cancels the deletion.
				if (MessageBox.Show(string.Format("Es wurden {0} Sätze zum Löschen des Sendevorschlages markiert! Wollen Sie die Sendevorschläge wirklich löschen?", this.lvDaten.CheckedItems.Count), "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
				foreach (ListViewItem li in lvDaten.CheckedItems)
				{
					MailingprofilAktionenStruct mab = (MailingprofilAktionenStruct)li.Tag;
					// Reads the same sub-item slots as the send handler, with booking id 0 for
					// birthday rows.
					int iBuchungid = (li.SubItems[3].Tag != null ? (int)li.SubItems[3].Tag : 0);
					int iGastid = (int)li.SubItems[4].Tag;
					// Historie anlegen:
					// Neue struct
					HistorieStruct historie = new HistorieStruct();
					historie.Id = 0;
					historie.MandantId = m_f.getCurrentMandant();
					historie.GastId = iGastid;
					// The same event id as a sent email; the note's "Sendevorschlag gelöscht" part
					// tells the two apart.
					historie.EventId = 16;
					// The third note field is empty because no message body exists.
					historie.EventNotiz = string.Format("{0};{1};{2}", mab.Id, "Sendevorschlag gelöscht", "").Replace("'","''");
					historie.ReferenzId = iBuchungid;
					historie.Manuell = 0;
					historie.Status = Constants.STATUS_GUELTIG;
					historie.Lastchange = DateTime.Now;
					historie.LastchangeUserId = m_f.m_userinfo.Id;
					if (!m_hb.save(historie))
					{
						insertInFehlerprotokoll(string.Format("Fehler beim Anlegen des Historiesatz für Löschen von Sendevorschlag Gastid: {0}, Buchungid: {1}, Mailaktionid: {2}", iGastid, iBuchungid, mab.Id));
					}
				}
				// Reloads even if some history saves failed, so rows whose save failed still show
				// up as open.
				getData();
			}
        }

        /// <summary>
        /// Every row is checked, and lvDaten_ItemChecked immediately unchecks red-dot rows again.
        /// </summary>
        private void tsbtnAlleMarkieren_Click(object sender, EventArgs e)
        {
	        foreach (ListViewItem li in lvDaten.Items)
	        {
		        li.Checked = true;
	        }
        }

        /// <summary>
        /// Clears the check on each checked row; the icons stay unchanged.
        /// </summary>
        private void tsbtnAlleDemarkieren_Click(object sender, EventArgs e)
        {
	        foreach (ListViewItem li in lvDaten.CheckedItems)
	        {
		        li.Checked = false;
	        }
        }
    }
}
