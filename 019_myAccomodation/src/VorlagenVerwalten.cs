using System;
using System.IO;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Lists the templates in the template folder of the data path (MainForm.VorlagenVerzeichnis)
    /// and opens the chosen one in the VorlagenEditor.
    /// </summary>
    public partial class VorlagenVerwalten : Form
    {
        private MainForm m_f;
        private database m_db;

        public VorlagenVerwalten(MainForm f, database db)
        {
            InitializeComponent();

            m_f = f;
            m_db = db;

            fillVorlagen();
        }

        /// <summary>
        /// Lists the Word templates (.dotx and .dot) of the template folder, the full path in the
        /// Tag.
        /// </summary>
        public void fillVorlagen()
        {
            lvVorlagen.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(m_f.VorlagenVerzeichnis);
            if (!di.Exists)
                return;
            foreach (FileInfo fi in di.GetFiles())
            {
                if (fi.Extension.Equals(".dotx") || fi.Extension.Equals(".dot"))
                {
                    ListViewItem lvi = new ListViewItem(fi.Name);
                    lvi.Tag = fi.FullName;
                    lvi.SubItems.Add(fi.LastWriteTime.ToString("g"));
                    lvVorlagen.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Opens the selected template in its own editor window; the list is read again when the
        /// editor closes, so templates saved under a new name show up.
        /// </summary>
        public VorlagenEditor oeffneVorlage()
        {
            if (lvVorlagen.SelectedItems.Count == 0)
                return null;

            VorlagenEditor ve = new VorlagenEditor(m_db);
            ve.DefaultPath = m_f.VorlagenVerzeichnis;
            ve.FormClosed += delegate { fillVorlagen(); };
            ve.Show();
            ve.LoadWordFile((string)lvVorlagen.SelectedItems[0].Tag);
            return ve;
        }

        private void tsbtnBearbeiten_Click(object sender, EventArgs e)
        {
            oeffneVorlage();
        }

        private void lvVorlagen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            oeffneVorlage();
        }

        private void tsbtnAktualisieren_Click(object sender, EventArgs e)
        {
            fillVorlagen();
        }

        private void VorlagenVerwalten_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_f.removeFromFensterliste((ToolStripItem)this.Tag);
        }
    }
}
