// Replacement for the Janus WinForms suite, parts Janus.Windows.GridEX, .EditControls and .Export
// (not the real product): a grid built on DataGridView that binds to DataSource/DataMember
// (DataSet tables, DataViews, BindingSources, lists) and shows its rows; columns come from the
// layout string, else from the data. The exporter writes the rows as an Excel XML spreadsheet.
//
// Layout string (GridEXLayout.LayoutString), one entry per line, all optional:
//   Column=<data member>|<caption>[|hidden][|sum]  a column, in display order; "sum" puts its sum in the total line
//   RowCheckBox=True                           a check box in front of every row (GridEXRow.IsChecked)
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }
    public enum ExportMode { All, AllRows }
    public enum TextAlignment { Empty, Near, Center, Far }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class GridEXColumn
    {
        internal readonly DataGridViewColumn Column;
        internal GridEXColumn(DataGridViewColumn column) { Column = column; }
        public string Caption { get => Column.HeaderText; set => Column.HeaderText = value; }
        public bool Visible { get => Column.Visible; set => Column.Visible = value; }
        internal string DataMember => Column.DataPropertyName;
        internal bool Sum;
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        internal readonly List<GridEXColumn> List = new List<GridEXColumn>();
        public GridEXColumn this[int index] => List[index];
        public int Count => List.Count;
        public IEnumerator<GridEXColumn> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class GridEXTable
    {
        public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();
    }

    public class GridEXRow
    {
        internal GridEXRow(object dataRow, bool isChecked) { DataRow = dataRow; IsChecked = isChecked; }
        /// <summary>The bound item of the row (a DataRowView for tables and views).</summary>
        public object DataRow { get; }
        public bool IsChecked { get; }
    }

    /// <summary>Data grid; CurrentTable.Columns are the data columns in layout order (the check box column is not counted).</summary>
    public class GridEX : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 24
        };
        private readonly Label totals = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
        private DataGridViewCheckBoxColumn checkColumn;
        private object dataSource;
        private string dataMember = "";
        private GridEXLayout layout;
        private InheritableBoolean allowEdit, totalRow;
        private bool initializing;

        public GridEX()
        {
            Controls.Add(grid);
            Controls.Add(totals);
            grid.DataBindingComplete += (s, e) => UpdateTotals();
        }

        public GridEXTable CurrentTable { get; } = new GridEXTable();
        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; Bind(); } }
        public GridEXLayout DesignTimeLayout { get => layout; set { layout = value; BuildColumns(true); } }
        public bool ColumnAutoResize
        {
            get => grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
            set => grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        public InheritableBoolean AllowEdit
        {
            get => allowEdit;
            set { allowEdit = value; ApplyEdit(); }
        }

        /// <summary>With True, a line under the grid shows the row count and the sums of the columns the layout marks "sum".</summary>
        public InheritableBoolean TotalRow { get => totalRow; set { totalRow = value; totals.Visible = value == InheritableBoolean.True; UpdateTotals(); } }

        private void ApplyEdit()
        {
            bool edit = allowEdit != InheritableBoolean.False;
            foreach (GridEXColumn c in CurrentTable.Columns) c.Column.ReadOnly = !edit;
        }

        private void Bind()
        {
            if (initializing) return;
            BuildColumns(false);
            grid.DataSource = BoundList;
        }

        /// <summary>The list the DataSource/DataMember pair names (a DataView for a DataSet table).</summary>
        private object BoundList => dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember);

        private IEnumerable<(string member, string caption, bool visible, bool sum)> LayoutColumns(out bool checkBoxes)
        {
            var cols = new List<(string, string, bool, bool)>();
            checkBoxes = false;
            foreach (string raw in (layout?.LayoutString ?? "").Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
                if (key.Equals("RowCheckBox", StringComparison.OrdinalIgnoreCase)) checkBoxes = val.Equals("True", StringComparison.OrdinalIgnoreCase);
                else if (key.Equals("Column", StringComparison.OrdinalIgnoreCase))
                {
                    var p = new List<string>(val.Split('|'));
                    List<string> flags = p.GetRange(Math.Min(2, p.Count), p.Count - Math.Min(2, p.Count)).ConvertAll(x => x.Trim().ToLowerInvariant());
                    cols.Add((p[0].Trim(), p.Count > 1 ? p[1] : p[0].Trim(), !flags.Contains("hidden"), flags.Contains("sum")));
                }
            }
            return cols;
        }

        /// <summary>Makes the columns from the layout, else from the properties of the bound list's items; keeps captions and visibility of columns that stay.</summary>
        private void BuildColumns(bool force)
        {
            var cols = new List<(string member, string caption, bool visible, bool sum)>(LayoutColumns(out bool checkBoxes));
            if (cols.Count == 0 && dataSource != null)
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(BoundList))
                    cols.Add((pd.Name, pd.DisplayName, true, false));
            var names = new List<string>();
            foreach (var c in cols) names.Add(c.member);
            var old = new List<string>();
            foreach (GridEXColumn c in CurrentTable.Columns) old.Add(c.DataMember);
            if (!force && string.Join("\n", names) == string.Join("\n", old) && (checkColumn != null) == checkBoxes) return;

            var keep = new Dictionary<string, GridEXColumn>();
            foreach (GridEXColumn c in CurrentTable.Columns) keep[c.DataMember] = c;
            grid.Columns.Clear();
            CurrentTable.Columns.List.Clear();
            checkColumn = null;
            if (checkBoxes)
            {
                checkColumn = new DataGridViewCheckBoxColumn { HeaderText = "", Width = 24, Frozen = true };
                grid.Columns.Add(checkColumn);
            }
            foreach (var c in cols)
            {
                var col = new DataGridViewTextBoxColumn { DataPropertyName = c.member, Name = c.member, HeaderText = c.caption, Visible = c.visible, SortMode = DataGridViewColumnSortMode.Automatic };
                if (!force && keep.TryGetValue(c.member, out GridEXColumn was)) { col.HeaderText = was.Caption; col.Visible = was.Visible; }
                grid.Columns.Add(col);
                CurrentTable.Columns.List.Add(new GridEXColumn(col) { Sum = c.sum });
            }
            ApplyEdit();
        }

        /// <summary>Reads the bound data again (new rows, changed values, a changed schema).</summary>
        public void Refetch()
        {
            BuildColumns(false);
            object list = BoundList;
            if (list != null && BindingContext != null && BindingContext[list] is CurrencyManager cm) cm.Refresh();
            grid.Refresh();
            UpdateTotals();
        }

        /// <summary>All data rows of the grid in display order.</summary>
        public GridEXRow[] GetDataRows()
        {
            grid.EndEdit();
            var rows = new List<GridEXRow>();
            foreach (DataGridViewRow r in grid.Rows)
                if (r.DataBoundItem != null)
                    rows.Add(new GridEXRow(r.DataBoundItem, checkColumn != null && r.Cells[checkColumn.Index].Value is bool b && b));
            return rows.ToArray();
        }

        /// <summary>Values of the visible columns, per row (for the exporter).</summary>
        internal object[][] VisibleValues()
        {
            var res = new List<object[]>();
            var cols = new List<DataGridViewColumn>();
            foreach (GridEXColumn c in CurrentTable.Columns) if (c.Visible) cols.Add(c.Column);
            foreach (DataGridViewRow r in grid.Rows)
                if (r.DataBoundItem != null) res.Add(cols.ConvertAll(c => r.Cells[c.Index].Value).ToArray());
            return res.ToArray();
        }

        internal string[] VisibleCaptions()
        {
            var res = new List<string>();
            foreach (GridEXColumn c in CurrentTable.Columns) if (c.Visible) res.Add(c.Caption);
            return res.ToArray();
        }


        private void UpdateTotals()
        {
            if (totalRow != InheritableBoolean.True) return;
            var sb = new StringBuilder("Anzahl: " + GetDataRows().Length);
            foreach (GridEXColumn c in CurrentTable.Columns)
            {
                if (!c.Sum || !c.Visible) continue;
                decimal sum = 0;
                foreach (DataGridViewRow r in grid.Rows)
                {
                    object v = r.DataBoundItem == null ? null : r.Cells[c.Column.Index].Value;
                    if (v != null && !(v is DBNull) && !(v is string)) sum += Convert.ToDecimal(v, CultureInfo.CurrentCulture);
                }
                sb.Append("   " + c.Caption + ": " + sum.ToString("#,##0.##", CultureInfo.CurrentCulture));
            }
            totals.Text = sb.ToString();
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Bind(); }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    /// <summary>
    /// Text box for numbers and masked input. Numeric admits digits, the decimal separator and a
    /// minus sign; a mask such as "##0,00" gives the number of decimals the value is shown with.
    /// </summary>
    public class MaskedEditBox : TextBox
    {
        private TextAlignment alignment;
        /// <summary>
        /// The stub applies Mask only when Numeric is true: Decimals reads from it how many digits
        /// may follow the separator and how OnLeave formats the value. With Numeric false, any
        /// character can be typed, unlike the real MaskedEditBox, which limits input to the mask.
        /// </summary>
        public string Mask { get; set; }
        public bool Numeric { get; set; }
        public TextAlignment TextAlignment
        {
            get => alignment;
            set { alignment = value; TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!Numeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (e.KeyChar.ToString() == sep && !Text.Contains(sep) && Decimals > 0) return;
            if (e.KeyChar == '-' && SelectionStart == 0 && !Text.Contains("-")) return;
            e.Handled = true;
        }

        private int Decimals
        {
            get
            {
                if (string.IsNullOrEmpty(Mask)) return 99;
                int i = Mask.LastIndexOfAny(new[] { ',', '.' });
                return i < 0 ? 0 : Mask.Length - i - 1;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Numeric && !string.IsNullOrEmpty(Mask) && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d))
                Text = d.ToString("F" + Decimals, CultureInfo.CurrentCulture);
            base.OnLeave(e);
        }
    }
}

