/*
 * Adapts one invoice header to the same row shape as cash-book entries, reusing the payment
 * columns for the recipient: Zahlart1 holds the first name, ZBetrag1 the last name and Zahlart2
 * the place, with the gross amount in RBetrag.
 */
using System;
using System.Drawing;

namespace myAccomodation
{
    public class ZahlungViewRechnungItem : ZahlungViewBaseItem
    {

        private RechkopfStruct m_rks;
        private Image icon;


        public ZahlungViewRechnungItem(RechkopfStruct rks, Image img, database db)
        {
            m_rks = rks;
            icon = img;
            Name = string.Format("{1}-{2}/{0}", m_rks.Rechjahr, m_rks.Rechnr, m_rks.Ausfertigung);
            RBetrag = string.Format("{0:0.00}", m_rks.Bruttobetrag);
            Zahlart1 = m_rks.Vorname;
            ZBetrag1 = m_rks.Nachname;
            Zahlart2 = m_rks.Ort;
        }

        public override string Type
        {
            get
            {
                return "ZahlungViewRechnungItem";
            }

            set
            { }
        }

        public override string Name
        {
            get
            {
                // Number, copy and year in that order, so Rechnr 17, Ausfertigung 2 and Rechjahr 5
                // give 17-2/5; the setter discards any value.
                return String.Format("{1}-{2}/{0}", m_rks.Rechjahr, m_rks.Rechnr, m_rks.Ausfertigung);
            }

            set
            { }
        }

        public RechkopfStruct RKSDaten
        {
            get
            {
                return m_rks;
            }
            set
            {
                m_rks = value;
            }
        }
    }
}
