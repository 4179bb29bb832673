/*
 * Holds the rows of the occupancy and event plan in a hand-built typed DataSet with a single
 * table. The DataSet constructor creates DataTable1, which defines its columns in a fixed order
 * and keeps references to eight of them. Its row factory overrides make each new row a
 * DataTable1Row, whose properties read those eight columns through the stored references. The
 * adapter class in the second namespace carries only a ClearBeforeFill flag.
 */
using System;
using System.Data;

namespace myAccomodation
{
    /// <summary>
    /// Typisiertes DataSet des Belegungs- und Eventplans: DataTable1 hat die Spalten, die das SQL
    /// von Belegungsplan.aktualisiereTerminplan und Eventplan liefert.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class belegungsplanDataSet : DataSet
    {
        private DataTable1DataTable tableDataTable1;

        public belegungsplanDataSet()
        {
            this.DataSetName = "belegungsplanDataSet";
            // The table is created and added to Tables once here, so the DataTable1 property
            // always returns this same instance.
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
            /// <summary>
            /// These eight columns are kept as fields because DataTable1Row exposes exactly them as
            /// typed properties; the other columns are defined below but have no typed accessor.
            /// </summary>
            internal DataColumn idColumn, pidColumn, bezeichnungColumn, buchungskanalColumn, reservierungColumn, checkedinColumn, checkedoutColumn, nichtumbuchenColumn;

            public DataTable1DataTable()
            {
                this.TableName = "DataTable1";
                // Columns are added in this order, so a positional fill such as an ItemArray
                // assignment must follow it: index 0 is id, 1 is pid, 2 is mandantid, and so on.
                idColumn = Columns.Add("id", typeof(string));
                pidColumn = Columns.Add("pid", typeof(int));
                Columns.Add("mandantid", typeof(int));
                Columns.Add("von", typeof(DateTime));
                Columns.Add("bis", typeof(DateTime));
                Columns.Add("info", typeof(string));
                buchungskanalColumn = Columns.Add("buchungskanal", typeof(int));
                Columns.Add("nummer", typeof(string));
                bezeichnungColumn = Columns.Add("bezeichnung", typeof(string));
                Columns.Add("zinr", typeof(string));
                reservierungColumn = Columns.Add("reservierung", typeof(int));
                checkedinColumn = Columns.Add("checkedin", typeof(int));
                checkedoutColumn = Columns.Add("checkedout", typeof(int));
                Columns.Add("abgerechnet", typeof(int));
                Columns.Add("reiseveranstalterid", typeof(int));
                nichtumbuchenColumn = Columns.Add("nichtumbuchen", typeof(int));
                Columns.Add("heuteAbreise", typeof(string));
                Columns.Add("heuteAnreise", typeof(string));
                Columns.Add("morgenAbreise", typeof(string));
                Columns.Add("morgenAnreise", typeof(string));
                Columns.Add("geleistanzahlung", typeof(double));
                Columns.Add("mp", typeof(int));
                Columns.Add("marker", typeof(int));
            }

            /// <summary>
            /// Together with GetRowType this makes NewRow and table loads create DataTable1Row
            /// instances; without both overrides rows would be plain DataRow objects without the
            /// typed properties.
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

        public partial class DataTable1Row : DataRow
        {
            private DataTable1DataTable tableDataTable1;

            internal DataTable1Row(DataRowBuilder rb) : base(rb)
            {
                // The owning table is cached once so each property can index by DataColumn instead
                // of by name; the cast holds for rows built by
                // DataTable1DataTable.NewRowFromBuilder.
                this.tableDataTable1 = (DataTable1DataTable)this.Table;
            }

            /// <summary>
            /// Each getter unboxes the stored value directly, so a DBNull in that column throws
            /// InvalidCastException rather than yielding null or 0; for example, a row whose pid
            /// came back NULL fails when pid is read.
            /// </summary>
            public string id { get { return (string)this[tableDataTable1.idColumn]; } }
            public int pid { get { return (int)this[tableDataTable1.pidColumn]; } }
            public string bezeichnung { get { return (string)this[tableDataTable1.bezeichnungColumn]; } }
            public int buchungskanal { get { return (int)this[tableDataTable1.buchungskanalColumn]; } }
            public int reservierung { get { return (int)this[tableDataTable1.reservierungColumn]; } }
            public int checkedin { get { return (int)this[tableDataTable1.checkedinColumn]; } }
            public int checkedout { get { return (int)this[tableDataTable1.checkedoutColumn]; } }
            public int nichtumbuchen { get { return (int)this[tableDataTable1.nichtumbuchenColumn]; } }
        }
    }
}

namespace myAccomodation.belegungsplanDataSetTableAdapters
{
    /// <summary>
    /// TableAdapter des Designers; gefüllt wird DataTable1 von den Fenstern selbst.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DataTable1TableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// The adapter holds only this flag and has no fill logic of its own.
        /// </summary>
        public bool ClearBeforeFill { get; set; }
    }
}
