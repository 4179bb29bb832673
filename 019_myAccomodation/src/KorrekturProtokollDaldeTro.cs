/*
 * Shows the rows of table tmp_KorrekturDaldeTro, sorted by invoice year and number, in a list with
 * one line per stored row. The list is filled once, when the dialog is built.
 */
using System;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Zeigt das Protokoll des Korrekturlaufs (Tabelle tmp_KorrekturDaldeTro, geschrieben von
    /// MainForm.btnKorrekturLaufDaldeTro_Click): je korrigierte Rechnung eine Zeile.
    /// </summary>
    public partial class KorrekturProtokollDaldeTro : Form
    {
        private database m_db;

        public KorrekturProtokollDaldeTro(MainForm f, database db)
        {
            InitializeComponent();
            m_db = db;
            fillListe();
        }

        private void fillListe()
        {
            lvProtokoll.Items.Clear();
            // The columns are read by name below, so the select must return rechjahr, rechnr,
            // rechkopfid, rechposid and buchpospreisdetailid.
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select * from tmp_KorrekturDaldeTro order by rechjahr, rechnr"));
            if (fdh.check())
            {
                // The loop body reads the current row before next() is called, so it runs only
                // after check() succeeds; an empty result leaves the list empty.
                do
                {
                    ListViewItem lvi = new ListViewItem(fdh.get("rechjahr").ToString());
                    lvi.SubItems.Add(fdh.get("rechnr").ToString());
                    lvi.SubItems.Add(fdh.get("rechkopfid").ToString());
                    lvi.SubItems.Add(fdh.get("rechposid").ToString());
                    // The order of subitems must match the column headers, and
                    // buchpospreisdetailid fills the Preisdetail-Id column.
                    lvi.SubItems.Add(fdh.get("buchpospreisdetailid").ToString());
                    lvProtokoll.Items.Add(lvi);
                } while (fdh.next());
            }
        }
    }
}
