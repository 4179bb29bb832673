// Replacement for the Janus WinForms suite, parts Janus.Windows.ButtonBar and Janus.Windows.ExplorerBar
// (not the real product): owner-drawn bars of item groups. A click on an item raises ItemClick with
// the item (its Key, Text, Tag); the ExplorerBar's group headers fold their items in and out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum ButtonBarOrientation { Vertical, Horizontal }
    public enum ItemAppearance { Button, ImageWithText, Simple }
    public enum SelectionArea { Item, Group }

    public class FormatStyle { public float Blend { get; set; } }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ButtonBarItem item) { Item = item; }
        public ButtonBarItem Item { get; }
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ButtonBarItem
    {
        internal ButtonBarGroup Group;
        internal Rectangle Bounds;
        private bool enabled = true, visible = true;
        private string text = "";
        private Image image;
        private void Changed() => Group?.Owner?.Relayout();
        public string Key { get; set; }
        public string ToolTipText { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
        public Icon Icon { set => Image = value?.ToBitmap(); }
        /// <summary>Position of the item in its group.</summary>
        public int Index => Group == null ? -1 : Group.Items.IndexOf(this);
    }

    public class ButtonBarItemCollection : IEnumerable<ButtonBarItem>
    {
        private readonly List<ButtonBarItem> list = new List<ButtonBarItem>();
        private readonly ButtonBarGroup group;
        internal ButtonBarItemCollection(ButtonBarGroup group) { this.group = group; }
        private void Changed() => group.Owner?.Relayout();
        public ButtonBarItem this[int index] => list[index];
        public ButtonBarItem this[string key] => list.Find(i => i.Key == key);
        public int Count => list.Count;
        public int IndexOf(ButtonBarItem item) => list.IndexOf(item);
        public void Add(ButtonBarItem item) { item.Group = group; list.Add(item); Changed(); }
        public void AddRange(ButtonBarItem[] items) { foreach (ButtonBarItem i in items) i.Group = group; list.AddRange(items); Changed(); }
        public void Insert(int index, ButtonBarItem item) { item.Group = group; list.Insert(index, item); Changed(); }
        public void Remove(ButtonBarItem item) { list.Remove(item); if (group.Owner?.SelectedItem == item) group.Owner.SelectedItem = null; Changed(); }
        public void Clear() { list.Clear(); if (group.Owner != null) group.Owner.SelectedItem = null; Changed(); }
        public IEnumerator<ButtonBarItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ButtonBarGroup
    {
        internal ButtonBar Owner;
        internal Rectangle HeaderBounds;
        private bool enabled = true;
        public ButtonBarGroup() { Items = new ButtonBarItemCollection(this); }
        public ButtonBarItemCollection Items { get; }
        public string Key { get; set; }
        public string Text { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Relayout(); } }
    }

    public class ButtonBarGroupCollection : IEnumerable<ButtonBarGroup>
    {
        private readonly List<ButtonBarGroup> list = new List<ButtonBarGroup>();
        private readonly ButtonBar owner;
        internal ButtonBarGroupCollection(ButtonBar owner) { this.owner = owner; }
        public ButtonBarGroup this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(ButtonBarGroup[] groups) { foreach (ButtonBarGroup g in groups) g.Owner = owner; list.AddRange(groups); owner.Relayout(); }
        public IEnumerator<ButtonBarGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Bar of item groups, laid out top to bottom (or left to right when Orientation is Horizontal).</summary>
    public class ButtonBar : ScrollableControl, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private readonly ToolTip tip = new ToolTip();
        private ButtonBarItem selected, hover;
        private ButtonBarOrientation orientation;
        private ItemAppearance appearance;
        private bool headerVisible = true;

        public ButtonBar()
        {
            Groups = new ButtonBarGroupCollection(this);
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event ItemEventHandler ItemClick;
        public ButtonBarGroupCollection Groups { get; }
        public FormatStyle GroupsBackgroundFormatStyle { get; } = new FormatStyle();
        public bool KeepSelection { get; set; } = true;
        public bool ShadowOnHover { get; set; }
        public SelectionArea SelectionArea { get; set; }
        public ImageList LargeImageList { get; set; }
        public bool HeaderGroupVisible { get => headerVisible; set { headerVisible = value; Relayout(); } }
        public ItemAppearance ItemAppearance { get => appearance; set { appearance = value; Relayout(); } }
        public ButtonBarOrientation Orientation { get => orientation; set { orientation = value; Relayout(); } }
        public ButtonBarItem SelectedItem { get => selected; set { selected = value; Invalidate(); } }

        private Image ImageOf(ButtonBarItem i) =>
            i.Image ?? (LargeImageList != null && i.LargeImageIndex >= 0 && i.LargeImageIndex < LargeImageList.Images.Count ? LargeImageList.Images[i.LargeImageIndex] : null);

        /// <summary>Computes the places of group headers and items (in scrolled coordinates) and repaints.</summary>
        internal void Relayout()
        {
            int x = 0, y = 0, maxX = 0, maxY = 0;
            int width = Math.Max(ClientSize.Width, 40);
            foreach (ButtonBarGroup g in Groups)
            {
                g.HeaderBounds = Rectangle.Empty;
                if (headerVisible && orientation == ButtonBarOrientation.Vertical) { g.HeaderBounds = new Rectangle(0, y, width, HeaderHeight); y += HeaderHeight; }
                foreach (ButtonBarItem i in g.Items)
                {
                    i.Bounds = Rectangle.Empty;
                    if (!i.Visible) continue;
                    Image img = ImageOf(i);
                    Size text = TextRenderer.MeasureText(i.Text, Font);
                    if (orientation == ButtonBarOrientation.Horizontal)
                    {
                        int w = Math.Max(text.Width, img?.Width ?? 0) + 20;
                        int h = (img?.Height ?? 0) + text.Height + 14;
                        i.Bounds = new Rectangle(x, 0, w, h);
                        x += w; maxY = Math.Max(maxY, h);
                    }
                    else
                    {
                        int h = appearance == ItemAppearance.Simple ? Math.Max(text.Height, img?.Height ?? 0) + 8 : (img?.Height ?? 0) + text.Height + 14;
                        i.Bounds = new Rectangle(0, y, width, h);
                        y += h;
                    }
                }
                maxX = Math.Max(maxX, x);
            }
            AutoScrollMinSize = orientation == ButtonBarOrientation.Horizontal ? new Size(maxX, 0) : new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Relayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (ButtonBarGroup g in Groups)
            {
                if (!g.HeaderBounds.IsEmpty)
                {
                    gr.FillRectangle(SystemBrushes.ControlDark, g.HeaderBounds);
                    TextRenderer.DrawText(gr, g.Text, Font, g.HeaderBounds, SystemColors.ControlLightLight, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                foreach (ButtonBarItem i in g.Items)
                {
                    if (i.Bounds.IsEmpty) continue;
                    Rectangle r = Rectangle.Inflate(i.Bounds, -2, -2);
                    bool on = i.Enabled && g.Enabled;
                    if (i == selected && KeepSelection) gr.FillRectangle(SystemBrushes.Highlight, r);
                    else if (i == hover && on && ShadowOnHover) gr.FillRectangle(SystemBrushes.ControlLight, r);
                    if (appearance == ItemAppearance.Button) gr.DrawRectangle(SystemPens.ControlDark, r);
                    Color fore = !on ? SystemColors.GrayText : i == selected && KeepSelection ? SystemColors.HighlightText : ForeColor;
                    Image img = ImageOf(i);
                    if (appearance == ItemAppearance.Simple && orientation == ButtonBarOrientation.Vertical)
                    {
                        if (img != null) gr.DrawImage(img, r.X + 4, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                        int off = img != null ? img.Width + 8 : 4;
                        TextRenderer.DrawText(gr, i.Text, Font, new Rectangle(r.X + off, r.Y, r.Width - off, r.Height), fore, TextFormatFlags.VerticalCenter);
                    }
                    else
                    {
                        int top = r.Y + 4;
                        if (img != null) { gr.DrawImage(img, r.X + (r.Width - img.Width) / 2, top, img.Width, img.Height); top += img.Height + 2; }
                        TextRenderer.DrawText(gr, i.Text, Font, new Rectangle(r.X, top, r.Width, r.Bottom - top), fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
                    }
                }
            }
        }

        /// <summary>The visible item at a point of the control, or null.</summary>
        public ButtonBarItem GetItemFromPoint(Point p)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            foreach (ButtonBarGroup g in Groups)
                foreach (ButtonBarItem i in g.Items)
                    if (i.Visible && i.Bounds.Contains(p)) return i;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ButtonBarItem now = GetItemFromPoint(e.Location);
            if (now == hover) return;
            hover = now;
            tip.SetToolTip(this, now?.ToolTipText);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hover = null; Invalidate(); }

        /// <summary>Click carries the mouse position (MouseEventArgs), as the forms read it.</summary>
        protected override void OnClick(EventArgs e) => base.OnClick(e as MouseEventArgs ?? new MouseEventArgs(lastButton, 1, lastUp.X, lastUp.Y, 0));

        private Point lastUp;
        private MouseButtons lastButton = MouseButtons.Left;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            lastUp = e.Location;
            lastButton = e.Button;
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            ButtonBarItem i = GetItemFromPoint(e.Location);
            if (i == null || !i.Enabled || !i.Group.Enabled) return;
            SelectedItem = i;
            ItemClick?.Invoke(this, new ItemEventArgs(i));
        }

        public void BeginInit() { }
        public void EndInit() { Relayout(); }
    }
}

namespace Janus.Windows.ExplorerBar
{
    public enum VisualStyle { Standard, Office2007, Office2010 }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item) { Item = item; }
        public ExplorerBarItem Item { get; }
    }

    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ExplorerBarItem
    {
        internal ExplorerBarGroup Group;
        internal Rectangle Bounds;
        private int imageIndex = -1;
        private string text = "";
        public string Key { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public string Text { get => text; set { text = value ?? ""; Group?.Owner?.Relayout(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Group?.Owner?.Invalidate(); } }
    }

    public class ExplorerBarItemCollection : IEnumerable<ExplorerBarItem>
    {
        private readonly List<ExplorerBarItem> list = new List<ExplorerBarItem>();
        private readonly ExplorerBarGroup group;
        internal ExplorerBarItemCollection(ExplorerBarGroup group) { this.group = group; }
        public ExplorerBarItem this[int index] => list[index];
        public int Count => list.Count;
        public void Add(ExplorerBarItem item) { item.Group = group; list.Add(item); group.Owner?.Relayout(); }
        public void AddRange(ExplorerBarItem[] items) { foreach (ExplorerBarItem i in items) i.Group = group; list.AddRange(items); group.Owner?.Relayout(); }
        public IEnumerator<ExplorerBarItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ExplorerBarGroup
    {
        internal ExplorerBar Owner;
        internal Rectangle HeaderBounds;
        private bool expanded = true;
        public ExplorerBarGroup() { Items = new ExplorerBarItemCollection(this); }
        public ExplorerBarItemCollection Items { get; }
        public string Key { get; set; }
        public string Text { get; set; }
        public bool Expanded { get => expanded; set { expanded = value; Owner?.Relayout(); } }
    }

    public class ExplorerBarGroupCollection : IEnumerable<ExplorerBarGroup>
    {
        private readonly List<ExplorerBarGroup> list = new List<ExplorerBarGroup>();
        private readonly ExplorerBar owner;
        internal ExplorerBarGroupCollection(ExplorerBar owner) { this.owner = owner; }
        public ExplorerBarGroup this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(ExplorerBarGroup[] groups) { foreach (ExplorerBarGroup g in groups) g.Owner = owner; list.AddRange(groups); owner.Relayout(); }
        public IEnumerator<ExplorerBarGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Groups with a header that folds them, each holding a list of link items.</summary>
    public class ExplorerBar : ScrollableControl, ISupportInitialize
    {
        private const int HeaderHeight = 26, ItemHeight = 20;
        private readonly ToolTip tip = new ToolTip();
        private ExplorerBarItem selected, hover;

        public ExplorerBar()
        {
            Groups = new ExplorerBarGroupCollection(this);
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event ItemEventHandler ItemClick;
        public ExplorerBarGroupCollection Groups { get; }
        public ImageList ImageList { get; set; }
        public int DefaultItemImageIndex { get; set; } = -1;
        public bool KeepSelection { get; set; }
        /// <summary>
        /// The stub stores VisualStyle but never reads it, so every style paints the same plain
        /// system colors; in the real ExplorerBar this property picks the look the bar is drawn
        /// with.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public int VerticalScrollPosition { get => -AutoScrollPosition.Y; set => AutoScrollPosition = new Point(-AutoScrollPosition.X, value); }

        internal void Relayout()
        {
            int y = 4, w = Math.Max(ClientSize.Width - 8, 40);
            foreach (ExplorerBarGroup g in Groups)
            {
                g.HeaderBounds = new Rectangle(4, y, w, HeaderHeight);
                y += HeaderHeight;
                foreach (ExplorerBarItem i in g.Items)
                {
                    i.Bounds = Rectangle.Empty;
                    if (!g.Expanded) continue;
                    i.Bounds = new Rectangle(4, y, w, ItemHeight);
                    y += ItemHeight;
                }
                y += 8;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (ExplorerBarGroup g in Groups)
            {
                gr.FillRectangle(SystemBrushes.ActiveCaption, g.HeaderBounds);
                TextRenderer.DrawText(gr, (g.Expanded ? "▾ " : "▸ ") + g.Text, new Font(Font, FontStyle.Bold), g.HeaderBounds, SystemColors.ActiveCaptionText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                foreach (ExplorerBarItem i in g.Items)
                {
                    if (i.Bounds.IsEmpty) continue;
                    if (i == selected && KeepSelection) gr.FillRectangle(SystemBrushes.Highlight, i.Bounds);
                    int idx = i.ImageIndex >= 0 ? i.ImageIndex : DefaultItemImageIndex, off = 4;
                    if (ImageList != null && idx >= 0 && idx < ImageList.Images.Count)
                    {
                        ImageList.Draw(gr, i.Bounds.X + 4, i.Bounds.Y + (ItemHeight - ImageList.ImageSize.Height) / 2, idx);
                        off += ImageList.ImageSize.Width + 4;
                    }
                    Color fore = i == selected && KeepSelection ? SystemColors.HighlightText : i == hover ? SystemColors.HotTrack : ForeColor;
                    TextRenderer.DrawText(gr, i.Text, Font, new Rectangle(i.Bounds.X + off, i.Bounds.Y, i.Bounds.Width - off, ItemHeight), fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        /// <summary>The item at a point of the control, or null.</summary>
        public ExplorerBarItem GetItemAt(int x, int y)
        {
            Point p = new Point(x - AutoScrollPosition.X, y - AutoScrollPosition.Y);
            foreach (ExplorerBarGroup g in Groups)
                foreach (ExplorerBarItem i in g.Items)
                    if (i.Bounds.Contains(p)) return i;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ExplorerBarItem now = GetItemAt(e.X, e.Y);
            if (now == hover) return;
            hover = now;
            tip.SetToolTip(this, now?.ToolTipText);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            foreach (ExplorerBarGroup g in Groups)
                if (g.HeaderBounds.Contains(p)) { g.Expanded = !g.Expanded; return; }
            ExplorerBarItem i = GetItemAt(e.X, e.Y);
            if (i == null) return;
            selected = i;
            Invalidate();
            ItemClick?.Invoke(this, new ItemEventArgs(i));
        }

        public void BeginInit() { }
        public void EndInit() { Relayout(); }
    }
}
