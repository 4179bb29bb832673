// Replacement for the Janus WinForms suite, part Janus.Windows.TimeLine (not the real product):
// an owner-drawn planning chart. It reads its items from DataSource/DataMember (start, end, text
// and tooltip members), groups them by the layout's group fields (one row per value of the last
// group field), draws them over a three-tier date scale, colours them by format conditions, filters
// them by stored filters, hit-tests points, and raises the selection, drag (move/resize), edit and
// change events.
//
// Layout string (TimeLineLayout.LayoutString), one entry per line:
//   GroupBy=<data member>                            group level, outermost first
//   FormatCondition=<key>|<row filter expression>    e.g. FormatCondition=Buchung|reservierung = 0 AND checkedin = 0
//   StoredFilter=<description>|<row filter expression>
// Expressions use the DataTable.Select syntax and are evaluated on the rows of the bound table.
// Areas for HitTest: Concurrency = the date scale on top; TimeIntervalsPane = the row headers on the
// left; TimeSpansPane = free space in a row, where a new time span can be marked with the mouse;
// MainTimerLinesArea = an item, and any point of a row while such a span is being marked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    public enum AllowItemDrag { All, None }
    public enum GridLines { Both, Vertical, None }
    public enum GridLineStyle { Solid, Dotted }
    public enum ItemChange { Comment }
    public enum ItemSizeMode { Default, FixedSize }
    public enum TimeFormat { TwelveHours, TwentyFourHours }
    public enum TimeLineArea { None, Concurrency, TimeIntervalsPane, TimeSpansPane, MainTimerLinesArea }
    public enum TimeLineInterval { Days, Weeks, Months }
    public enum TimescaleTiers { OneTier, ThreeTiers }
    public enum VisualStyle { Standard, Office2007, Office2010 }

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(TimeLineItem item) { Item = item; }
        public TimeLineItem Item { get; }
    }
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class ItemChangeEventArgs : EventArgs
    {
        public ItemChangeEventArgs(TimeLineItem item) { Item = item; }
        public TimeLineItem Item { get; }
    }
    public delegate void ItemChangeEventHandler(object sender, ItemChangeEventArgs e);

    public class ItemChangeCancelEventArgs : CancelEventArgs
    {
        public ItemChangeCancelEventArgs(TimeLineItem item, ItemChange change, object proposed) { Item = item; PropertyChanged = change; ProposedValue = proposed; }
        public TimeLineItem Item { get; }
        public ItemChange PropertyChanged { get; }
        public object ProposedValue { get; }
    }
    public delegate void ItemChangeCancelEventHandler(object sender, ItemChangeCancelEventArgs e);

    /// <summary>Proposed new dates and row of an item the user drags; Cancel refuses them.</summary>
    public class DraggingItemEventArgs : CancelEventArgs
    {
        public DraggingItemEventArgs(TimeLineItem item, DateTime start, DateTime end, TimeLineGroupRow row) { Item = item; StartTime = start; EndTime = end; GroupRow = row; }
        public TimeLineItem Item { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public TimeLineGroupRow GroupRow { get; }
    }
    public delegate void DraggingItemEventHandler(object sender, DraggingItemEventArgs e);

    public class TimeLineFormatStyle
    {
        internal Action Changed;
        private Color back = Color.Empty;
        public Color BackColor { get => back; set { back = value; Changed?.Invoke(); } }
    }

    public class TimeLineFormatCondition
    {
        internal string Key, Expression;
        internal HashSet<DataRow> Rows = new HashSet<DataRow>();
        internal TimeLineFormatCondition(Action changed)
        {
            FormatStyle.Changed = changed; ItemsBarFormatStyle.Changed = changed; ItemsEstimatedBarFormatStyle.Changed = changed;
        }
        /// <summary>Fill of the matching items.</summary>
        public TimeLineFormatStyle FormatStyle { get; } = new TimeLineFormatStyle();
        /// <summary>Colour of the duration bar on top of the matching items.</summary>
        public TimeLineFormatStyle ItemsBarFormatStyle { get; } = new TimeLineFormatStyle();
        /// <summary>Colour of the duration bar of matching items that have no end yet (end not after start).</summary>
        public TimeLineFormatStyle ItemsEstimatedBarFormatStyle { get; } = new TimeLineFormatStyle();
    }

    public class TimeLineFormatConditionCollection : IEnumerable<TimeLineFormatCondition>
    {
        internal readonly List<TimeLineFormatCondition> List = new List<TimeLineFormatCondition>();
        public TimeLineFormatCondition this[int index] => List[index];
        public TimeLineFormatCondition this[string key] => List.Find(c => c.Key == key);
        public int Count => List.Count;
        public IEnumerator<TimeLineFormatCondition> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>A row filter: only items whose data row matches the expression are shown.</summary>
    public class TimeLineFilterCondition
    {
        internal string Expression;
    }

    public class TimeLineStoredFilter : TimeLineFilterCondition
    {
        public string Description { get; internal set; }
        public int Index { get; internal set; }
    }

    public class TimeLineStoredFilterCollection : IEnumerable<TimeLineStoredFilter>
    {
        internal readonly List<TimeLineStoredFilter> List = new List<TimeLineStoredFilter>();
        public TimeLineStoredFilter this[int index] => List[index];
        public int Count => List.Count;
        public IEnumerator<TimeLineStoredFilter> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class TimeLineLayout
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string LayoutString { get; set; }
    }

    public class TimeLineTier
    {
        internal Action Changed;
        private Font font;
        private TimeLineInterval interval;
        internal TimeLineTier(TimeLineInterval interval) { this.interval = interval; }
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }
        public TimeLineInterval Interval { get => interval; set { interval = value; Changed?.Invoke(); } }
    }

    public class TimeLineDropDownCalendar
    {
        public Font Font { get; set; }
        /// <summary>
        /// Of the calendar settings, ShowCalendar applies only Font and WeekNumbers; HeaderFont,
        /// TodayRectColor, TodayText and Name are only stored in this stub.
        /// </summary>
        public Font HeaderFont { get; set; }
        public string Name { get; set; }
        public Color TodayRectColor { get; set; }
        public string TodayText { get; set; }
        public bool WeekNumbers { get; set; }
    }

    /// <summary>
    /// ScrollBarColor is only stored here; the scroll bars keep the system colours.
    /// </summary>
    public class ScrollBarStyle { public Color ScrollBarColor { get; set; } }

    public class WatermarkImage
    {
        internal Action Changed;
        private Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;
        public Color WashColor { get; set; } = Color.White;
    }

    /// <summary>One bar of the chart, made from one item of the bound list.</summary>
    public class TimeLineItem
    {
        internal int Lane;
        internal List<TimeLineFormatCondition> Conditions = new List<TimeLineFormatCondition>();
        internal TimeLineItem(object dataRow, DateTime start, DateTime end, string text, string tip)
        {
            DataRow = dataRow; StartTime = start; EndTime = end; Text = text; ToolTipText = tip;
        }
        /// <summary>The bound list item (a DataRowView for tables and views).</summary>
        public object DataRow { get; }
        public DateTime StartTime { get; internal set; }
        public DateTime EndTime { get; internal set; }
        public string Text { get; internal set; }
        public string ToolTipText { get; set; }
        public TimeLineGroupRow ParentRow { get; internal set; }
    }

    public class TimeLineItemCollection : IEnumerable<TimeLineItem>
    {
        internal readonly List<TimeLineItem> List = new List<TimeLineItem>();
        private readonly TimeLine owner;
        internal TimeLineItemCollection(TimeLine owner) { this.owner = owner; }
        public int Count { get { owner.EnsureBuilt(); return List.Count; } }
        /// <summary>Takes the item off the chart (the data row stays).</summary>
        public void Remove(TimeLineItem item) { owner.RemoveItem(item); }
        public IEnumerator<TimeLineItem> GetEnumerator() { owner.EnsureBuilt(); return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A group: one value of a group field; the groups of the last field hold the items.</summary>
    public class TimeLineGroupRow
    {
        internal readonly List<TimeLineGroupRow> Children = new List<TimeLineGroupRow>();
        internal readonly List<TimeLineItem> Items = new List<TimeLineItem>();
        internal TimeLine Owner;
        private Image image;
        public object Value { get; internal set; }
        public string GroupCaption => Value == null || Value is DBNull ? "" : Convert.ToString(Value, CultureInfo.CurrentCulture);
        public TimeLineGroupRow ParentRow { get; internal set; }
        public Image Image { get => image; set { image = value; Owner?.Invalidate(); } }
        public TimeLineGroupRow[] GetChildren() => Children.ToArray();
        public TimeLineGroupRow[] GetGroupRows() => Children.ToArray();
        /// <summary>The items of this group and of all groups below it.</summary>
        public TimeLineItem[] GetTimeLineItems()
        {
            var all = new List<TimeLineItem>(Items);
            foreach (TimeLineGroupRow c in Children) all.AddRange(c.GetTimeLineItems());
            return all.ToArray();
        }
    }

    public class SelectedItem
    {
        internal SelectedItem(TimeLineItem item) { Item = item; }
        public TimeLineItem Item { get; }
    }

    public class SelectedItemCollection : IEnumerable<SelectedItem>
    {
        internal readonly List<SelectedItem> List = new List<SelectedItem>();
        public SelectedItem this[int index] => List[index];
        public int Count => List.Count;
        public IEnumerator<SelectedItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>The planning chart.</summary>
    public class TimeLine : Control, ISupportInitialize
    {
        private const int RowHeaderWidth = 220, EdgeGrip = 5;

        private class Line
        {
            public int Y, H;
            public TimeLineGroupRow Group;
            public bool Caption;
            public TimeLineItem Item;
        }

        private readonly List<TimeLineGroupRow> roots = new List<TimeLineGroupRow>();
        private readonly List<Line> lines = new List<Line>();
        private readonly List<string> groupFields = new List<string>();
        private readonly VScrollBar vbar = new VScrollBar { Dock = DockStyle.Right };
        private readonly HScrollBar hbar = new HScrollBar { Dock = DockStyle.Bottom };
        private readonly ToolTip tip = new ToolTip();
        private readonly Timer editTimer = new Timer();
        private object dataSource;
        private string dataMember = "";
        private IBindingList watched;
        private TimeLineLayout layout;
        private TimeLineFilterCondition filter;
        private bool dirty = true, initializing, marking, syncingBar;
        private DateTime firstDate = DateTime.Today, minDate = new DateTime(1900, 1, 1), maxDate = new DateTime(2100, 1, 1), lastNotified;
        private int rowHeight = 30, intervalSize = 45, totalHeight;
        private bool showLastGroupAsRowHeader = true;
        private ItemSizeMode itemSizeMode;
        private TimescaleTiers tiers = TimescaleTiers.ThreeTiers;
        private Point lastMouse, dragFrom;
        private TimeLineItem dragItem, hoverItem, editItem;
        private int dragMode; // 0 move, 1 start edge, 2 end edge
        private DraggingItemEventArgs proposal;
        private bool dragging;
        private TextBox editor;

        public TimeLine()
        {
            Items = new TimeLineItemCollection(this);
            TopTier = new TimeLineTier(TimeLineInterval.Months) { Changed = Invalidate };
            MiddleTier = new TimeLineTier(TimeLineInterval.Weeks) { Changed = Invalidate };
            BottomTier = new TimeLineTier(TimeLineInterval.Days) { Changed = Invalidate };
            ItemsBarFormatStyle.Changed = Invalidate;
            WatermarkImage.Changed = Invalidate;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
            Controls.Add(vbar);
            Controls.Add(hbar);
            vbar.Scroll += (s, e) => Invalidate();
            hbar.Scroll += (s, e) => { if (!syncingBar) FirstDate = minDate.Date.AddDays(hbar.Value); };
            editTimer.Tick += (s, e) => { editTimer.Stop(); BeginEdit(editItem); };
        }

        public event EventHandler SelectedItemsChanged;
        public event EventHandler LastDateChanged;
        public event ItemCancelEventHandler EditingItem;
        public event DraggingItemEventHandler DraggingItem;
        public event ItemChangeCancelEventHandler ItemChanging;
        public event ItemChangeEventHandler ItemChanged;

        public TimeLineItemCollection Items { get; }
        public SelectedItemCollection SelectedItems { get; } = new SelectedItemCollection();
        public TimeLineFormatConditionCollection FormatConditions { get; } = new TimeLineFormatConditionCollection();
        public TimeLineStoredFilterCollection StoredFilters { get; } = new TimeLineStoredFilterCollection();
        public TimeLineTier TopTier { get; }
        public TimeLineTier MiddleTier { get; }
        public TimeLineTier BottomTier { get; }
        public TimeLineFormatStyle ItemsBarFormatStyle { get; } = new TimeLineFormatStyle();
        public TimeLineDropDownCalendar DropDownCalendar { get; } = new TimeLineDropDownCalendar();
        public ScrollBarStyle ScrollBarStyle { get; } = new ScrollBarStyle();
        public WatermarkImage WatermarkImage { get; } = new WatermarkImage();
        /// <summary>
        /// ImageList is only stored in this stub; row headers draw only TimeLineGroupRow.Image.
        /// </summary>
        public ImageList ImageList { get; set; }
        public string StartTimeMember { get; set; }
        public string EndTimeMember { get; set; }
        public string TextMember { get; set; }
        public string ToolTipMember { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowExpandRowHeader { get; set; }
        public AllowItemDrag AllowItemDrag { get; set; }
        public Color BlendColor { get; set; }
        public GridLines GridLines { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public bool HighlightCurrentTime { get; set; }
        public int ItemsDurationBarHeight { get; set; } = 5;
        /// <summary>
        /// OfficeColorScheme and OfficeCustomColor are only stored here and never affect painting,
        /// unlike the Janus chart, which colours itself by the scheme.
        /// </summary>
        public Janus.Windows.Ribbon.OfficeColorScheme OfficeColorScheme { get; set; }
        public Color OfficeCustomColor { get; set; }
        public bool ShowWeekNumbers { get; set; }
        /// <summary>
        /// TimeFormat is only stored here; the scale shows only month, week and day labels, so no
        /// time of day is ever formatted.
        /// </summary>
        public TimeFormat TimeFormat { get; set; }
        /// <summary>
        /// TooltipFont is only stored here; the ToolTip uses its default font.
        /// </summary>
        public Font TooltipFont { get; set; }
        /// <summary>
        /// VisualStyle is only stored in this stub; painting is the same for every value.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public string WeekText { get; set; } = "Woche";
        public string YearText { get; set; } = "Jahr";
        public TimeSpan WorkStartTime { get; set; }
        public TimeSpan WorkEndTime { get; set; }

        public object DataSource { get => dataSource; set { dataSource = value; MarkDirty(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; MarkDirty(); } }
        public TimeLineLayout DesignTimeLayout { get => layout; set { layout = value; ReadLayout(); MarkDirty(); } }
        public TimeLineFilterCondition FilterCondition { get => filter; set { filter = value; MarkDirty(); } }
        public int RowHeight { get => rowHeight; set { rowHeight = Math.Max(8, value); MarkDirty(); } }
        /// <summary>Width in pixels of one day.</summary>
        public int IntervalSize { get => intervalSize; set { intervalSize = Math.Max(4, value); Invalidate(); NotifyLastDate(); } }
        public bool ShowLastGroupAsRowHeader { get => showLastGroupAsRowHeader; set { showLastGroupAsRowHeader = value; MarkDirty(); } }
        public ItemSizeMode ItemSizeMode { get => itemSizeMode; set { itemSizeMode = value; MarkDirty(); } }
        public TimescaleTiers TimescaleTiers { get => tiers; set { tiers = value; Invalidate(); } }

        public DateTime MinDate { get => minDate; set { minDate = value; FirstDate = firstDate; } }
        public DateTime MaxDate { get => maxDate; set { maxDate = value; FirstDate = firstDate; } }

        /// <summary>The date at the left edge of the chart (kept between MinDate and MaxDate).</summary>
        public DateTime FirstDate
        {
            get => firstDate;
            set
            {
                DateTime v = value < minDate ? minDate : value > maxDate ? maxDate : value;
                if (v == firstDate) return;
                firstDate = v;
                SyncHBar();
                Invalidate();
                NotifyLastDate();
            }
        }

        /// <summary>The date at the right edge of the chart.</summary>
        public DateTime LastDate => firstDate.AddDays((double)BodyWidth / intervalSize);

        private int BodyWidth => Math.Max(0, ClientSize.Width - RowHeaderWidth - vbar.Width);
        private int BodyBottom => ClientSize.Height - hbar.Height;

        private void NotifyLastDate()
        {
            if (initializing || LastDate == lastNotified) return;
            lastNotified = LastDate;
            LastDateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SyncHBar()
        {
            syncingBar = true;
            int days = Math.Max(1, (int)(maxDate.Date - minDate.Date).TotalDays);
            hbar.Minimum = 0;
            hbar.Maximum = days;
            hbar.LargeChange = Math.Max(1, BodyWidth / intervalSize);
            hbar.Value = Math.Max(0, Math.Min(days, (int)(firstDate.Date - minDate.Date).TotalDays));
            syncingBar = false;
        }

        // ---------------------------------------------------------------- layout and data

        private void ReadLayout()
        {
            groupFields.Clear();
            FormatConditions.List.Clear();
            StoredFilters.List.Clear();
            foreach (string raw in (layout?.LayoutString ?? "").Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
                int bar = val.IndexOf('|');
                string name = bar < 0 ? val : val.Substring(0, bar).Trim(), expr = bar < 0 ? "" : val.Substring(bar + 1).Trim();
                if (key.Equals("GroupBy", StringComparison.OrdinalIgnoreCase)) groupFields.Add(val);
                else if (key.Equals("FormatCondition", StringComparison.OrdinalIgnoreCase))
                    FormatConditions.List.Add(new TimeLineFormatCondition(Invalidate) { Key = name, Expression = expr });
                else if (key.Equals("StoredFilter", StringComparison.OrdinalIgnoreCase))
                    StoredFilters.List.Add(new TimeLineStoredFilter { Description = name, Expression = expr, Index = StoredFilters.List.Count });
            }
        }

        private void MarkDirty() { dirty = true; Invalidate(); }

        private IList ResolveList()
        {
            object src = dataSource ?? layout?.DataSource;
            if (src == null) return null;
            string member = dataSource != null ? dataMember : layout?.DataMember ?? "";
            IList list = ListBindingHelper.GetList(src, member) as IList;
            if (!ReferenceEquals(list, watched))
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
            }
            return list;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => MarkDirty();

        private static object Get(PropertyDescriptorCollection props, object item, string member)
        {
            if (string.IsNullOrEmpty(member)) return null;
            PropertyDescriptor pd = props.Find(member, true);
            return pd?.GetValue(item);
        }

        private static bool ToDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v is DateTime dt) { d = dt; return true; }
            return v is string s && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
        }

        private static HashSet<DataRow> Matching(DataTable table, string expr)
        {
            var set = new HashSet<DataRow>();
            if (table != null && !string.IsNullOrEmpty(expr)) foreach (DataRow r in table.Select(expr)) set.Add(r);
            return set;
        }

        /// <summary>Reads the items from the bound list again when the data changed.</summary>
        internal void EnsureBuilt()
        {
            if (!dirty || initializing) return;
            dirty = false;
            roots.Clear();
            Items.List.Clear();
            SelectedItems.List.Clear();
            IList list = ResolveList();
            if (list != null)
            {
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
                DataTable table = (list as DataView)?.Table ?? (list as DataTable);
                foreach (TimeLineFormatCondition c in FormatConditions) c.Rows = Matching(table, c.Expression);
                HashSet<DataRow> shown = filter != null && !string.IsNullOrEmpty(filter.Expression) ? Matching(table, filter.Expression) : null;
                foreach (object o in list)
                {
                    DataRow row = (o as DataRowView)?.Row;
                    if (shown != null && (row == null || !shown.Contains(row))) continue;
                    if (!ToDate(Get(props, o, StartTimeMember), out DateTime start) || !ToDate(Get(props, o, EndTimeMember), out DateTime end)) continue;
                    object text = Get(props, o, TextMember), tipText = Get(props, o, ToolTipMember);
                    var item = new TimeLineItem(o, start, end, text is DBNull ? "" : Convert.ToString(text), tipText is DBNull ? null : Convert.ToString(tipText));
                    foreach (TimeLineFormatCondition c in FormatConditions) if (row != null && c.Rows.Contains(row)) item.Conditions.Add(c);
                    TimeLineGroupRow parent = null;
                    List<TimeLineGroupRow> level = roots;
                    foreach (string field in groupFields)
                    {
                        object v = Get(props, o, field);
                        TimeLineGroupRow g = level.Find(r => Equals(r.Value, v));
                        if (g == null) { g = new TimeLineGroupRow { Value = v, ParentRow = parent, Owner = this }; level.Add(g); }
                        parent = g;
                        level = g.Children;
                    }
                    item.ParentRow = parent;
                    parent?.Items.Add(item);
                    Items.List.Add(item);
                }
                SortGroups(roots);
            }
            ComputeLines();
        }

        private static void SortGroups(List<TimeLineGroupRow> level)
        {
            level.Sort((a, b) => string.CompareOrdinal(a.GroupCaption, b.GroupCaption));
            foreach (TimeLineGroupRow g in level) SortGroups(g.Children);
        }

        private int CaptionLineHeight => Math.Max(Font.Height + 6, rowHeight * 2 / 3);

        /// <summary>Places the lines: a caption line per upper group, one row per last-level group (lanes for overlapping items).</summary>
        private void ComputeLines()
        {
            lines.Clear();
            int y = 0;
            if (groupFields.Count == 0)
                foreach (TimeLineItem it in Items.List) { lines.Add(new Line { Y = y, H = rowHeight, Item = it }); y += rowHeight; }
            foreach (TimeLineGroupRow g in roots) AddLines(g, ref y);
            totalHeight = y;
            vbar.Maximum = Math.Max(0, totalHeight);
            vbar.LargeChange = Math.Max(1, BodyBottom - HeaderHeight);
            vbar.SmallChange = rowHeight;
            Invalidate();
        }

        private void AddLines(TimeLineGroupRow g, ref int y)
        {
            bool leaf = g.Children.Count == 0;
            if (leaf && showLastGroupAsRowHeader)
            {
                int lanes = AssignLanes(g.Items);
                lines.Add(new Line { Y = y, H = rowHeight * lanes, Group = g });
                y += rowHeight * lanes;
                return;
            }
            lines.Add(new Line { Y = y, H = CaptionLineHeight, Group = g, Caption = true });
            y += CaptionLineHeight;
            foreach (TimeLineGroupRow c in g.Children) AddLines(c, ref y);
            if (leaf) foreach (TimeLineItem it in g.Items) { it.Lane = 0; lines.Add(new Line { Y = y, H = rowHeight, Group = g, Item = it }); y += rowHeight; }
        }

        private int AssignLanes(List<TimeLineItem> items)
        {
            if (itemSizeMode == ItemSizeMode.FixedSize) { foreach (TimeLineItem i in items) i.Lane = 0; return 1; }
            var ends = new List<DateTime>();
            var sorted = new List<TimeLineItem>(items);
            sorted.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
            foreach (TimeLineItem i in sorted)
            {
                int lane = ends.FindIndex(e => e <= i.StartTime);
                if (lane < 0) { lane = ends.Count; ends.Add(i.EndTime); } else ends[lane] = i.EndTime;
                i.Lane = lane;
            }
            return Math.Max(1, ends.Count);
        }

        internal void RemoveItem(TimeLineItem item)
        {
            EnsureBuilt();
            Items.List.Remove(item);
            item.ParentRow?.Items.Remove(item);
            SelectedItems.List.RemoveAll(s => s.Item == item);
            ComputeLines();
        }

        /// <summary>Reads the data again and shows every group open.</summary>
        public void ExpandGroups() { dirty = true; EnsureBuilt(); }

        public TimeLineGroupRow[] GetGroupRows() { EnsureBuilt(); return roots.ToArray(); }

        /// <summary>Scrolls so that the item's row and start are in view.</summary>
        public void EnsureVisible(TimeLineItem item)
        {
            EnsureBuilt();
            if (item == null) return;
            TimeLineItem found = Items.List.Find(i => i == item || (i.DataRow == item.DataRow && i.DataRow != null))
                                 ?? Items.List.Find(i => i.StartTime == item.StartTime && i.Text == item.Text);
            if (found == null) return;
            if (found.StartTime < firstDate || found.StartTime > LastDate) FirstDate = found.StartTime.Date.AddDays(-1);
            Line l = lines.Find(x => x.Item == found || (x.Item == null && !x.Caption && x.Group == found.ParentRow));
            if (l != null && (l.Y < vbar.Value || l.Y + l.H > vbar.Value + vbar.LargeChange))
                vbar.Value = Math.Max(0, Math.Min(l.Y, Math.Max(0, vbar.Maximum - vbar.LargeChange + 1)));
            Invalidate();
        }

        // ---------------------------------------------------------------- geometry and hit-testing

        private IEnumerable<TimeLineTier> ShownTiers()
        {
            if (tiers == TimescaleTiers.ThreeTiers) yield return TopTier;
            if (tiers != TimescaleTiers.OneTier) yield return MiddleTier;
            yield return BottomTier;
        }

        private int TierHeight(TimeLineTier t) => (t.Font ?? Font).Height + 6;

        private int HeaderHeight { get { int h = 0; foreach (TimeLineTier t in ShownTiers()) h += TierHeight(t); return h; } }

        private float XOf(DateTime d) => RowHeaderWidth + (float)((d - firstDate).TotalDays * intervalSize);

        private Line LineAt(int y)
        {
            int body = y - HeaderHeight + vbar.Value;
            if (y < HeaderHeight || y >= BodyBottom) return null;
            return lines.Find(l => body >= l.Y && body < l.Y + l.H);
        }

        private RectangleF ItemRect(Line l, TimeLineItem it)
        {
            float x1 = XOf(it.StartTime), x2 = Math.Max(XOf(it.EndTime), x1 + 3);
            int top = HeaderHeight - vbar.Value + l.Y + (l.Item == null ? it.Lane * rowHeight : 0);
            return new RectangleF(x1, top + 2, x2 - x1, rowHeight - 4);
        }

        private IEnumerable<TimeLineItem> ItemsOf(Line l)
        {
            if (l.Item != null) return new[] { l.Item };
            return l.Caption || l.Group == null ? new TimeLineItem[0] : (IEnumerable<TimeLineItem>)l.Group.Items;
        }

        public TimeLineItem GetItemAt(int x, int y)
        {
            EnsureBuilt();
            if (x < RowHeaderWidth || x >= RowHeaderWidth + BodyWidth) return null;
            Line l = LineAt(y);
            if (l == null) return null;
            TimeLineItem hit = null;
            foreach (TimeLineItem it in ItemsOf(l)) if (ItemRect(l, it).Contains(x, y)) hit = it;
            return hit;
        }

        public TimeLineGroupRow GetGroupRowAt(int x, int y)
        {
            EnsureBuilt();
            Line l = LineAt(y);
            return l?.Group;
        }

        public DateTime GetDateTimeAt(int x, int y) => firstDate.AddDays((double)(x - RowHeaderWidth) / intervalSize);

        public TimeLineArea HitTest(int x, int y)
        {
            EnsureBuilt();
            if (y < HeaderHeight) return TimeLineArea.Concurrency;
            Line l = LineAt(y);
            if (l == null || x >= RowHeaderWidth + BodyWidth) return TimeLineArea.None;
            if (x < RowHeaderWidth) return TimeLineArea.TimeIntervalsPane;
            if (l.Caption) return TimeLineArea.None;
            if (marking || GetItemAt(x, y) != null) return TimeLineArea.MainTimerLinesArea;
            return TimeLineArea.TimeSpansPane;
        }

        // ---------------------------------------------------------------- painting

        private static Color Pick(TimeLineItem it, Func<TimeLineFormatCondition, TimeLineFormatStyle> style, Color fallback)
        {
            Color c = fallback;
            foreach (TimeLineFormatCondition f in it.Conditions) if (!style(f).BackColor.IsEmpty) c = style(f).BackColor;
            return c;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureBuilt();
            Graphics g = e.Graphics;
            int header = HeaderHeight, bodyRight = RowHeaderWidth + BodyWidth;
            g.Clear(BackColor);
            g.SetClip(new Rectangle(RowHeaderWidth, header, BodyWidth, BodyBottom - header));
            // weekends and watermark
            for (DateTime d = firstDate.Date; d <= LastDate; d = d.AddDays(1))
                if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
                    g.FillRectangle(Brushes.WhiteSmoke, XOf(d), header, intervalSize, BodyBottom - header);
            if (WatermarkImage.Image != null) DrawWatermark(g, new Rectangle(RowHeaderWidth, header, BodyWidth, BodyBottom - header));
            if (GridLines == GridLines.Both || GridLines == GridLines.Vertical)
                using (var pen = new Pen(Color.Gainsboro) { DashStyle = GridLineStyle == GridLineStyle.Dotted ? DashStyle.Dot : DashStyle.Solid })
                    for (DateTime d = firstDate.Date; d <= LastDate; d = d.AddDays(1)) g.DrawLine(pen, XOf(d), header, XOf(d), BodyBottom);
            g.ResetClip();
            // lines: row headers, captions, items
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                foreach (Line l in lines)
                {
                    int top = header - vbar.Value + l.Y;
                    if (top + l.H < header || top > BodyBottom) continue;
                    g.SetClip(new Rectangle(0, header, bodyRight, BodyBottom - header));
                    if (l.Caption)
                    {
                        g.FillRectangle(SystemBrushes.ControlLight, 0, top, bodyRight, l.H);
                        TextRenderer.DrawText(g, l.Group.GroupCaption, bold, new Rectangle(4, top, bodyRight - 8, l.H), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    else
                    {
                        g.FillRectangle(SystemBrushes.Control, 0, top, RowHeaderWidth, l.H);
                        int off = 4;
                        if (l.Item == null && l.Group?.Image != null) { g.DrawImage(l.Group.Image, 4, top + (Math.Min(l.H, rowHeight) - 16) / 2, 16, 16); off = 24; }
                        string head = l.Item != null ? "" : l.Group?.GroupCaption ?? "";
                        TextRenderer.DrawText(g, head, Font, new Rectangle(off, top, RowHeaderWidth - off - 2, Math.Min(l.H, rowHeight)), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    if (GridLines != GridLines.None && GridLines != GridLines.Vertical) g.DrawLine(Pens.Gainsboro, 0, top + l.H - 1, bodyRight, top + l.H - 1);
                    g.SetClip(new Rectangle(RowHeaderWidth, header, BodyWidth, BodyBottom - header));
                    foreach (TimeLineItem it in ItemsOf(l)) DrawItem(g, l, it);
                    g.ResetClip();
                }
            }
            // drag ghost, current time, header
            if (dragging && proposal != null)
            {
                Line l = lines.Find(x => !x.Caption && x.Group == proposal.GroupRow && (x.Item == null || x.Item == dragItem)) ?? lines.Find(x => x.Item == dragItem);
                if (l != null)
                    using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    {
                        float x1 = XOf(proposal.StartTime), x2 = XOf(proposal.EndTime);
                        g.DrawRectangle(pen, x1, header - vbar.Value + l.Y + 2, Math.Max(3, x2 - x1), rowHeight - 4);
                    }
            }
            if (HighlightCurrentTime && DateTime.Now >= firstDate && DateTime.Now <= LastDate) g.DrawLine(Pens.Red, XOf(DateTime.Now), header, XOf(DateTime.Now), BodyBottom);
            DrawHeader(g, header);
            base.OnPaint(e);
        }

        private void DrawWatermark(Graphics g, Rectangle body)
        {
            Image img = WatermarkImage.Image;
            ContentAlignment a = WatermarkImage.ImageAlign;
            int x = a == ContentAlignment.TopLeft || a == ContentAlignment.MiddleLeft || a == ContentAlignment.BottomLeft ? body.X
                  : a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight ? body.Right - img.Width : body.X + (body.Width - img.Width) / 2;
            int y = a == ContentAlignment.TopLeft || a == ContentAlignment.TopCenter || a == ContentAlignment.TopRight ? body.Y
                  : a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight ? body.Bottom - img.Height : body.Y + (body.Height - img.Height) / 2;
            g.DrawImage(img, x, y, img.Width, img.Height);
            using (var wash = new SolidBrush(Color.FromArgb(160, WatermarkImage.WashColor))) g.FillRectangle(wash, x, y, img.Width, img.Height);
        }

        private void DrawItem(Graphics g, Line l, TimeLineItem it)
        {
            RectangleF r = ItemRect(l, it);
            if (r.Right < RowHeaderWidth || r.Left > RowHeaderWidth + BodyWidth) return;
            using (var fill = new SolidBrush(Pick(it, c => c.FormatStyle, SystemColors.Window))) g.FillRectangle(fill, r);
            bool estimated = it.EndTime <= it.StartTime;
            Color barColor = Pick(it, c => estimated ? c.ItemsEstimatedBarFormatStyle : c.ItemsBarFormatStyle, ItemsBarFormatStyle.BackColor.IsEmpty ? Color.Silver : ItemsBarFormatStyle.BackColor);
            int bar = Math.Min(ItemsDurationBarHeight, (int)r.Height / 2);
            using (var b = new SolidBrush(barColor)) g.FillRectangle(b, r.X, r.Y, r.Width, bar);
            bool sel = SelectedItems.List.Exists(s => s.Item == it);
            using (var pen = new Pen(sel ? SystemColors.Highlight : Color.DimGray, sel ? 2 : 1)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            TextRenderer.DrawText(g, it.Text, Font, Rectangle.Round(new RectangleF(r.X + 2, r.Y + bar, r.Width - 4, r.Height - bar)), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void DrawHeader(Graphics g, int header)
        {
            g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, header);
            TextRenderer.DrawText(g, firstDate.ToString("d", CultureInfo.CurrentCulture) + " ▾", Font, new Rectangle(4, 0, RowHeaderWidth - 8, header), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
            g.SetClip(new Rectangle(RowHeaderWidth, 0, BodyWidth, header));
            int y = 0;
            var tierList = new List<TimeLineTier>(ShownTiers());
            for (int t = 0; t < tierList.Count; t++)
            {
                TimeLineTier tier = tierList[t];
                int h = TierHeight(tier);
                bool bottom = t == tierList.Count - 1;
                for (DateTime d = UnitStart(firstDate, tier.Interval); d <= LastDate; d = Next(d, tier.Interval))
                {
                    float x1 = XOf(d), x2 = XOf(Next(d, tier.Interval));
                    g.DrawLine(SystemPens.ControlDark, x1, y, x1, y + h);
                    Rectangle r = Rectangle.Round(new RectangleF(Math.Max(x1, RowHeaderWidth), y, x2 - Math.Max(x1, RowHeaderWidth), h));
                    Color col = d.Date == DateTime.Today && tier.Interval == TimeLineInterval.Days ? Color.Red : SystemColors.ControlText;
                    TextRenderer.DrawText(g, Label(d, tier.Interval, bottom), tier.Font ?? Font, r, col, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                g.DrawLine(SystemPens.ControlDark, RowHeaderWidth, y + h - 1, ClientSize.Width, y + h - 1);
                y += h;
            }
            g.ResetClip();
        }

        private static DateTime UnitStart(DateTime d, TimeLineInterval i) =>
            i == TimeLineInterval.Months ? new DateTime(d.Year, d.Month, 1)
            : i == TimeLineInterval.Weeks ? d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7)) : d.Date;

        private static DateTime Next(DateTime d, TimeLineInterval i) =>
            i == TimeLineInterval.Months ? d.AddMonths(1) : i == TimeLineInterval.Weeks ? d.AddDays(7) : d.AddDays(1);

        private string Label(DateTime d, TimeLineInterval i, bool bottom)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            switch (i)
            {
                case TimeLineInterval.Months: return d.ToString("MMMM yyyy", ci);
                case TimeLineInterval.Weeks:
                    return ShowWeekNumbers ? WeekText + " " + ci.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) : d.ToString("dd.MM.", ci);
                default: return bottom ? d.ToString("ddd dd", ci) : d.ToString("dd.MM.", ci);
            }
        }

        // ---------------------------------------------------------------- mouse, keys, editing

        private void SetSelection(TimeLineItem it)
        {
            bool same = it == null ? SelectedItems.Count == 0 : SelectedItems.Count == 1 && SelectedItems[0].Item == it;
            if (same) return;
            SelectedItems.List.Clear();
            if (it != null) SelectedItems.List.Add(new SelectedItem(it));
            Invalidate();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            if (hoverItem != null) tip.SetToolTip(this, hoverItem.ToolTipText);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            lastMouse = e.Location;
            Focus();
            EndEdit(true);
            TimeLineArea area = HitTest(e.X, e.Y);
            TimeLineItem it = area == TimeLineArea.MainTimerLinesArea ? GetItemAt(e.X, e.Y) : null;
            bool wasSelected = it != null && SelectedItems.Count == 1 && SelectedItems[0].Item == it;
            if (area != TimeLineArea.TimeIntervalsPane && area != TimeLineArea.Concurrency) SetSelection(it);
            base.OnMouseDown(e);
            if (area == TimeLineArea.Concurrency && e.X < RowHeaderWidth) { ShowCalendar(); return; }
            if (area == TimeLineArea.TimeSpansPane) marking = true;
            if (it != null && e.Button == MouseButtons.Left)
            {
                if (AllowItemDrag != AllowItemDrag.None)
                {
                    Line l = LineAt(e.Y);
                    RectangleF r = ItemRect(l, it);
                    dragItem = it;
                    dragFrom = e.Location;
                    dragMode = e.X - r.Left <= EdgeGrip ? 1 : r.Right - e.X <= EdgeGrip ? 2 : 0;
                }
                if (wasSelected && AllowEdit && e.Clicks == 1) { editItem = it; editTimer.Interval = SystemInformation.DoubleClickTime + 50; editTimer.Start(); }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            lastMouse = e.Location;
            base.OnMouseMove(e);
            if (dragItem != null && (dragging || Math.Abs(e.X - dragFrom.X) > 4 || Math.Abs(e.Y - dragFrom.Y) > 4))
            {
                dragging = true;
                editTimer.Stop();
                int days = (int)Math.Round((double)(e.X - dragFrom.X) / intervalSize);
                DateTime start = dragItem.StartTime, end = dragItem.EndTime;
                if (dragMode != 2) start = start.AddDays(days);
                if (dragMode != 1) end = end.AddDays(days);
                if (end <= start) return;
                TimeLineGroupRow row = dragItem.ParentRow;
                Line l = LineAt(e.Y);
                if (dragMode == 0 && l != null && !l.Caption && l.Item == null && l.Group != null) row = l.Group;
                if (proposal != null && proposal.StartTime == start && proposal.EndTime == end && proposal.GroupRow == row) return;
                var args = new DraggingItemEventArgs(dragItem, start, end, row);
                DraggingItem?.Invoke(this, args);
                if (args.Cancel) { dragItem = null; dragging = false; proposal = null; }
                else proposal = args;
                Invalidate();
                return;
            }
            TimeLineItem now = dragItem == null ? GetItemAt(e.X, e.Y) : hoverItem;
            if (now != hoverItem) { hoverItem = now; tip.SetToolTip(this, now?.ToolTipText); }
            Cursor = dragItem == null && now != null && AllowItemDrag != AllowItemDrag.None && NearEdge(e, now) ? Cursors.SizeWE : Cursors.Default;
        }

        private bool NearEdge(MouseEventArgs e, TimeLineItem it)
        {
            Line l = LineAt(e.Y);
            if (l == null) return false;
            RectangleF r = ItemRect(l, it);
            return e.X - r.Left <= EdgeGrip || r.Right - e.X <= EdgeGrip;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            lastMouse = e.Location;
            base.OnMouseUp(e);
            marking = false;
            if (dragging && proposal != null)
            {
                TimeLineItem it = dragItem;
                it.StartTime = proposal.StartTime;
                it.EndTime = proposal.EndTime;
                if (proposal.GroupRow != null && proposal.GroupRow != it.ParentRow)
                {
                    it.ParentRow?.Items.Remove(it);
                    proposal.GroupRow.Items.Add(it);
                    it.ParentRow = proposal.GroupRow;
                }
                dragItem = null; dragging = false; proposal = null;
                ComputeLines();
                ItemChanged?.Invoke(this, new ItemChangeEventArgs(it));
            }
            dragItem = null; dragging = false; proposal = null;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if ((ModifierKeys & Keys.Shift) != 0) { FirstDate = firstDate.AddDays(e.Delta > 0 ? -7 : 7); return; }
            int max = Math.Max(0, vbar.Maximum - vbar.LargeChange + 1);
            vbar.Value = Math.Max(0, Math.Min(max, vbar.Value - Math.Sign(e.Delta) * rowHeight * 3));
            Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            editTimer.Stop();
            base.OnDoubleClick(e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 2, lastMouse.X, lastMouse.Y, 0));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && AllowEdit && SelectedItems.Count > 0) BeginEdit(SelectedItems[0].Item);
        }

        /// <summary>Edits the item's text in place after EditingItem allowed it.</summary>
        private void BeginEdit(TimeLineItem it)
        {
            if (it == null || !AllowEdit) return;
            var args = new ItemCancelEventArgs(it);
            EditingItem?.Invoke(this, args);
            if (args.Cancel) return;
            Line l = lines.Find(x => x.Item == it) ?? lines.Find(x => !x.Caption && x.Group == it.ParentRow);
            if (l == null) return;
            editItem = it;
            editor = new TextBox { Text = it.Text, Bounds = Rectangle.Round(ItemRect(l, it)), Font = Font };
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EndEdit(true); else if (e.KeyCode == Keys.Escape) EndEdit(false); };
            editor.Leave += (s, e) => EndEdit(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void EndEdit(bool commit)
        {
            if (editor == null) return;
            TextBox box = editor;
            editor = null;
            TimeLineItem it = editItem;
            string text = box.Text;
            Controls.Remove(box);
            box.Dispose();
            if (!commit || it == null || text == it.Text) return;
            var args = new ItemChangeCancelEventArgs(it, ItemChange.Comment, text);
            ItemChanging?.Invoke(this, args);
            if (args.Cancel) return;
            it.Text = text;
            Invalidate();
            ItemChanged?.Invoke(this, new ItemChangeEventArgs(it));
        }

        /// <summary>The drop-down calendar in the top left corner sets the first date.</summary>
        private void ShowCalendar()
        {
            var cal = new MonthCalendar { ShowWeekNumbers = DropDownCalendar.WeekNumbers, MaxSelectionCount = 1, MinDate = minDate, MaxDate = maxDate };
            if (DropDownCalendar.Font != null) cal.Font = DropDownCalendar.Font;
            cal.SetDate(firstDate.Date);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(cal) { Padding = Padding.Empty });
            cal.DateSelected += (s, e) => { FirstDate = e.Start; drop.Close(); };
            drop.Closed += (s, e) => drop.Dispose();
            drop.Show(this, new Point(0, HeaderHeight));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SyncHBar();
            vbar.LargeChange = Math.Max(1, BodyBottom - HeaderHeight);
            NotifyLastDate();
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); MarkDirty(); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; SyncHBar(); MarkDirty(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { editTimer.Dispose(); tip.Dispose(); if (watched != null) watched.ListChanged -= OnListChanged; }
            base.Dispose(disposing);
        }
    }
}
