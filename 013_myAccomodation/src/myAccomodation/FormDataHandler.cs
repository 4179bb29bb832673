/*
 * Reads rows from a DataTableReader given at construction: next() advances it, and the two get
 * overloads read the current row, either whole as a dbfield array or one column by name. Every
 * method first checks for a null reader and then returns null or false. A reader starts before its
 * first row, so next() must return true before reading.
 */
using System.Data;

namespace myAccomodation
{
    public class FormDataHandler
    {
        private System.Data.DataTableReader m_dtr;

        public FormDataHandler(System.Data.DataTableReader dtr)
        {
            m_dtr = dtr;
        }

        public bool check()
        {
            if (m_dtr == null)
                return false;
            return true;
        }

        /// <summary>
        /// Returns null for a null reader or on ArgumentException while filling; other exceptions
        /// propagate.
        /// </summary>
        public dbfield[] get()
        {
            dbfield[] m_field = null;
            if (check() == true)
            {
                m_field = new dbfield[m_dtr.FieldCount];
                try
                {
                    for (int count = 0; count < m_dtr.FieldCount; count++)
                    {
                        m_field[count] = new dbfield();
                        m_field[count].setFieldname(m_dtr.GetName(count));
                        m_field[count].setValue(m_dtr.GetValue(count));
                    }
                }
                catch (System.ArgumentException)
                {
                    return null;
                }
            }
            return m_field;
        }

        /// <summary>
        /// Looks the column up twice by name; returns null for DBNull, a missing column or any
        /// exception, so null does not tell these apart.
        /// </summary>
        public object get(string sField)
        {
            if (check() == true)
            {
                try
                {
                    if (m_dtr.GetValue(m_dtr.GetOrdinal(sField)) != System.DBNull.Value)
                    {
                        return m_dtr.GetValue(m_dtr.GetOrdinal(sField));
                    }
                    else
                        return null;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
            else
                return null;
        }

        public bool next()
        {
            if (check() == true)
                return (m_dtr.Read());
            else
                return false;
        }
    }
}
