/*
 * Checks a newly created test database: its schema version, two views, the admin login, seed data
 * for countries and variables, a cash-book view with duplicate payments, and storing and searching
 * guests. The last test rewinds the version by one and runs the upgrade step again. That step must
 * fill in a guest's state from the postcode and raise the version back to MIN_DB_VERSION.
 */
using System.Collections.Generic;
using myAccomodation;
using TestShared;
using Xunit;

namespace DataLayer.Tests
{
    public class DatenbankTests
    {
        [Fact]
        public void NeueDatenbankHatVersion277UndAdminMitPasswort()
        {
            database db = TestDatenbank.Oeffnen();
            // The highest number in the version table must equal the minimum version that
            // VersionHandling requires.
            Assert.Equal(VersionHandling.VersionHandling.MIN_DB_VERSION, (int)db.aSelectSQL("select max(nr) from version")[0].getValue());

            // Each view must be queryable; the test expects a result array, not null.
            Assert.NotNull(db.aSelectSQL("select count(*) from v_geleistete_anzahlungen"));
            Assert.NotNull(db.aSelectSQL("select count(*) from v_kassenbuch_zahlungen"));

            UserInfo neu = new UserInfo();
            Assert.True(neu.loadUser(db, "admin"));
            // A fresh admin must not log in with an empty password.
            Assert.False(neu.checkPassword(""));
            Assert.True(neu.updatePassword("1", "admin", "Geheim1!", db));

            // The user is loaded again, so the checks below test the password that was stored, not
            // the object's in-memory state.
            UserInfo admin = new UserInfo();
            Assert.True(admin.loadUser(db, "admin"));
            Assert.True(admin.checkPassword("Geheim1!"));
            // The check is case-sensitive: only the first letter differs from the stored password.
            Assert.False(admin.checkPassword("geheim1!"));
        }

        /// <summary>
        /// The seed data of a new database: statistics codes of the countries and the booking's long-form package variable.
        /// </summary>
        [Fact]
        public void NeueDatenbankHatStatistikLaendercodesUndArrangementLangform()
        {
            database db = TestDatenbank.Oeffnen();
            // Malta, Paraguay, Peru, Philippinen
            foreach (int[] land in new[] { new[] { 135, 18 }, new[] { 174, 74 }, new[] { 175, 74 }, new[] { 176, 66 } })
                Assert.Equal(land[1], System.Convert.ToInt32(db.aSelectSQL("select statlandnr from laender where landid = " + land[0])[0].getValue()));
            // The package variable ArrLang of section bp must map to the langform column.
            Assert.Equal("langform", (string)db.aSelectSQL("select dbfeldrefbez from variablen where rubrik = 'bp' and variable = 'ArrLang'")[0].getValue());
        }

        /// <summary>
        /// Two equal payments of one cash-book row (same account, same amount) both appear in the view.
        /// </summary>
        [Fact]
        public void KassenbuchViewZeigtZweiGleicheZahlungenEinerZeile()
        {
            database db = TestDatenbank.Oeffnen();
            KassenbuchBean bean = new KassenbuchBean(db);
            // Both payment slots use account 1000 and 50, adding up to the invoice amount of 100.
            KassenbuchStruct k = new KassenbuchStruct { MandantId = 977, Zahlkonto = 1000, Zahlbetrag = 50, Zahlkonto2 = 1000, Zahlbetrag2 = 50, Rechnungsbetrag = 100, Lastchange = System.DateTime.Now, Zahldatum = System.DateTime.Now };
            Assert.True(bean.save(k), bean.getLastError());

            // The view must show both payments as separate rows, not merge them into one.
            Assert.Equal(2, System.Convert.ToInt32(db.aSelectSQL("select count(*) from v_kassenbuch_zahlungen where id = " + k.Id)[0].getValue()));
        }

        [Fact]
        public void GastSpeichernLadenSuchen()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenBean bean = new GastdatenBean(db);
            GastdatenStruct gast = new GastdatenStruct { MandantId = 1, Vorname = "Erika", Nachname = "Mustermann-Test", Plz = "80331", Ort = "München" };
            Assert.True(bean.save(gast), bean.getLastError());
            Assert.True(gast.Id > 0);

            GastdatenStruct geladen = bean.getGast(gast.Id);
            Assert.Equal("Mustermann-Test", geladen.Nachname);
            Assert.Equal("München", geladen.Ort);

            // A lower-case prefix with a trailing * is expected to find the guest saved above.
            List<GastdatenStruct> gefunden = bean.searchGaeste(new GastdatenStruct { Nachname = "mustermann-t*" });
            Assert.Contains(gefunden, g => g.Id == gast.Id);
        }

        /// <summary>
        /// checkTables trägt bei deutschen Gästen ohne Bundesland das Bundesland aus der
        /// Postleitzahl ein (DatenReorg).
        /// </summary>
        [Fact]
        public void AktualisierungTraegtBundeslandEin()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenBean bean = new GastdatenBean(db);
            // The guest is saved without a state, as the check on the next line confirms.
            GastdatenStruct gast = new GastdatenStruct { MandantId = 1, Nachname = "Bundeslandtest", Plz = "80331", Landid = 45 };
            Assert.True(bean.save(gast), bean.getLastError());
            Assert.Equal(0, bean.getGast(gast.Id).BundeslandId);

            // Starting checkTables one version below MIN_DB_VERSION runs the last upgrade step
            // again, which fills in the state from postcode 80331.
            new VersionHandling.VersionHandling(TestDatenbank.Server, TestDatenbank.Name, TestDatenbank.User, TestDatenbank.Passwort, false, false)
                .checkTables(VersionHandling.VersionHandling.MIN_DB_VERSION - 1, TestDatenbank.Name);

            Assert.Equal((int)Bundesland.Bayern, bean.getGast(gast.Id).BundeslandId);
            // After the step the version table is back at MIN_DB_VERSION.
            Assert.Equal(VersionHandling.VersionHandling.MIN_DB_VERSION, (int)db.aSelectSQL("select max(nr) from version")[0].getValue());
        }
    }
}
