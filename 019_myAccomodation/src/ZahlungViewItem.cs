/*
 * Adapts one cash-book entry to the row shape of ZahlungViewBaseItem: the constructor copies its
 * id, turns the invoice, payment and discount amounts into two-decimal strings and looks up the
 * names of up to three payment accounts through the database. Name is rebuilt from the entry's
 * last change on every read, while the other display strings are fixed when the item is built.
 */
using System;
using System.Drawing;

namespace myAccomodation
{
    public class ZahlungViewItem : ZahlungViewBaseItem
    {
        private KassenbuchStruct m_kbs;
        private Image icon;

        public ZahlungViewItem(KassenbuchStruct kbs, Image img, database db)
        {
            m_kbs = kbs;
            icon = img;
            KassbuchId = m_kbs.Id;
            RBetrag = string.Format("{0:0.00}", m_kbs.Rechnungsbetrag);
            Zahlart1 = KontenBean.getKontenbezeichnung(m_kbs.Zahlkonto, db);
            Zahlart2 = KontenBean.getKontenbezeichnung(m_kbs.Zahlkonto2, db);
            Zahlart3 = KontenBean.getKontenbezeichnung(m_kbs.Zahlkonto3, db);
            ZBetrag1 = string.Format("{0:0.00}", m_kbs.Zahlbetrag);
            ZBetrag2 = string.Format("{0:0.00}", m_kbs.Zahlbetrag2);
            ZBetrag3 = string.Format("{0:0.00}", m_kbs.Zahlbetrag3);
            // A discount of zero or below shows as "---"; a value of 12.5 shows as 12.50, written
            // with the current culture's decimal separator.
            if (m_kbs.Rabatt > 0)
            {
                Rabatt = string.Format("{0:0.00}", m_kbs.Rabatt);
            }
            else
            {
                Rabatt = "---";
            }
        }

        public override string Type
        {
            get
            {
                return "ZahlungViewItem";
            }

            set
            {
            }
        }

        public override string Name
        {
            get
            {
                return String.Format("{0} {1}", m_kbs.Lastchange.ToShortDateString(), m_kbs.Lastchange.ToLongTimeString());
            }

            set
            {
            }
        }

        public KassenbuchStruct KBSDaten
        {
            get
            {
                return m_kbs;
            }

            // Replacing the entry changes Name at once, but the amount and account strings keep
            // the values set in the constructor.
            set
            {
                m_kbs = value;
            }
        }
    }
}
