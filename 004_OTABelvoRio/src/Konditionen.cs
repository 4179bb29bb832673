/*
 * Shows and edits per-day arrival, departure and minimum-stay conditions for one selected service
 * through OtaBelvoRioInterface, with a day-by-day grid in lvKonditionen. Loading runs laden, which
 * fixes the active rubric in labelRubrik, rebuilds the date columns in initControls and fills the
 * rows in fillTomasLeistungInControls. Edits go back through setKonditionen in three ways:
 * double-clicking a J/N cell toggles it, double-clicking a minimum-stay cell opens tbMintage (sent
 * when it loses focus), and the save button applies a value to a date range. Every remote call
 * builds its interface from the client login and the mapping's HotelID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using myAccomodation;

namespace OTABelvoRio
{
    /// <summary>
    /// Form whose state is spread over its controls: column headers carry dates in Tag, rows carry
    /// their mapping in Tag, and labelRubrik.Text holds the rubric the grid was last loaded for.
    /// </summary>
    public class Konditionen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GroupBox gpDatenSpeichern;
        private ComboBox cbRaten;
        private Label label8;
        private Button btnDatenSpeichern;
        private Label labelWert;
        private Label label4;
        private DateTimePicker dtpBisAendern;
        private DateTimePicker dtpVonAendern;
        private Label label5;
        private GroupBox bpDatenLaden;
        private Label label3;
        private Button btnDatenLaden;
        private DateTimePicker dtpBisAbfrage;
        private DateTimePicker dtpVonAbfrage;
        private Label label2;
        private ComboBox cbLeistungAuswahl;
        private Label label1;
        private ListView lvKonditionen;
        private ImageList imageList1;
        private TextBox tbWert;
        private ComboBox cbJNAnreise;
        private ComboBox cbRubrik;
        private Label label9;
        private Label labelRubrik;
        private Label label10;
        private TextBox tbMintage;
        private ComboBox cbJNAbreise;
        private Label labelAbreise;
        /// <summary>
        /// Database handle passed in by the caller and reused for every bean this form creates.
        /// </summary>
        private myAccomodation.database m_db;
        /// <summary>
        /// Service bean used once by fillLeistungen to list the services of the client.
        /// </summary>
        private myAccomodation.LeistungBean m_lb;
        /// <summary>
        /// Client id used to list services and to fetch the OTA login before each remote call.
        /// </summary>
        private int m_mandantid;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Combos are filled and bound before m_db is stored, and fillLeistungen runs last because
        /// it needs m_lb.
        /// </summary>
        public Konditionen(myAccomodation.database db, int mandantid)
        {
            InitializeComponent();

            cbLeistungAuswahl.ValueMember = "Id";
            cbLeistungAuswahl.DisplayMember = "Bezeichnung";
            cbJNAnreise.ValueMember = "Id";
            cbJNAnreise.DisplayMember = "Bezeichnung";
            cbJNAbreise.ValueMember = "Id";
            cbJNAbreise.DisplayMember = "Bezeichnung";
            // Each J/N entry carries a bool, which btnDatenSpeichern_Click reads through bValue
            // and passes as the arrival or departure flag.
            cbJNAnreise.Items.Add(new ComboValue("J", true));
            cbJNAnreise.Items.Add(new ComboValue("N", false));
            cbJNAbreise.Items.Add(new ComboValue("J", true));
            cbJNAbreise.Items.Add(new ComboValue("N", false));
            // The second argument becomes sValue, which later code compares with the exact strings
            // "AnAbreise" and "Mintage", so these literals must stay in step with those checks.
            cbRubrik.Items.Add(new ComboValue("An-/Abreise", "AnAbreise"));
            cbRubrik.Items.Add(new ComboValue("Mintage", "Mintage"));
            cbRubrik.SelectedIndex = 0;
            labelRubrik.Text = "nichts geladen";
            // Stays disabled until laden has run with a selected service, so saving always has a
            // loaded rubric in labelRubrik.
            gpDatenSpeichern.Enabled = false;

            m_db = db;
            m_mandantid = mandantid;
            m_lb = new myAccomodation.LeistungBean(m_db);

            // Default query range is today up to the same day next month, e.g. 10.04 to 10.05.
            dtpVonAbfrage.Value = DateTime.Today;
            dtpBisAbfrage.Value = DateTime.Today.AddMonths(1);
            fillLeistungen();
        }
        /// <summary>
        /// Rebuilds the grid columns: three fixed columns with a null Tag, then one column per day
        /// from Util.EachDay whose Tag holds that DateTime. The fill and edit code tells data
        /// columns from fixed ones by this Tag, and edit code assumes the fixed columns are
        /// subitems 0 to 2.
        /// </summary>
        private void initControls()
        {
            ColumnHeader columnHeader;
            #region Spalten auf leer setzen
            lvKonditionen.Columns.Clear();
            #endregion

            #region Standardspalten
            columnHeader = new ColumnHeader();
            columnHeader.Text = "Leistung";
            columnHeader.Width = 200;
            columnHeader.Tag = null;
            lvKonditionen.Columns.Add(columnHeader);
            columnHeader = new ColumnHeader();
            columnHeader.Text = "Rate";
            columnHeader.Width = 150;
            columnHeader.Tag = null;
            lvKonditionen.Columns.Add(columnHeader);
            columnHeader = new ColumnHeader();
            columnHeader.Text = "Rubrik";
            columnHeader.Width = 80;
            columnHeader.Tag = null;
            lvKonditionen.Columns.Add(columnHeader);
            #endregion

            foreach (DateTime dt in Util.EachDay(dtpVonAbfrage.Value, dtpBisAbfrage.Value))
            {
                columnHeader = new ColumnHeader();
                columnHeader.Width = 52;
                columnHeader.TextAlign = HorizontalAlignment.Center;
                // Header shows day and month with two digits each, e.g. 5 March becomes "05.03".
                columnHeader.Text = string.Format("{0:00}.{1:00}", dt.Day, dt.Month);
                columnHeader.Tag = dt;
                lvKonditionen.Columns.Add(columnHeader);
            }
        }
        /// <summary>
        /// Refills the service combo from the beans and selects the first entry when one exists;
        /// with no services SelectedItem stays null and laden does nothing.
        /// </summary>
        private void fillLeistungen()
        {
            cbLeistungAuswahl.Items.Clear();
            foreach (LeistungStruct ls in m_lb.getLeistungen(m_mandantid))
            {
                cbLeistungAuswahl.Items.Add(new ComboValue(ls.Bezeichnung, ls.Id));
            }
            if (cbLeistungAuswahl.Items.Count > 0)
            {
                cbLeistungAuswahl.SelectedIndex = 0;
            }
        }

        private void btnDatenLaden_Click(object sender, EventArgs e)
        {
            laden();
        }
        /// <summary>
        /// Runs only when a service is selected. It stores the rubric, switches the save panel
        /// between one number field and two J/N combos, then rebuilds columns before rows because
        /// rows are filled per column.
        /// </summary>
        private void laden()
        {
            if (cbLeistungAuswahl.SelectedItem != null)
            {
                gpDatenSpeichern.Enabled = true;
                if (cbRubrik.SelectedItem != null)
                {
                    // From here on, edits and saves read the rubric from labelRubrik, so changing
                    // cbRubrik has no effect until the next load.
                    labelRubrik.Text = (cbRubrik.SelectedItem as ComboValue).sValue;
                    if (labelRubrik.Text.Equals("Mintage"))
                    {
                        labelWert.Text = "Wert:";
                        labelAbreise.Visible = false;
                        cbJNAnreise.Visible = false;
                        cbJNAbreise.Visible = false;
                        tbWert.Visible = true;
                    }
                    else
                    {
                        labelWert.Text = "Anreise:";
                        labelAbreise.Visible = true;
                        cbJNAnreise.Visible = true;
                        cbJNAbreise.Visible = true;
                        tbWert.Visible = false;
                    }
                }
                initControls();
                fillTomasLeistungInControls((cbLeistungAuswahl.SelectedItem as ComboValue).Value);
            }
        }
        /// <summary>
        /// Clears grid and rate combo, then asks the interface for conditions of the first mapping
        /// of the service and adds rows per rate. For "AnAbreise" each rate gets an "Anreise" row
        /// and an "Abreise" row; for "Mintage" it gets one row. When no mapping exists, grid and
        /// rate combo stay empty.
        /// </summary>
        private void fillTomasLeistungInControls(int dLeistungId)
        {
            lvKonditionen.Items.Clear();
            cbRaten.Items.Clear();
            myAccomodation.OtaTomasMappingBean otaTomasMappingBean = new myAccomodation.OtaTomasMappingBean(m_db);
            myAccomodation.OtaTomasLoginBean otaTomasLoginBean = new myAccomodation.OtaTomasLoginBean(m_db);
            myAccomodation.OtaTomasLoginStruct otaTomasLoginStruct = null;
            OtaBelvoRioInterface otaIRSInterface = null;


            // Mappings link the service id to hotel and inventory codes used for the remote calls.
            List<myAccomodation.OtaTomasMappingStruct> tomasMapping = otaTomasMappingBean.getMappingOnLeistungid(dLeistungId);
            ListViewItem itemAnreise = null;
            ListViewItem itemAbreise = null;

            ListViewItem.ListViewSubItem itemAnreiseSub = null;
            ListViewItem.ListViewSubItem itemAbreiseSub = null;
            // The rubric is read from the combo here, but laden has just copied that same value to
            // labelRubrik.
            String rubrik = (cbRubrik.SelectedItem as ComboValue).sValue;


            if (tomasMapping != null && tomasMapping.Count > 0)
            {
                foreach (myAccomodation.OtaTomasMappingStruct mapping in tomasMapping)
                {

                    // Login of the client supplies user, terminal, password and debug settings;
                    // HotelID comes from the mapping.
                    otaTomasLoginStruct = otaTomasLoginBean.getOtaLoginOnMandantid(m_mandantid);
                    otaIRSInterface = new OtaBelvoRioInterface(
                        new OtaBelvoRioLoginStruct
                        {
                            AgentDutyCode = otaTomasLoginStruct.AgentDutyCode,
                            ERSP_UserID = otaTomasLoginStruct.Benutzer,
                            HotelID = mapping.HotelID,
                            TerminalID = otaTomasLoginStruct.Mandant,
                            Password = otaTomasLoginStruct.Passwort,
                            DebugLog = otaTomasLoginStruct.DebugLog == 1 ? true : false,
                            LogVZ = otaTomasLoginStruct.DebugVz
                        },
                        60000);
                    List<OtaBelvoRioLeistungenStruct> leistungen = otaIRSInterface.listOtaBelvoRioLeistungen();
                    // Collects each RatePlanCode once, so a rate listed by several services gives
                    // one combo entry; Hashtable order is not defined, so the combo is not sorted.
                    Hashtable hash = new Hashtable();
                    if (leistungen != null)
                    {
                        foreach (OtaBelvoRioLeistungenStruct leistung in leistungen)
                        {
                            if (!hash.ContainsKey(leistung.RatePlanCode))
                            {
                                hash.Add(leistung.RatePlanCode, leistung.RatePlanCode);
                            }
                        }
                    }
                    foreach (DictionaryEntry dE in hash)
                    {
                        cbRaten.Items.Add(new ComboValue(dE.Key as string, dE.Key as string));
                    }

                    // Preselects the first rate so btnDatenSpeichern_Click finds a SelectedItem
                    // whenever any rate exists.
                    if (cbRaten.Items.Count > 0) cbRaten.SelectedIndex = 0;

                    // Each entry maps a rate string to a Hashtable that maps a DateTime to an
                    // AnAbreiseStruct, as the casts below require.
                    foreach (DictionaryEntry dikte in otaIRSInterface.getKondtionen(mapping, dtpVonAbfrage.Value, dtpBisAbfrage.Value))
                    {
                        string rate = (string)dikte.Key;
                        Hashtable ratenDaten = (Hashtable)dikte.Value;

                        // Column 0 shows InvCode and the row Tag keeps the mapping for edits;
                        // column 1 holds the rate and column 2 the row kind, which editKondition
                        // uses to pair rows.
                        if (rubrik.Equals("AnAbreise"))
                        {

                            itemAnreise = new ListViewItem();
                            itemAnreise.Text = mapping.InvCode;
                            itemAnreise.Tag = mapping;
                            // Needed so each cell can have its own BackColor instead of the row
                            // colour.
                            itemAnreise.UseItemStyleForSubItems = false;
                            itemAnreiseSub = new ListViewItem.ListViewSubItem();
                            itemAnreiseSub.Text = rate;
                            itemAnreiseSub.Tag = rate;
                            itemAnreise.SubItems.Add(itemAnreiseSub);
                            itemAnreiseSub = new ListViewItem.ListViewSubItem();
                            itemAnreiseSub.Text = "Anreise";
                            itemAnreise.SubItems.Add(itemAnreiseSub);
                            itemAbreise = new ListViewItem();
                            itemAbreise.Text = mapping.InvCode;
                            itemAbreise.Tag = mapping;
                            itemAbreise.UseItemStyleForSubItems = false;
                            itemAbreiseSub = new ListViewItem.ListViewSubItem();
                            itemAbreiseSub.Text = rate;
                            itemAbreiseSub.Tag = rate;
                            itemAbreise.SubItems.Add(itemAbreiseSub);
                            itemAbreiseSub = new ListViewItem.ListViewSubItem();
                            itemAbreiseSub.Text = "Abreise";
                            itemAbreise.SubItems.Add(itemAbreiseSub);
                        }
                        else
                        {
                            itemAnreise = new ListViewItem();
                            itemAnreise.Text = mapping.InvCode;
                            itemAnreise.Tag = mapping;
                            itemAnreise.UseItemStyleForSubItems = false;
                            itemAnreiseSub = new ListViewItem.ListViewSubItem();
                            itemAnreiseSub.Text = rate;
                            itemAnreiseSub.Tag = rate;
                            itemAnreise.SubItems.Add(itemAnreiseSub);
                            itemAnreiseSub = new ListViewItem.ListViewSubItem();
                            itemAnreiseSub.Text = "Mintage";
                            itemAnreise.SubItems.Add(itemAnreiseSub);
                        }

                        // Fixed columns have a null Tag and are skipped, so each row gets exactly
                        // one cell per date column, in column order.
                        foreach (ColumnHeader columnHeader in lvKonditionen.Columns)
                        {
                            if (columnHeader.Tag != null)
                            {
                                itemAnreiseSub = new ListViewItem.ListViewSubItem();
                                // Each cell keeps its date in Tag; editKondition and
                                // tbMintage_Leave read it to know which day was changed.
                                itemAnreiseSub.Tag = (DateTime)columnHeader.Tag;
                                if (rubrik.Equals("AnAbreise"))
                                {
                                    itemAbreiseSub = new ListViewItem.ListViewSubItem();
                                    itemAbreiseSub.Tag = (DateTime)columnHeader.Tag;
                                }
                                // Lookup uses the column DateTime as key, so a day is found only
                                // when the interface stored exactly that DateTime value.
                                if (ratenDaten.ContainsKey((DateTime)columnHeader.Tag))
                                {
                                    AnAbreiseStruct anAbreiseStruct = (AnAbreiseStruct)ratenDaten[(DateTime)columnHeader.Tag];
                                    if (rubrik.Equals("AnAbreise"))
                                    {
                                        // Allowed days show "J" on green, blocked days "N" on red;
                                        // the same texts are read back when toggling.
                                        if (anAbreiseStruct.bAnreise)
                                        {
                                            itemAnreiseSub.Text = "J";
                                            itemAnreiseSub.BackColor = Color.Green;
                                            itemAnreise.SubItems.Add(itemAnreiseSub);
                                        }
                                        else
                                        {
                                            itemAnreiseSub.Text = "N";
                                            itemAnreiseSub.BackColor = Color.Red;
                                            itemAnreise.SubItems.Add(itemAnreiseSub);
                                        }
                                        if (anAbreiseStruct.bAbreise)
                                        {
                                            itemAbreiseSub.Text = "J";
                                            itemAbreiseSub.BackColor = Color.Green;
                                            itemAbreise.SubItems.Add(itemAbreiseSub);
                                        }
                                        else
                                        {
                                            itemAbreiseSub.Text = "N";
                                            itemAbreiseSub.BackColor = Color.Red;
                                            itemAbreise.SubItems.Add(itemAbreiseSub);
                                        }
                                    }
                                    else if (rubrik.Equals("Mintage"))
                                    {
                                        // Shows the minimum length of stay as plain number on
                                        // light grey, e.g. 3 becomes "3".
                                        itemAnreiseSub.Text = string.Format("{0}", anAbreiseStruct.dMinLOS);
                                        itemAnreiseSub.BackColor = Color.LightGray;
                                        itemAnreise.SubItems.Add(itemAnreiseSub);
                                    }
                                }
                                else
                                {
                                    // Days without data get an empty grey cell in every row of the
                                    // rate, which keeps columns aligned.
                                    if (rubrik.Equals("AnAbreise"))
                                    {
                                        itemAnreiseSub.Text = "";
                                        itemAnreiseSub.BackColor = Color.Gray;
                                        itemAnreise.SubItems.Add(itemAnreiseSub);
                                        itemAbreiseSub.Text = "";
                                        itemAbreiseSub.BackColor = Color.Gray;
                                        itemAbreise.SubItems.Add(itemAbreiseSub);
                                    }
                                    else if (rubrik.Equals("Mintage"))
                                    {
                                        itemAnreiseSub.Text = "";
                                        itemAnreiseSub.BackColor = Color.Gray;
                                        itemAnreise.SubItems.Add(itemAnreiseSub);
                                    }
                                }
                            }
                        }
                        // The departure row is added after the arrival row, so each pair sits
                        // together in the grid.
                        lvKonditionen.Items.Add(itemAnreise);
                        if (itemAbreise != null)
                            lvKonditionen.Items.Add(itemAbreise);
                    }
                    // Only the first mapping is processed; further mappings of the same service
                    // are not shown.
                    break;
                }
            }
        }

        private void lvKonditionen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            editKondition(lvKonditionen, e);

        }
        /// <summary>
        /// Handles a double-click on a date cell. In "AnAbreise" it toggles the clicked flag and
        /// sends it together with the partner row's flag for the same day; otherwise it places
        /// tbMintage over the cell for editing.
        /// </summary>
        private void editKondition(ListView lv, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lv.HitTest(e.X, e.Y);
            // Clicks outside a row or cell, or on a row without InvCode text, are ignored.
            if (info.Item == null)
            {
                return;
            }
            if (info.SubItem == null)
            {
                return;
            }
            if (info.Item.Text.Length == 0)
            {
                return;
            }
            // The three fixed columns (service, rate, row kind) are never editable; only date
            // cells pass.
            if (info.Item.SubItems[0] == info.SubItem)
            {
                return;
            }
            if (info.Item.SubItems[1] == info.SubItem)
            {
                return;
            }
            if (info.Item.SubItems.Count > 2 && info.Item.SubItems[2] == info.SubItem)
            {
                return;
            }

            if (labelRubrik.Text.Equals("AnAbreise"))
            {
                // The row Tag set in fillTomasLeistungInControls gives the mapping, so the call
                // goes to that row's hotel.
                myAccomodation.OtaTomasMappingStruct mapping = (myAccomodation.OtaTomasMappingStruct)info.Item.Tag;
                myAccomodation.OtaTomasLoginBean otaTomasLoginBean = new myAccomodation.OtaTomasLoginBean(m_db);
                myAccomodation.OtaTomasLoginStruct otaTomasLoginStruct = null;
                OtaBelvoRioInterface otaIRSInterface = null;
                otaTomasLoginStruct = otaTomasLoginBean.getOtaLoginOnMandantid(m_mandantid);
                otaIRSInterface = new OtaBelvoRioInterface(
                    new OtaBelvoRioLoginStruct
                    {
                        AgentDutyCode = otaTomasLoginStruct.AgentDutyCode,
                        ERSP_UserID = otaTomasLoginStruct.Benutzer,
                        HotelID = mapping.HotelID,
                        TerminalID = otaTomasLoginStruct.Mandant,
                        Password = otaTomasLoginStruct.Passwort,
                        DebugLog = otaTomasLoginStruct.DebugLog == 1 ? true : false,
                        LogVZ = otaTomasLoginStruct.DebugVz
                    },
                    60000);

                if (info.Item.SubItems[2].Text.Equals("Anreise"))
                {
                    // A cell showing "J" becomes false; "N" or an empty grey cell becomes true.
                    bool neuWert = !(info.SubItem.Text.Equals("J") ? true : false);
                    bool abreiseWert = false;
                    bool gefunden = false;
                    foreach (ListViewItem lvItem in lvKonditionen.Items)
                    {
                        // The partner row has the same InvCode and rate but the kind "Abreise";
                        // its flag must be sent too because setKonditionen takes both flags for
                        // the day.
                        if (lvItem.Text.Equals(info.Item.Text) && lvItem.SubItems[1].Text.Equals(info.Item.SubItems[1].Text) && lvItem.SubItems[2].Text.Equals("Abreise"))
                        {
                            int i = 0;
                            foreach (ListViewItem.ListViewSubItem subItem in lvItem.SubItems)
                            {
                                // Skips the three fixed subitems, whose Tag holds a string or
                                // nothing rather than a DateTime.
                                if (i < 3) { i++; continue; }
                                // Days are matched by their short date text, so time parts of the
                                // two tags do not matter.
                                if (((DateTime)subItem.Tag).ToShortDateString().Equals(((DateTime)info.SubItem.Tag).ToShortDateString()))
                                {
                                    gefunden = true;
                                    if (subItem.Text.Equals("J") ? true : false)
                                    {
                                        abreiseWert = true;
                                    }
                                    else
                                    {
                                        abreiseWert = false;
                                    }

                                    break;
                                }
                                i++;
                            }
                            if (gefunden)
                            {
                                break;
                            }
                        }
                    }
                    // Sends only when the partner cell was found; the cell is updated only when
                    // setKonditionen reports success. Example: arrival "N", departure "J" sends
                    // arrival true, departure true, and the cell turns green "J".
                    if (gefunden && otaIRSInterface.setKonditionen(mapping, (DateTime)info.SubItem.Tag, (DateTime)info.SubItem.Tag, "AnAbreise", info.Item.SubItems[1].Text, 0, neuWert, abreiseWert))
                    {
                        info.SubItem.Text = neuWert ? "J" : "N";
                        info.SubItem.BackColor = neuWert ? Color.Green : Color.Red;
                        lvKonditionen.Refresh();
                    }
                }
                else if (info.Item.SubItems[2].Text.Equals("Abreise"))
                {
                    // Mirror of the arrival branch: the clicked departure flag is toggled and the
                    // arrival flag of the same day is read from the partner row.
                    bool neuWert = !(info.SubItem.Text.Equals("J") ? true : false);
                    bool anreiseWert = false;
                    bool gefunden = false;
                    foreach (ListViewItem lvItem in lvKonditionen.Items)
                    {
                        if (lvItem.Text.Equals(info.Item.Text) && lvItem.SubItems[1].Text.Equals(info.Item.SubItems[1].Text) && lvItem.SubItems[2].Text.Equals("Anreise"))
                        {
                            int i = 0;
                            foreach (ListViewItem.ListViewSubItem subItem in lvItem.SubItems)
                            {
                                if (i < 3)
                                {
                                    i++;
                                    continue;
                                }
                                if (((DateTime)subItem.Tag).ToShortDateString().Equals(((DateTime)info.SubItem.Tag).ToShortDateString()))
                                {
                                    gefunden = true;
                                    if (subItem.Text.Equals("J") ? true : false)
                                    {
                                        anreiseWert = true;
                                    }
                                    else
                                    {
                                        anreiseWert = false;
                                    }
                                    break;
                                }
                                i++;
                            }
                            if (gefunden)
                            {
                                break;
                            }
                        }
                    }
                    // Flag order is arrival then departure, so here the partner's value goes first
                    // and the new value second.
                    if (gefunden && otaIRSInterface.setKonditionen(mapping, (DateTime)info.SubItem.Tag, (DateTime)info.SubItem.Tag, "AnAbreise", info.Item.SubItems[1].Text, 0, anreiseWert, neuWert))
                    {
                        info.SubItem.Text = neuWert ? "J" : "N";
                        info.SubItem.BackColor = neuWert ? Color.Green : Color.Red;
                        lvKonditionen.Refresh();
                    }
                }
            }
            else
            {

                //Textbox anzeigen, in der man Mintage ändern kann
                int iSubItemWidth = 0;
                int iSubItemLeft = 0;

                // The box keeps its own width; only its position and height follow the cell.
                iSubItemWidth = tbMintage.Width;
                iSubItemLeft = info.SubItem.Bounds.Left + 2;

                // Cell bounds are relative to the list, so the list position is added; the extra
                // 2, 8 and 6 pixels shift the box onto the cell.
                tbMintage.SetBounds(iSubItemLeft + lv.Left + 8, info.SubItem.Bounds.Top + lv.Top + 6, iSubItemWidth,
                    info.SubItem.Bounds.Height);
                tbMintage.Text = info.SubItem.Text;
                // Tag carries the row mapping, the cell and the rate text for tbMintage_Leave,
                // which sends the value when focus leaves the box.
                tbMintage.Tag = new object[] { info.Item.Tag, info.SubItem, info.Item.SubItems[1].Text };
                tbMintage.Show();
                tbMintage.Focus();
            }
        }

        /// <summary>
        /// Sends the number typed into tbMintage for the single day of the edited cell. The box is
        /// hidden and the cell text updated only when the call succeeds; text that is not an
        /// integer sends nothing and leaves the box visible.
        /// </summary>
        private void tbMintage_Leave(object sender, EventArgs e)
        {
            //an tomas schicken
            object[] dTag = (object[])tbMintage.Tag;
            ListViewItem.ListViewSubItem subItem = (ListViewItem.ListViewSubItem)dTag[1];
            string rateText = (string)dTag[2];
            // Cell Tag holds the day, so start and end date of the change are both that day.
            DateTime anwendungsDatum = (DateTime)subItem.Tag;

            myAccomodation.OtaTomasMappingBean otaTomasMappingBean = new myAccomodation.OtaTomasMappingBean(m_db);
            myAccomodation.OtaTomasLoginBean otaTomasLoginBean = new myAccomodation.OtaTomasLoginBean(m_db);
            myAccomodation.OtaTomasLoginStruct otaTomasLoginStruct = null;
            OtaBelvoRioInterface otaIRSInterface = null;
            otaTomasLoginStruct = otaTomasLoginBean.getOtaLoginOnMandantid(m_mandantid);
            // The mapping of the edited row is taken from the text box's Tag, so a later change
            // of cbLeistungAuswahl has no effect here.
            List<myAccomodation.OtaTomasMappingStruct> tomasMapping = new List<myAccomodation.OtaTomasMappingStruct> { (myAccomodation.OtaTomasMappingStruct)dTag[0] };
            // The list holds one mapping, so this loop and its Leistungid check run exactly once.
            Hashtable hash = new Hashtable();
            foreach (OtaTomasMappingStruct mapping in tomasMapping)
            {
                if (!hash.ContainsKey(mapping.Leistungid))
                {
                    hash.Add(mapping.Leistungid, mapping.Leistungid);
                    otaIRSInterface = new OtaBelvoRioInterface(
                    new OtaBelvoRioLoginStruct
                    {
                        AgentDutyCode = otaTomasLoginStruct.AgentDutyCode,
                        ERSP_UserID = otaTomasLoginStruct.Benutzer,
                        HotelID = mapping.HotelID,
                        TerminalID = otaTomasLoginStruct.Mandant,
                        Password = otaTomasLoginStruct.Passwort,
                        DebugLog = otaTomasLoginStruct.DebugLog == 1 ? true : false,
                        LogVZ = otaTomasLoginStruct.DebugVz
                    },
                    60000);
                    try
                    {
                        // labelRubrik.Text is the loaded rubric, here "Mintage" since only that
                        // path shows the box; both flags are false because they are not used for
                        // this rubric.
                        if (otaIRSInterface.setKonditionen(mapping, anwendungsDatum, anwendungsDatum, labelRubrik.Text, rateText, Int32.Parse(tbMintage.Text), false, false))
                        {
                            tbMintage.Visible = false;
                            subItem.Text = tbMintage.Text;
                        }
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies one value to the chosen date range and rate for each distinct Leistungid among
        /// the mappings of the selected service, shows a result box per call, then reloads the
        /// grid.
        /// </summary>
        private void btnDatenSpeichern_Click(object sender, EventArgs e)
        {
            // Without a selected rate nothing is sent; the rate combo is empty when the last load
            // found no rates.
            if (cbRaten.SelectedItem == null)
                return;
            string rate = (cbRaten.SelectedItem as ComboValue).sValue;
            myAccomodation.OtaTomasMappingBean otaTomasMappingBean = new myAccomodation.OtaTomasMappingBean(m_db);
            myAccomodation.OtaTomasLoginBean otaTomasLoginBean = new myAccomodation.OtaTomasLoginBean(m_db);
            myAccomodation.OtaTomasLoginStruct otaTomasLoginStruct = null;
            OtaBelvoRioInterface otaIRSInterface = null;
            otaTomasLoginStruct = otaTomasLoginBean.getOtaLoginOnMandantid(m_mandantid);
            // Uses the service currently in the combo, which can differ from the one the grid was
            // loaded for if the user changed it without loading.
            List<myAccomodation.OtaTomasMappingStruct> tomasMapping = otaTomasMappingBean.getMappingOnLeistungid((cbLeistungAuswahl.SelectedItem as ComboValue).Value);
            Hashtable hash = new Hashtable();
            if (tomasMapping.Count > 0)
            {
                foreach (myAccomodation.OtaTomasMappingStruct mapping in tomasMapping)
                {
                    // Hashtable keeps one call per Leistungid even when several mappings share it.
                    if (!hash.ContainsKey(mapping.Leistungid))
                    {
                        hash.Add(mapping.Leistungid, mapping.Leistungid);
                        otaIRSInterface = new OtaBelvoRioInterface(
                            new OtaBelvoRioLoginStruct
                            {
                                AgentDutyCode = otaTomasLoginStruct.AgentDutyCode,
                                ERSP_UserID = otaTomasLoginStruct.Benutzer,
                                HotelID = mapping.HotelID,
                                TerminalID = otaTomasLoginStruct.Mandant,
                                Password = otaTomasLoginStruct.Passwort,
                                DebugLog = otaTomasLoginStruct.DebugLog == 1 ? true : false,
                                LogVZ = otaTomasLoginStruct.DebugVz
                            },
                            60000);
                        // Minimum stay value comes from tbWert; text that is not an integer skips
                        // this mapping without any message.
                        if (labelRubrik.Text.Equals("Mintage"))
                        {
                            try
                            {
                                if (otaIRSInterface.setKonditionen(mapping, dtpVonAendern.Value, dtpBisAendern.Value, labelRubrik.Text,
                                    rate, Int32.Parse(tbWert.Text), false, false))
                                {
                                    MessageBox.Show("Werte wurden erfolgreich gespeichert!", "Erfolg",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    MessageBox.Show("Werte konnten nicht gespeichert werden!", "Fehler",
                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            catch (FormatException)
                            {
                                continue;
                            }
                        }
                        else if (labelRubrik.Text.Equals("AnAbreise") && cbJNAnreise.SelectedItem != null && cbJNAbreise.SelectedItem != null)
                        {
                            // Arrival and departure flags come from the J/N combos; when either
                            // combo has no selection no call is made and no message shown.
                            try
                            {
                                if (otaIRSInterface.setKonditionen(mapping, dtpVonAendern.Value, dtpBisAendern.Value, labelRubrik.Text,
                                    rate, 0, (cbJNAnreise.SelectedItem as ComboValue).bValue, (cbJNAbreise.SelectedItem as ComboValue).bValue))
                                {
                                    MessageBox.Show("Werte wurden erfolgreich gespeichert!", "Erfolg",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    MessageBox.Show("Werte konnten nicht gespeichert werden!", "Fehler",
                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            catch (FormatException)
                            {
                            }
                        }

                    }
                }
                // Reloads after any mappings, so the grid shows the values as the interface
                // returns them now.
                laden();
            }

        }

        /// <summary>
        /// Expects the form's Tag to hold a ToolStripItem and disposes it when the form closes.
        /// </summary>
        private void Konditionen_FormClosing(object sender, FormClosingEventArgs e)
        {
            (this.Tag as ToolStripItem).Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            gpDatenSpeichern = new GroupBox();
            labelAbreise = new Label();
            cbJNAbreise = new ComboBox();
            labelRubrik = new Label();
            label10 = new Label();
            tbWert = new TextBox();
            cbRaten = new ComboBox();
            label8 = new Label();
            btnDatenSpeichern = new Button();
            cbJNAnreise = new ComboBox();
            labelWert = new Label();
            label4 = new Label();
            dtpBisAendern = new DateTimePicker();
            dtpVonAendern = new DateTimePicker();
            label5 = new Label();
            bpDatenLaden = new GroupBox();
            cbRubrik = new ComboBox();
            label9 = new Label();
            label3 = new Label();
            btnDatenLaden = new Button();
            dtpBisAbfrage = new DateTimePicker();
            dtpVonAbfrage = new DateTimePicker();
            label2 = new Label();
            cbLeistungAuswahl = new ComboBox();
            label1 = new Label();
            tbMintage = new TextBox();
            lvKonditionen = new ListView();
            imageList1 = new ImageList(components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            gpDatenSpeichern.SuspendLayout();
            bpDatenLaden.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(gpDatenSpeichern);
            this.splitContainer1.Panel1.Controls.Add(bpDatenLaden);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(tbMintage);
            this.splitContainer1.Panel2.Controls.Add(lvKonditionen);
            this.splitContainer1.Size = new System.Drawing.Size(1323, 737);
            this.splitContainer1.SplitterDistance = 174;
            this.splitContainer1.TabIndex = 0;
            // 
            // gpDatenSpeichern
            // 
            gpDatenSpeichern.Controls.Add(labelAbreise);
            gpDatenSpeichern.Controls.Add(cbJNAbreise);
            gpDatenSpeichern.Controls.Add(labelRubrik);
            gpDatenSpeichern.Controls.Add(label10);
            gpDatenSpeichern.Controls.Add(tbWert);
            gpDatenSpeichern.Controls.Add(cbRaten);
            gpDatenSpeichern.Controls.Add(label8);
            gpDatenSpeichern.Controls.Add(btnDatenSpeichern);
            gpDatenSpeichern.Controls.Add(cbJNAnreise);
            gpDatenSpeichern.Controls.Add(labelWert);
            gpDatenSpeichern.Controls.Add(label4);
            gpDatenSpeichern.Controls.Add(dtpBisAendern);
            gpDatenSpeichern.Controls.Add(dtpVonAendern);
            gpDatenSpeichern.Controls.Add(label5);
            gpDatenSpeichern.Location = new System.Drawing.Point(440, 12);
            gpDatenSpeichern.Name = "gpDatenSpeichern";
            gpDatenSpeichern.Size = new System.Drawing.Size(850, 143);
            gpDatenSpeichern.TabIndex = 9;
            gpDatenSpeichern.TabStop = false;
            gpDatenSpeichern.Text = "Konditionen ändern / speichern";
            // 
            // labelAbreise
            // 
            labelAbreise.Location = new System.Drawing.Point(89, 108);
            labelAbreise.Name = "labelAbreise";
            labelAbreise.Size = new System.Drawing.Size(65, 22);
            labelAbreise.TabIndex = 31;
            labelAbreise.Text = "Abreise:";
            labelAbreise.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbJNAbreise
            // 
            cbJNAbreise.FormattingEnabled = true;
            cbJNAbreise.Location = new System.Drawing.Point(159, 108);
            cbJNAbreise.Name = "cbJNAbreise";
            cbJNAbreise.Size = new System.Drawing.Size(57, 25);
            cbJNAbreise.TabIndex = 30;
            // 
            // labelRubrik
            // 
            labelRubrik.AutoSize = true;
            labelRubrik.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelRubrik.Location = new System.Drawing.Point(156, 28);
            labelRubrik.Name = "labelRubrik";
            labelRubrik.Size = new System.Drawing.Size(73, 18);
            labelRubrik.TabIndex = 29;
            labelRubrik.Text = "<Rubrik>";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(96, 28);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(54, 17);
            label10.TabIndex = 28;
            label10.Text = "Rubrik:";
            // 
            // tbWert
            // 
            tbWert.Location = new System.Drawing.Point(160, 81);
            tbWert.Name = "tbWert";
            tbWert.Size = new System.Drawing.Size(40, 25);
            tbWert.TabIndex = 24;
            // 
            // cbRaten
            // 
            cbRaten.FormattingEnabled = true;
            cbRaten.Location = new System.Drawing.Point(485, 51);
            cbRaten.Name = "cbRaten";
            cbRaten.Size = new System.Drawing.Size(147, 25);
            cbRaten.TabIndex = 23;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(436, 54);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(43, 17);
            label8.TabIndex = 22;
            label8.Text = "Rate:";
            // 
            // btnDatenSpeichern
            // 
            btnDatenSpeichern.Location = new System.Drawing.Point(505, 90);
            btnDatenSpeichern.Name = "btnDatenSpeichern";
            btnDatenSpeichern.Size = new System.Drawing.Size(127, 46);
            btnDatenSpeichern.TabIndex = 21;
            btnDatenSpeichern.Text = "Daten speichern";
            btnDatenSpeichern.UseVisualStyleBackColor = true;
            btnDatenSpeichern.Click += new EventHandler(btnDatenSpeichern_Click);
            // 
            // cbJNAnreise
            // 
            cbJNAnreise.FormattingEnabled = true;
            cbJNAnreise.Location = new System.Drawing.Point(159, 81);
            cbJNAnreise.Name = "cbJNAnreise";
            cbJNAnreise.Size = new System.Drawing.Size(57, 25);
            cbJNAnreise.TabIndex = 20;
            // 
            // labelWert
            // 
            labelWert.Location = new System.Drawing.Point(76, 84);
            labelWert.Name = "labelWert";
            labelWert.Size = new System.Drawing.Size(78, 16);
            labelWert.TabIndex = 19;
            labelWert.Text = "Wert:";
            labelWert.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(277, 54);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(27, 17);
            label4.TabIndex = 18;
            label4.Text = "bis";
            // 
            // dtpBisAendern
            // 
            dtpBisAendern.Format = DateTimePickerFormat.Short;
            dtpBisAendern.Location = new System.Drawing.Point(311, 50);
            dtpBisAendern.Name = "dtpBisAendern";
            dtpBisAendern.Size = new System.Drawing.Size(111, 25);
            dtpBisAendern.TabIndex = 17;
            // 
            // dtpVonAendern
            // 
            dtpVonAendern.Format = DateTimePickerFormat.Short;
            dtpVonAendern.Location = new System.Drawing.Point(159, 50);
            dtpVonAendern.Name = "dtpVonAendern";
            dtpVonAendern.Size = new System.Drawing.Size(111, 25);
            dtpVonAendern.TabIndex = 16;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(13, 54);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(139, 17);
            label5.TabIndex = 15;
            label5.Text = "Änderungszeitraum:";
            // 
            // bpDatenLaden
            // 
            bpDatenLaden.Controls.Add(cbRubrik);
            bpDatenLaden.Controls.Add(label9);
            bpDatenLaden.Controls.Add(label3);
            bpDatenLaden.Controls.Add(btnDatenLaden);
            bpDatenLaden.Controls.Add(dtpBisAbfrage);
            bpDatenLaden.Controls.Add(dtpVonAbfrage);
            bpDatenLaden.Controls.Add(label2);
            bpDatenLaden.Controls.Add(cbLeistungAuswahl);
            bpDatenLaden.Controls.Add(label1);
            bpDatenLaden.Location = new System.Drawing.Point(12, 12);
            bpDatenLaden.Name = "bpDatenLaden";
            bpDatenLaden.Size = new System.Drawing.Size(410, 143);
            bpDatenLaden.TabIndex = 8;
            bpDatenLaden.TabStop = false;
            bpDatenLaden.Text = "Konditionen laden";
            // 
            // cbRubrik
            // 
            cbRubrik.FormattingEnabled = true;
            cbRubrik.Location = new System.Drawing.Point(135, 87);
            cbRubrik.Name = "cbRubrik";
            cbRubrik.Size = new System.Drawing.Size(147, 25);
            cbRubrik.TabIndex = 28;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(75, 90);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(54, 17);
            label9.TabIndex = 27;
            label9.Text = "Rubrik:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(255, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(27, 17);
            label3.TabIndex = 12;
            label3.Text = "bis";
            // 
            // btnDatenLaden
            // 
            btnDatenLaden.Location = new System.Drawing.Point(289, 87);
            btnDatenLaden.Name = "btnDatenLaden";
            btnDatenLaden.Size = new System.Drawing.Size(112, 46);
            btnDatenLaden.TabIndex = 11;
            btnDatenLaden.Text = "Daten laden";
            btnDatenLaden.UseVisualStyleBackColor = true;
            btnDatenLaden.Click += new EventHandler(btnDatenLaden_Click);
            // 
            // dtpBisAbfrage
            // 
            dtpBisAbfrage.Format = DateTimePickerFormat.Short;
            dtpBisAbfrage.Location = new System.Drawing.Point(289, 56);
            dtpBisAbfrage.Name = "dtpBisAbfrage";
            dtpBisAbfrage.Size = new System.Drawing.Size(111, 25);
            dtpBisAbfrage.TabIndex = 10;
            // 
            // dtpVonAbfrage
            // 
            dtpVonAbfrage.Format = DateTimePickerFormat.Short;
            dtpVonAbfrage.Location = new System.Drawing.Point(135, 56);
            dtpVonAbfrage.Name = "dtpVonAbfrage";
            dtpVonAbfrage.Size = new System.Drawing.Size(111, 25);
            dtpVonAbfrage.TabIndex = 9;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(10, 60);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(119, 17);
            label2.TabIndex = 8;
            label2.Text = "Abfragezeitraum:";
            // 
            // cbLeistungAuswahl
            // 
            cbLeistungAuswahl.FormattingEnabled = true;
            cbLeistungAuswahl.Location = new System.Drawing.Point(135, 25);
            cbLeistungAuswahl.Name = "cbLeistungAuswahl";
            cbLeistungAuswahl.Size = new System.Drawing.Size(265, 25);
            cbLeistungAuswahl.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(62, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(67, 17);
            label1.TabIndex = 6;
            label1.Text = "Leistung:";
            // 
            // tbMintage
            // 
            tbMintage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbMintage.Location = new System.Drawing.Point(12, 28);
            tbMintage.Name = "tbMintage";
            tbMintage.Size = new System.Drawing.Size(44, 26);
            tbMintage.TabIndex = 5;
            tbMintage.Visible = false;
            tbMintage.Leave += new EventHandler(tbMintage_Leave);
            // 
            // lvKonditionen
            // 
            lvKonditionen.Dock = System.Windows.Forms.DockStyle.Fill;
            lvKonditionen.FullRowSelect = true;
            lvKonditionen.GridLines = true;
            lvKonditionen.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvKonditionen.HideSelection = false;
            lvKonditionen.Location = new System.Drawing.Point(0, 0);
            lvKonditionen.Name = "lvKonditionen";
            lvKonditionen.Size = new System.Drawing.Size(1323, 559);
            lvKonditionen.SmallImageList = imageList1;
            lvKonditionen.TabIndex = 4;
            lvKonditionen.UseCompatibleStateImageBehavior = false;
            lvKonditionen.View = System.Windows.Forms.View.Details;
            lvKonditionen.MouseDoubleClick += new MouseEventHandler(lvKonditionen_MouseDoubleClick);
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            imageList1.ImageSize = new System.Drawing.Size(32, 32);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Konditionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 737);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Konditionen";
            this.Text = "TOMAS - Konditionen anpassen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Konditionen_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            gpDatenSpeichern.ResumeLayout(false);
            gpDatenSpeichern.PerformLayout();
            bpDatenLaden.ResumeLayout(false);
            bpDatenLaden.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
