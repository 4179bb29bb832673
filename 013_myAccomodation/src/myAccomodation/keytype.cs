/*
 * Pairs a key field name with a key value held as text; the int setter formats a number into that
 * text, and getKeySQLValue returns it with single quotes doubled.
 */
namespace myAccomodation
{
    /// <summary>
    /// Interne Datenklasse
    /// </summary>
    public class keytype
    {
        /// <summary>
        /// Name der Schlüssel-Tabelle
        /// </summary>
        private string m_sKeyField;
        /// <summary>
        /// Gültige Primärschlüssel
        /// </summary>
        private string m_sKeyValue;
        #region Konstruktor
        public keytype()
        {
        }
        public keytype(string sKeyField, string sKeyValue)
        {
            m_sKeyField = sKeyField;
            m_sKeyValue = sKeyValue;
        }
        #endregion konstruktor

        #region getter and setter
        public string getKeyField()
        {
            return this.m_sKeyField;
        }
        /// <summary>
        /// Returns an empty string for a null value, where getKeyValue returns null; for example
        /// a'b gives a''b.
        /// </summary>
        public string getKeySQLValue()
        {
            if (m_sKeyValue != null)
            {
                return (m_sKeyValue.Replace("'", "''"));
            }
            else
                return ("");
        }
        public string getKeyValue()
        {
            return this.m_sKeyValue;
        }
        public void setKeyField(string sKeyField)
        {
            m_sKeyField = sKeyField;
        }
        public void setKeyValue(string sKeyValue)
        {
            m_sKeyValue = sKeyValue;
        }
        /// <summary>
        /// Composite formatting turns 42 into "42" and -7 into "-7".
        /// </summary>
        public void setKeyValue(int dKeyValue)
        {
            m_sKeyValue = string.Format("{0}", dKeyValue);
        }
        #endregion // getter and setter
    }
}
