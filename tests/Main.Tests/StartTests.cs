/*
 * Drives the main window through xUnit facts. Each test builds a MainForm with
 * Hauptfenster.Erzeugen and calls its private handlers by name through Hauptfenster.Aufrufen.
 * Dialoge.Ausfuehren runs that call while the formular callback fills and clicks each modal dialog
 * that opens, and the antwort callback answers questions; the message texts shown along the way
 * come back as a list. The callbacks queue their input with BeginInvoke, so it runs from the
 * dialog's message loop rather than inside the callback. Stored results are read back through
 * TestDatenbank, so each test checks the database and not only the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccomodLicense;
using Exports.Tests;
using myAccomodation;
using TestShared;
using Xunit;
using static TestShared.Felder;

namespace Main.Tests
{
    /// <summary>Start, login, own settings and user management of the main window.</summary>
    public class StartTests
    {
        /// <summary>
        /// Finds the field by name with Feld and writes its Text directly, which is how every test
        /// fills dialog inputs; the cast throws if the field is not a Control.
        /// </summary>
        static void Eingeben(Form f, string sFeld, string sText) => ((Control)Feld(f, sFeld)).Text = sText;

        /// <summary>A user with this password ("" leaves it unset, as for a new user).</summary>
        static UserInfo Benutzer(string sLogon, string sPasswort, bool bPwdAendern = false)
        {
            // A fresh connection per call; saveProfil failing stops the test with the database's
            // last error as the assertion message.
            database db = TestDatenbank.Oeffnen();
            // NeedsPwdChange is stored as 1 or 0, so passing true makes the next login ask for a
            // new password.
            UserInfo ui = new UserInfo { Logon = sLogon, Username = sLogon, NeedsPwdChange = bPwdAendern ? 1 : 0 };
            Assert.True(ui.saveProfil(db), db.getLastError());
            // Reloads the row by logon so ui.Id holds the stored key, which updatePassword then
            // receives as text.
            ui.loadUser(db, sLogon);
            if (sPasswort.Length > 0)
                ui.updatePassword(ui.Id.ToString(), sLogon, sPasswort, db);
            return ui;
        }

        /// <summary>
        /// An invalid key is entered, activation is tried and the dialog is cancelled; checkLizenz
        /// must return null, show two messages and write no license.lic.
        /// </summary>
        [Fact]
        public void StartEndetBeiDerLizenz()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                myAccomodLicense lic = null;
                List<string> meldungen = Dialoge.Ausfuehren(() => lic = f.checkLizenz(), formular: a => a.BeginInvoke((MethodInvoker)delegate
                {
                    // Valid base64 of four arbitrary bytes, enough to pass as input text but not a
                    // usable license.
                    Eingeben(a, "tbLizenz", Convert.ToBase64String(new byte[] { 1, 2, 3, 4 }));
                    Dialoge.Klick(a, "btnAktivieren");
                    Dialoge.Klick(a, "btnAbbrechen");
                }));
                Assert.Null(lic);
                // meldungen keeps the order in which the messages were shown, so index 0 and 1
                // depend on that sequence.
                Assert.Equal("Ihre Lizenz ist nicht gültig oder noch nicht aktiviert!", meldungen[0]);
                Assert.Contains("Ihre Lizenz ist nicht gültig!", meldungen[1]);
                Assert.False(File.Exists("license.lic"));
            }
        }

        /// <summary>
        /// Runs the real entry point by reflection because Program and its Main are not public;
        /// every question is answered No and the settings dialog is cancelled, and Single() demands
        /// exactly one question, the first-start notice.
        /// </summary>
        [Fact]
        public void ErsterStartMitAbgebrochenenEinstellungenEndetOhneFehler()
        {
            // Program.Main as the program starts: no myaccomodation.xml in the program folder, no installation, settings cancelled
            List<string> fragen = Dialoge.Ausfuehren(() => typeof(MainForm).Assembly.GetType("myAccomodation.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
                antwort: t => DialogResult.No, formular: d => d.BeginInvoke((MethodInvoker)delegate { Dialoge.Klick(d, "btnCancel"); }));
            Assert.StartsWith("Dies ist der erste Aufruf", fragen.Single());
        }

        /// <summary>
        /// Wrong and right password are entered in the same dialog; getting exactly one message
        /// shows the dialog stayed open after the rejection and the second click logged in.
        /// </summary>
        [Fact]
        public void AnmeldungMitRichtigemPasswortFalschesAbgewiesen()
        {
            Benutzer("rezeption", "geheim");
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                List<string> meldungen = Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "DoLogin"), formular: l => l.BeginInvoke((MethodInvoker)delegate
                {
                    Eingeben(l, "tbKennung", "rezeption");
                    Eingeben(l, "tbPasswort", "falsch");
                    Dialoge.Klick(l, "btnAnmelden");
                    Eingeben(l, "tbPasswort", "geheim");
                    Dialoge.Klick(l, "btnAnmelden");
                }));
                Assert.Equal(new[] { "Das Passwort ist falsch!" }, meldungen);
                Assert.Equal("rezeption", f.m_userinfo.Logon);
                // The logon is also kept in the form's Ablage under CURRENTLOGIN.
                Assert.Equal("rezeption", f.getAblageWert("CURRENTLOGIN"));
            }
        }

        /// <summary>
        /// The user has no password and the change flag set; the one callback serves both dialogs,
        /// giving only the logon to Login and the new password twice to the other dialog.
        /// </summary>
        [Fact]
        public void ErsteAnmeldungVerlangtNeuesPasswort()
        {
            Benutzer("erstmals", "", true);
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "DoLogin"), formular: d => d.BeginInvoke((MethodInvoker)delegate
                {
                    if (d is Login)
                    {
                        Eingeben(d, "tbKennung", "erstmals");
                        Dialoge.Klick(d, "btnAnmelden");
                    }
                    else
                    {
                        Eingeben(d, "tbPasswort", "neu123");
                        Eingeben(d, "tbWiederholung", "neu123");
                        Dialoge.Klick(d, "btnOK");
                    }
                }));
                UserInfo ui = new UserInfo();
                ui.loadUser(TestDatenbank.Oeffnen(), "erstmals");
                // Checked on a freshly loaded user, so the new password and the cleared flag must
                // have been stored, not only held in memory.
                Assert.True(ui.checkPassword("neu123"));
                Assert.Equal(0, ui.NeedsPwdChange);
            }
        }

        /// <summary>
        /// Sets m_userinfo directly instead of logging in; the handler gets null sender and
        /// arguments, as all handler calls in these tests do.
        /// </summary>
        [Fact]
        public void EigenesPasswortAendern()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                f.m_userinfo = Benutzer("eigen", "alt");
                List<string> meldungen = Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "btnChangePassword_Click", null, null), formular: d => d.BeginInvoke((MethodInvoker)delegate
                {
                    Eingeben(d, "tbPasswort", "neu");
                    Eingeben(d, "tbWiederholung", "neu");
                    Dialoge.Klick(d, "btnOK");
                }));
                Assert.StartsWith("Neue eingegebenes Passwort wurde gesetzt", meldungen.Single());
                UserInfo ui = new UserInfo();
                ui.loadUser(TestDatenbank.Oeffnen(), "eigen");
                Assert.True(ui.checkPassword("neu"));
            }
        }

        /// <summary>
        /// The handler is not run through Dialoge.Ausfuehren; the profile window is taken
        /// afterwards from the form's dlgUserProfile field and edited there.
        /// </summary>
        [Fact]
        public void EigenesProfilAendern()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                f.m_userinfo = Benutzer("profil", "pw");
                Hauptfenster.Aufrufen(f, "btnBenutzerVerwaltung_Click", null, null);
                UserProfile up = (UserProfile)Feld(f, "dlgUserProfile");
                Eingeben(up, "email", "profil@example.org");
                Dialoge.Klick(up, "btnSpeichern");
                UserInfo ui = new UserInfo();
                ui.loadUser(TestDatenbank.Oeffnen(), "profil");
                Assert.Equal("profil@example.org", ui.EMail);
            }
        }

        /// <summary>
        /// Saving settings must update both myaccomodation.xml and the exe config, whose connection
        /// string is checked for the test database's name and user.
        /// </summary>
        [Fact]
        public void EinstellungenSpeichernSchreibtConfigUeberConfigWrite()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                foreach (string sDatei in new[] { "myAccomodationConfigWrite.exe", "myAccomodation.exe.config" })
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sDatei), f.sAppPath + sDatei);
                Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "btnEinstellungen_Click", null, null), formular: d => d.BeginInvoke((MethodInvoker)delegate
                {
                    Eingeben(d, "editWorkstationid", "7");
                    Dialoge.Klick(d, "btnEinstellungSpeichern");
                }));
                // Read back through a new XmlSetting on the file, while the next line checks the
                // copy the form holds.
                Assert.Equal(7, new XmlSetting(f.sAppPath, "myaccomodation.xml").einst.workstationid);
                Assert.Equal(7, f.settings.einst.workstationid);
                string sConfig = File.ReadAllText(f.sAppPath + "myAccomodation.exe.config");
                Assert.Contains("Initial Catalog=" + TestDatenbank.Name + ";User ID=" + TestDatenbank.User, sConfig);
            }
        }

        /// <summary>
        /// A new user gets only the right keyed "02"; the stored rights, the icons shown on reload
        /// and the deletion are checked.
        /// </summary>
        [Fact]
        public void BenutzerAnlegenRechtGebenUndDeaktivieren()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                Hauptfenster.Aufrufen(f, "btnBenutzerVerwaltung_Click", null, null);
                UserProfile up = (UserProfile)Feld(f, "dlgUserProfile");
                Dialoge.Klick(up, "neuerUser");
                Eingeben(up, "kennung", "hausdame");
                Eingeben(up, "username", "Hausdame");
                foreach (Janus.Windows.ExplorerBar.ExplorerBarGroup g in ((Janus.Windows.ExplorerBar.ExplorerBar)Feld(up, "explorerBar1")).Groups)
                    foreach (Janus.Windows.ExplorerBar.ExplorerBarItem i in g.Items)
                        i.ImageIndex = i.Key == "02" ? 0 : 1;
                Dialoge.Klick(up, "btnSpeichern");

                database db = TestDatenbank.Oeffnen();
                UserInfo ui = new UserInfo();
                Assert.True(ui.loadUser(db, "hausdame"));
                Assert.True(ui.darfEinstellungenAendern());
                Assert.False(ui.darfBenutzerVerwalten());

                ToolStripComboBox liste = (ToolStripComboBox)Feld(up, "userliste");
                // Selecting the user by its "logon (username)" entry reloads the rights from the
                // database into the explorer bar.
                liste.SelectedIndex = liste.Items.IndexOf("hausdame (Hausdame)");
                // a granted and a withheld right, as the window shows them for the loaded user, look different
                var bar = (Janus.Windows.ExplorerBar.ExplorerBar)Feld(up, "explorerBar1");
                var rechte = bar.Groups.SelectMany(g => g.Items).ToList();
                var ja = (System.Drawing.Bitmap)bar.ImageList.Images[rechte.Single(i => i.Key == "02").ImageIndex];
                var nein = (System.Drawing.Bitmap)bar.ImageList.Images[rechte.First(i => i.Key != "02").ImageIndex];
                // Compares one pixel of the two icons instead of the indices, so the test holds
                // whatever index scheme the reload uses, as long as the icons differ.
                Assert.NotEqual(ja.GetPixel(8, 8), nein.GetPixel(8, 8));
                Dialoge.Klick(up, "deleteUser");
                // After deleteUser the logon can no longer be loaded.
                Assert.False(new UserInfo().loadUser(db, "hausdame"));
            }
        }

        [Fact]
        public void DatenbankSichernAusDemMenue()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                string sPfad = f.sAppPath + "sicherung";
                Directory.CreateDirectory(sPfad);
                // Changed only in memory; the backup must land in this folder as a single
                // non-empty file named after the database with a "_" suffix and .bak.
                f.settings.einst.dbsicherungspfad = sPfad;
                List<string> meldungen = Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "btnSichern_Click", null, null));
                Assert.Equal(new[] { "Sicherung wurde erfolgreich abgeschlossen!" }, meldungen);
                Assert.True(new FileInfo(Directory.GetFiles(sPfad, TestDatenbank.Name + "_*.bak").Single()).Length > 0);
            }
        }

        [Fact]
        public void SchriftverkehrInDokDatenbankAuslagern()
        {
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                // a database of its own: the move drops the table schriftverkehr of the main database
                string sName = TestDatenbank.Anlegen();
                // Settings and the private m_db are both pointed at the new database so the move
                // acts on it and not on the shared one.
                f.settings.einst.dbname = sName;
                database db = new database(TestDatenbank.Server, TestDatenbank.User, TestDatenbank.Passwort, sName);
                Hauptfenster.Setzen(f, "m_db", db);
                SchriftverkehrBean sv = new SchriftverkehrBean(db, false);
                // One document with three bytes is stored first, so the move has data to carry
                // over.
                Assert.True(sv.save(new SchriftverkehrStruct { MandantId = 1, Art = "bb", RefId = 4711, DocData = new byte[] { 1, 2, 3 }, DocType = "docx", Lastchange = DateTime.Now }), sv.LastError);

                List<string> meldungen = Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "btnSchriftverkehrAuslagern_Click", null, null));
                Assert.Contains("Auslagerung des Schriftverkehrs auf Datenbank " + sName + "_Dok erfolgreich abgeschlossen!", meldungen);
                // After the move the parameter usedokdb reads "ja", and the document is found
                // again through the bean opened with true and with the same bytes.
                Assert.Equal("ja", new ParameterBean(db).get("usedokdb").Wert);
                Assert.Equal(new byte[] { 1, 2, 3 }, new SchriftverkehrBean(db, true).getLastDocumentOnRefId("bb", 4711).DocData);
            }
        }

        /// <summary>
        /// A second Mandant with its own service is created; switching to it must refresh the open
        /// categories window without reopening it.
        /// </summary>
        [Fact]
        public void MandantenwechselAktualisiertOffeneFenster()
        {
            database db = TestDatenbank.Oeffnen();
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                int dErster = f.getCurrentMandant();
                MandantenStruct zweit = new MandantenStruct { Name = "Zweithaus" };
                new MandantenBean(db, null).save(zweit);
                new LeistungBean(db).save(new LeistungStruct { MandantId = zweit.Id, Nummer = "Z1", Bezeichnung = "Zimmer Zweithaus", GueltigAb = DateTime.Today, GueltigBis = DateTime.Today.AddYears(1), Lastchange = DateTime.Now, TPOrder = "" });
                // Cleared before refilling so the list is rebuilt from the database and includes
                // Zweithaus, with dErster kept selected.
                f.tscbMandanten.Items.Clear();
                f.fillMandanten(null, dErster);
                Hauptfenster.Aufrufen(f, "btnKategorienVerwalten_Click", null, null);
                ToolStripComboBox leistungen = (ToolStripComboBox)Feld(Feld(f, "dlgLeistungen"), "tscbLeistungAuswahl");
                // While the first Mandant is current, the other Mandant's service must not be
                // listed.
                Assert.DoesNotContain("Zimmer Zweithaus", leistungen.Items.Cast<object>().Select(o => o.ToString()));

                f.setCurrentMandant(zweit.Id);
                Assert.Contains("Zimmer Zweithaus", leistungen.Items.Cast<object>().Select(o => o.ToString()));
            }
        }

        [Fact]
        public void NeuereDatenbankVersionWirdGemeldet()
        {
            database db = TestDatenbank.Oeffnen();
            using (MainForm f = Hauptfenster.Erzeugen())
            {
                // Raising the stored version makes the timer tick report that a restart is needed.
                db.execute("update version set nr = 278");
                try
                {
                    List<string> meldungen = Dialoge.Ausfuehren(() => Hauptfenster.Aufrufen(f, "timerCheckDBVersion_Tick", null, null));
                    Assert.StartsWith("Aufgrund eines Updates ist ein Neustart des Programmes nötig", meldungen.Single());
                }
                finally
                {
                    // Puts the version back to 277 even when the assertion fails, so later tests
                    // see the same database.
                    db.execute("update version set nr = 277");
                }
            }
        }
    }
}
