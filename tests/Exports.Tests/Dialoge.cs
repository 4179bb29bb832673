using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static TestShared.Felder;

// The forms share the process-wide WinForms state; one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Exports.Tests
{
    /// <summary>
    /// Test helper: runs a job that opens modal windows (message boxes, file dialogs) and
    /// answers them the way a user would, from a timer inside their modal loop.
    /// </summary>
    static class Dialoge
    {
        /// <summary>
        /// Runs aktion; every message box shown meanwhile is noted and answered with
        /// antwort(text) (default OK/Yes); a file dialog gets sDatei as its file name and is
        /// confirmed; any other modal form is handed once to formular. Returns the texts of the
        /// message boxes in order.
        /// </summary>
        public static List<string> Ausfuehren(Action aktion, string sDatei = null, Func<string, DialogResult> antwort = null, Action<Form> formular = null)
        {
            // Mono's file dialog starts from what earlier runs left in ~/.mono/mwf_config (last folder,
            // recent names); a last folder gone since then leaves it hanging. Forget both.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("RemoveClass").Invoke(null, new object[] { "FileDialog" });
            List<string> texte = new List<string>();
            HashSet<Form> beantwortet = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(EnumerateOpenForms()))
                {
                    if (!f.Visible || !f.Modal || !beantwortet.Add(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        string text = (string)Feld(f, "msgbox_text");
                        texte.Add(text);
                        MessageBoxButtons buttons = (MessageBoxButtons)Feld(f, "msgbox_buttons");
                        DialogResult dr = antwort != null ? antwort(text)
                            : (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK);
                        f.DialogResult = dr;
                    }
                    else if (formular != null && !(f.GetType().Namespace ?? "").StartsWith("System.Windows.Forms"))
                        formular(f);
                }
                foreach (FileDialog fd in m_offeneDateidialoge)
                {
                    ComboBox cb = (ComboBox)Feld(fd, "fileNameComboBox");
                    Button ok = (Button)Feld(fd, "openSaveButton");
                    if (cb != null && ok != null && ok.FindForm() != null && ok.FindForm().Visible && sDatei != null)
                    {
                        cb.Text = sDatei;
                        ok.PerformClick();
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
                m_offeneDateidialoge.Clear();
            }
            return texte;
        }

        static readonly List<FileDialog> m_offeneDateidialoge = new List<FileDialog>();

        /// <summary>Announces a form's file dialog (private field sFeld) to be answered.</summary>
        public static void Dateidialog(Form form, string sFeld)
        {
            m_offeneDateidialoge.Add((FileDialog)Feld(form, sFeld));
        }

        static IEnumerable<Form> EnumerateOpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        /// <summary>Clicks a tool strip button or button of the form, as the user does.</summary>
        public static void Klick(Form form, string sFeld)
        {
            object o = Feld(form, sFeld);
            if (o is ToolStripItem tsi)
                tsi.PerformClick();
            else
                ((Button)o).PerformClick();
        }
    }
}
