/*
 * Holds one column as a name, a value and an SqlDbType, set through the constructors or the
 * setters, as FormDataHandler does for each column. setValue turns doubles into two-decimal
 * strings with a dot, and getSQLValue returns the value as text with single quotes doubled, the
 * form needed inside a quoted SQL literal.
 */
namespace myAccomodation
{
    /// <summary>
    /// Datenklasse
    /// </summary>
    public class dbfield
    {
        /// <summary>
        /// Fieldname
        /// </summary>
        private string m_sField;
        /// <summary>
        /// Attributwert
        /// </summary>
        private object m_oData;

        /// <summary>
        /// Datentyp
        /// </summary>
        private System.Data.SqlDbType m_type;

        #region Konstruktor
        public dbfield()
        {
            m_sField = "";
            m_type = System.Data.SqlDbType.VarChar;
            m_oData = new object();
        }
        /// <summary>
        /// Leaves m_type at the enum's zero value, SqlDbType.BigInt, unlike the parameterless
        /// constructor's VarChar.
        /// </summary>
        public dbfield(string sField, object oValue)
        {
            m_sField = sField;
            m_oData = oValue;
        }
        public dbfield(string sField, object oValue, System.Data.SqlDbType type)
        {
            m_sField = sField;
            m_oData = oValue;
            m_type = type;
        }
        #endregion konstruktor

        #region getter and setter
        public void setFieldname(string sValue)
        {
            m_sField = sValue;
        }
        /// <summary>
        /// A null argument is ignored and the old value kept. Doubles become strings: 3.456 gives
        /// "3.46", a comma culture's "3,46" is turned into "3.46", and NaN gives "0.00".
        /// </summary>
        public void setValue(object oValue)
        {
            if (oValue != null)
            {
                if (oValue.GetType().ToString().Equals("System.Double"))
                {
                    if (oValue.ToString().Equals("NaN"))
                        m_oData = string.Format("{0:0.00}", 0).Replace(",", ".");
                    else
                        m_oData = string.Format("{0:0.00}", oValue).Replace(",", ".");
                }
                else
                    m_oData = oValue;
            }
        }
        public void setType(System.Data.SqlDbType t)
        {
            m_type = t;
        }
        public string getFieldname()
        {
            return m_sField;
        }
        public string getTypeAsString()
        {
            return m_type.ToString();
        }
        public System.Data.SqlDbType getType()
        {
            return m_type;
        }
        public object getValue()
        {
            if (m_oData != System.DBNull.Value)
                return m_oData;
            else
                return null;
        }
        /// <summary>
        /// Uses ToString with each ' doubled, so it's becomes it''s; null stays null, and DBNull
        /// gives its empty ToString.
        /// </summary>
        public object getSQLValue()
        {
            if (m_oData != null)
            {
                return m_oData.ToString().Replace("'", "''");
            }
            else
                return null;
        }
        #endregion
    }
}
