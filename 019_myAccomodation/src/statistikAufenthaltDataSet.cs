/*
 * Builds a typed DataSet that holds one table, statistikAufenthalt, with thirteen typed columns
 * keyed by id. The constructor creates that table, names it and registers it in Tables, and the
 * statistikAufenthalt property returns that same instance. The adapter class in the second
 * namespace holds only a ClearBeforeFill flag, which defaults to false.
 */
using System;
using System.Data;

namespace myAccomodation
{
    /// <summary>
    /// Typisiertes DataSet der Aufenthaltsstatistik: Tabelle statistikAufenthalt mit den Spalten,
    /// die die Abfrage der Statistik liefert.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class statistikAufenthaltDataSet : System.Data.DataSet
    {
        private statistikAufenthaltDataTable tablestatistikAufenthalt;

        public statistikAufenthaltDataSet()
        {
            this.DataSetName = "statistikAufenthaltDataSet";
            // The table must be added to Tables as well as kept in the field, or DataSet-wide
            // operations such as Clear or WriteXml would not see it.
            this.tablestatistikAufenthalt = new statistikAufenthaltDataTable();
            this.Tables.Add(this.tablestatistikAufenthalt);
        }

        public statistikAufenthaltDataTable statistikAufenthalt
        {
            get { return this.tablestatistikAufenthalt; }
        }

        public partial class statistikAufenthaltDataTable : System.Data.DataTable
        {
            public statistikAufenthaltDataTable()
            {
                this.TableName = "statistikAufenthalt";
                this.Columns.Add("id", typeof(int));
                this.Columns.Add("einheit", typeof(int));
                this.Columns.Add("leistungbezeichnung", typeof(string));
                this.Columns.Add("langform", typeof(string));
                this.Columns.Add("ueb", typeof(int));
                this.Columns.Add("anreisen", typeof(int));
                this.Columns.Add("persanzahl", typeof(int));
                this.Columns.Add("buchanzahl", typeof(int));
                this.Columns.Add("Buchungschannel", typeof(string));
                // Only durchschnittAufenthalt and auslastung are double; every other numeric
                // column is int, so fractional values can't go into them.
                this.Columns.Add("durchschnittAufenthalt", typeof(double));
                this.Columns.Add("auslastung", typeof(double));
                this.Columns.Add("bettenanzahl", typeof(int));
                this.Columns.Add("kapazitaet", typeof(int));
                // Making id the primary key makes the column unique and non-null. Adding a second
                // row with the same id throws a ConstraintException, and Rows.Find(id) can look a
                // row up.
                this.PrimaryKey = new DataColumn[] { this.Columns["id"] };
            }
        }
    }
}

namespace myAccomodation.statistikAufenthaltDataSetTableAdapters
{
    /// <summary>TableAdapter der Tabelle statistikAufenthalt.</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class statistikAufenthaltTableAdapter : System.ComponentModel.Component
    {
        private bool _clearBeforeFill;

        public bool ClearBeforeFill
        {
            get { return this._clearBeforeFill; }
            set { this._clearBeforeFill = value; }
        }
    }
}
