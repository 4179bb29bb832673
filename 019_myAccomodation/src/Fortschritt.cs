/*
 * Collects, in one grouped query, every guest with a checked-out stay together with the earliest
 * arrival of their stays. It then sets each guest's flag with that date, advances the progress bar
 * and closes the form at the end. run works synchronously, so the Refresh after each guest is what
 * repaints the bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Service › Gast-Kennzeichen setzen: setzt bei allen Gästen abgereister Belegungen das
    /// Gastkennzeichen, wie es der Check-Out im Belegungsplan tut (GastSeit = erste Anreise), und
    /// zeigt dabei den Fortschritt.
    /// </summary>
    public partial class Fortschritt : Form
    {
        private database m_db;

        public Fortschritt(database db)
        {
            InitializeComponent();
            m_db = db;
        }

        public void run()
        {
            List<KeyValuePair<int, DateTime>> gaeste = new List<KeyValuePair<int, DateTime>>();
            FormDataHandler fdh = new FormDataHandler(m_db.dtrSelectSQL("select bu.gastid, min(b.von) as von from belegungen b join buchungpos bp on bp.belegungid = b.id join buchungen bu on bu.id = bp.buchungid where b.checkedout = 1 and bu.gastid > 0 group by bu.gastid"));
            if (fdh.check())
            {
                do
                {
                    gaeste.Add(new KeyValuePair<int, DateTime>((int)fdh.get("gastid"), (DateTime)fdh.get("von")));
                } while (fdh.next());
            }

            // Maximum equals the guest count, so Value ends exactly at Maximum. With no guests the
            // loop is skipped and the form closes at once.
            progressBar1.Maximum = gaeste.Count;
            GastdatenBean gaesteBean = new GastdatenBean(m_db);
            foreach (KeyValuePair<int, DateTime> gast in gaeste)
            {
                gaesteBean.setGastFlag(gast.Key, gast.Value);
                progressBar1.Value++;
                lblText.Text = string.Format("Gast {0} von {1}", progressBar1.Value, gaeste.Count);
                Refresh();
            }
            Close();
        }
    }
}
