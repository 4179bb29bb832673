/*
 * Lets the user pick a payment account in a small dialog, and holds the shared base for payment
 * list rows. The constructor fills the combo box with the accounts of group Zahlungskonto and sets
 * an initial choice from the cash-payment constant. The OK click copies the chosen account id into
 * a public field and closes the form, so the caller reads that field once the dialog returns.
 * ZahlungViewBaseItem keeps the display strings and ids that the cash-book and invoice items fill
 * in, and leaves Name and Type to them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class ZahlungsartErfassen : Form
    {
        private database m_db;
        private KontenBean m_kb;

        /// <summary>
        /// Holds the chosen account id; it stays 0 until OK is pressed with an item selected.
        /// </summary>
        public int m_dSelectedZahlungskonto;

        public ZahlungsartErfassen(database db)
        {
            InitializeComponent();

            m_db = db;
            m_kb = new KontenBean(m_db);
            // Runs after InitializeComponent and after m_kb is set, because filling uses both the
            // combo box and the account bean.
            fillZahlarten();
        }

        private void fillZahlarten()
        {
            // Clearing first keeps a repeated fill from listing accounts twice.
            cbZahlart.Items.Clear();
            List<KontenStruct> kontenList = m_kb.getKonten("Zahlungskonto");
            if (kontenList == null || kontenList.Count == 0)
            {
                MessageBox.Show("Es wurde noch kein Konto als Zahlungskonto festgelegt. Legen Sie unter Konten mind. ein Konto mit Kontengruppe Zahlungskonto an!", "Kein Zahlungskonto", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // With no payment account the combo box stays empty, so a later OK click finds no
                // selected item.
                return;
            }
            foreach (KontenStruct struc in kontenList)
            {
                cbZahlart.Items.Add(new ComboValue(struc.Bezeichnung, struc.KontoId));
            }
            // Hands the combo box and the cash-payment constant to Util.selectComboBoxValue to set
            // the initial choice.
            Util.selectComboBoxValue(cbZahlart, Constants.KONTO_BARZAHLUNG);
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            if (cbZahlart.SelectedItem != null)
            {
                // Each item was added as a ComboValue, so the cast holds; Value is the account's
                // KontoId.
                m_dSelectedZahlungskonto = ((ComboValue)cbZahlart.SelectedItem).Value;
                Close();
            }
            else
            {
                MessageBox.Show("Bitte ein Zahlungsmittel auswählen!", "Keine Zahlungsmittel gewählt", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

    }

    /// <summary>
    /// Base row for the payment view: cash-book and invoice items fill these string columns and
    /// ids, and each subclass supplies Name and Type itself, with Type returning the subclass's own
    /// name.
    /// </summary>
    public abstract class ZahlungViewBaseItem
    {
        /// <summary>
        /// Defaults are id 0, empty strings for every text column, Lastchange at DateTime.MinValue
        /// and no parent, so unset columns display as blanks.
        /// </summary>
        private int _kassbuchid = 0;
        private string _rbetrag = "";
        private string _zbetrag1 = "";
        private string _zbetrag2 = "";
        private string _zbetrag3 = "";
        private string _rabatt = "";
        private string _zahlart1 = "";
        private string _zahlart2 = "";
        private string _zahlart3 = "";
        private DateTime _lastchange = DateTime.MinValue;
        private ZahlungViewBaseItem _parent = null;

        public abstract String Name { get; set; }

        public abstract String Type { get; set; }

        public int KassbuchId
        {
            get
            {
                return _kassbuchid;
            }
            set
            {
                _kassbuchid = value;
            }
        }

        public String RBetrag
        {
            get
            {
                return _rbetrag;
            }
            set
            {
                _rbetrag = value;
            }
        }

        public String ZBetrag1
        {
            get
            {
                return _zbetrag1;
            }
            set
            {
                _zbetrag1 = value;
            }
        }

        public String ZBetrag2
        {
            get
            {
                return _zbetrag2;
            }
            set
            {
                _zbetrag2 = value;
            }
        }

        public String ZBetrag3
        {
            get
            {
                return _zbetrag3;
            }
            set
            {
                _zbetrag3 = value;
            }
        }

        public String Rabatt
        {
            get
            {
                return _rabatt;
            }
            set
            {
                _rabatt = value;
            }
        }

        public String Zahlart1
        {
            get
            {
                return _zahlart1;
            }
            set
            {
                _zahlart1 = value;
            }
        }

        public String Zahlart2
        {
            get
            {
                return _zahlart2;
            }
            set
            {
                _zahlart2 = value;
            }
        }

        public String Zahlart3
        {
            get
            {
                return _zahlart3;
            }
            set
            {
                _zahlart3 = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return _lastchange;
            }
            set
            {
                _lastchange = value;
            }
        }

        /// <summary>
        /// Null unless a caller sets it; nothing in this class assigns it.
        /// </summary>
        public ZahlungViewBaseItem Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
    }
}
