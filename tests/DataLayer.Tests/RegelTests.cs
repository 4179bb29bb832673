using System;
using myAccomodation;
using TestShared;
using Xunit;

namespace DataLayer.Tests
{
    public class RegelTests
    {
        [Fact]
        public void DbfieldFormatiertWerte()
        {
            dbfield f = new dbfield("preis", null);
            f.setValue(3.456);
            // Doubles are rounded to two decimals with a dot, for example 3.456 becomes "3.46".
            Assert.Equal("3.46", f.getSQLValue());
            f.setValue(double.NaN);
            // NaN and null are both written as "0.00", never as NULL.
            Assert.Equal("0.00", f.getSQLValue());
            f.setValue(null);
            Assert.Equal("0.00", f.getSQLValue());
            f.setValue("O'Brien");
            // A single quote is doubled for the SQL string literal.
            Assert.Equal("O''Brien", f.getSQLValue());
            f.setValue(new DateTime(2026, 10, 5, 14, 33, 12));
            // Dates are written day.month.year with 24-hour time.
            Assert.Equal("05.10.2026 14:33:12", f.getSQLValue());
        }

        [Fact]
        public void UpdateFuegtEinWennKeineZeilePasst()
        {
            database db = TestDatenbank.Oeffnen();
            // A random key means an earlier run can never leave a matching row behind.
            string schluessel = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            dbfield[] felder = Util.getDbFields(2, "schluessel", "wert");
            felder[0].setValue(schluessel);
            felder[1].setValue("eins");
            // The first update finds no row and inserts one. The second must change that same row,
            // so the count stays 1 and the value is "zwei".
            Assert.True(db.update("parameter", felder, Util.getKeyField("schluessel", schluessel)), db.getLastError());
            felder[1].setValue("zwei");
            Assert.True(db.update("parameter", felder, Util.getKeyField("schluessel", schluessel)), db.getLastError());

            dbfield[] zeilen = db.aSelectSQL(string.Format("select count(*) as cnt, max(wert) as wert from parameter where schluessel = '{0}'", schluessel));
            Assert.Equal(1, (int)zeilen[0].getValue());
            Assert.Equal("zwei", new ParameterBean(db).get(schluessel).Wert);
        }

        [Fact]
        public void LoeschenSetztNurDenStatus()
        {
            database db = TestDatenbank.Oeffnen();
            GastdatenBean bean = new GastdatenBean(db);
            GastdatenStruct gast = new GastdatenStruct { MandantId = 1, Nachname = "Loeschtest" };
            Assert.True(bean.save(gast), bean.getLastError());

            // delete only sets the status. The row can still be loaded by id, but search no longer
            // returns it.
            Assert.True(db.delete("gastdaten", "id", gast.Id.ToString()));
            Assert.Empty(bean.searchGaeste(new GastdatenStruct { Nachname = "Loeschtest" }));
            Assert.Equal(Constants.STATUS_GELOESCHT, bean.getGast(gast.Id).Status);
        }

        [Fact]
        public void FalscheAnmeldungWirdAbgewiesen()
        {
            // The argument order here is server, user, password, name, unlike VersionHandling,
            // which takes server, name, user, password.
            database falsch = new database(TestDatenbank.Server, TestDatenbank.User, "falsch", TestDatenbank.Name);
            Assert.False(falsch.checkConnectivity());
            Assert.NotEqual("", falsch.getLastError());
            // After a failed login, queries return null instead of throwing.
            Assert.Null(falsch.aSelectSQL("select * from version"));
        }
    }
}
