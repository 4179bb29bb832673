/*
 * Pairs a display text with one payload for list controls. ToString returns the text, which
 * Windows Forms list controls such as ComboBox show when no display member is set. Each
 * constructor stores the text and exactly one typed payload (int, object, string, bool, chart
 * type, string array or Hashtable), and the other fields keep their defaults, so a reader must use
 * the accessor that matches the constructor called. The string-array, Hashtable, object and
 * chart-type payloads are public fields; the chart type has no property.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections;

namespace myAccomodation
{
    public class ComboValue
    {
        private string                              m_bez;
        private int                                 m_value;
        private string                              m_svalue;
        private bool                                m_bvalue;
        public string[]                             m_smulti;
        public SeriesChartType                      m_ctvalue;
        public Hashtable                            m_htData;
        public Object                               o_value;

        /// <summary>
        /// Example: new ComboValue("Yes", 1) shows Yes and gives Value 1, while sValue stays null
        /// and bValue false.
        /// </summary>
        public ComboValue(string bez, int value)
        {
            m_bez       = bez;
            m_value     = value;
        }

        public ComboValue(string bez, Object value)
        {
            m_bez       = bez;
            o_value      = value;
        }

        public ComboValue(string bez, string value)
        {
            m_bez       = bez;
            m_svalue    = value;
        }

        public ComboValue(string bez, bool value)
        {
            m_bez       = bez;
            m_bvalue    = value;
        }

        public ComboValue(string bez, SeriesChartType value)
        {
            m_bez      = bez;
            m_ctvalue   = value;
        }

        public ComboValue(string bez, string[] value)
        {
            m_bez       = bez;
            m_smulti    = value;
        }

        public ComboValue(string bez, Hashtable value)
        {
            m_bez       = bez;
            m_htData    = value;
        }

        public string Bezeichnung
        {
            get { return m_bez; }
            set { m_bez = value; }
        }

        public override string ToString()
        {
            return m_bez;
        }

        public int Value 
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public Object oValue
        {
            get { return o_value; }
            set { o_value = value; }
        }

        public string sValue
        {
            get { return m_svalue; }
            set { m_svalue = value; }
        }

        public bool bValue
        {
            get { return m_bvalue; }
            set { m_bvalue = value; }
        }

        public string[] sMulti
        {
            get { return m_smulti; }
            set { m_smulti = value; }
        }

        public Hashtable htValue
        {
            get { return m_htData; }
            set { m_htData = value; }
        }

    }
}
