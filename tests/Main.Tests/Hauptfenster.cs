using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using AccomodLicense;
using myAccomodation;
using TestShared;

namespace Main.Tests
{
    /// <summary>
    /// Test helper: the main window as it stands after a valid licence and a login. MainForm's
    /// constructor ends at the licence check (stubs/AccomodLicense accepts none), so the window is
    /// made without it: the field initialisers it relies on, InitializeComponent, then what the
    /// constructor sets behind the check (settings on a temp folder with a data path, m_db on the
    /// test database, Lizenz with the flags the test sets, admin logged in with all rights, the
    /// first client selected).
    /// </summary>
    public static class Hauptfenster
    {
        public static MainForm Erzeugen(Action<myAccomodLicense> lizenz = null)
        {
            // Windows of earlier tests stay open; their timers must not tick into this test (a message box nobody answers).
            foreach (Form alt in Application.OpenForms.Cast<Form>().ToList())
                foreach (FieldInfo fi in alt.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(Timer)))
                    ((Timer)fi.GetValue(alt))?.Stop();
            // Fonts of earlier tests are finalized now, not while this test's windows draw (scripts/test.sh).
            GC.Collect();
            GC.WaitForPendingFinalizers();
            MainForm f = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(f, null);
            string sDir = Path.Combine(Path.GetTempPath(), "MainTests_" + Guid.NewGuid().ToString("N").Substring(0, 8)) + "/";
            Directory.CreateDirectory(sDir + "daten");
            Setzen(f, "m_VariablenAblage", new Hashtable());
            Setzen(f, "sSettingFile", "myaccomodation.xml");
            Setzen(f, "dStunden", new[] { 0, 30, 20, 10, 1, 2 });
            Setzen(f, "dMinuten", new[] { 30, 30, 15, 20, 3, 4 });
            f.sDatei = "5.4.001";
            f.sDatum = "05.10.2026";
            f.sVersion = $@"Version {f.sDatei} vom {f.sDatum}";
            f.sAppPath = sDir;
            f.listKillPID = new ArrayList();
            f.listTSE = new SortedDictionary<string, TSEService>();
            Aufrufen(f, "InitializeComponent");
            f.ArbeitsplatzIP = Util.getIP();

            XmlSetting xml = new XmlSetting(sDir, "myaccomodation.xml");
            xml.einst.dbserver = TestDatenbank.Server;
            xml.einst.dbname = TestDatenbank.Name;
            xml.einst.dbuser = TestDatenbank.User;
            xml.einst.dbpassword = TestDatenbank.Passwort;
            xml.einst.data = sDir + "daten";
            xml.saveXML();
            f.settings = new XmlSetting(sDir, "myaccomodation.xml");

            myAccomodLicense lic = new myAccomodLicense { Type = "Single", LizenzGueltigkeit = DateTime.Today.AddYears(1) };
            lizenz?.Invoke(lic);
            f.Lizenz = lic;

            database db = TestDatenbank.Oeffnen();
            Setzen(f, "m_db", db);
            f.m_userinfo = new UserInfo();
            f.m_userinfo.loadUser(db, "admin");
            f.m_userinfo.NeedsPwdChange = 0;

            MandantenBean mb = new MandantenBean(db, f.m_userinfo);
            if (mb.getMandanten().Count == 0)
                mb.save(new MandantenStruct { Name = "Testhotel" });
            Setzen(f, "m_bean", mb);
            Setzen(f, "logonBean", new LogonBean(db));
            f.fillMandanten(null, 0);
            f.tscbMandanten.SelectedIndex = 0;
            Aufrufen(f, "updateStatusBar");
            f.setAblageWert("CURRENTUSER", f.m_userinfo.Username);
            f.setAblageWert("CURRENTLOGIN", f.m_userinfo.Logon);
            f.Show();
            return f;
        }

        /// <summary>Calls a private method of the window by name (e.g. a ribbon handler; not for overloaded names).</summary>
        public static object Aufrufen(MainForm f, string sMethode, params object[] args)
        {
            return typeof(MainForm).GetMethod(sMethode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(f, args);
        }

        public static void Setzen(object o, string sFeld, object wert)
        {
            o.GetType().GetField(sFeld, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, wert);
        }
    }
}
