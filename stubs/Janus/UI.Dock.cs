// Replacement for the Janus WinForms suite, part Janus.Windows.UI.Dock (not the real product):
// docking panels built on plain WinForms docking. A UIPanelManager places its root panels in the
// form by the dock information the designer code gives; a UIPanelGroup shows its panels as tiles
// (side by side or stacked) or as tabs; panels can be activated, closed, hidden and auto-hidden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    /// <summary>
    /// Docking data from BeginPanelInfo through EndPanelInfo is keyed by each panel's Id, so a
    /// panel gets no dock side or size unless its Id matches. EndPanelInfo adds root panels without
    /// a parent to ContainerControl, docks and sizes them, then works down every group: it arranges
    /// the group and collapses auto-hidden panels. A tiled group docks all shown panels but the
    /// last to Left or Top, sized from the manager's stored size when positive, and lets the last
    /// one fill. Sending them to the back in reverse order puts the first panel at the outer edge.
    /// A tabbed group keeps only the selected panel visible. Closed and Activate rearrange the
    /// parent group. The manager is found by walking up the ParentGroup chain.
    /// </summary>
    public enum InheritableBoolean { Default, True, False }
    public enum OfficeColorScheme { Blue, Silver, System, Custom, Managed }
    public enum VisualStyle { Standard, Office2010 }
}

namespace Janus.Windows.UI.Dock
{
    public enum CaptionDoubleClickAction { None, MaximizeAtHostZone }
    public enum PanelDockStyle { Left, Right, Top, Bottom, Fill }
    public enum PanelGroupStyle { Default, Normal, HorizontalTiles, VerticalTiles, Tab, Tabbed, TabGroup, Document, Outlook }
    public enum PanelVisualStyle { VisualStudio2005, Office2010, OfficeQuiet }

    public class PanelSettings
    {
        public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
    }

    public class PanelActionEventArgs : EventArgs
    {
        public PanelActionEventArgs(UIPanelBase panel) { Panel = panel; }
        public UIPanelBase Panel { get; }
    }

