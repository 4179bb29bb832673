/*
 * Fills and edits the master-data lists of the MandantenStamm form for board types (logies),
 * service items, deposit agreements and feature entries of the current mandant. Each Fill method
 * clears its ListView and adds one row per record. The first column carries display text and, in
 * Tag, the record id; sub items follow in a fixed order, with two empty sub items at the end. The
 * board-type handlers share one set of edit controls: the new-row button inserts a placeholder
 * with Tag 0. Saving reads the controls into a LogieStruct, queues OTA export records, writes the
 * row and keeps a single standard row, then refreshes the list and hides the editors.
 * m_dCurrentMandantId and tbLogieKuerzel.Tag carry the mandant and the edited record between these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace myAccomodation
{
	public partial class MandantenStamm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebuilds lvLogies from the board-type rows of the current mandant, sorted by
        /// bezeichnung. Each row shows the kuerzel, both names, both accounts, the standard flag,
        /// three date/price groups (one date and two prices each), the meal letters and the OTA
        /// configuration.
        /// </summary>
        private void FillLogies()
        {
            lvLogies.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            // Only rows with STATUS_GUELTIG are listed, so a row that btnLogieDelete_Click marks
            // as deleted disappears on the next fill even though it stays in the table.
            string sql = string.Format("select * from logies where mandantid = {0} and status={1} order by bezeichnung asc", m_dCurrentMandantId, Constants.STATUS_GUELTIG);

            // The hotel list is fetched once per fill rather than per row. Together with the OTA
            // flag it decides below whether the configuration column shows the stored value or the
            // fixed text n.v.
            List<OtaTomasHotelIDsStruct> hotelList = new OtaTomasHotelIDsBean(m_db).getHotelsOnMandantid(m_f.getCurrentMandant());

            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            // check() gates the loop, and when it fails the list stays empty. Otherwise the
            // do/while reads the current row first and advances with next() after each item, so
            // the first row is never skipped.
            if (fdh.check())
            {
                do
                {
                    string tmp = (string)fdh.get("kuerzel");
                    lvi = new ListViewItem();
                    lvi.Text = tmp;
                    // The Text shows the kuerzel while Tag keeps the numeric row id, the value
                    // other code uses to tell saved rows (id above 0) from placeholders.
                    lvi.Tag = (int)fdh.get("id");

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = (string)fdh.get("bezeichnung");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = (string)fdh.get("bezeichnung2");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The account column shows the bezeichnung looked up in konten by kontoid, and
                    // its Tag keeps the raw account number. For example, konto 4100 displays that
                    // account's name with Tag 4100.
                    lvsi.Text = Util.getRefValue(m_db, "konten", (int)fdh.get("konto"), "kontoid", "bezeichnung");
                    lvsi.Tag = (int)fdh.get("konto");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = Util.getRefValue(m_db, "konten", (int)fdh.get("konto2"), "kontoid", "bezeichnung");
                    lvsi.Tag = (int)fdh.get("konto2");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The standard column shows J only when the stored value equals 1; any other
                    // number, including 0, shows N.
                    lvsi.Text = string.Format("{0}", ((int)fdh.get("standard") == 1 ? "J" : "N"));
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // A null or DBNull date becomes an empty string. A stored date whose
                    // short-date text is 01.01.1900 is blanked as well. Because the comparison is
                    // made on formatted text, it only matches where the current culture prints
                    // dates in that dotted form.
                    lvsi.Text = string.Format("{0}", (fdh.get("abdatum1") != null && fdh.get("abdatum1") != System.DBNull.Value ? ((DateTime)fdh.get("abdatum1")).ToShortDateString() : ""));
                    if (lvsi.Text.Equals("01.01.1900"))
                        lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // A missing price shows as 0.00. The format always gives two decimals, so 85.5
                    // shows as 85.50, with the decimal separator taken from the current culture.
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis1") != null && fdh.get("preis1") != System.DBNull.Value ? (double)fdh.get("preis1") : 0.00));
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis12") != null && fdh.get("preis12") != System.DBNull.Value ? (double)fdh.get("preis12") : 0.00));
                    lvi.SubItems.Add(lvsi);


                    lvsi = new ListViewItem.ListViewSubItem();
                    // The second date/price group follows the same null, placeholder-date and
                    // two-decimal rules as the first.
                    lvsi.Text = string.Format("{0}", (fdh.get("abdatum2") != null && fdh.get("abdatum2") != System.DBNull.Value ? ((DateTime)fdh.get("abdatum2")).ToShortDateString() : ""));
                    if (lvsi.Text.Equals("01.01.1900"))
                        lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis2") != null && fdh.get("preis2") != System.DBNull.Value ? (double)fdh.get("preis2") : 0.00));
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis22") != null && fdh.get("preis22") != System.DBNull.Value ? (double)fdh.get("preis22") : 0.00));
                    lvi.SubItems.Add(lvsi);


                    lvsi = new ListViewItem.ListViewSubItem();
                    // The third date/price group repeats the same rules for abdatum3, preis3 and
                    // preis32.
                    lvsi.Text = string.Format("{0}", (fdh.get("abdatum3") != null && fdh.get("abdatum3") != System.DBNull.Value ? ((DateTime)fdh.get("abdatum3")).ToShortDateString() : ""));
                    if (lvsi.Text.Equals("01.01.1900"))
                        lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis3") != null && fdh.get("preis3") != System.DBNull.Value ? (double)fdh.get("preis3") : 0.00));
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis32") != null && fdh.get("preis32") != System.DBNull.Value ? (double)fdh.get("preis32") : 0.00));
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // Meal times become letters appended in the fixed order F, M, S, A, each only
                    // when its flag equals 1. For example, morgens=1 and abends=1 give FA; no
                    // flags give an empty column.
                    StringBuilder sb_helper = new StringBuilder();
                    if ((int)fdh.get("morgens") == 1)
                        sb_helper.Append("F");
                    if ((int)fdh.get("mittags") == 1)
                        sb_helper.Append("M");
                    if ((int)fdh.get("nachmittags") == 1)
                        sb_helper.Append("S");
                    if ((int)fdh.get("abends") == 1)
                        sb_helper.Append("A");
                    lvsi.Text = sb_helper.ToString();
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The stored OTA configuration is shown only when the OTA flag is on and the
                    // mandant has at least one hotel entry. Otherwise the column reads n.v.
                    // whatever is stored.
                    if (m_f.m_bOTABelvoRio && hotelList.Count > 0)
                    {
                        lvsi.Text = fdh.get("otakonfig") != null && fdh.get("otakonfig") != System.DBNull.Value ? (string)fdh.get("otakonfig") : "";
                    }
                    else
                    {
                        lvsi.Text = "n.v.";
                    }
                    lvi.SubItems.Add(lvsi);

                    // Two trailing empty sub items end every row, as in the other Fill methods of
                    // this form.
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvLogies.Items.Add(lvi);
                } while (fdh.next());
            }
        }

        /// <summary>
        /// Rebuilds lvServiceleistungen with the same loop pattern as FillLogies. It lists valid
        /// service items of the mandant, sorted by bezeichnung, with one account, one price, the
        /// calculation type and an ab/bis date range.
        /// </summary>
        private void FillServiceleistungen()
        {
            lvServiceleistungen.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            // The same STATUS_GUELTIG filter applies, so only valid service items appear.
            string sql = string.Format("select * from serviceleistungen where mandantid = {0} and status={1} order by bezeichnung asc", m_dCurrentMandantId, Constants.STATUS_GUELTIG);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    string tmp = (string)fdh.get("kuerzel");
                    lvi = new ListViewItem();
                    lvi.Text = tmp;
                    lvi.Tag = (int)fdh.get("id");

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = (string)fdh.get("bezeichnung");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // As with board types, the visible text is the account's bezeichnung and the
                    // Tag keeps the account number.
                    lvsi.Text = Util.getRefValue(m_db, "konten", (int)fdh.get("konto"), "kontoid", "bezeichnung");
                    lvsi.Tag = (int)fdh.get("konto");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = string.Format("{0}", ((int)fdh.get("standard") == 1 ? "J" : "N"));
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // A null price shows as 0.00, formatted with two decimals.
                    lvsi.Text = string.Format("{0:0.00}", (fdh.get("preis") != null && fdh.get("preis") != System.DBNull.Value ? (double)fdh.get("preis") : 0.00));
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The calculation column shows the bezeichnung from
                    // serviceleistungenBerechnungStamm looked up by id, and keeps the raw
                    // calculation id in Tag.
                    lvsi.Text = Util.getRefValue(m_db, "serviceleistungenBerechnungStamm", (int)fdh.get("berechnung"), "id", "bezeichnung");
                    lvsi.Tag = (int)fdh.get("berechnung");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The start date follows the same rules as the board-type dates: null becomes
                    // empty, and a date printed as 01.01.1900 is blanked.
                    lvsi.Text = string.Format("{0}", (fdh.get("abdatum") != null && fdh.get("abdatum") != System.DBNull.Value ? ((DateTime)fdh.get("abdatum")).ToShortDateString() : ""));
                    if (lvsi.Text.Equals("01.01.1900"))
                        lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // The end date follows the same null and 01.01.1900 blanking rules as the
                    // start date.
                    lvsi.Text = string.Format("{0}", (fdh.get("bisdatum") != null && fdh.get("bisdatum") != System.DBNull.Value ? ((DateTime)fdh.get("bisdatum")).ToShortDateString() : ""));
                    if (lvsi.Text.Equals("01.01.1900"))
                        lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvServiceleistungen.Items.Add(lvi);
                } while (fdh.next());
            }
        }

        /// <summary>
        /// Rebuilds lvAnzahlungen from the deposit agreements returned by m_avb.getList rather than
        /// from SQL. The second argument true is passed as is, and each entry's status only selects
        /// its icon.
        /// </summary>
        private void FillAnzahlungenStamm()
        {
            lvAnzahlungen.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            foreach (AnzahlungsvereinbarungStruct avs in m_avb.getList(m_dCurrentMandantId, true))
            {
                lvi = new ListViewItem();
                // The id is both the shown first column and the Tag.
                lvi.Text = string.Format("{0}", avs.Id);
                lvi.Tag = avs.Id;
                // ImageIndex 0 marks entries with STATUS_GUELTIG and 1 marks every other status,
                // so the image list must hold at least two images.
                if (avs.Status == Constants.STATUS_GUELTIG)
                    lvi.ImageIndex = 0;
                else
                    lvi.ImageIndex = 1;

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = avs.Bezeichnung;
                lvi.Tag = avs.Id;
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                // Percent and term are shown with default formatting, with no fixed number of
                // decimals.
                lvsi.Text = string.Format("{0}", avs.Prozent);
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = string.Format("{0}", avs.Frist);
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                // The term reference is resolved through m_fbs. An id it does not know yields
                // empty text and Tag 0 instead of an exception.
                FristbezugStammStruct fbs = m_fbs.get(avs.FristbezugId);
                if (fbs != null)
                {
                    lvsi.Text = string.Format("{0}", fbs.Bezeichnung);
                    lvsi.Tag = fbs.Id;
                }
                else
                {
                    lvsi.Text = "";
                    lvsi.Tag = 0;
                }
                lvi.SubItems.Add(lvsi);

                // As in the other lists, two empty trailing sub items close the row.
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = "";
                lvi.SubItems.Add(lvsi);

                lvAnzahlungen.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Rebuilds lvMerkmalstamm. Unlike the other lists, the query has no status filter, so
        /// entries of every status are listed, ordered by merkmalid.
        /// </summary>
        private void FillMerkmalstamm()
        {
            lvMerkmalstamm.Items.Clear();

            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsi = null;

            string sql = string.Format("select * from merkmalstamm where mandantid = {0} order by merkmalid asc", m_dCurrentMandantId);
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL(sql));
            if (fdh.check())
            {
                do
                {
                    lvi = new ListViewItem();
                    // The merkmalid is both the first column text and the Tag.
                    lvi.Text = string.Format("{0}", (int)fdh.get("merkmalid"));
                    lvi.Tag = (int)fdh.get("merkmalid");
                    // The status only picks the icon: 0 for STATUS_GUELTIG and 1 for anything
                    // else.
                    if ((int)fdh.get("status") == Constants.STATUS_GUELTIG)
                        lvi.ImageIndex = 0;
                    else
                        lvi.ImageIndex = 1;

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = (string)fdh.get("bezeichnung");
                    lvi.Tag = (int)fdh.get("merkmalid");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    // gruppe is cast directly to string, so a DBNull in that column would fail the
                    // cast; no null check is made here as it is for dates and prices elsewhere.
                    lvsi.Text = (string)fdh.get("gruppe");
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = "";
                    lvi.SubItems.Add(lvsi);

                    lvMerkmalstamm.Items.Add(lvi);
                } while (fdh.next());
            }
        }

		/// <summary>
		/// Inserts a placeholder row at the top of lvLogies with text &lt;Neu&gt; and Tag 0. Tag 0
		/// marks it as unsaved, matching the &lt;= 0 test the save handler applies to
		/// tbLogieKuerzel.Tag and the &gt; 0 test that btnLogieDelete_Click requires before
		/// deleting.
		/// </summary>
		private void tsbtnLogieNeu_Click(object sender, System.EventArgs e)
		{
            ListViewItem lvi = new ListViewItem();
            lvi.Name = "0";
            lvi.Tag = 0;
            lvi.Text = "<Neu>";

            // Each sub item is named after its column position. Positions 1, 3 and 4 get Tag 0; 3
            // and 4 are where FillLogies puts the two account columns with their account numbers
            // in Tag.
            ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "1";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "2";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "3";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "4";
            lvsi.Text = "";
            lvsi.Tag = 0;
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "5";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "6";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "7";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "8";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "9";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "10";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "11";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "12";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "13";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "14";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "15";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "16";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "17";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "18";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            lvsi = new ListViewItem.ListViewSubItem();
            lvsi.Name = "19";
            lvsi.Text = "";
            lvi.SubItems.Add(lvsi);

            // Inserting at index 0 puts the placeholder above the sorted rows. The next FillLogies
            // clears the list, which drops any placeholder that was not saved.
            lvLogies.Items.Insert(0, lvi);
        }

        /// <summary>
        /// Checks that a mandant is loaded, then rejects an OTA configuration already held by
        /// another board type. Next it builds a LogieStruct from the edit controls and queues OTA
        /// export records by comparing against the stored row. After saving, it activates or resets
        /// that queue, clears the standard flag on the other rows, and refreshes and hides the
        /// editors.
        /// </summary>
        private void btnLogieSave_Click(object sender, System.EventArgs e)
        {
            // Without a loaded mandant nothing is saved, since every row is written under
            // m_dCurrentMandantId.
            if (m_dCurrentMandantId == 0)
            {
                MessageBox.Show("Es wurde noch kein Mandant geladen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            LogieBean lb = new LogieBean(m_db);
            OtaTomasHotelIDsBean ohib = new OtaTomasHotelIDsBean(m_db);
            OtaTomasPreiseBean optb = new OtaTomasPreiseBean(m_db);

            List<OtaTomasHotelIDsStruct> hotelList = ohib.getHotelsOnMandantid(m_f.getCurrentMandant());

            //check, ob gewählte TOMAS ICON Config bereits verwendet wird.
            if (m_f.m_bOTABelvoRio && hotelList.Count > 0 && cbOtaKonfig.SelectedItem != null)
            {
                // The chosen configuration code is compared with every board type returned for the
                // mandant. The edited row is skipped by its id, so saving the same code again on
                // the same row passes. An empty stored code never counts as a clash.
                string otaKonf = ((ComboValue)cbOtaKonfig.SelectedItem).sValue;
                List<LogieStruct> ll = lb.getList(m_f.getCurrentMandant());
                if (ll != null)
                {
                    foreach (LogieStruct ls in ll)
                    {
                        if (!ls.OtaKonfig.Equals("") && ls.OtaKonfig.Equals(otaKonf) && ls.Id != (int)tbLogieKuerzel.Tag)
                        {
                            MessageBox.Show("Die OTA-Konfiguration kann nicht gesetzt werden, da bereits ein anderer Eintrag diese Konfig besitzt! Vorgang wird abgebrochen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }
            }

            // The struct is filled entirely from the edit controls; no value is kept from the
            // stored row.
            LogieStruct hs = new LogieStruct();
            hs.MandantId = m_dCurrentMandantId;
            hs.Kuerzel = tbLogieKuerzel.Text;
            hs.Bezeichnung = tbLogieBezeichnung.Text;
            hs.Bezeichnung2 = tbLogieBezeichnung2.Text;

            // Lastchange and LastchangeUser are stamped with the local time and the logged-in user
            // on every save.
            hs.Lastchange = DateTime.Now;
            hs.LastchangeUser = m_f.m_userinfo.Id;
            // Status is always written as 0 here, whatever status the row had before.
            hs.Status = 0;

            hs.Standard = cbAlsStd.Checked ? 1 : 0;

            // Each field that cannot be parsed falls back instead of stopping the save: dates go
            // to Util.getMinDate() and prices to 0.00. For example, an empty tbPreis12 stores 0.
            // Parsing uses the current culture. Only FormatException is caught.
            try
            {
                hs.AbDatum1 = DateTime.Parse(tbAbDatum1.Text);
            }
            catch (FormatException)
            {
                hs.AbDatum1 = Util.getMinDate();
            }
            try
            {
                hs.Preis1 = double.Parse(tbPreis1.Text);
            }
            catch (FormatException)
            {
                hs.Preis1 = 0.00;
            }
            try
            {
                hs.Preis12 = double.Parse(tbPreis12.Text);
            }
            catch (FormatException)
            {
                hs.Preis12 = 0.00;
            }

            // The second group uses the same fallbacks: getMinDate() for the date and 0.00 for
            // both prices.
            try
            {
                hs.AbDatum2 = DateTime.Parse(tbAbDatum2.Text);
            }
            catch (FormatException)
            {
                hs.AbDatum2 = Util.getMinDate();
            }
            try
            {
                hs.Preis2 = double.Parse(tbPreis2.Text);
            }
            catch (FormatException)
            {
                hs.Preis2 = 0.00;
            }
            try
            {
                hs.Preis22 = double.Parse(tbPreis22.Text);
            }
            catch (FormatException)
            {
                hs.Preis22 = 0.00;
            }

            // The third group uses the same fallbacks as the first two.
            try
            {
                hs.AbDatum3 = DateTime.Parse(tbAbDatum3.Text);
            }
            catch (FormatException)
            {
                hs.AbDatum3 = Util.getMinDate();
            }
            try
            {
                hs.Preis3 = double.Parse(tbPreis3.Text);
            }
            catch (FormatException)
            {
                hs.Preis3 = 0.00;
            }
            try
            {
                hs.Preis32 = double.Parse(tbPreis32.Text);
            }
            catch (FormatException)
            {
                hs.Preis32 = 0.00;
            }

            // With no account selected, 0 is stored as the account.
            if (cbLogieKonto.SelectedItem != null)
                hs.Konto = ((ComboValue)cbLogieKonto.SelectedItem).Value;
            else
                hs.Konto = 0;

            if (cbLogieKonto2.SelectedItem != null)
                hs.Konto2 = ((ComboValue)cbLogieKonto2.SelectedItem).Value;
            else
                hs.Konto2 = 0;

            // Each meal checkbox maps to a 1/0 flag. These are the flags FillLogies turns into the
            // letters F, M, S and A.
            if (cbF.Checked)
                hs.Morgens = 1;
            else
                hs.Morgens = 0;
            if (cbM.Checked)
                hs.Mittags = 1;
            else
                hs.Mittags = 0;
            if (cbS.Checked)
                hs.Nachmittags = 1;
            else
                hs.Nachmittags = 0;
            if (cbA.Checked)
                hs.Abends = 1;
            else
                hs.Abends = 0;
            // With no selection the configuration is stored as an empty string, which the branch
            // below treats as having no OTA code.
            if (cbOtaKonfig.SelectedItem != null)
                hs.OtaKonfig = ((ComboValue)cbOtaKonfig.SelectedItem).sValue;
            else
                hs.OtaKonfig = "";

            //OTA/IDS-Schnittstelle
            if (m_f.m_bOTABelvoRio && hotelList.Count > 0)
            {
                // oldData is the stored row before this save and is compared with the new values
                // to decide what to queue. Both branches below check it for null before using its
                // fields.
                LogieStruct oldData = lb.getLogie((int)tbLogieKuerzel.Tag);

                //wenn keine TOMAS-Kennung gesetzt wird:
                if (hs.OtaKonfig.Equals(""))
                {
                    //wenn vorher die Verpflegung einen Kennzeichen hatte - Verpflegung muss in TOMAS explizit gelöscht werden:
                    if (oldData != null && !oldData.OtaKonfig.Equals(""))
                    {
                        // Maps the known one-letter codes to readable names for the message; any
                        // other code shows as <unbekannt>.
                        string s = "<unbekannt>";
                        if (oldData.OtaKonfig.Equals("F"))
                            s = "Frühstück";
                        else if (oldData.OtaKonfig.Equals("H"))
                            s = "Halbpension";
                        else if (oldData.OtaKonfig.Equals("V"))
                            s = "Vollpension";
                        else if (oldData.OtaKonfig.Equals("A"))
                            s = "All-Inclusive";
                        MessageBox.Show("Achtung, eine bereits an TOMAS übergebene Verpflegungsleistung kann via Schnittstelle nicht gelöscht werden! " +
                            "Die Verpflegung " + s + " wurde bereits an TOMAS gesendet! Wenn Sie die Verpflegung " + s + " nicht mehr anbieten wollen, " +
                            "MÜSSEN Sie die Verpflegungsleistung direkt im Pflegesystem von TOMAS rauslöschen!", "Hinweis",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                        //extra Datensatz anlegen, damit gerade eingegebenes HS gelöscht wird...
                        optb.prepareInsertLogie(hs, true, oldData.OtaKonfig);
                    }
                    //ansonsten wurde nur gerade neue TOMAS nicht verwendet - also nichts tun, einfach nur speichern...
                }
                else //wenn die Konfig-Kennung gesetzt wird...
                {
                    // A non-empty code is being set, and what happens next depends on the stored
                    // row.
                    if (oldData != null) //...aber eine vorherige Konfig-Kennung existiert
                    {
                        if (!oldData.OtaKonfig.Equals(hs.OtaKonfig)) //...beide Konfig-Kennungen aber nicht gleich sind
                        {
                            //neue Daten anlegen, UND die alte Kennung als zu löschen setzen - dann aber bereits die neue Kennung beim Einfügen verwenden!
                            if (!oldData.OtaKonfig.Equals(""))
                            {
                                // Same code-to-name mapping as above, used for the warning about
                                // the replaced code.
                                string s = "<unbekannt>";
                                if (oldData.OtaKonfig.Equals("F"))
                                    s = "Frühstück";
                                else if (oldData.OtaKonfig.Equals("H"))
                                    s = "Halbpension";
                                else if (oldData.OtaKonfig.Equals("V"))
                                    s = "Vollpension";
                                else if (oldData.OtaKonfig.Equals("A"))
                                    s = "All-Inclusive";
                                MessageBox.Show("Achtung, eine bereits an TOMAS übergebene Verpflegungsleistung kann via Schnittstelle nicht gelöscht werden! " +
                                    "Die Verpflegung " + s + " wurde bereits an TOMAS gesendet! Wenn Sie die Verpflegung " + s + " nicht mehr anbieten wollen, " +
                                    "MÜSSEN Sie die Verpflegungsleistung direkt im Pflegesystem von TOMAS rauslöschen!", "Hinweis",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                // The old row is queued with the delete flag and its old code
                                // before the new data is queued without it. The queue therefore
                                // holds the removal of the old code ahead of the insert with the
                                // new one.
                                optb.prepareInsertLogie(oldData, true, oldData.OtaKonfig);
                            }

                            // When the code changes, the new data is queued in every case, whether
                            // or not an old code existed.
                            optb.prepareInsertLogie(hs, false, null);
                        }
                        //nur wenn sich der Preis ändert, die Vorbereitung für den Datenexport setzen
                        else if (!oldData.Preis1.Equals(hs.Preis1) || !oldData.Preis2.Equals(hs.Preis2) || !oldData.Preis3.Equals(hs.Preis3))
                        {
                            // The code is unchanged, so a record is queued only when preis1,
                            // preis2 or preis3 differs. Changes to Preis12, Preis22, Preis32,
                            // dates or names alone queue nothing.
                            optb.prepareInsertLogie(hs, false, null);
                        }
                    }
                    else
                    {
                        // No stored row was found, so the entry is queued as new.
                        optb.prepareInsertLogie(hs, false, null);
                    }
                }
            }


            // The id passed to save is the kuerzel Tag, 0 or less for a new row. Everything after
            // this, up to the standard reset, runs only when save returns true.
            if (lb.save(hs, (int)tbLogieKuerzel.Tag))
            {
                // A new row takes the id it was saved under, which the standard reset below
                // excludes.
                if ((int)tbLogieKuerzel.Tag <= 0)
                    tbLogieKuerzel.Tag = lb.getLogieOnKuerzelAndMandant(hs.Kuerzel, hs.MandantId, true).Id;

                // Queued records are activated only under the same OTA condition that created
                // them; otherwise any pending queue is reset.
                if (m_f.m_bOTABelvoRio && hotelList.Count > 0)
                    optb.activateInsertLogie();
                else
                    optb.resetInsertLogie();

                //Bei Leistungssynchronisation zusätzlich alle Preise mit dem DRATATRA (HotelNet-Solutions) synchronisieren!
                //OTA über das IDS-Interface ist die permanente Speicherung der Preise im System.
                //Daher verwenden die Preise für die anderen Schnittstellen auch immer die in der Stammdatenpflege gepflegten Preise.
                if (m_f.m_bOTAHNS)
                {
                    // Looks up the external-system mappings of the saved board type by its id,
                    // which the step above ensured is set for new rows.
                    OtaMappingLogiesBean omlb = new OtaMappingLogiesBean(m_db);
                    List<OtaMappingLogiesStruct> ll = omlb.getMappingOnLogieid((int)tbLogieKuerzel.Tag);
                    bool doRecalc = false;
                    // Recalculation is triggered only if this board type has at least one mapping
                    // to "DRATATRA".
                    foreach (OtaMappingLogiesStruct item in ll)
                    {
                        if (item.ExtSystem.Equals("DRATATRA"))
                        {
                            doRecalc = true;
                            break;
                        }
                    }
                    if (doRecalc == true)
                    {
                        //Preisbean um Preise zu speichern
                        PreisBean pb = new PreisBean(m_db);

                        //1. alle DRATATRA-Zuordnungen holen
                        OtaMappingBean omb = new OtaMappingBean(m_db);
                        // All mappings of that external system are fetched, not only those of this
                        // board type. As a result, prices of every mapped service are recalculated
                        // after any board-type save that qualifies.
                        List<OtaMappingStruct> ll1 = omb.getList("DRATATRA");

                        //2. Preise je Leistung einmalig neu berechnen
                        System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                        foreach (OtaMappingStruct ms in ll1)
                        {
                            // The hashtable keys on Leistungid so each service is processed once.
                            // For example, three mappings to service 12 lead to a single
                            // getPreise4Recalc(12) call.
                            if (hashtable.ContainsKey(ms.Leistungid))
                                continue;
                            else
                                hashtable.Add(ms.Leistungid, ms.Leistungid);

                            List<PreisStruct> ll2 = pb.getPreise4Recalc(ms.Leistungid);
                            foreach (PreisStruct item in ll2)
                            {
                                // Each price returned for recalculation is saved back under its
                                // own id with the third argument true.
                                pb.save(item, item.Id, true);
                            }

                        }
                    }
                }
            }

            /**
             * wenn Standard angekreuzt wurde, alle anderen Logies-Stamm-Standards löschen
             */
            if (cbAlsStd.Checked && (int)tbLogieKuerzel.Tag > 0)
            {
                // Keeps only one standard board type per mandant by clearing the flag on every
                // other row of the mandant. The edited row is identified by the Tag of the kuerzel
                // box; a new row has an id there only once it is saved, so a new row that was not
                // saved (refused, or not written over an existing code) clears no flag.
                m_db.execute(string.Format("update logies set standard=0 where mandantid = {1} and id <> {0}", (int)tbLogieKuerzel.Tag, m_dCurrentMandantId));
            }
            // The lists are rebuilt and the text editors cleared before hiding them. This happens
            // whether or not the save succeeded; only the two early returns skip it.
            FillLogies();
            fillPreisgruppen();
            tbLogieKuerzel.Text = "";
            tbLogieBezeichnung.Text = "";
            tbLogieBezeichnung2.Text = "";
            cbLogieKonto.Text = "";
            cbLogieKonto2.Text = "";
            setInvisibleLogies();
        }

        /// <summary>
        /// Deletes softly: the row keeps its data but gets STATUS_GELOESCHT, and the status filter
        /// in FillLogies then hides it. A Tag of 0 or less, such as the &lt;Neu&gt; placeholder,
        /// does nothing.
        /// </summary>
        private void btnLogieDelete_Click(object sender, System.EventArgs e)
        {
            int logie_id = (int)tbLogieKuerzel.Tag;
            if (logie_id > 0)
            {
                // Only an explicit Yes continues; No leaves the row and the editors untouched.
                if (MessageBox.Show("Wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    string sql = string.Format("update logies set status={1} where id = {0}", logie_id, Constants.STATUS_GELOESCHT);
                    // The editors are hidden and the list rebuilt only when the update reports
                    // success.
                    if (m_db.execute(sql))
                    {
                        setInvisibleLogies();
                        FillLogies();
                    }
                }
            }
        }

        /// <summary>
        /// Hides every board-type editor control, including the meal-time panel and the OTA combo.
        /// Hiding does not clear values, so controls that are shown again still hold their last
        /// contents unless the caller resets them.
        /// </summary>
        private void setInvisibleLogies()
        {
            btnLogieSave.Visible = false;
            btnLogieDelete.Visible = false;
            tbLogieBezeichnung.Visible = false;
            tbLogieBezeichnung2.Visible = false;
            cbLogieKonto.Visible = false;
            cbLogieKonto2.Visible = false;
            tbLogieKuerzel.Visible = false;
            cbAlsStd.Visible = false;
            tbAbDatum1.Visible = false;
            tbAbDatum2.Visible = false;
            tbAbDatum3.Visible = false;
            tbPreis1.Visible = false;
            tbPreis2.Visible = false;
            tbPreis3.Visible = false;
            tbPreis12.Visible = false;
            tbPreis22.Visible = false;
            tbPreis32.Visible = false;
            panelVerpflegungszeitpunkte.Visible = false;
            cbOtaKonfig.Visible = false;
        }

        /// <summary>
        /// Hides the service-item editor controls in the same way, without clearing their values.
        /// </summary>
        private void setInvisibleServiceleistungen()
        {
            btnSLSave.Visible = false;
            btnSLDelete.Visible = false;
            tbSLBezeichnung.Visible = false;
            cbSLKonto.Visible = false;
            tbSLKuerzel.Visible = false;
            cbSLStd.Visible = false;
            cbSLBerechnung.Visible = false;
            tbSLPreis.Visible = false;
            tbSLAbDatum.Visible = false;
            tbSLBisDatum.Visible = false;
        }

        /// <summary>
        /// Hides the feature-entry editor controls; their text stays as it was.
        /// </summary>
        private void setInvisibleMerkmalstamm()
        {
            btnMerkmalstammSave.Visible = false;
            btnMerkmalstammDelete.Visible = false;
            tbMerkmalstammGruppe.Visible = false;
            tbMerkmalstammBezeichnung.Visible = false;
        }
        /// <summary>
        /// Hides the deposit-agreement editor controls and buttons without clearing their contents.
        /// </summary>
        private void setInvisibleAnzahlungstamm()
        {
            tbAnzahlungBezeichnung.Visible = false;
            tbAnzahlungFrist.Visible = false;
            tbAnzahlungProzent.Visible = false;
            cbAnzahlungFristbezug.Visible = false;
            btnAnzahlungDelete.Visible = false;
            btnAnzahlungSave.Visible = false;
        }
    }
}
