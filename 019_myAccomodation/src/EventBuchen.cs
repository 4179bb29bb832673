/*
 * A dialog that books, edits or cancels an event booking. Choosing an event fills its categories,
 * and choosing a category fills up to five prices and shows the free places. The load methods fill
 * the dialog from stored data before it is shown. Saving checks capacity, fills m_ebs from the
 * event, category and price, and stores it; cancelling deletes it. Both close the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Bucht Personen eines Gastes auf eine Kategorie eines buchbaren Events (eventbelegungen),
    /// ändert oder storniert eine solche Buchung.
    /// </summary>
    public partial class EventBuchen : Form
    {
        private MainForm m_f;
        private database m_db;
        private EventBean m_eb;
        private EventKategorienBean m_ekb;
        private EventBelegungenBean m_ebb;
        /// <summary>
        /// Holds the booking being edited. It starts as a fresh struct and is replaced by the
        /// loaded one.
        /// </summary>
        private EventBelegungenStruct m_ebs = new EventBelegungenStruct();
        /// <summary>
        /// Guest chosen through setGast. A value of 0 means no guest and shows the placeholder link
        /// text.
        /// </summary>
        private int m_dGastId = 0;

        public EventBuchen(MainForm f, database db)
        {
            InitializeComponent();
            m_f = f;
            m_db = db;
            m_eb = new EventBean(m_db);
            m_ekb = new EventKategorienBean(m_db);
            m_ebb = new EventBelegungenBean(m_db);
            foreach (EventStruct es in m_eb.getBookableEvents(false))
                cbEvent.Items.Add(new ComboValue(string.Format("{0} ({1:d})", es.Bezeichnung, es.EventStart), es.Id));
            btnStornieren.Enabled = false;
        }

        /// <summary>
        /// Lädt die Eventbuchung id.
        /// </summary>
        public void loadEventBuchung(int id)
        {
            EventBelegungenStruct ebs = m_ebb.getEventbelegung(id);
            // A missing booking, or one without a category, leaves the dialog in its new-booking
            // state.
            if (ebs == null || ebs.EventKatId == 0)
                return;
            m_ebs = ebs;
            EventStruct es = m_eb.getEvent(ebs.EventId);
            bool bGefunden = false;
            // The stored event may not be among the bookable events listed in the constructor, so
            // it is added here to make the selection possible.
            foreach (ComboValue cv in cbEvent.Items)
                bGefunden |= cv.Value == es.Id;
            if (!bGefunden)
                cbEvent.Items.Add(new ComboValue(string.Format("{0} ({1:d})", es.Bezeichnung, es.EventStart), es.Id));
            // Order matters: selecting the event fills the categories, and selecting the category
            // fills the prices and preselects the first. Only after that is the stored price
            // selected by its text.
            Util.selectComboBoxValue(cbEvent, ebs.EventId);
            Util.selectComboBoxValue(cbKategorie, ebs.EventKatId);
            // If no entry matches the stored price text, FindStringExact gives -1 and no price is
            // selected, so saving stores 0 and an empty info.
            cbPreis.SelectedIndex = cbPreis.FindStringExact(preisText(ebs.EPreis, ebs.Preisinfo));
            tbAnzahl.Text = ebs.AnzPers.ToString();
            tbInfo.Text = ebs.Info;
            setGast(ebs.GastId);
            btnStornieren.Enabled = true;
        }

        /// <summary>
        /// Eventbuchung zum Aufenthalt belegungid: die vorhandene wird geladen, sonst eine neue mit
        /// Gast, Buchung und Personen des Aufenthalts vorbereitet.
        /// </summary>
        public void loadEventBuchungOnBelegungId(int belegungid)
        {
            List<EventBelegungenStruct> l = m_ebb.getEventbelegungenOnBelegungId(belegungid);
            if (l.Count > 0)
            {
                loadEventBuchung(l[0].Id);
                return;
            }
            // No booking exists yet, so a new one is prefilled from the stay, from the first
            // booking position's booking and person count, and from that booking's guest.
            m_ebs.BelegungId = belegungid;
            List<BuchungposStruct> lbp = new BuchungposBean(m_db).getBuchungposFromBelegungid(belegungid);
            if (lbp.Count > 0)
            {
                m_ebs.BuchungId = lbp[0].Buchungid;
                tbAnzahl.Text = lbp[0].Anzpers.ToString();
                BuchungenStruct bs = new BuchungenBean(m_db).getBuchung(lbp[0].Buchungid);
                if (bs != null)
                    setGast(bs.GastId);
            }
        }

        private void setGast(int gastid)
        {
            m_dGastId = gastid;
            linkGast.Text = gastid > 0 ? new GastdatenBean(m_db).getGast(gastid).getGastname() : "<Gast auswählen>";
        }

        private string preisText(double preis, string info)
        {
            // loadEventBuchung finds the stored price by this exact text. A price of 12.5 with
            // info Kind gives 12.50 € Kind, using the current culture's decimal separator.
            return string.Format("{0:0.00} € {1}", preis, info);
        }

        private void cbEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbKategorie.Items.Clear();
            cbPreis.Items.Clear();
            if (cbEvent.SelectedItem == null)
                return;
            foreach (EventKategorienStruct ek in m_ekb.getEventkategorien(((ComboValue)cbEvent.SelectedItem).Value))
                cbKategorie.Items.Add(new ComboValue(ek.Bezeichnung, ek.Id));
        }

        /// <summary>
        /// Preise der Kategorie (Preis 1-5 mit ihrer Info) und die noch freien Plätze.
        /// </summary>
        private void cbKategorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbPreis.Items.Clear();
            if (cbKategorie.SelectedItem == null)
                return;
            EventKategorienStruct ek = m_ekb.getEventkategorie(((ComboValue)cbKategorie.SelectedItem).Value);
            double[] preise = { ek.Preis1, ek.Preis2, ek.Preis3, ek.Preis4, ek.Preis5 };
            string[] infos = { ek.Preisinfo1, ek.Preisinfo2, ek.Preisinfo3, ek.Preisinfo4, ek.Preisinfo5 };
            for (int i = 0; i < 5; i++)
            {
                // A slot is offered if its price is above 0 or its info is not empty. The entry's
                // value keeps the price and the info, with a null info stored as empty, for
                // saving.
                if (preise[i] > 0 || (infos[i] != null && infos[i].Length > 0))
                    cbPreis.Items.Add(new ComboValue(preisText(preise[i], infos[i]), new object[] { preise[i], infos[i] ?? "" }));
            }
            if (cbPreis.Items.Count > 0)
                cbPreis.SelectedIndex = 0;
            // Free places are MaxPers minus the persons already booked; 20 minus 15 shows frei: 5.
            // When editing, the booked count includes this booking's own persons.
            labelFrei.Text = m_eb.getEvent(ek.EventId).TnUnbegrenzt == 1 ? "unbegrenzt" : string.Format("frei: {0}", ek.MaxPers - m_ebb.getGebuchteAnzPers(ek.Id));
        }

        private void linkGast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Gastdaten adressAuswahl = new Gastdaten(m_f, m_db);
            adressAuswahl.setAdressUebernahme();
            if (adressAuswahl.ShowDialog(this) == DialogResult.OK && adressAuswahl.CurrentGastId > 0)
                setGast(adressAuswahl.CurrentGastId);
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            int dAnz;
            if (cbKategorie.SelectedItem == null || !int.TryParse(tbAnzahl.Text, out dAnz) || dAnz <= 0)
            {
                MessageBox.Show("Bitte Event, Kategorie und Personenanzahl angeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            EventKategorienStruct ek = m_ekb.getEventkategorie(((ComboValue)cbKategorie.SelectedItem).Value);
            EventStruct es = m_eb.getEvent(ek.EventId);
            // Persons this booking already holds in the same category are not counted twice. After
            // a category change they count as 0.
            int dBisher = m_ebs.EventKatId == ek.Id ? m_ebs.AnzPers : 0;
            // Example: MaxPers 10 and 9 booked, including this booking's 3, with a new count of 4.
            // Then 9 - 3 + 4 = 10, which is not above 10, so saving goes on.
            if (es.TnUnbegrenzt != 1 && m_ebb.getGebuchteAnzPers(ek.Id) - dBisher + dAnz > ek.MaxPers)
            {
                MessageBox.Show("Für diese Kategorie sind nicht mehr genügend Plätze frei!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            object[] preis = cbPreis.SelectedItem != null ? (object[])((ComboValue)cbPreis.SelectedItem).oValue : new object[] { 0.0, "" };
            m_ebs.MandantId = m_f.getCurrentMandant();
            m_ebs.EventId = es.Id;
            m_ebs.EventKatId = ek.Id;
            m_ebs.Von = es.EventStart;
            m_ebs.Bis = es.EventEnde;
            m_ebs.Eventart = es.Eventart;
            m_ebs.AnzPers = dAnz;
            m_ebs.GastId = m_dGastId;
            m_ebs.EPreis = (double)preis[0];
            // Total price is the unit price times the persons, e.g. 12.50 × 4 = 50.00.
            m_ebs.GPreis = m_ebs.EPreis * dAnz;
            m_ebs.Preisinfo = (string)preis[1];
            // Without info text the link text is stored, which is either the guest name or the
            // placeholder <Gast auswählen>.
            m_ebs.Info = tbInfo.Text.Length > 0 ? tbInfo.Text : linkGast.Text;
            m_ebs.Lastchange = DateTime.Now;
            m_ebs.LastchangeUser = m_f.m_userinfo.Id;
            m_ebb.save(m_ebs, m_ebs.Id);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnStornieren_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Eventbuchung wirklich stornieren?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Deletes by the loaded id. The button is enabled only at the end of
                // loadEventBuchung, after a booking has loaded.
                m_ebb.delete(m_ebs.Id);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
