/*
 * Builds a read-only list comparing stored guest data with the data of a pre-check-in, one row per
 * field, and marks rows whose two texts differ in yellow. The constructor takes the first guest of
 * the exchange plus its booking-level address fields, formats dates and country names, and passes
 * each pair to addZeile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Stellt die gespeicherten Gastdaten den Daten eines PreCheckIn gegenüber (abweichende Zeilen
    /// gelb). OK übernimmt die Daten des PreCheckIn, Cancel behält die gespeicherten, Abort
    /// storniert den PreCheckIn (PreCheckInRequests.doUebernahme).
    /// </summary>
    public partial class preCheckInDatencheck : Form
    {
        public preCheckInDatencheck(LaenderBean lb, GastdatenStruct gs, pciExchange pci)
        {
            InitializeComponent();
            // Only the first guest is compared; an empty gast collection throws here.
            PciGast pg = pci.gast[0];
            DateTime dtGeb;
            addZeile("Vorname", gs.Vorname, pg.vorname);
            addZeile("Nachname", gs.Nachname, pg.nachname);
            // A stored date not after Util.getMinDate counts as unset and shows empty. A parseable
            // pre-check-in birthday is reformatted to the same short date format, otherwise its
            // raw text is shown.
            addZeile("Geburtsdatum", gs.Geburtsdatum > Util.getMinDate() ? gs.Geburtsdatum.ToShortDateString() : "",
                DateTime.TryParse(pg.geburtstag, out dtGeb) ? dtGeb.ToShortDateString() : pg.geburtstag);
            addZeile("Straße", gs.Strasse, pci.strasse);
            addZeile("PLZ", gs.Plz, pci.plz);
            addZeile("Ort", gs.Ort, pci.ort);
            // Both sides resolve through lb.getLand; a null ISO code is passed as an empty string,
            // and an unresolved country shows empty.
            addZeile("Land", getLand(lb.getLand(gs.Landid)), getLand(lb.getLand(pci.landIso ?? "")));
            addZeile("Staatsangehörigkeit", getLand(lb.getLand(gs.Staatsangehid)), getLand(lb.getLand(pg.nationIso ?? "")));
            addZeile("Passnummer", gs.Passnummer, pg.passnr);
            addZeile("Telefon", gs.Telefon, pci.tel);
            addZeile("Kfz-Kennzeichen", gs.KfzKennzeichen, pci.kfzkennzeichen);
            addZeile("Arbeitgeber", gs.Firma, pci.beruflich ? pci.arbeitgeber : "");
            addZeile("Werbung per eMail", gs.WerbungPerEMail ? "ja" : "nein", pci.werbungerlaubt ? "ja" : "nein");
        }

        private static string getLand(LaenderStruct ls)
        {
            return ls != null ? ls.Deutsch : "";
        }

        private void addZeile(string sFeld, string sGespeichert, string sPreCheckIn)
        {
            ListViewItem lvi = new ListViewItem(sFeld);
            lvi.SubItems.Add(sGespeichert ?? "");
            lvi.SubItems.Add(sPreCheckIn ?? "");
            // Null and empty compare as equal, but the test is otherwise exact and case-sensitive,
            // so "Berlin" against "berlin" is marked yellow.
            if (!(sGespeichert ?? "").Equals(sPreCheckIn ?? ""))
            {
                lvi.BackColor = Color.Yellow;
            }
            lvDaten.Items.Add(lvi);
        }
    }
}
