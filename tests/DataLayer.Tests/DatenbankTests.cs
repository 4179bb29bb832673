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
            Assert.Equal(VersionHandling.VersionHandling.MIN_DB_VERSION, (int)db.aSelectSQL("select max(nr) from version")[0].getValue());

            UserInfo neu = new UserInfo();
            Assert.True(neu.loadUser(db, "admin"));
            Assert.False(neu.checkPassword(""));
            Assert.True(neu.updatePassword("1", "admin", "Geheim1!", db));

            UserInfo admin = new UserInfo();
            Assert.True(admin.loadUser(db, "admin"));
            Assert.True(admin.checkPassword("Geheim1!"));
            Assert.False(admin.checkPassword("geheim1!"));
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

            List<GastdatenStruct> gefunden = bean.searchGaeste(new GastdatenStruct { Nachname = "mustermann-t*" });
            Assert.Contains(gefunden, g => g.Id == gast.Id);
        }
    }
}
