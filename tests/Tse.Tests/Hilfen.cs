using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using myAccomodation;
using static TestShared.Felder;

namespace Tse.Tests
{
    /// <summary>Test helpers: table rows for the export and answers to the forms' modal windows.</summary>
    static class Hilfen
    {
        /// <summary>
        /// Inserts one row (values as parameters); columns not named get an empty value of their
        /// type (0, "", now). Returns the new id.
        /// </summary>
        public static int Zeile(database db, string sTabelle, params object[] nameWert)
        {
            Dictionary<string, object> werte = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < nameWert.Length; i += 2)
                werte[(string)nameWert[i]] = nameWert[i + 1];
            List<dbfield> felder = new List<dbfield>();
            foreach (DataColumn c in db.dsSelectSQL("select * from " + sTabelle + " where 1=0").Tables[0].Columns)
            {
                if (c.ColumnName.Equals("id", StringComparison.OrdinalIgnoreCase))
                    continue;
                object wert;
                if (!werte.TryGetValue(c.ColumnName, out wert))
                    wert = c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? (object)DateTime.Now
                        : c.DataType == typeof(byte[]) ? new byte[0] : c.DataType == typeof(bool) ? (object)false
                        : Convert.ChangeType(0, c.DataType);
                SqlDbType t = c.DataType == typeof(string) ? SqlDbType.VarChar : c.DataType == typeof(DateTime) ? SqlDbType.DateTime
                    : c.DataType == typeof(double) ? SqlDbType.Float : c.DataType == typeof(byte[]) ? SqlDbType.VarBinary
                    : c.DataType == typeof(bool) ? SqlDbType.Bit : c.DataType == typeof(decimal) ? SqlDbType.Decimal
                    : c.DataType == typeof(long) ? SqlDbType.BigInt : c.DataType == typeof(short) ? SqlDbType.SmallInt : SqlDbType.Int;
                felder.Add(new dbfield(c.ColumnName, wert, t));
            }
            if (!db.insertWithParameters(sTabelle, felder.ToArray()))
                throw new InvalidOperationException(sTabelle + ": " + db.getLastError());
            return db.getLastInsertedid();
        }

        /// <summary>
        /// Runs aktion; every message box shown meanwhile is noted and answered Yes/OK, a file
        /// dialog gets sDatei as its file name and is confirmed. Returns the message box texts.
        /// </summary>
        public static List<string> Dialoge(Action aktion, string sDatei = null)
        {
            // Mono's file dialog starts from what earlier runs left in ~/.mono/mwf_config (last folder,
            // recent names); a last folder gone since then leaves it hanging. Forget both.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("RemoveClass").Invoke(null, new object[] { "FileDialog" });
            List<string> texte = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(offeneFormen()))
                {
                    if (!f.Visible || !f.Modal)
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texte.Add((string)Feld(f, "msgbox_text"));
                        MessageBoxButtons b = (MessageBoxButtons)Feld(f, "msgbox_buttons");
                        f.DialogResult = b == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (Feld(f, "owner") is FileDialog fd && sDatei != null)
                    {
                        ((ComboBox)Feld(fd, "fileNameComboBox")).Text = sDatei;
                        ((Button)Feld(fd, "openSaveButton")).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                aktion();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texte;
        }

        private static IEnumerable<Form> offeneFormen()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }
    }
}