namespace Janus.Windows.GridEX.Export
{
    /// <summary>Writes the grid's rows (visible columns) as an Excel 2003 XML spreadsheet.</summary>
    public class GridEXExporter : Component
    {
        public GridEXExporter() { }
        public GridEXExporter(IContainer container) { container?.Add(this); }

        public GridEX GridEX { get; set; }
        public ExportMode ExportMode { get; set; }
        public string SheetName { get; set; } = "Sheet1";
        public bool IncludeHeaders { get; set; } = true;
        /// <summary>
        /// The stub stores IncludeChildTables but Export never reads it, so only the grid's own
        /// rows are written; the real exporter adds the rows of child tables when this is set.
        /// </summary>
        public bool IncludeChildTables { get; set; }
        public bool IncludeCollapsedRows { get; set; }
        /// <summary>
        /// The stub ignores IncludeFormatStyle: cells carry no fonts or colors, and only DateTime
        /// values get the one short-date style. The real exporter writes the grid's format styles
        /// to the sheet when this is set.
        /// </summary>
        public bool IncludeFormatStyle { get; set; }
        public bool IncludeExcelProcessingInstruction { get; set; }

        public void Export(Stream stream)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                if (IncludeExcelProcessingInstruction) w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("Styles", ss);
                w.WriteStartElement("Style", ss);
                w.WriteAttributeString("ID", ss, "d");
                w.WriteStartElement("NumberFormat", ss);
                w.WriteAttributeString("Format", ss, "Short Date");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, string.IsNullOrEmpty(SheetName) ? "Sheet1" : SheetName.Length > 31 ? SheetName.Substring(0, 31) : SheetName);
                w.WriteStartElement("Table", ss);
                if (IncludeHeaders) WriteRow(w, ss, GridEX.VisibleCaptions());
                foreach (object[] row in GridEX.VisibleValues()) WriteRow(w, ss, row);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            stream.Flush();
        }

        private static void WriteRow(XmlWriter w, string ss, object[] values)
        {
            w.WriteStartElement("Row", ss);
            foreach (object v in values)
            {
                bool number = v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
                bool date = v is DateTime;
                w.WriteStartElement("Cell", ss);
                if (date) w.WriteAttributeString("StyleID", ss, "d");
                w.WriteStartElement("Data", ss);
                w.WriteAttributeString("Type", ss, number ? "Number" : date ? "DateTime" : "String");
                w.WriteString(v == null || v is DBNull ? "" : number ? Convert.ToString(v, CultureInfo.InvariantCulture)
                    : date ? ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.CurrentCulture));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
