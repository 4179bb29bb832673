/*
 * Loads the monthly accommodation figures for one record, shows them in a list, and sends them as
 * a DatML-RAW XML document through the Connect library's Client. The constructor reads the object
 * record and login properties and fills the year and month pickers, and choosing a month refills
 * the closing-day picker. "Daten ermitteln" stores the figures in the StatistikCoreStruct field
 * and only then enables the send button. The send handler reads that field and the record, builds
 * and serializes the document, saves it under the configured directory, validates and sends it,
 * then shows the status and the parsed check protocol in the hidden result panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Specialized;
using De.Destatis.Core.Connect;
using De.Destatis.Core.Connect.Document;
namespace myAccomodationStatCore
{
    public partial class eStatistikUebergabe : Form
    {
        /// <summary>
        /// Database handle from the caller, shared by the StatistikCore, ObjektBean and
        /// StatLaenderBean instances created here.
        /// </summary>
        myAccomodation.database m_db;
        /// <summary>
        /// Record id that both the figures and the object record are looked up by;
        /// btnErmitteln_Click loads nothing unless it is above zero.
        /// </summary>
        int m_mandantid;
        /// <summary>
        /// Written into the document's application version entry.
        /// </summary>
        string m_version = "";
        /// <summary>
        /// Base directory; the send handler writes its request, error and success files into its
        /// "estatistik" subfolder.
        /// </summary>
        string m_verzeichnis = "";
        /// <summary>
        /// Created once in the constructor and used only by btnErmitteln_Click to fetch the figures
        /// for the chosen year and month.
        /// </summary>
        myAccomodation.StatistikCore sc;
        /// <summary>
        /// Last figures loaded by btnErmitteln_Click; the send handler reads year, month, totals
        /// and per-country values from it, so a load must have run before sending.
        /// </summary>
        myAccomodation.StatistikCoreStruct scs;
        /// <summary>
        /// Login settings passed both to the UserPasswordAuthenticator and to the Client when
        /// sending.
        /// </summary>
        System.Collections.Specialized.NameValueCollection properties;
        myAccomodation.ObjektBean ob;
        /// <summary>
        /// Object record read once in the constructor; it supplies login, sender name and address,
        /// report unit and type, and the send handler does nothing while it is null.
        /// </summary>
        myAccomodation.ObjektStruct os;

        public eStatistikUebergabe(myAccomodation.database db, int m, string v, string vz)
        {
            // Must run first so the combo boxes exist before items are added to them below.
            InitializeComponent();
            properties = new System.Collections.Specialized.NameValueCollection();

            m_db = db;
            m_mandantid = m;
            m_version = v;
            m_verzeichnis = vz;
            sc = new myAccomodation.StatistikCore(m_db);
            ob = new myAccomodation.ObjektBean(m_db);
            // Read only here, so changes to the record after the form opens are not seen by this
            // form.
            os = ob.getObjekt(m_mandantid);

            properties = new System.Collections.Specialized.NameValueCollection();
            // Benutzer-Authentifizierung
            properties.Add("client.username", os.StatMelderId);
            properties.Add("client.password", os.StatPassword);
            // The pickers hold ComboValue items; every handler casts SelectedItem back to
            // ComboValue and reads its Value as the number.
            cbJahr.DisplayMember = "Bezeichnung";
            cbJahr.ValueMember = "Id";
            // Offers four years, from two before the current year Y up to Y+1; the format pads
            // each to four digits.
            for (int j = DateTime.Today.Year - 2; j < DateTime.Today.Year + 2; j++)
            {
                cbJahr.Items.Add(new myAccomodation.ComboValue(String.Format("{0:0000}", j), j));
            }
            // Month values run 1 to 12 and are used directly as the month number for getWerte and
            // daysOfMonth.
            cbMonat.DisplayMember = "Bezeichnung";
            cbMonat.ValueMember = "Id";
            cbMonat.Items.Add(new myAccomodation.ComboValue("Januar", 1));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Februar", 2));
            cbMonat.Items.Add(new myAccomodation.ComboValue("März", 3));
            cbMonat.Items.Add(new myAccomodation.ComboValue("April", 4));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Mai", 5));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Juni", 6));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Juli", 7));
            cbMonat.Items.Add(new myAccomodation.ComboValue("August", 8));
            cbMonat.Items.Add(new myAccomodation.ComboValue("September", 9));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Oktober", 10));
            cbMonat.Items.Add(new myAccomodation.ComboValue("November", 11));
            cbMonat.Items.Add(new myAccomodation.ComboValue("Dezember", 12));

        }

        private void btnErmitteln_Click(object sender, EventArgs e)
        {

            // Cleared before the checks, so a load that fails the checks leaves an empty list.
            lvDaten.Items.Clear();
            // Year, month and a positive record id are all required; otherwise nothing is loaded
            // and the send button keeps its current state.
            if (cbMonat.SelectedItem != null && m_mandantid > 0 && cbJahr.SelectedItem != null)
            {
                scs = sc.getWerte(m_mandantid, ((myAccomodation.ComboValue)cbJahr.SelectedItem).Value, ((myAccomodation.ComboValue)cbMonat.SelectedItem).Value);
                myAccomodation.StatLaenderBean lb = new myAccomodation.StatLaenderBean(m_db);
                // When getWerte returns null the list stays empty and this call does not enable
                // sending.
                if (scs != null)
                {
                    myAccomodation.StatLaenderStruct ls = null;
                    ListViewItem lv = null;
                    ListViewItem.ListViewSubItem li = null;

                    // Each row's Text fills the Rubrik column and three sub-items follow for Wert,
                    // Ankünfte and Übernachtungen; single-value rows leave the last two empty.
                    lv = new ListViewItem();
                    lv.Text = "Betten gesamt";
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.dBettenGesamt);
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    lv = new ListViewItem();
                    lv.Text = "Gästezimmer";
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.dZimmerGesamt);
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    lv = new ListViewItem();
                    lv.Text = "Zimmer Tage";
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.dZimmerTage);
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    lv = new ListViewItem();
                    lv.Text = "Belegte Zimmertage";
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.getBelegteZimmertage());
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    lv = new ListViewItem();
                    lv.Text = "Zimmer Auslastung";
                    li = new ListViewItem.ListViewSubItem();
                    // Occupancy in percent: occupied room days times 100 divided by offered room
                    // days, rounded to a whole number padded to three digits, e.g. 450 of 600
                    // gives 75.0 and "075".
                    li.Text = String.Format("{0:000}", ((scs.getBelegteZimmertage() * 100d) / scs.dZimmerTage));
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    // The totals row leaves Wert empty and puts arrivals and overnight stays in
                    // the last two columns.
                    lv = new ListViewItem();
                    lv.Text = ("Gesamt");
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = "";
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.dAGesamt);
                    lv.SubItems.Add(li);
                    li = new ListViewItem.ListViewSubItem();
                    li.Text = String.Format("{0}", scs.dblUGesamt);
                    lv.SubItems.Add(li);
                    lvDaten.Items.Add(lv);

                    // One row per country entry, labelled with the number and name from
                    // StatLaenderBean.getLand; entries that getLand returns null for are left out
                    // of the list but are still sent by the send handler.
                    foreach (KeyValuePair<int, myAccomodation.StatistikCoreLandStruct> ht in scs.htLaenderZahlen)
                    {
                        myAccomodation.StatistikCoreLandStruct cls = ht.Value;
                        ls = lb.getLand(cls.landnr);
                        if (ls != null)
                        {
                            lv = new ListViewItem();
                            lv.Text = string.Format("{0}: {1}", ls.Nr, ls.Bezeichnung);
                            li = new ListViewItem.ListViewSubItem();
                            li.Text = "";
                            lv.SubItems.Add(li);
                            li = new ListViewItem.ListViewSubItem();
                            li.Text = String.Format("{0}", cls.dAGesamt);
                            lv.SubItems.Add(li);
                            li = new ListViewItem.ListViewSubItem();
                            li.Text = String.Format("{0}", cls.dblUGesamt);
                            lv.SubItems.Add(li);
                            lvDaten.Items.Add(lv);
                        }
                    }
                    // Enabled only after a load that returned figures; nothing here disables it
                    // again, so later loads leave it enabled.
                    tsbtnDatenUebertragen.Enabled = true;
                }
            }
        }

        private void tsbtnDatenUebertragen_Click(object sender, EventArgs e)
        {
            // Without an object record the click does nothing.
            if (os != null)
            {

                // Create document
                var request = new DatMLRawDocument();

                DatMLRAWD dm = new DatMLRAWD();
                // The test option block is added only when "Testübergabe" is checked, with the
                // fixed identifier "100".
                if (cbTestuebergabe.Checked)
                {
                    dm.optionen = new Optionen();
                    dm.optionen.test = new Test();
                    dm.optionen.test.kennung = "100";
                }
                dm.version = "2.1";
                dm.protokoll = new Protokoll();
                dm.protokoll.dokumentinstanz = new Dokumentinstanz[1];
                dm.protokoll.dokumentinstanz[0] = new Dokumentinstanz();
                dm.protokoll.dokumentinstanz[0].datum = new StringDatum();
                // Creation date as four-digit year, two-digit month and day, and below the time as
                // two-digit hour, minute and second, e.g. 9:05:03 gives "090503".
                dm.protokoll.dokumentinstanz[0].datum.Value = String.Format("{0:0000}{1:00}{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                dm.protokoll.dokumentinstanz[0].uhrzeit = new StringUhrzeit();
                dm.protokoll.dokumentinstanz[0].uhrzeit.Value = String.Format("{0:00}{1:00}{2:00}", DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                dm.protokoll.dokumentinstanz[0].anwendung = new Anwendung();
                dm.protokoll.dokumentinstanz[0].anwendung.anwendungsname = new StringTextZeileHTML();
                dm.protokoll.dokumentinstanz[0].anwendung.anwendungsname.Value = "myAccomodation";
                dm.protokoll.dokumentinstanz[0].anwendung.version = new StringTextZeileHTML();
                dm.protokoll.dokumentinstanz[0].anwendung.version.Value = m_version;
                dm.absender = new Absender();
                dm.absender.kennung = new StringTextKlasse();
                dm.absender.kennung.klasse = "MELDID";
                dm.absender.kennung.Value = os.StatMelderId;
                dm.absender.identifikation = new Kontakt();
                // Items and ItemsElementName are parallel arrays: the entry at index i in
                // ItemsElementName tells the serializer which element Items[i] is written as, so
                // both must be filled at the same index.
                dm.absender.identifikation.Items = new object[2];
                dm.absender.identifikation.ItemsElementName = new ItemsChoiceType[2];
                dm.absender.identifikation.Items[0] = new Identitaet();
                dm.absender.identifikation.ItemsElementName[0] = ItemsChoiceType.identitaet;
                dm.absender.identifikation.Items[1] = new Anschrift();
                dm.absender.identifikation.ItemsElementName[1] = ItemsChoiceType.adresse;
                ((Identitaet)dm.absender.identifikation.Items[0]).organisation = new Organisation();
                ((Identitaet)dm.absender.identifikation.Items[0]).organisation.name = new StringTextZeileHTML();
                ((Identitaet)dm.absender.identifikation.Items[0]).organisation.name.Value = os.Hausname;
                ((Anschrift)dm.absender.identifikation.Items[1]).ort = new StringTextZeileHTML();
                ((Anschrift)dm.absender.identifikation.Items[1]).ort.Value = os.Ort;
                ((Anschrift)dm.absender.identifikation.Items[1]).strasse = new StringTextZeileHTML();
                ((Anschrift)dm.absender.identifikation.Items[1]).strasse.Value = os.Strasse;
                ((Anschrift)dm.absender.identifikation.Items[1]).postleitzahl = new StringTextZeileHTML();
                ((Anschrift)dm.absender.identifikation.Items[1]).postleitzahl.Value = os.Plz;
                ((Anschrift)dm.absender.identifikation.Items[1]).land = new StringTextZeileHTML();
                ((Anschrift)dm.absender.identifikation.Items[1]).land.Value = "Deutschland";
                // Fixed receiver identifier of class STAID.
                dm.empfaenger = new Empfaenger();
                dm.empfaenger.kennung = new StringEmpfaengerkennung();
                dm.empfaenger.kennung.klasse = "STAID";
                dm.empfaenger.kennung.Value = "99";
                // Nachrichtendaten
                dm.nachricht = new Nachricht[1];
                dm.nachricht[0] = new Nachricht();
                dm.nachricht[0].erhebung = new Erhebung();
                dm.nachricht[0].erhebung.kennung = new StringTextKlasse();
                dm.nachricht[0].erhebung.kennung.klasse = "ERHID";
                // Fixed survey identifier of class ERHID.
                dm.nachricht[0].erhebung.kennung.Value = "0037";
                dm.nachricht[0].berichtszeitraum = new Berichtszeitraum();
                // Another parallel pair: index 0 is the report year and index 1 the report month,
                // both taken from the loaded figures.
                dm.nachricht[0].berichtszeitraum.ItemsElementName = new ItemsChoiceType2[2];
                dm.nachricht[0].berichtszeitraum.Items = new object[2];
                dm.nachricht[0].berichtszeitraum.ItemsElementName[0] = ItemsChoiceType2.jahr;
                dm.nachricht[0].berichtszeitraum.Items[0] = String.Format("{0}", scs.dJahr);
                dm.nachricht[0].berichtszeitraum.ItemsElementName[1] = ItemsChoiceType2.monat;
                dm.nachricht[0].berichtszeitraum.Items[1] = String.Format("{0}", scs.dMonat);
                dm.nachricht[0].berichtsempfaenger = new Empfaenger();
                dm.nachricht[0].berichtsempfaenger.kennung = new StringEmpfaengerkennung();
                dm.nachricht[0].berichtsempfaenger.kennung.klasse = "STAID";
                // Report receiver is the record's StatBundesland padded to two digits, e.g. 5
                // gives "05".
                dm.nachricht[0].berichtsempfaenger.kennung.Value = String.Format("{0:00}", os.StatBundesland);
                // Single slot, filled at the end through inz.
                dm.nachricht[0].Items = new object[1];
                // Nachrichteninhalt



                StringWert sw = new StringWert();
                // Collects the Satz entries in the order they are written: totals, the optional
                // July block, the optional closing block, then one group per country.
                List<Object> ls = new List<Object>();
                Merkmal m = null;
                Merkmalsgruppe mg = null;
                Segment s = new Segment();
                Datensegment ds = new Datensegment();
                // Nachricht
                s.Items = new object[1];
                ds.Items = new object[1];
                // Index into the message's Items; it is used once, for the single segment.
                int inz = 0;
                // Three auxiliary features: report unit id, business type and the note text, which
                // the designer limits to 256 characters.
                s.hmm = new Hilfsmerkmal[3];
                s.hmm[0] = new Hilfsmerkmal();
                s.hmm[1] = new Hilfsmerkmal();
                s.hmm[2] = new Hilfsmerkmal();
                s.hmm[0].name = "BerichtseinheitID";
                s.hmm[0].wert = new StringWert();
                s.hmm[0].wert.Value = os.StatBetrNr;
                s.hmm[1].name = "ArtBetrieb";
                s.hmm[1].wert = new StringWert();
                s.hmm[1].wert.Value = String.Format("{0}", os.StatBetrArt);
                s.hmm[2].name = "Bemerkungen";
                s.hmm[2].wert = new StringWert();
                s.hmm[2].wert.Value = tbNotiz.Text;

                ls = new List<Object>();
                // Two placeholder entries reserve positions 0 and 1, which are then overwritten
                // with arrivals and overnight stays; the bed count is appended as the third entry.
                ls.Add(new Merkmal());

                ls.Add(new Merkmal());
                m = new Merkmal();
                m.name = "AnkuenfteGesamt";
                sw = new StringWert();
                sw.Value = String.Format("{0}", scs.dAGesamt);
                m.Item = sw;
                ls[0] = m;
                m = new Merkmal();
                m.name = "UebernachtungenGesamt";
                sw = new StringWert();
                sw.Value = String.Format("{0}", scs.dblUGesamt);
                m.Item = sw;
                ls[1] = m;
                m = new Merkmal();
                m.name = "BettenStellplaetze";
                sw = new StringWert();
                sw.Value = String.Format("{0}", scs.dBettenGesamt);
                m.Item = sw;
                ls.Add(m);
                // Room count is sent only when the report month is 7 and StatBetrArt equals 11,
                // and the three room-day values are added only when that count is above 24.
                if (scs.dMonat == 7 && os.StatBetrArt == 11)
                {
                    m = new Merkmal();
                    m.name = "GaestezimmerJuli";
                    sw = new StringWert();
                    sw.Value = String.Format("{0}", scs.dZimmerGesamt);
                    m.Item = sw;
                    ls.Add(m);
                    if (scs.dZimmerGesamt > 24)
                    {
                        m = new Merkmal();
                        m.name = "AngebotenZimmertage";
                        sw = new StringWert();
                        sw.Value = String.Format("{0}", scs.dZimmerTage);
                        m.Item = sw;
                        ls.Add(m);
                        m = new Merkmal();
                        m.name = "BelegteZimmertage";
                        sw = new StringWert();
                        sw.Value = String.Format("{0}", scs.getBelegteZimmertage());
                        m.Item = sw;
                        ls.Add(m);
                        m = new Merkmal();
                        m.name = "Zimmerauslastung";
                        sw = new StringWert();
                        // Same occupancy formula as in the list, so both show the same three-digit
                        // value.
                        sw.Value = String.Format("{0:000}", ((scs.getBelegteZimmertage() * 100d) / scs.dZimmerTage));
                        m.Item = sw;
                        ls.Add(m);
                    }

                }
                // Closing data is sent only when the checkbox is ticked, and then both the day and
                // the reopening date are checked.
                if (cbSchliessungRelevant.Checked)
                {
                    // Returning here stops the whole send before any file is written or any data
                    // is sent.
                    if (cbSchliessungTag.SelectedItem == null)
                    {
                        MessageBox.Show("Bitte den Tag der Schließung angegeben!", "Fehler",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                       MessageBoxDefaultButton.Button1);
                        return;
                    }
                    m = new Merkmal();
                    m.name = "SchliessungTag";
                    sw = new StringWert();
                    sw.Value = String.Format("{0}", ((myAccomodation.ComboValue)cbSchliessungTag.SelectedItem).Value);
                    m.Item = sw;
                    ls.Add(m);
                    // Closing date is built from the report year and month and the chosen day; it
                    // must come before the reopening picker's value, otherwise the send stops with
                    // a warning.
                    DateTime dtSchliessung = new DateTime(scs.dJahr, scs.dMonat, ((myAccomodation.ComboValue)cbSchliessungTag.SelectedItem).Value);
                    if (dtSchliessung.CompareTo(dtpWiedereroeffnung.Value) >= 0)
                    {
                        MessageBox.Show("Schließung kann nicht gleichen Tag oder später als das Wiedereröffnungsdatum sein!", "Fehler",
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                       MessageBoxDefaultButton.Button1);
                        return;
                    }
                    m = new Merkmal();
                    m.name = "WiedereroeffnungDatum";
                    sw = new StringWert();
                    // Reopening date is written as two-digit day, two-digit month and four-digit
                    // year, e.g. day 3 of month 4 gives "0304" followed by the year.
                    sw.Value = String.Format("{0:00}{1:00}{2:0000}", dtpWiedereroeffnung.Value.Day,
                                                                     dtpWiedereroeffnung.Value.Month,
                                                                     dtpWiedereroeffnung.Value.Year);
                    m.Item = sw;
                    ls.Add(m);
                }
                // Each country becomes a "Beherbergungen" group indexed by "name(WohnsitzLand)"
                // holding country number, arrivals and overnight stays; every entry is included,
                // whether or not getLand knows it.
                foreach (KeyValuePair<int, myAccomodation.StatistikCoreLandStruct> ht in scs.htLaenderZahlen)
                {
                    mg = new Merkmalsgruppe();
                    mg.name = "Beherbergungen";
                    mg.index = "name(WohnsitzLand)";
                    mg.Items = new object[3];
                    m = new Merkmal();
                    m.name = "WohnsitzLand";
                    sw = new StringWert();
                    sw.Value = String.Format("{0}", ht.Value.landnr);
                    m.Item = sw;
                    mg.Items[0] = m;
                    m = new Merkmal();
                    m.name = "AnkuenfteLand";
                    sw = new StringWert();
                    sw.Value = String.Format("{0}", ht.Value.dAGesamt);
                    m.Item = sw;
                    mg.Items[1] = m;
                    m = new Merkmal();
                    m.name = "UebernachtungenLand";
                    sw = new StringWert();
                    sw.Value = String.Format("{0}", ht.Value.dblUGesamt);
                    m.Item = sw;
                    mg.Items[2] = m;
                    ls.Add(mg);

                }
                // Satz
                Satz st = new Satz();
                // ToArray fixes the order in which the features appear in the document.
                st.Items = ls.ToArray();

                // Nesting is Satz inside Datensegment inside Segment inside the first message.
                ds.Items[0] = st;
                s.Items[0] = ds;
                dm.nachricht[0].Items[inz++] = s;
                // Erzeuge XML Dokument
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DatMLRAWD));
                // A StringWriter reports UTF-16, so the serializer writes encoding="utf-16" into
                // the XML declaration.
                StringWriter canonicalRequest = new StringWriter();
                serializer.Serialize(canonicalRequest, dm);
                string content = canonicalRequest.ToString();
                // Replaces that declaration text, and any other "utf-16" in the content, with
                // "utf-8".
                content = content.Replace("utf-16", "utf-8");
                // Target folder is the base directory plus a backslash when missing plus
                // "estatistik", created when it does not exist.
                string fullpath = m_verzeichnis;
                if (!fullpath.EndsWith("\\"))
                    fullpath += "\\";
                fullpath += "estatistik";
                DirectoryInfo di = new DirectoryInfo(fullpath);
                if (!di.Exists)
                    di.Create();
                // Date and time parts are joined without padding, e.g. hour 9, minute 5, second 3
                // gives "953"; the same stamp names the request, error and success files.
                string zeit = System.DateTime.Now.Year.ToString()+System.DateTime.Now.Month.ToString()+System.DateTime.Now.Day.ToString()+"-"+System.DateTime.Now.Hour.ToString()+System.DateTime.Now.Minute.ToString()+System.DateTime.Now.Second.ToString();
                StreamWriter sr = new StreamWriter(fullpath + "\\request_" + zeit + ".xml");
                // Writes the text in 1024-character chunks and then the remainder, e.g. 2500
                // characters give two full chunks and 452 characters starting at 2048; with no
                // remainder an empty string is written.
                int nlen = content.Length / 1024;
                int lastlen = content.Length - (nlen * 1024);
                for (int i = 0; i < nlen; i++)
                {
                    sr.Write(content.Substring(i * 1024, 1024));
                }
                sr.Write(content.Substring(content.Length - lastlen, lastlen));
                // Closed before sending, so the request file exists even when validation or
                // sending fails afterwards.
                sr.Close();

                ((CoreDocument)request).SetContent(content);
                // Validate document
                ((CoreDocument)request).Validate();

                // Authenticator and client both read the username and password set in the
                // constructor.
                Client client = new Client(new UserPasswordAuthenticator(properties), properties);
                // Ereignishandler
                client.StatusChanged += Client_StatusChanged;
                DataDelivery dd = new DataDelivery(request);
                var response = client.Send(dd);
                // Get response
                toolStripLabel1.Text = response.Status.ToString();
                // On failure the label turns red; a StatusErrorValid response also saves its
                // protocol with line feeds turned into CRLF before the message, other failures
                // show only the status text.
                if (!((ResponseToDataDelivery)response).IsOk())
                {
                    toolStripLabel1.ForeColor = Color.Red;
                    if (((ResponseToDataDelivery)response).Status == ResponseStatus.StatusErrorValid)
                    {
                        StreamWriter sw2 = new StreamWriter(fullpath + "\\error_" + zeit + ".xml");
                        sw2.Write(((ResponseToDataDelivery)response).Protocol.GetContent().Replace("\n", "\r\n"));
                        sw2.Close();
                        MessageBox.Show(this, "Achtung der Datenübertrag war fehlerhaft verständigen Sie den Support um den Fehler prüfen zu lassen! " + ((ResponseToDataDelivery)response).StatusText(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    MessageBox.Show(this, ((ResponseToDataDelivery)response).StatusText(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // On success the label turns blue; a returned protocol is saved with the entry
                // stamp in the file name, parsed as DatMLRESD and copied into the result panel's
                // labels.
                toolStripLabel1.ForeColor = Color.Blue;
                if (response.Protocol != null)
                {
                    StreamWriter sw2 = new StreamWriter(fullpath + "\\success_" + zeit + "-" + response.EntryStamp + ".xml");
                    sw2.Write(response.Protocol.GetContent().Replace("\n", "\r\n"));
                    sw2.Close();
                    System.Xml.Serialization.XmlSerializer serializer2 = new System.Xml.Serialization.XmlSerializer(typeof(DatMLRESD));
                    TextReader tr = new StringReader(response.Protocol.GetContent());
                    DatMLRESD dmProtokoll = (DatMLRESD)serializer2.Deserialize(tr);
                    labelPruefstufe.Text = dmProtokoll.pruefprotokoll.pruefung.pruefstufe.Value;
                    labelSyntax.Text = dmProtokoll.pruefprotokoll.pruefung.syntax.pruefstatus;
                    labelSemantik.Text = dmProtokoll.pruefprotokoll.pruefung.semantik.pruefstatus;
                    labelAutorisierung.Text = dmProtokoll.pruefprotokoll.pruefung.autorisierung.pruefstatus;
                    labelDaten.Text = dmProtokoll.pruefprotokoll.pruefung.daten.pruefstatus;
                    labelDokument.Text = dmProtokoll.pruefprotokoll.dokument.dokumentstatus + " und " + dmProtokoll.pruefprotokoll.dokument.pruefstatus;
                    labelHinweis.Text = dmProtokoll.pruefprotokoll.dokument.verarbeitungshinweis + "\r\n" + dmProtokoll.pruefprotokoll.dokument.erlaeuterung;
                    showPanel();
                }
                // Shown after every successful send, whether or not a protocol was returned.
                MessageBox.Show(this, "Die Daten wurde erfolgreich übertragen.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Client_StatusChanged(Client sender, ClientStatusInfo statusInfo)
        {
            // Runs for each status change raised by the client during Send and overwrites the
            // toolbar label.
            toolStripLabel1.Text = statusInfo.Description;
        }

        private void cbSchliessungRelevant_CheckedChanged(object sender, EventArgs e)
        {
            // Closing day and reopening date can be edited only while the checkbox is ticked; the
            // designer starts the reopening picker disabled.
            if (cbSchliessungRelevant.Checked)
            {
                cbSchliessungTag.Enabled = true;
                dtpWiedereroeffnung.Enabled = true;
            }
            else
            {
                cbSchliessungTag.Enabled = false;
                dtpWiedereroeffnung.Enabled = false;
            }
        }

        private void cbMonat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no year is chosen yet, the current year is preselected so the day count below
            // has a year to work with.
            if (cbJahr.SelectedItem == null)
            {
                myAccomodation.Util.selectComboBoxValue(cbJahr, DateTime.Today.Year);
            }
            labelMonatsname.Text = cbMonat.Text;
            // Clearing drops any earlier choice, so the closing day has to be picked again after
            // the month changes.
            cbSchliessungTag.Items.Clear();
            int tage = myAccomodation.Util.daysOfMonth(((myAccomodation.ComboValue)cbMonat.SelectedItem).Value, ((myAccomodation.ComboValue)cbJahr.SelectedItem).Value);
            // Adds days 1 up to the count returned by daysOfMonth for the chosen month and year,
            // each with its day number as value.
            for (int j = 1; j < tage + 1; j++)
            {
                cbSchliessungTag.Items.Add(new myAccomodation.ComboValue(String.Format("{0}", j), j));
            }
        }

        #region Panel
        public void showPanel()
        {
            // Shows the result panel filled by the send handler; it stays visible until closed
            // with its X button.
            panel1.Visible = true;
        }

        private void btnPanelSchließen_Click(object sender, EventArgs e)
        {
            // Only hides the panel; its labels keep the last results until the next successful
            // send.
            panel1.Visible = false;
        }
        #endregion

        /// <summary>
        /// Disposes the ToolStripItem stored in Tag when the form closes, so whoever opens this
        /// form must have set Tag to a ToolStripItem beforehand.
        /// </summary>
        private void eStatistikUebergabe_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((ToolStripItem)this.Tag).Dispose();
        }

    }
}
