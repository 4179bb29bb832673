// Replacement for TX Text Control (not the real product): tables and pictures of a TextControl.
// A table is a block of consecutive paragraphs whose cells are separated by TxDoc.CellSep; rows,
// cells and positions are read from the control's current text each time they are asked for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace TXTextControl
{
    public class TableCollection : IEnumerable<Table>
    {
        readonly TextControl tc;
        internal TableCollection(TextControl tc) { this.tc = tc; }

        /// <summary>The tables of a text: for each, its rows as (start position, row text).</summary>
        internal static List<List<(int start, string text)>> Scan(string text)
        {
            var tables = new List<List<(int, string)>>();
            List<(int, string)> cur = null;
            int pos = 0;
            foreach (string line in text.Split('\n'))
            {
                if (line.IndexOf(TxDoc.CellSep) >= 0)
                {
                    if (cur == null) tables.Add(cur = new List<(int, string)>());
                    cur.Add((pos, line));
                }
                else cur = null;
                pos += line.Length + 1;
            }
            return tables;
        }

        List<Table> Items()
        {
            int n = Scan(tc.Text).Count;
            while (tc.tableIds.Count < n) tc.tableIds.Add(0);
            return Enumerable.Range(0, n).Select(i => new Table(tc, i)).ToList();
        }

        public IEnumerator<Table> GetEnumerator() => Items().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The first table with the given ID (tables loaded from a file have ID 0).</summary>
        public Table GetItem(int id) => Items().FirstOrDefault(t => t.ID == id);

        /// <summary>Removes the table with the given ID from the text.</summary>
        public void Remove(int id)
        {
            Table t = GetItem(id);
            if (t == null) return;
            var rows = t.RowList;
            int start = rows[0].start, end = rows[rows.Count - 1].start + rows[rows.Count - 1].text.Length;
            TextEdit.Delete(tc, start, end);
            tc.tableIds.RemoveAt(t.Index);
        }
    }

    internal static class TextEdit
    {
        /// <summary>Deletes the paragraphs between start and end together with one paragraph break.</summary>
        public static void Delete(TextControl tc, int start, int end)
        {
            if (end < tc.TextLength) end++;
            else if (start > 0) start--;
            tc.Select(start, end - start);
            tc.ReplaceSelection("");
        }
    }

    public class Table
    {
        readonly TextControl tc;
        internal readonly int Index;
        internal Table(TextControl tc, int index) { this.tc = tc; Index = index; }

        internal List<(int start, string text)> RowList => TableCollection.Scan(tc.Text)[Index];

        public int ID
        {
            get => tc.tableIds[Index];
            set => tc.tableIds[Index] = value;
        }

        public TableRowCollection Rows => new TableRowCollection(tc, this);
        public TableCellCollection Cells => new TableCellCollection(this);
    }

    public class TableRow
    {
        readonly TextControl tc;
        readonly Table table;
        readonly int row;
        internal TableRow(TextControl tc, Table table, int row) { this.tc = tc; this.table = table; this.row = row; }

        /// <summary>Selects the row with its paragraph break.</summary>
        public void Select()
        {
            var r = table.RowList[row - 1];
            int len = r.text.Length + (r.start + r.text.Length < tc.TextLength ? 1 : 0);
            tc.Select(r.start, len);
        }
    }

    public class TableRowCollection
    {
        readonly TextControl tc;
        readonly Table table;
        internal TableRowCollection(TextControl tc, Table table) { this.tc = tc; this.table = table; }

        public int Count => table.RowList.Count;

        /// <summary>Row by its number, counted from 1.</summary>
        public TableRow GetItem(int row) => new TableRow(tc, table, row);

        /// <summary>Removes the row at the current input position.</summary>
        public void Remove()
        {
            int pos = tc.SelectionStart;
            foreach (var r in table.RowList)
                if (pos >= r.start && pos <= r.start + r.text.Length)
                {
                    TextEdit.Delete(tc, r.start, r.start + r.text.Length);
                    return;
                }
        }

    }

    public class TableCell
    {
        internal TableCell(int row, int column, int start, string text) { Row = row; Column = column; Start = start; Text = text; }
        /// <summary>Row number, from 1.</summary>
        public int Row { get; }
        /// <summary>Column number, from 1.</summary>
        public int Column { get; }
        /// <summary>Number of the cell's first character, from 1.</summary>
        public int Start { get; }
        public string Text { get; }
    }

    public class TableCellCollection : IEnumerable<TableCell>
    {
        readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        List<TableCell> Items()
        {
            var cells = new List<TableCell>();
            var rows = table.RowList;
            for (int r = 0; r < rows.Count; r++)
            {
                int pos = rows[r].start;
                string[] parts = rows[r].text.Split(TxDoc.CellSep);
                for (int c = 0; c < parts.Length; c++)
                {
                    cells.Add(new TableCell(r + 1, c + 1, pos + 1, parts[c]));
                    pos += parts[c].Length + 1;
                }
            }
            return cells;
        }

        public TableCell GetItem(int row, int column) => Items().FirstOrDefault(c => c.Row == row && c.Column == column);

        public IEnumerator<TableCell> GetEnumerator() => Items().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum ImageSaveMode { SaveAsData, SaveAsFileReference }

    /// <summary>A picture in the text.</summary>
    public class Image
    {
        internal readonly TxPicture Pic;
        internal Image(TxPicture pic) { Pic = pic; }

        /// <summary>File the picture came from; setting it loads that file into the picture's frame.</summary>
        public string FileName
        {
            get => Pic.Name;
            set
            {
                Pic.Data = File.ReadAllBytes(value);
                Pic.Name = value;
            }
        }

        public Point Location
        {
            get => Pic.Location;
            set => Pic.Location = value;
        }

        public ImageSaveMode SaveMode
        {
            get => Pic.AsLink ? ImageSaveMode.SaveAsFileReference : ImageSaveMode.SaveAsData;
            set => Pic.AsLink = value == ImageSaveMode.SaveAsFileReference;
        }
    }

    /// <summary>The frames (pictures) of a text.</summary>
    public class FrameBaseCollection
    {
        internal readonly List<object> Items;
        internal FrameBaseCollection(List<object> items) { Items = items; }

        public int Count => Items.Count;

        public FrameBaseEnumerator GetEnumerator() => new FrameBaseEnumerator(Items);

        public class FrameBaseEnumerator
        {
            readonly List<object> items;
            int i = -1;
            internal FrameBaseEnumerator(List<object> items) { this.items = items; }
            public bool MoveNext() => ++i < items.Count;
            public object Current => items[i];
        }
    }

    public class ImageCollection : FrameBaseCollection
    {
        internal ImageCollection(TextControl tc) : base(tc.pictures.Select(p => (object)new Image(p)).ToList()) { }
    }
}

namespace TXTextControl
{
    public class SubTextPartCollection
    {
        public int Count => 0;
    }

    /// <summary>A text box of the document; its text is edited through its own (unshown) TextControl.</summary>
    public class TextFrame
    {
        internal readonly TextControl Inner = new TextControl();
        internal readonly TxFrame Geometry;

        internal TextFrame(TxFrame frame)
        {
            Geometry = frame;
            var doc = new TxDoc { Paras = frame.Paras };
            Inner.SetDoc(doc);
        }

        public Selection Selection => Inner.Selection;

        /// <summary>Searches the frame's text like TextControl.Find.</summary>
        public int Find(string text, int start, FindOptions options) => Inner.Find(text, start, options);

        /// <summary>Sub-texts of the frame (none: a frame holds one text).</summary>
        public SubTextPartCollection SubTextParts { get; } = new SubTextPartCollection();

        internal TxFrame Read()
        {
            TxDoc d = Inner.GetDoc();
            return new TxFrame { Paras = d.Paras, X = Geometry.X, Y = Geometry.Y, W = Geometry.W, H = Geometry.H, HRel = Geometry.HRel, VRel = Geometry.VRel, Anchor = Geometry.Anchor };
        }
    }
}
