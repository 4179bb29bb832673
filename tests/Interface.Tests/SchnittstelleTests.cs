/*
 * Tests the interface setup dialog through its private fields and its save handler. Choices are
 * set on combo boxes and text boxes, and btnSpeichern_Click is invoked by reflection while message
 * boxes are closed automatically. The XML written into a fresh folder is read back with XmlKonfig.
 * The tests cover save and rename, the warning for missing revenue articles, and the refusal to
 * save without a Bezeichnung.
 */
using System.IO;
using System.Windows.Forms;
using myAccomodation;
using myAccomodationInterface;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The dialog "Schnittstelle einrichten": a new interface is saved as &lt;Bezeichnung&gt;.xml, an
    /// existing one is loaded, edited and renamed with its Bezeichnung.
    /// </summary>
    public class SchnittstelleTests
    {
        [Fact]
        public void SchnittstelleAnlegenUndUmbenennen()
        {
            // Only the new empty folder and the seeded client data are needed; the returned
            // configuration is not used.
            Umgebung.Konfig(0, out string ordner);
            // An empty file name opens the dialog for a new interface.
            var dlg = new Schnittstelle(Umgebung.Daten(), ordner, "");
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbMandant"), Umgebung.Mandant);
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbSchnittstelle"), Constants.INTERFACE_VECTRON_IP_ID);
            // Choosing the IP interface type fills in 5001 as the default port, which the test
            // then overrides.
            Assert.Equal("5001", Umgebung.Feld<TextBox>(dlg, "tbPort").Text);
            Umgebung.Feld<TextBox>(dlg, "tbPort").Text = "5077";
            Umgebung.Feld<TextBox>(dlg, "tbBezeichnung").Text = "Bar";
            // A non-numeric polling interval is accepted; the saved file holds 60000 in its place.
            Umgebung.Feld<TextBox>(dlg, "tbPollingIntervall").Text = "abc";
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbUmsatzArtikelV"), Umgebung.ArtikelV);
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbUmsatzArtikelR"), Umgebung.ArtikelR);
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbUmsatzArtikelX"), Umgebung.ArtikelX);
            Umgebung.Feld<CheckBox>(dlg, "cbAutostart").Checked = true;
            // With all three revenue articles chosen, saving shows no message at all.
            Assert.Empty(Umgebung.OhneMeldungsfenster(() => Umgebung.Rufe(dlg, "btnSpeichern_Click")));

            XmlKonfig k = new XmlKonfig(ordner + "Bar.xml");
            k.readXML();
            Assert.Equal((Umgebung.Mandant, 4, "Vectron-Kassen (IP)", 5077, 60000, 1, true),
                (k.einst.mandantid, k.einst.schnittstelleid, k.einst.schnittstelle, k.einst.port, k.einst.pollingintervall, k.einst.kommulierung, k.einst.autostart));
            Assert.Equal((Umgebung.ArtikelV, Umgebung.ArtikelR, Umgebung.ArtikelX), (k.einst.umsatzartikelidv, k.einst.umsatzartikelidr, k.einst.umsatzartikelidx));

            // Reopening with the file name loads the saved settings back into the controls.
            dlg = new Schnittstelle(Umgebung.Daten(), ordner, "Bar.xml");
            Assert.Equal("5077", Umgebung.Feld<TextBox>(dlg, "tbPort").Text);
            Assert.Equal(Umgebung.ArtikelR, ((ComboValue)Umgebung.Feld<ComboBox>(dlg, "cbUmsatzArtikelR").SelectedItem).Value);
            Umgebung.Feld<TextBox>(dlg, "tbBezeichnung").Text = "Terrasse";
            Umgebung.Feld<TextBox>(dlg, "tbStandort").Text = "Garten";
            Umgebung.OhneMeldungsfenster(() => Umgebung.Rufe(dlg, "btnSpeichern_Click"));

            // Saving under a new Bezeichnung writes Terrasse.xml and removes Bar.xml, so the file
            // name follows the Bezeichnung.
            Assert.False(File.Exists(ordner + "Bar.xml"));
            k = new XmlKonfig(ordner + "Terrasse.xml");
            k.readXML();
            Assert.Equal(("Terrasse", "Garten", 5077), (k.einst.bezeichnung, k.einst.standort, k.einst.port));
        }

        [Fact]
        public void OhneUmsatzartikelWirdGewarntUndTrotzdemGespeichert()
        {
            Umgebung.Konfig(0, out string ordner);
            var dlg = new Schnittstelle(Umgebung.Daten(), ordner, "");
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbMandant"), Umgebung.Mandant);
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbSchnittstelle"), Constants.INTERFACE_VECTRON_ASCII_ID);
            Umgebung.Feld<TextBox>(dlg, "tbBezeichnung").Text = "Kasse";

            var meldungen = Umgebung.OhneMeldungsfenster(() => Umgebung.Rufe(dlg, "btnSpeichern_Click"));

            // No revenue article is chosen. Three messages appear, the first about the full VAT
            // rate, and the file is written regardless.
            Assert.Equal(3, meldungen.Count);
            Assert.Contains("vollen Mwst-Satz", meldungen[0]);
            Assert.True(File.Exists(ordner + "Kasse.xml"));
        }

        [Fact]
        public void OhneBezeichnungWirdNichtGespeichert()
        {
            Umgebung.Konfig(0, out string ordner);
            var dlg = new Schnittstelle(Umgebung.Daten(), ordner, "");
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbMandant"), Umgebung.Mandant);
            Util.selectComboBoxValue(Umgebung.Feld<ComboBox>(dlg, "cbSchnittstelle"), Constants.INTERFACE_VECTRON_ASCII_ID);

            var meldungen = Umgebung.OhneMeldungsfenster(() => Umgebung.Rufe(dlg, "btnSpeichern_Click"));

            Assert.Contains("keine Bezeichnung", Assert.Single(meldungen));
            // An empty Bezeichnung would give the file name ".xml", and that file must not exist.
            Assert.False(File.Exists(ordner + ".xml"));
        }
    }
}
