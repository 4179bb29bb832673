/*
 * A typed DataSet with one table, DataTable1, whose 37 columns are created in the table's
 * constructor and whose rows are built as DataTable1Row. The DataSet constructor creates that
 * table and adds it to Tables, so the DataTable1 property and Tables["DataTable1"] return the same
 * instance. Rows expose seven text columns as properties; all other columns are reached through
 * the row indexer.
 */
using System;
using System.Data;

namespace myAccomodation
{
    /// <summary>
    /// Typisiertes DataSet der Adressselektion: DataTable1 hat die Spalten, die das SQL von
    /// AdressenSelektieren.refreshData liefert.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class AdressSelektionDataSet : DataSet
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so the property always returns the table
        /// held in Tables.
        /// </summary>
        private DataTable1DataTable tableDataTable1;

        public AdressSelektionDataSet()
        {
            this.DataSetName = "AdressSelektionDataSet";
            this.tableDataTable1 = new DataTable1DataTable();
            this.Tables.Add(this.tableDataTable1);
        }

        public DataTable1DataTable DataTable1
        {
            get { return this.tableDataTable1; }
        }

        [Serializable]
        public partial class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable()
            {
                this.TableName = "DataTable1";
                // The name arrays fix both the names and the order of the columns; a name repeated
                // anywhere in this constructor would make Columns.Add throw a
                // DuplicateNameException.
                foreach (string s in new string[] { "firma", "vorname", "nachname", "strasse", "plz", "ort", "AnredeBez", "briefanrede", "Deutsch", "beruf", "WerbeSourceBez", "konfession", "kfzkennzeichen", "passnummer", "stammzimmer", "bemerkung", "notizintern", "iban", "bic", "bank" })
                    Columns.Add(s, typeof(string));
                Columns.Add("buchungssperre", typeof(bool));
                Columns.Add("buchungssperreSeit", typeof(DateTime));
                foreach (string s in new string[] { "telefon", "telefonalt", "mobil", "telefax", "email", "facebook", "twitter", "instagram" })
                    Columns.Add(s, typeof(string));
                Columns.Add("gast", typeof(bool));
                Columns.Add("gastSeit", typeof(DateTime));
                Columns.Add("website", typeof(string));
                Columns.Add("geschlecht", typeof(string));
                // personenanrede, istumsatz and anzaufenthalte have no typed row property, so
                // callers read them through the indexer and cast to int or double themselves.
                Columns.Add("personenanrede", typeof(int));
                Columns.Add("istumsatz", typeof(double));
                Columns.Add("anzaufenthalte", typeof(int));
            }

            /// <summary>
            /// Together with GetRowType, this makes NewRow() and every row the table creates a
            /// DataTable1Row, so casting any row of this table to DataTable1Row succeeds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable1Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DataTable1Row);
            }
        }

        /// <summary>
        /// Leere Felder (DBNull) liefern einen leeren Text.
        /// </summary>
        public partial class DataTable1Row : DataRow
        {
            internal DataTable1Row(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// IsNull is checked first because casting DBNull to string would throw
            /// InvalidCastException. For example, a row with nachname DBNull and vorname "Anna"
            /// yields "" and "Anna". A column name that is not in the table throws
            /// ArgumentException.
            /// </summary>
            private string text(string spalte)
            {
                return this.IsNull(spalte) ? "" : (string)this[spalte];
            }

            public string firma { get { return text("firma"); } }
            public string vorname { get { return text("vorname"); } }
            public string nachname { get { return text("nachname"); } }
            public string plz { get { return text("plz"); } }
            public string ort { get { return text("ort"); } }
            public string AnredeBez { get { return text("AnredeBez"); } }
            public string email { get { return text("email"); } }
        }
    }
}