    public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);

    /// <summary>Panels of a manager or a group, in the order they were added.</summary>
    public class UIPanelCollection : IEnumerable<UIPanelBase>
    {
        private readonly List<UIPanelBase> list = new List<UIPanelBase>();
        private readonly Action<UIPanelBase> added;
        internal UIPanelCollection(Action<UIPanelBase> added) { this.added = added; }
        public UIPanelBase this[int index] => list[index];
        public int Count => list.Count;
        public void Add(UIPanelBase panel) { if (!list.Contains(panel)) { list.Add(panel); added(panel); } }
        public IEnumerator<UIPanelBase> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Common part of panels and panel groups: caption with close button, Closed state, activation.</summary>
    public class UIPanelBase : Control, ISupportInitialize
    {
        internal const int CaptionHeight = 22;
        internal UIPanelManager Manager;
        private bool closed;
        private Rectangle closeBox;

        public UIPanelBase()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Guid Id { get; set; }
        public InheritableBoolean AllowPanelDrag { get; set; }
        public InheritableBoolean AllowPanelDrop { get; set; }
        public InheritableBoolean AllowResize { get; set; }
        public InheritableBoolean CloseButtonVisible { get; set; }
        public Point FloatingLocation { get; set; }
        private InheritableBoolean captionVisible;
        public InheritableBoolean CaptionVisible { get => captionVisible; set { captionVisible = value; UpdateArea(); } }

        internal UIPanelGroup ParentGroup => Parent as UIPanelGroup;

        /// <summary>True when the user (or the code) closed the panel; a change raises the manager's PanelClosedChanged.</summary>
        public bool Closed
        {
            get => closed;
            set
            {
                if (closed == value) return;
                closed = value;
                if (value) Visible = false;
                ParentGroup?.Arrange();
                FindManager()?.RaiseClosedChanged(this);
            }
        }

        /// <summary>Shows the panel (and its groups), selects it in a tab group and gives it the focus.</summary>
        public void Activate()
        {
            closed = false;
            Visible = true;
            UIPanelGroup g = ParentGroup;
            if (g != null)
            {
                g.Activate();
                if (g.IsTabbed && this is UIPanel up) g.SelectedPanel = up;
                g.Arrange();
            }
            if (this is UIPanel p && p.AutoHide) p.Expand();
            SelectNextControl(this, true, true, true, true);
        }

        internal UIPanelManager FindManager()
        {
            for (UIPanelBase p = this; p != null; p = p.ParentGroup)
                if (p.Manager != null) return p.Manager;
            return null;
        }

        internal virtual bool ShowsCaption => CaptionVisible == InheritableBoolean.True;
        internal virtual int TabStripHeight => 0;

        /// <summary>The area for the children: below the caption and above the tab strip.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                int top = ShowsCaption ? CaptionHeight : 0;
                return new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top - TabStripHeight));
            }
        }

        internal void UpdateArea()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); UpdateArea(); }

        /// <summary>The designer writes -1 for "no limit" (Janus); WinForms knows no limit but 0.</summary>
        public override Size MaximumSize { get => base.MaximumSize; set => base.MaximumSize = new Size(Math.Max(0, value.Width), Math.Max(0, value.Height)); }

        /// <summary>
        /// A panel tiled in a group takes its size across the tiling from the group: code that sets
        /// it (e.g. a Resize handler pinning a width) is ignored there, as otherwise it and the
        /// group's layout would resize the panel in turn without end.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Parent is UIPanelGroup && (specified & BoundsSpecified.Width) != 0 && Dock != DockStyle.None && Dock != DockStyle.Left && Dock != DockStyle.Right)
                width = Width;
            if (Parent is UIPanelGroup && (specified & BoundsSpecified.Height) != 0 && Dock != DockStyle.None && Dock != DockStyle.Top && Dock != DockStyle.Bottom)
                height = Height;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowsCaption) return;
            Rectangle cap = new Rectangle(0, 0, Width, CaptionHeight);
            using (var b = new SolidBrush(SystemColors.ActiveCaption)) e.Graphics.FillRectangle(b, cap);
            TextRenderer.DrawText(e.Graphics, CaptionText, Font, new Rectangle(4, 0, Width - 28, CaptionHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            closeBox = Rectangle.Empty;
            if (this is UIPanel && CloseButtonVisible != InheritableBoolean.False)
            {
                closeBox = new Rectangle(Width - 20, 3, 16, 16);
                TextRenderer.DrawText(e.Graphics, "×", Font, closeBox, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        internal virtual string CaptionText => Text;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (closeBox.Contains(e.Location)) Closed = true;
        }

        public void BeginInit() { }
        public void EndInit() { UpdateArea(); }
    }

    /// <summary>Holds the controls of a UIPanel below its caption.</summary>
    public class UIPanelInnerContainer : Panel { }

    /// <summary>A dockable panel; its controls sit in the InnerContainer.</summary>
    public class UIPanel : UIPanelBase
    {
        private UIPanelInnerContainer inner;
        private bool autoHide, expanded;
        private Size fullSize;
        private Timer hideTimer;

        public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
        public Size FloatingSize { get; set; }

        public UIPanelInnerContainer InnerContainer
        {
            get => inner;
            set
            {
                if (inner != null) Controls.Remove(inner);
                inner = value;
                if (inner != null) { inner.Dock = DockStyle.Fill; Controls.Add(inner); }
            }
        }

        internal override bool ShowsCaption
        {
            get
            {
                if (CaptionVisible == InheritableBoolean.False) return false;
                UIPanelGroup g = ParentGroup;
                return g == null || !g.IsTabbed || autoHide;
            }
        }

        internal override string CaptionText => autoHide && !expanded ? Text + " »" : Text;

        /// <summary>
        /// An auto-hidden panel shrinks to its caption; it opens while the mouse is over it (or when
        /// activated) and shrinks again shortly after the mouse has left it.
        /// </summary>
        public bool AutoHide
        {
            get => autoHide;
            set
            {
                if (autoHide == value) return;
                autoHide = value;
                if (value) Collapse();
                else { hideTimer?.Stop(); if (!expanded && !fullSize.IsEmpty) Size = fullSize; expanded = true; if (inner != null) inner.Visible = true; }
                UpdateArea();
            }
        }

        private bool Horizontal => Dock == DockStyle.Top || Dock == DockStyle.Bottom;

        /// <summary>Shrinks an auto-hidden panel to its caption, remembering the full size (also after the manager sized it).</summary>
        internal void Collapse()
        {
            if (!autoHide) return;
            if (Horizontal ? Height > CaptionHeight : Width > 28) fullSize = Size;
            expanded = false;
            if (Horizontal) Height = CaptionHeight; else Width = Math.Min(Width, 28);
            if (inner != null) inner.Visible = false;
            Invalidate();
        }

        internal void Expand()
        {
            if (!autoHide || expanded) return;
            expanded = true;
            if (Horizontal) Height = Math.Max(fullSize.Height, CaptionHeight * 3); else Width = Math.Max(fullSize.Width, 120);
            if (inner != null) inner.Visible = true;
            if (hideTimer == null)
            {
                hideTimer = new Timer { Interval = 700 };
                hideTimer.Tick += (s, e) =>
                {
                    if (!autoHide || !expanded) { hideTimer.Stop(); return; }
                    if (!RectangleToScreen(ClientRectangle).Contains(Cursor.Position) && !ContainsFocus) { hideTimer.Stop(); Collapse(); }
                };
            }
            hideTimer.Start();
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Expand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) hideTimer?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of panels shown as tiles or as tabs (GroupStyle).</summary>
    public class UIPanelGroup : UIPanelBase
    {
        private const int TabHeight = 24;
        private PanelGroupStyle groupStyle;
        private UIPanel selected;
        private readonly List<Rectangle> tabRects = new List<Rectangle>();

        public UIPanelGroup()
        {
            Panels = new UIPanelCollection(p => { Controls.Add(p); Arrange(); });
        }

        public event PanelActionEventHandler SelectedPanelChanged;
        public UIPanelCollection Panels { get; }
        public bool StaticGroup { get; set; }
        public bool AllowOutlookButtonsResize { get; set; }
        public bool ShowOutlookNavigatorConfigureMenu { get; set; }
        public InheritableBoolean AutoHideButtonVisible { get; set; }

        public PanelGroupStyle GroupStyle
        {
            get => groupStyle;
            set { groupStyle = value; UpdateArea(); foreach (UIPanelBase p in Panels) p.UpdateArea(); Arrange(); }
        }

        internal bool IsTabbed => GroupStyle == PanelGroupStyle.Tab || GroupStyle == PanelGroupStyle.Tabbed || GroupStyle == PanelGroupStyle.TabGroup
                                  || GroupStyle == PanelGroupStyle.Document || GroupStyle == PanelGroupStyle.Outlook;

        internal override int TabStripHeight => IsTabbed ? TabHeight : 0;
        internal override string CaptionText => IsTabbed && selected != null ? selected.Text : Text;

        public UIPanel SelectedPanel
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                Arrange();
                if (value != null) SelectedPanelChanged?.Invoke(this, new PanelActionEventArgs(value));
            }
        }

        /// <summary>Places the panels: tabs show only the selected one; tiles sit side by side or one above the other.</summary>
        internal void Arrange()
        {
            List<UIPanelBase> shown = new List<UIPanelBase>();
            foreach (UIPanelBase p in Panels) if (!p.Closed) shown.Add(p);
            SuspendLayout();
            if (IsTabbed)
            {
                if ((selected == null || selected.Closed) && shown.Count > 0) selected = shown[0] as UIPanel;
                foreach (UIPanelBase p in Panels) { p.Dock = DockStyle.Fill; p.Visible = p == selected; }
            }
            else
            {
                UIPanelManager m = FindManager();
                bool across = GroupStyle == PanelGroupStyle.HorizontalTiles || GroupStyle == PanelGroupStyle.Normal;
                for (int i = shown.Count - 1; i >= 0; i--)
                {
                    UIPanelBase p = shown[i];
                    int size = m != null ? m.InfoSize(p.Id, -1) : -1;
                    if (i == shown.Count - 1) p.Dock = DockStyle.Fill;
                    else if (across) { p.Dock = DockStyle.Left; if (size > 0) p.Width = size; }
                    else { p.Dock = DockStyle.Top; if (size > 0) p.Height = size; }
                    p.SendToBack();
                }
                foreach (UIPanelBase p in shown) if (!(p is UIPanel up && up.AutoHide)) p.Visible = true;
            }
            ResumeLayout(true);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsTabbed) return;
            tabRects.Clear();
            int y = Height - TabHeight, x = 2;
            e.Graphics.FillRectangle(SystemBrushes.Control, 0, y, Width, TabHeight);
            foreach (UIPanelBase p in Panels)
            {
                Rectangle r = Rectangle.Empty;
                if (!p.Closed && p is UIPanel)
                {
                    int w = TextRenderer.MeasureText(p.Text, Font).Width + 16;
                    r = new Rectangle(x, y + 1, w, TabHeight - 3);
                    e.Graphics.FillRectangle(p == selected ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                    TextRenderer.DrawText(e.Graphics, p.Text, Font, r, p.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    x += w + 2;
                }
                tabRects.Add(r);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < tabRects.Count && i < Panels.Count; i++)
                if (tabRects[i].Contains(e.Location) && Panels[i].Enabled) { SelectedPanel = (UIPanel)Panels[i]; break; }
        }
    }

    /// <summary>
    /// Places the root panels in the form from the dock information (dock side and size) and keeps
    /// the tile sizes of the panels inside groups; raises PanelClosedChanged when a panel is closed or reopened.
    /// </summary>
    public class UIPanelManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Guid, int> sizes = new Dictionary<Guid, int>();
        private readonly Dictionary<Guid, PanelDockStyle> docks = new Dictionary<Guid, PanelDockStyle>();
        private readonly Dictionary<Guid, Size> rootSizes = new Dictionary<Guid, Size>();

        public UIPanelManager() { Panels = new UIPanelCollection(p => p.Manager = this); }
        public UIPanelManager(IContainer container) : this() { container?.Add(this); }

        public event PanelActionEventHandler PanelClosedChanged;
        public UIPanelCollection Panels { get; }
        public ContainerControl ContainerControl { get; set; }
        public PanelSettings DefaultPanelSettings { get; } = new PanelSettings();
        public bool AllowAutoHideAnimation { get; set; }
        public bool AllowPanelDrag { get; set; }
        public bool AllowPanelDrop { get; set; }
        public bool AllowPanelResize { get; set; }
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public PanelVisualStyle VisualStyle { get; set; }

        internal void RaiseClosedChanged(UIPanelBase p) => PanelClosedChanged?.Invoke(this, new PanelActionEventArgs(p));
        internal int InfoSize(Guid id, int fallback) => sizes.TryGetValue(id, out int s) ? s : fallback;

        public void BeginPanelInfo() { sizes.Clear(); docks.Clear(); rootSizes.Clear(); }

        public void AddDockPanelInfo(Guid id, PanelDockStyle dock, Size size, bool visible) { docks[id] = dock; rootSizes[id] = size; }
        public void AddDockPanelInfo(Guid id, PanelGroupStyle style, PanelDockStyle dock, bool isStatic, Size size, bool visible) { docks[id] = dock; rootSizes[id] = size; }
        public void AddDockPanelInfo(Guid id, Guid parentId, int size, bool visible) { sizes[id] = size; }
        public void AddDockPanelInfo(Guid id, Guid parentId, PanelGroupStyle style, bool isStatic, int size, bool visible) { sizes[id] = size; }

        // Floating positions are kept by the real suite for panels the user tears off; here panels stay docked.
        public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible) { }
        public void AddFloatingPanelInfo(Guid id, PanelGroupStyle style, bool isStatic, Point location, Size size, bool visible) { }
        public void AddFloatingPanelInfo(Guid id, Guid parentId, int size, bool visible) { }

        /// <summary>Docks the root panels as the information says and arranges every group.</summary>
        public void EndPanelInfo()
        {
            foreach (UIPanelBase p in Panels)
            {
                if (ContainerControl != null && p.Parent == null) ContainerControl.Controls.Add(p);
                if (docks.TryGetValue(p.Id, out PanelDockStyle d))
                {
                    Size s = rootSizes[p.Id];
                    switch (d)
                    {
                        case PanelDockStyle.Left: p.Dock = DockStyle.Left; p.Width = s.Width; break;
                        case PanelDockStyle.Right: p.Dock = DockStyle.Right; p.Width = s.Width; break;
                        case PanelDockStyle.Top: p.Dock = DockStyle.Top; p.Height = s.Height; break;
                        case PanelDockStyle.Bottom: p.Dock = DockStyle.Bottom; p.Height = s.Height; break;
                        default: p.Dock = DockStyle.Fill; p.BringToFront(); break;
                    }
                }
                ArrangeAll(p);
            }
        }

        private static void ArrangeAll(UIPanelBase p)
        {
            if (p is UIPanelGroup g) { foreach (UIPanelBase c in g.Panels) ArrangeAll(c); g.Arrange(); }
            if (p is UIPanel up && up.AutoHide) up.Collapse();
            p.UpdateArea();
        }

        public void BeginInit() { }
        public void EndInit() { foreach (UIPanelBase p in Panels) ArrangeAll(p); }
    }
}
