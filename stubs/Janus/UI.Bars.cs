// Replacement for the Janus WinForms suite, parts Janus.Windows.UI.StatusBar and Janus.Windows.UI.Tab
// (not the real product): an owner-drawn status bar showing its panels' text, images and progress,
// and a tab control that switches its pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
    /// <summary>
    /// The bar and tab control both hit-test against rectangles recorded during their last paint.
    /// Each status panel repaints its bar through Owner, which the collection's AddRange sets.
    /// OnPaint lays visible panels out left to right, 2 pixels apart, and stores each one's Bounds.
    /// OnMouseMove looks up the panel under the cursor in those Bounds, shows its tooltip and
    /// repaints, so a HoverBorderOnMouseOver panel gets its frame. Likewise, UITab's AddRange docks
    /// pages to fill and selects the current or first page without raising ChangingSelectedTab.
    /// Clicks on the painted tabs call SelectPage, which raises that event; a handler can cancel
    /// it, otherwise only the chosen page stays visible.
    /// </summary>
    public enum StatusBarPanelType { Text, ProgressBar, HoverBorderOnMouseOver }

    /// <summary>One field of the status bar; every change repaints the bar.</summary>
    public class UIStatusBarPanel
    {
        internal UIStatusBar Owner;
        private string text = "";
        private Image image;
        private int progress, width = 100, minWidth;
        private bool visible = true;
        private StatusBarPanelType type;
        private StatusBarPanelAutoSize autoSize;

        private void Changed() => Owner?.Invalidate();
        public string Key { get; set; }
        public string ToolTipText { get; set; }
        public Color BorderColor { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
        public int ProgressBarValue { get => progress; set { progress = Math.Max(0, Math.Min(100, value)); Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get => minWidth; set { minWidth = value; Changed(); } }
        public StatusBarPanelType PanelType { get => type; set { type = value; Changed(); } }
        public StatusBarPanelAutoSize AutoSize { get => autoSize; set { autoSize = value; Changed(); } }
        internal Rectangle Bounds;
    }

    public class UIStatusBarPanelCollection : IEnumerable<UIStatusBarPanel>
    {
        private readonly List<UIStatusBarPanel> list = new List<UIStatusBarPanel>();
        private readonly UIStatusBar owner;
        internal UIStatusBarPanelCollection(UIStatusBar owner) { this.owner = owner; }
        public UIStatusBarPanel this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(UIStatusBarPanel[] panels)
        {
            foreach (UIStatusBarPanel p in panels) { p.Owner = owner; list.Add(p); }
            owner.Invalidate();
        }
        public IEnumerator<UIStatusBarPanel> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Status bar at the bottom of a window; panels are laid out left to right.</summary>
    public class UIStatusBar : Control, ISupportInitialize
    {
        private readonly ToolTip tip = new ToolTip();
        private UIStatusBarPanel hover;

        public UIStatusBar()
        {
            Panels = new UIStatusBarPanelCollection(this);
            Dock = DockStyle.Bottom;
            Height = 24;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public UIStatusBarPanelCollection Panels { get; }
        public ImageList ImageList { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public Color PanelsBorderColor { get; set; } = SystemColors.ControlDark;
        public VisualStyle VisualStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            foreach (UIStatusBarPanel p in Panels)
            {
                p.Bounds = Rectangle.Empty;
                if (!p.Visible) continue;
                int img = p.Image != null ? p.Image.Width + 4 : 0;
                int w = p.AutoSize == StatusBarPanelAutoSize.Contents ? TextRenderer.MeasureText(p.Text, Font).Width + img + 10 : p.Width;
                w = Math.Max(w, p.MinWidth);
                Rectangle r = new Rectangle(x, 2, w, Height - 4);
                p.Bounds = r;
                if (p.PanelType == StatusBarPanelType.ProgressBar)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, r);
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, r.X, r.Y, r.Width * p.ProgressBarValue / 100, r.Height);
                }
                if (p.Image != null) e.Graphics.DrawImage(p.Image, r.X + 2, r.Y + (r.Height - p.Image.Height) / 2, p.Image.Width, p.Image.Height);
                TextRenderer.DrawText(e.Graphics, p.Text, Font, new Rectangle(r.X + 2 + img, r.Y, r.Width - img - 2, r.Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                bool border = p.PanelType != StatusBarPanelType.HoverBorderOnMouseOver || p == hover;
                if (border) using (var pen = new Pen(p.BorderColor.IsEmpty ? PanelsBorderColor : p.BorderColor)) e.Graphics.DrawRectangle(pen, r);
                x += w + 2;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UIStatusBarPanel now = null;
            foreach (UIStatusBarPanel p in Panels) if (p.Visible && p.Bounds.Contains(e.Location)) now = p;
            if (now == hover) return;
            hover = now;
            tip.SetToolTip(this, now?.ToolTipText);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hover = null; Invalidate(); }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
    }
}

namespace Janus.Windows.UI.Tab
{
    public enum TabStripAlignment { Top, Bottom }

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(UITabPage page) { Page = page; }
        public UITabPage Page { get; }
    }

    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

    public class UITabPage : Panel
    {
        public Image Image { get; set; }
    }

    public class UITabPageCollection : IEnumerable<UITabPage>
    {
        private readonly List<UITabPage> list = new List<UITabPage>();
        private readonly UITab owner;
        internal UITabPageCollection(UITab owner) { this.owner = owner; }
        public UITabPage this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(UITabPage[] pages)
        {
            foreach (UITabPage p in pages) { list.Add(p); owner.Controls.Add(p); p.Dock = DockStyle.Fill; }
            owner.SelectPage(owner.SelectedTab ?? (list.Count > 0 ? list[0] : null), false);
        }
        public IEnumerator<UITabPage> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Tab control: a strip of tabs (top or bottom) and the selected page below it.</summary>
    public class UITab : Control, ISupportInitialize
    {
        private const int StripHeight = 24;
        private TabStripAlignment alignment;
        private readonly List<Rectangle> tabRects = new List<Rectangle>();

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event TabCancelEventHandler ChangingSelectedTab;
        public UITabPageCollection TabPages { get; }
        public UITabPage SelectedTab { get; private set; }

        public TabStripAlignment TabStripAlignment
        {
            get => alignment;
            set
            {
                alignment = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The area for the pages: beside the tab strip.</summary>
        public override Rectangle DisplayRectangle =>
            new Rectangle(0, alignment == TabStripAlignment.Bottom ? 0 : StripHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - StripHeight));

        internal void SelectPage(UITabPage page, bool raise)
        {
            if (page == null) return;
            if (raise && page != SelectedTab)
            {
                var e = new TabCancelEventArgs(page);
                ChangingSelectedTab?.Invoke(this, e);
                if (e.Cancel) return;
            }
            SelectedTab = page;
            foreach (UITabPage p in TabPages) p.Visible = p == page;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            tabRects.Clear();
            int y = alignment == TabStripAlignment.Bottom ? Height - StripHeight : 0, x = 2;
            foreach (UITabPage p in TabPages)
            {
                int img = p.Image != null ? p.Image.Width + 4 : 0;
                int w = TextRenderer.MeasureText(p.Text, Font).Width + 16 + img;
                Rectangle r = new Rectangle(x, y + 1, w, StripHeight - 2);
                e.Graphics.FillRectangle(p == SelectedTab ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                if (p.Image != null) e.Graphics.DrawImage(p.Image, r.X + 4, r.Y + (r.Height - p.Image.Height) / 2, p.Image.Width, p.Image.Height);
                TextRenderer.DrawText(e.Graphics, p.Text, Font, new Rectangle(r.X + img, r.Y, r.Width - img, r.Height), SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                tabRects.Add(r);
                x += w + 2;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < tabRects.Count; i++)
                if (tabRects[i].Contains(e.Location)) { SelectPage(TabPages[i], true); break; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
