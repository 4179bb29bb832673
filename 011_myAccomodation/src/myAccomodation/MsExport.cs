/*
 * Lists XmsDatenStruct records for the current Mandant in a checkable list and exports the checked
 * rows to a CSV file. The constructor loads the saved "lastmsexport" parameter into the date box
 * and then calls doErmitteln. doErmitteln parses that date, stamps dtBis with the current time and
 * fills the list through fillMsDaten. Each row's Tag holds its XmsDatenStruct, and the export
 * button passes the checked rows to bwmMsExport.run. Only when run returns true is dtBis written
 * back as the new "lastmsexport" value, so the next session starts from the moment the list was
 * last loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class MsExport : Form
    {
        private int m_dCurrentMandant;
        private int m_dUserId;
        private database m_db;
        /// <summary>
        /// Set to DateTime.Now each time the list is loaded, not when the export runs; this is the
        /// value persisted as the next start date.
        /// </summary>
        private DateTime dtBis = Util.getMinDate();
        private string m_sVz = "";
        XmsDatenBean xdb;
        ParameterBean pb;
        ParameterStruct ps;

        public MsExport(string sVz, database db, int m, string vz, int userid)
        {
            InitializeComponent();
            m_sVz = sVz;
            m_db = db;
            m_dCurrentMandant = m;
            m_dUserId = userid;
            xdb = new XmsDatenBean(m_db);
            pb = new ParameterBean(m_db);

            tscbExportformat.Items.Add(new ComboValue("bwm Export", 1));
            tscbExportformat.SelectedIndex = 0;

            // With no saved parameter the date box stays empty, DateTime.Parse fails in
            // doErmitteln and the list starts from Util.getMinDate().
            ps = pb.get("lastmsexport");
            if (ps != null)
                tstbAbDatum.Text = ps.Wert;


            // Fills the list as soon as the form is built, before the user clicks anything.
            doErmitteln();
            
            
        }

        /// <summary>
        /// Rebuilds lvDaten from xdb.getList for the current Mandant and the given date; each
        /// item's Tag keeps its XmsDatenStruct because the export reads its data from there, not
        /// from the displayed text.
        /// </summary>
        private void fillMsDaten(DateTime dtLastchange)
        {
            lvDaten.Items.Clear();

            List<XmsDatenStruct> lst = xdb.getList(m_dCurrentMandant, dtLastchange );
            ListViewItem lvi = null;
            ListViewItem.ListViewSubItem lvsI = null;
            LeistungseinheitBean lb = new LeistungseinheitBean(m_db);
            LeistungseinheitStruct ls = null;
            BuchungposBean bpb = new BuchungposBean(m_db);
            BuchungposStruct bps = null;

            foreach (XmsDatenStruct xds in lst)
            {
                lvi = new ListViewItem();
                lvi.Text = xds.Anreise.ToShortDateString();
                lvi.Tag = xds;

                lvsI = new ListViewItem.ListViewSubItem();
                lvsI.Text = xds.Abreise.ToShortDateString();
                lvi.SubItems.Add(lvsI);

                // The unit number takes two lookups, booking position then Leistungseinheit; if
                // either returns null the column shows "?".
                bps = bpb.getBuchungpos(xds.BuchposId);
                // Reset for every row so a unit found for the previous record is not carried over
                // when bps is null.
                ls = null; 
                if (bps != null)
                    ls = lb.getEinheit(bps.Leistungseinheitid);

                lvsI = new ListViewItem.ListViewSubItem();
                if (ls != null)
                    lvsI.Text = ls.Nummer;
                else
                    lvsI.Text = "?";
                lvi.SubItems.Add(lvsI);

                lvsI = new ListViewItem.ListViewSubItem();
                // Shown as "Vorname, Nachname", or only the last name when no first name exists,
                // with " aus " and the place appended if HOrt is set.
                if (xds.HVorname.Length > 0)
                    lvsI.Text = xds.HVorname + ", " + xds.HNachname;
                else
                    lvsI.Text = xds.HNachname;
                if (xds.HOrt.Length > 0)
                    lvsI.Text = lvsI.Text + " aus " + xds.HOrt;
                lvi.SubItems.Add(lvsI);

                // Main guest plus one for each companion slot B1..B7 with a non-empty last name,
                // each checked on its own, so the count runs from 1 to 8 and an empty B2 does not
                // stop B3 from counting; bwmMsExport.run counts differently and can write fewer
                // companions than shown here.
                int iGuests = 1;
                if (xds.B1Nachname.Length > 0)
                    iGuests++;
                if (xds.B2Nachname.Length > 0)
                    iGuests++;
                if (xds.B3Nachname.Length > 0)
                    iGuests++;
                if (xds.B4Nachname.Length > 0)
                    iGuests++;
                if (xds.B5Nachname.Length > 0)
                    iGuests++;
                if (xds.B6Nachname.Length > 0)
                    iGuests++;
                if (xds.B7Nachname.Length > 0)
                    iGuests++;

                lvsI = new ListViewItem.ListViewSubItem();
                lvsI.Text = string.Format("{0}", iGuests);
                lvi.SubItems.Add(lvsI);

                lvsI = new ListViewItem.ListViewSubItem();
                lvsI.Text = xds.Lastchange.ToShortDateString() + " " + xds.Lastchange.ToLongTimeString();
                lvi.SubItems.Add(lvsI);


                lvDaten.Items.Add(lvi);

            }

        }

        private void tsbtnErmitteln_Click(object sender, EventArgs e)
        {
            doErmitteln();

        }

        /// <summary>
        /// Any text DateTime.Parse rejects, including an empty box, falls back to
        /// Util.getMinDate(), and that fallback is written into the box so the shown date matches
        /// the list.
        /// </summary>
        private void doErmitteln()
        {
            DateTime dtAb = Util.getMinDate();
            try
            {
                dtAb = DateTime.Parse(tstbAbDatum.Text);
            }
            catch (FormatException )
            {
                tstbAbDatum.Text = dtAb.ToShortDateString() + " " + dtAb.ToLongTimeString();
            }
            // Captured before loading; this timestamp is what gets saved after a successful
            // export.
            dtBis = DateTime.Now;
            fillMsDaten(dtAb);
        }

        private void MsExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Expects the opener to have stored a ToolStripItem in the form's Tag; that item is
            // disposed when this window closes.
            ToolStripItem tsb = (ToolStripItem)this.Tag;
            tsb.Dispose();
        }

        /// <summary>
        /// Only format value 1 is handled; the save dialog comes first, and only after it an empty
        /// selection triggers the question whether to export everything.
        /// </summary>
        private void tsbtnExportieren_Click(object sender, EventArgs e)
        {

            if ( tscbExportformat.SelectedItem != null)
            {
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.DefaultExt = "csv";
                saveFileDialog1.InitialDirectory = m_sVz;
                saveFileDialog1.Filter = "CSV Datei (*.csv)|*.csv";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if ( ((ComboValue)tscbExportformat.SelectedItem).Value == 1)
                    {
                        bwmMsExport mex = new bwmMsExport(m_db);
                        if (lvDaten.CheckedItems.Count == 0)
                        {
                            // Yes checks every row and proceeds; No shows a notice and returns
                            // without writing a file or touching lastmsexport.
                            if (MessageBox.Show("Sie haben keine Einträge zum Export markiert, sollen alle Einträge exportiert werden?",
                                "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                foreach (ListViewItem lvi in lvDaten.Items)
                                {
                                    lvi.Checked = true;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Der Exportvorgang wurde abgebrochen!",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        // run catches its own errors and shows its own messages; only a true
                        // result advances the saved start date.
                        if (mex.run(saveFileDialog1.FileName, lvDaten.CheckedItems) == true)
                        {
                            // we write the last export ...
                            if ( ps == null)
                            {
                                ps = new ParameterStruct();
                                ps.Schluessel = "lastmsexport";
                            }
                            // Stored as short date plus long time, the same text that
                            // DateTime.Parse reads back in doErmitteln on the next opening; both
                            // depend on the current culture.
                            ps.Wert = dtBis.ToShortDateString() + " " + dtBis.ToLongTimeString();
                            pb.save(ps, "lastmsexport");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets every row's check state to match this checkbox, overriding any checks set row by
        /// row.
        /// </summary>
        private void cbMarkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMarkAll.Checked)
            {
                foreach (ListViewItem lvi in lvDaten.Items)
                {
                    lvi.Checked = true;
                }
            }
            else
            {
                foreach (ListViewItem lvi in lvDaten.Items)
                {
                    lvi.Checked = false;
                }

            }
        }
    }
}
