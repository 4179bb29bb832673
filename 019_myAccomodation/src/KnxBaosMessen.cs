/*
 * Shows the current Mandant's power units, each with a meter reading and an on/off switch read
 * through the BAOS interface, and lets the user filter the list and toggle the switches. The
 * constructor calls Mandantwechsel, which fills the Leistung filter combo and then calls
 * doFillHashtable. That method rebuilds the shared tables htItems, htLeistungen, htCheckIO and
 * htEinAus from the database. fillInControl then redraws the list from those tables through three
 * filters, and enabling the timer starts a meter read. The timer tick starts the background
 * worker, whose doFillZaehlerstand marshals back to the UI thread to update switch states, icons
 * and readings. bStarting blocks both table and device access until the interface is ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BAOSInterface;

namespace myAccomodation
{
    /// <summary>
    /// Dialog zum Anzeigen der Stromzähler via KNX-LAN-Gateway
    /// </summary>
    public partial class KnxBaosMessen : Form
    {
        /// <summary>
        /// Element zum Aktualisieren der Zählerstände
        /// </summary>
        private delegate void doFillZaehlerstandCallback();
        /// <summary>
        /// Enthält alle ListViewItems je Leistungseinheit
        /// </summary>
        private SortedDictionary<string, ListViewItem> htItems = new SortedDictionary<string, ListViewItem>();
        /// <summary>
        /// Hält fest, zu welcher Leistung die jeweilige Leistungseinheit gehört
        /// </summary>
        private Hashtable htLeistungen = new Hashtable();
        /// <summary>
        /// Hält fest, ob die Schalter der Leistungseinheit eingeschaltet sind
        /// </summary>
        private Hashtable htEinAus = new Hashtable();
        /// <summary>
        /// Hält fest, ob die Leistungseinheit belegt ist oder nicht
        /// </summary>
        private Hashtable htCheckIO = new Hashtable();
        /// <summary>
        /// Hat Zugriff auf Views aus letztem und diesem Haus
        /// </summary>
        private MainForm m_f = null;
        /// <summary>
        /// Datenbankverbindung
        /// </summary>
        private database m_db = null;
        /// <summary>
        /// Beans
        /// </summary>
        private LeistungseinheitBean m_leb = null;
        /// <summary>
        /// Supplies the Leistungen shown in the Leistung filter combo.
        /// </summary>
        private LeistungBean         m_lb = null;
        /// <summary>
        /// Supplies the check-in/check-out status per unit for htCheckIO.
        /// </summary>
        private BelegungenBean       m_bb = null;
        /// <summary>
        /// Hat Zugriff auf BAOS
        /// </summary>
        private BAOSInterfaceHandler bi = null;
        /// <summary>
        /// Ist der Dialog im Startmodus (true), nach der Initialisiserung wird der Wert auf false gesetzt
        /// </summary>
        private bool bStarting = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KnxBaosMessen(MainForm f, database db)
        {
            // Must run before the fill methods, which use the toolbar combos created here.
            InitializeComponent();
            m_f = f;
            m_db = db;
            // ohne Baos-IP keine Nutzung
            if (m_f.settings.einst.baosip.Length > 0)
            {
                // Setting SelectedIndex in these methods raises SelectedIndexChanged and thus
                // fillInControl, which still finds htItems empty at this point.
                fillEinAus();
                fillCheckInOut();
                // Beans anlegen
                m_leb = new LeistungseinheitBean(m_db);
                m_lb = new LeistungBean(m_db);
                m_bb = new BelegungenBean(m_db);
                // Whether the connection could be set up is reported through m_bInitOk and
                // m_sLastError rather than by an exception.
                bi = new BAOSInterfaceHandler(m_f.settings.einst.baosip);
                if (!bi.m_bInitOk)
                {
                    // bStarting stays true here, so doFillHashtable and doFillZaehlerstand return
                    // at once and the list stays empty.
                    MessageBox.Show(bi.m_sLastError, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Must be cleared before Mandantwechsel, otherwise doFillHashtable returns
                    // without loading anything.
                    bStarting = false;
                    //Fülle die Liste mit allen Einheiten
                    Mandantwechsel();
                }
            }
        }

        /// <summary>
        /// Filtercombofüllung für Eingeschaltet-Zustände
        /// </summary>
        private void fillEinAus()
        {
            tscbEinAus.Items.Clear();
            // fillInControl checks the SelectedIndex, not the Value, so index 1 means on and index
            // 2 means off.
            tscbEinAus.ComboBox.Items.Add(new ComboValue("alle", 0));
            tscbEinAus.ComboBox.Items.Add(new ComboValue("ein", 1));
            tscbEinAus.ComboBox.Items.Add(new ComboValue("aus", 2));
            // Raises SelectedIndexChanged and with it fillInControl.
            tscbEinAus.SelectedIndex = 0;
        }

        /// <summary>
        /// Filtercombofüllung für IN/OUT-Zustände
        /// </summary>
        private void fillCheckInOut()
        {
            tscbCheckInOut.Items.Clear();
            tscbCheckInOut.ComboBox.Items.Add(new ComboValue("alle", 0));
            tscbCheckInOut.ComboBox.Items.Add(new ComboValue("eingecheckt", 1));
            tscbCheckInOut.ComboBox.Items.Add(new ComboValue("ausgecheckt", 2));
            tscbCheckInOut.SelectedIndex = 0;
        }

        /// <summary>
        /// Filtercombofüllung für Leistungen
        /// </summary>
        private void fillLeistungen()
        {
            // Entry 0 means no filter; other entries carry the Leistung Id that fillInControl
            // compares with htLeistungen.
            tscbLeistungen.ComboBox.Items.Clear();
            tscbLeistungen.ComboBox.Items.Add(new ComboValue("alle", 0));
            foreach (LeistungStruct l in m_lb.getLeistungen(m_f.getCurrentMandant()))
            {
                tscbLeistungen.ComboBox.Items.Add(new ComboValue(l.Bezeichnung, l.Id));
            }
            // Raises a redraw from the old tables; Mandantwechsel redraws again after rebuilding
            // them.
            tscbLeistungen.ComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Mandantenwechsel
        /// </summary>
        public void Mandantwechsel()
        {
            // The order matters: the combo first, then the tables, then the list drawn from them,
            // and finally the timer whose next tick starts one background read of the device.
            fillLeistungen();
            doFillHashtable();
            fillInControl();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Setzt im Hashtable CheckIO-Belegungen
        /// </summary>
        public void doSetCheckIOStatus(LeistungseinheitStruct l)
        {
            // fillInControl reads 1 as checked in and 2 as checked out; under an active IN/OUT
            // filter any other value hides the row.
            int iStatus = m_bb.getCheckIOStatus(l.Id, DateTime.Now);
            if (!htCheckIO.ContainsKey(l.Nummer))
            {
                htCheckIO.Add(l.Nummer, iStatus);
            }
            else
            {
                htCheckIO[l.Nummer] = iStatus;
            }
        }

        /// <summary>
        /// Füllt die Items aus der Datenbank und den Zuständen der 
        /// Stromsäulen in allen Mandanten in den Speicher (htItems).
        /// </summary>
        public void doFillHashtable()
        {
            // Skips the rebuild while the BAOS interface is not ready.
            if (bStarting) return;
            htItems.Clear();
            htLeistungen.Clear();
            htEinAus.Clear();
            htCheckIO.Clear();
            ListViewItem item = null;
            ListViewItem.ListViewSubItem subitem = null;
            foreach (LeistungseinheitStruct l in m_leb.getAllEinheiten(m_f.getCurrentMandant()))
            {
                // ZaehlerNr holds two datapoints as "measure;switch". For example, "12;13" gives
                // Tag {12, 13} and the Id column shows "12"; any other count of parts skips the
                // unit.
                if (l.ZaehlerNr.Length > 0)
                {
                    string[] adr = l.ZaehlerNr.Split(';');
                    if (adr.Length == 2)
                    {
                        try
                        {
                            // Both parts are parsed before anything is added, so a non-numeric
                            // part skips the whole unit without leaving partial entries.
                            int iZaehlerText = int.Parse(adr[0]);
                            int iZaehlerVal  = int.Parse(adr[1]);
                            item = new ListViewItem();
                            item.Text = string.Format("{0}", adr[0]);
                            item.Tag = new int[] { iZaehlerText, iZaehlerVal };
                            item.ToolTipText = string.Format("Mess-Datenpunkt: {0}, Schalt-Datenpunkt: {1}", adr[0], adr[1]);
                            // Icon 0 means the switch state is not yet known; a double-click
                            // ignores such rows until doFillZaehlerstand sets icon 1 or 2.
                            item.ImageIndex = 0;
                            subitem = new ListViewItem.ListViewSubItem();
                            subitem.Text = string.Format("{0}", l.Nummer);
                            item.SubItems.Add(subitem);
                            subitem = new ListViewItem.ListViewSubItem();
                            // Placeholder until the first meter reading arrives.
                            subitem.Text = "?";
                            item.SubItems.Add(subitem);
                            htItems.Add(l.Nummer, item);
                            if (!htLeistungen.ContainsKey(l.Nummer))
                            {
                                htLeistungen.Add(l.Nummer, l.LeistungId);
                            }
                            doSetCheckIOStatus(l);
                        }
                        //kann ignoriert werden, es werden nicht numerische Werte nicht eingelesen
                        catch (FormatException) { }
                    }
                }
            }
        }

        /// <summary>
        /// Befüllt die ListView mit allen in htItems enthaltenen ListViewItems
        /// </summary>
        public void fillInControl()
        {
            // The ListViewItems are the same objects kept in htItems, so icons and readings set
            // earlier stay when the list is rebuilt.
            lvEinheiten.Items.Clear();
            foreach (KeyValuePair<string, ListViewItem> lvi in htItems)
            {
                //Zustandsfilter
                if ((tscbEinAus.ComboBox.SelectedIndex != 0))
                {
                    if (tscbEinAus.ComboBox.SelectedIndex == 1)
                    {
                        if (htEinAus.ContainsKey(lvi.Key))
                        {
                            if (!((bool)htEinAus[lvi.Key]))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (tscbEinAus.ComboBox.SelectedIndex == 2)
                    {
                        if (htEinAus.ContainsKey(lvi.Key))
                        {
                            if (((bool)htEinAus[lvi.Key]))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                //Leistungsfilter
                if (tscbLeistungen.ComboBox.SelectedIndex == 0
                    || (htLeistungen.ContainsKey(lvi.Key)
                        && ((int)htLeistungen[lvi.Key] == ((ComboValue)tscbLeistungen.ComboBox.SelectedItem).Value)))
                {
                    //InOutFilter
                    if (tscbCheckInOut.ComboBox.SelectedIndex != 0)
                    {
                        // Units without a stored status are hidden whenever the IN/OUT filter is
                        // active.
                        if (htCheckIO.ContainsKey(lvi.Key))
                        {
                            if (tscbCheckInOut.ComboBox.SelectedIndex == 1)
                            {
                                if (((int)htCheckIO[lvi.Key] != 1))
                                {
                                    continue;
                                }
                            }
                            else if (tscbCheckInOut.ComboBox.SelectedIndex == 2)
                            {
                                if (((int)htCheckIO[lvi.Key] != 2))
                                {
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                    lvEinheiten.Items.Add(lvi.Value);
                }
            }
        }

        /// <summary>
        /// Lädt die aktuellen Zählerstände je Stromsäule, sofern eine angelegt und deine Adressen angelegt sind
        /// </summary>
        public void doFillZaehlerstand()
        {
            // Returns at once while the interface is not ready or a reset is running.
            if (bStarting) return;
            // When called from the background worker it re-invokes itself on the UI thread and
            // waits there, so the loop and the device reads below run on the UI thread.
            if (lvEinheiten.InvokeRequired)
            {
                doFillZaehlerstandCallback d = new doFillZaehlerstandCallback(doFillZaehlerstand);
                this.Invoke(d, new object[] { });
            }
            else
            {
                foreach (ListViewItem itm in lvEinheiten.Items)
                {
                    if (itm != null)
                    {
                        // Tag[1] is the switch datapoint. The cast to UInt16 is unchecked by
                        // default, so values above 65535 wrap around.
                        bool bEinAus = bi.isAktiv((UInt16)((int[])itm.Tag)[1]);
                        // SubItems[1] holds the unit Nummer, the same key used by htItems and the
                        // other tables.
                        if (htEinAus.ContainsKey(itm.SubItems[1].Text))
                        {
                            htEinAus[itm.SubItems[1].Text] = bEinAus;
                        }
                        else
                        {
                            htEinAus.Add(itm.SubItems[1].Text, bEinAus);
                        }
                        if (bEinAus)
                        {
                            // Icon 1 marks a switch that is on, icon 2 one that is off.
                            itm.ImageIndex = 1;
                        }
                        else
                        {
                            itm.ImageIndex = 2;
                        }
                        // Tag[0] is the measuring datapoint.
                        UInt32 i = bi.getZaehlerWert((UInt16)((int[])itm.Tag)[0]);
                        // The raw value is divided by 1000 and shown with four decimals; for
                        // example, 123456 becomes "123.4560".
                        double d = i / 1000.0d;
                        itm.SubItems[2].Text = string.Format("{0:0.0000}", d);
                    }
                }
            }
        }

        /// <summary>
        /// Schaltet die Kabel ein/aus
        /// </summary>
        private void lvEinheiten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvEinheiten.HitTest(e.X, e.Y);
            if (info.Item == null) return;
            // Rows with icon 0 have no known switch state yet.
            if (info.Item.ImageIndex == 0) return; // wenn 0, dann kann kein Schalter angesteuert werden, da nicht definiert
            UInt16 numaddr = (UInt16)((int[])info.Item.Tag)[1];
            // The current state is read from the device rather than taken from the icon.
            bool bTo = bi.isAktiv(numaddr);
            bool bDo = false;
            // The switch changes only when the icon and the device agree. Icon 1 with the device
            // on switches it off, and icon 2 with the device off switches it on. If they disagree,
            // for example icon 1 while the device is already off, nothing is sent and the icon is
            // only refreshed.
            if (info.Item.ImageIndex == 1)
            {
                if (bTo)
                {
                    bTo = false;
                    bDo = true;
                }
            }
            else if (info.Item.ImageIndex == 2)
            {
                if (!bTo)
                {
                    bTo = true;
                    bDo = true;
                }
            }
            if (bDo)
            {
                bi.schalten(numaddr, bTo);
            }
            // Reads the state again after switching so the icon shows what the device reports.
            if (bi.isAktiv(numaddr))
            {
                info.Item.ImageIndex = 1;
            }
            else
            {
                info.Item.ImageIndex = 2;
            }
        }

        /// <summary>
        /// beim Thread-Start Necessities prüfen
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; doFillZaehlerstand moves its work to the UI thread.
            doFillZaehlerstand();
        }

        /// <summary>
        /// Starten des BackGroundWorkers und damit des Threads
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off keeps RunWorkerAsync from being called while the worker is
            // still busy; only Mandantwechsel turns it on again.
            timer1.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Reset aller Daten
        /// </summary>
        private void tsbtnNeuEinlesen_Click(object sender, EventArgs e)
        {
            // Without a working interface, a reset has nothing to read.
            if (bi == null || !bi.m_bInitOk) return;
            // Resetting the two combos raises fillInControl. bStarting is then cleared so the
            // rebuild in Mandantwechsel is not skipped.
            bStarting = true;
            tscbEinAus.ComboBox.SelectedIndex = 0;
            tscbCheckInOut.ComboBox.SelectedIndex = 0;
            bStarting = false;
            Mandantwechsel();
        }

        /// <summary>
        /// Veränderung des Leistungsfilters, also neu darstellen
        /// </summary>
        private void tscbLeistungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filtering uses only the cached tables, with no database or device access.
            fillInControl();
        }
        /// <summary>
        /// Veränderung des Zustandfilters, also neu darstellen
        /// </summary>
        private void tscbEinAus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Until states have been read, "ein" and "aus" both show no rows.
            fillInControl();
        }
        /// <summary>
        /// Veränderung des InOutfilters, also neu darstellen
        /// </summary>
        private void tscbCheckInOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the htCheckIO status loaded during doFillHashtable.
            fillInControl();
        }

        /// <summary>
        /// Entfernt das Fenster aus der Fensterauswahl
        /// </summary>
        private void KnxBaosMessen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Expects Tag to hold the ToolStripItem under which this window is listed.
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }
    }
}
