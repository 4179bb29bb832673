// Replacement for the Janus WinForms suite, part Janus.Windows.Ribbon (not the real product):
// a command ribbon built on ToolStrips. A strip of tab headers (with a "Datei" menu holding the
// backstage and control-box commands) sits above a strip that shows the selected tab's groups and
// their commands as clickable items; a RibbonContextMenu shows its commands as a context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.Ribbon
{
    /// <summary>Colour schemes (shared with Janus.Windows.TimeLine, which uses this enum).</summary>
    public enum OfficeColorScheme { Blue, Silver, Custom }
    public enum CommandSizeStyle { Default, ImageAndTextOnLeft }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(CommandBase command) { Command = command; }
        public CommandBase Command { get; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class FormatStyle
    {
        internal Action Changed;
        private bool italic;
        public bool FontItalic { get => italic; set { italic = value; Changed?.Invoke(); } }
    }

    /// <summary>Ordered list of commands; a change tells its owner to rebuild.</summary>
    public class CommandCollection : IEnumerable<CommandBase>
    {
        private readonly List<CommandBase> list = new List<CommandBase>();
        internal Action Changed;
        public CommandBase this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(CommandBase[] commands) { list.AddRange(commands); Changed?.Invoke(); }
        public IEnumerator<CommandBase> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>
    /// A command. Each place that shows it gets its own ToolStripItem; Enabled, Visible, Text,
    /// Image and Checked act on every such item, and clicking one raises the command's Click.
    /// </summary>
    public abstract class CommandBase : Component
    {
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();
        private bool enabled = true, visible = true;
        private string text = "";
        private Image image;

        public string Key { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        public bool Visible { get => visible; set { visible = value; Sync(); } }
        public string Text { get => text; set { text = value ?? ""; Sync(); } }
        public Image Image { get => image; set { image = value; Sync(); } }
        public Icon Icon { set => Image = value?.ToBitmap(); }

        internal abstract ToolStripItem MakeItem(bool inMenu);

        internal ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem it = MakeItem(inMenu);
            it.Tag = this;
            if (!items.Contains(it)) items.Add(it);
            SyncItem(it);
            return it;
        }

        internal void Release(ToolStripItem it) { items.Remove(it); }

        internal void Sync() { foreach (ToolStripItem it in items) SyncItem(it); }

        internal virtual void SyncItem(ToolStripItem it)
        {
            it.Enabled = enabled;
            it.Available = visible;
            if (!(it is ToolStripSeparator) && !(it is ToolStripTextBox)) { it.Text = text; it.Image = image; }
        }
    }

    public class SeparatorCommand : CommandBase
    {
        internal override ToolStripItem MakeItem(bool inMenu) => new ToolStripSeparator();
    }

    /// <summary>Base of the clickable commands (buttons and drop-downs).</summary>
    public abstract class ClickCommand : CommandBase
    {
        private bool isChecked;
        public event CommandEventHandler Click;
        public bool Checked { get => isChecked; set { isChecked = value; Sync(); } }
        public FormatStyle ForegroundStyle { get; } = new FormatStyle();
        protected ClickCommand() { ForegroundStyle.Changed = Sync; }

        internal void PerformClick() { Click?.Invoke(this, new CommandEventArgs(this)); }

        internal override void SyncItem(ToolStripItem it)
        {
            base.SyncItem(it);
            if (it is ToolStripMenuItem mi) mi.Checked = isChecked;
            else if (it is ToolStripButton b) b.Checked = isChecked;
            if (ForegroundStyle.FontItalic) it.Font = new Font(it.Font, FontStyle.Italic);
        }

        protected ToolStripItem Hook(ToolStripItem it)
        {
            if (it is ToolStripSplitButton sb) sb.ButtonClick += (s, e) => PerformClick();
            else it.Click += (s, e) => { if (!(it is ToolStripMenuItem m && m.HasDropDownItems)) PerformClick(); };
            return it;
        }
    }

    public class ButtonCommand : ClickCommand
    {
        public string Description { get; set; }
        public CommandSizeStyle SizeStyle { get; set; }

        internal override ToolStripItem MakeItem(bool inMenu)
        {
            ToolStripItem it = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton
            {
                TextImageRelation = SizeStyle == CommandSizeStyle.ImageAndTextOnLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText
            };
            it.ToolTipText = Description;
            return Hook(it);
        }
    }

    /// <summary>A command with sub-commands, which open from it.</summary>
    public class DropDownCommand : ClickCommand
    {
        public DropDownCommand() { Commands.Changed = Sync; }
        public CommandCollection Commands { get; } = new CommandCollection();
        /// <summary>
        /// The supertip data is only stored in this stub, so no supertip is shown for the command,
        /// unlike Janus, which shows one on hover.
        /// </summary>
        public string SupertipSettingsData { get; set; }

        internal override ToolStripItem MakeItem(bool inMenu)
        {
            ToolStripItem it = inMenu ? new ToolStripMenuItem()
                : Commands.Count > 0 ? new ToolStripSplitButton { TextImageRelation = TextImageRelation.ImageAboveText }
                : (ToolStripItem)new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText };
            return Hook(it);
        }

        internal override void SyncItem(ToolStripItem it)
        {
            base.SyncItem(it);
            if (it is ToolStripDropDownItem dd)
            {
                Ribbon.ClearItems(dd.DropDownItems);
                foreach (CommandBase c in Commands) dd.DropDownItems.Add(c.CreateItem(true));
            }
        }
    }

    /// <summary>A text box command; its TextBox is one control shown wherever the command is shown.</summary>
    public class TextBoxCommand : CommandBase
    {
        private readonly ToolStripTextBox host = new ToolStripTextBox();
        public TextBox TextBox => host.TextBox;
        internal override ToolStripItem MakeItem(bool inMenu) => host;
    }

    public class RibbonGroup : Component
    {
        private bool enabled = true, visible = true;
        internal RibbonTab Owner;
        public RibbonGroup() { Commands.Changed = () => Owner?.Changed(); }
        public CommandCollection Commands { get; } = new CommandCollection();
        public SuperTipSettings DialogButtonSuperTipSettings { get; } = new SuperTipSettings();
        public string AccessibleDescription { get; set; }
        public string ImageKey { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Changed(); } }
    }

    public class RibbonGroupCollection : IEnumerable<RibbonGroup>
    {
        private readonly List<RibbonGroup> list = new List<RibbonGroup>();
        private readonly RibbonTab owner;
        internal RibbonGroupCollection(RibbonTab owner) { this.owner = owner; }
        public RibbonGroup this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(RibbonGroup[] groups) { foreach (RibbonGroup g in groups) { g.Owner = owner; list.Add(g); } owner.Changed(); }
        public IEnumerator<RibbonGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class RibbonTab : Component
    {
        private bool enabled = true, visible = true;
        internal Ribbon Owner;
        public RibbonTab() { Groups = new RibbonGroupCollection(this); }
        public RibbonGroupCollection Groups { get; }
        public Image Image { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        internal void Changed() => Owner?.Rebuild();
    }

    public class RibbonTabCollection : IEnumerable<RibbonTab>
    {
        private readonly List<RibbonTab> list = new List<RibbonTab>();
        private readonly Ribbon owner;
        internal RibbonTabCollection(Ribbon owner) { this.owner = owner; }
        public RibbonTab this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(RibbonTab[] tabs) { foreach (RibbonTab t in tabs) { t.Owner = owner; list.Add(t); } owner.Rebuild(); }
        public IEnumerator<RibbonTab> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ControlBoxMenu
    {
        public CommandCollection LeftCommands { get; } = new CommandCollection();
        public CommandCollection RightCommands { get; } = new CommandCollection();
    }

    public class HelpButton
    {
        internal Action Changed;
        private Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public string Key { get; set; }
    }

    /// <summary>Page of the backstage view; shown as a plain control.</summary>
    public class BackstageTabControl : Panel { }

    /// <summary>
    /// Nothing in this stub's Ribbon shows a BackstageTab or its TabPage; only BackstageCommands
    /// reach the "Datei" menu. The Janus backstage view shows such tabs as pages.
    /// </summary>
    public class BackstageTab
    {
        public Font Font { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public BackstageTabControl TabPage { get; set; }
        public string Text { get; set; }
    }

    /// <summary>The ribbon: tab headers, the "Datei" menu, and the selected tab's groups with their commands.</summary>
    public class Ribbon : Control, ISupportInitialize
    {
        private readonly ToolStrip tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        private readonly ToolStrip commandStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
        private readonly ToolStripDropDownButton fileMenu = new ToolStripDropDownButton("Datei") { ShowDropDownArrow = false };
        private readonly ToolStripButton helpItem = new ToolStripButton { Alignment = ToolStripItemAlignment.Right, DisplayStyle = ToolStripItemDisplayStyle.Image };
        private RibbonTab selected;
        private bool minimized, popped, initializing;

        public Ribbon()
        {
            Tabs = new RibbonTabCollection(this);
            BackstageCommands.Changed = Rebuild;
            ControlBoxMenu.LeftCommands.Changed = Rebuild;
            ControlBoxMenu.RightCommands.Changed = Rebuild;
            HelpButton.Changed = () => helpItem.Image = HelpButton.Image;
            Dock = DockStyle.Top;
            Controls.Add(commandStrip);
            Controls.Add(tabStrip);
            commandStrip.ItemClicked += (s, e) => { if (minimized && !(e.ClickedItem is ToolStripDropDownItem)) { popped = false; LayoutRibbon(); } };
            Rebuild();
        }

        public RibbonTabCollection Tabs { get; }
        public CommandCollection BackstageCommands { get; } = new CommandCollection();
        public ControlBoxMenu ControlBoxMenu { get; } = new ControlBoxMenu();
        public HelpButton HelpButton { get; } = new HelpButton();
        public JanusSuperTip SuperTipComponent { get; } = new JanusSuperTip();
        public string BackstageMenuData { get; set; }
        public string BuiltInTextsData { get; set; }
        public string DocumentName { get; set; }
        public string SettingsKey { get; set; }
        /// <summary>
        /// OfficeColorScheme is only stored here and never changes the drawing; only
        /// OfficeCustomColor recolours the two strips. The Janus ribbon draws itself in the chosen
        /// Office scheme.
        /// </summary>
        public OfficeColorScheme OfficeColorScheme { get; set; }
        public Color OfficeCustomColor { get => commandStrip.BackColor; set { if (!value.IsEmpty) { commandStrip.BackColor = value; tabStrip.BackColor = value; } } }
        public Font TitleBarFont { get; set; }
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>A minimized ribbon shows only the tab headers; a click on a tab opens its groups until a command is chosen.</summary>
        public bool Minimized { get => minimized; set { minimized = value; popped = false; LayoutRibbon(); } }

        internal void Rebuild()
        {
            if (initializing) return;
            foreach (ToolStripItem it in ClearItems(tabStrip.Items)) if (it.Tag is RibbonTab) it.Dispose();
            tabStrip.Items.Add(fileMenu);
            ClearItems(fileMenu.DropDownItems);
            AddCommands(fileMenu.DropDownItems, BackstageCommands);
            if (BackstageCommands.Count == 0) AddCommands(fileMenu.DropDownItems, ControlBoxMenu.LeftCommands);
            if (ControlBoxMenu.RightCommands.Count > 0 && fileMenu.DropDownItems.Count > 0) fileMenu.DropDownItems.Add(new ToolStripSeparator());
            AddCommands(fileMenu.DropDownItems, ControlBoxMenu.RightCommands);
            fileMenu.Available = fileMenu.DropDownItems.Count > 0;
            if (selected != null && (!selected.Visible || !selected.Enabled)) selected = null;
            foreach (RibbonTab t in Tabs)
            {
                if (selected == null && t.Visible && t.Enabled) selected = t;
                RibbonTab tab = t;
                var b = new ToolStripButton(t.Text) { Available = t.Visible, Enabled = t.Enabled, Checked = t == selected, Tag = t };
                b.Click += (s, e) => SelectTab(tab);
                tabStrip.Items.Add(b);
            }
            tabStrip.Items.Add(helpItem);
            helpItem.Available = HelpButton.Image != null;
            BuildCommandStrip();
        }

        private void SelectTab(RibbonTab tab)
        {
            if (minimized) popped = !(popped && tab == selected);
            selected = tab;
            foreach (ToolStripItem it in tabStrip.Items) if (it is ToolStripButton b && b.Tag is RibbonTab) b.Checked = b.Tag == tab;
            BuildCommandStrip();
        }

        /// <summary>Empties an item list and lets the commands forget the items they made for it.</summary>
        internal static List<ToolStripItem> ClearItems(ToolStripItemCollection items)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem it in items) { old.Add(it); (it.Tag as CommandBase)?.Release(it); }
            items.Clear();
            return old;
        }

        private static void AddCommands(ToolStripItemCollection target, CommandCollection commands)
        {
            foreach (CommandBase c in commands) target.Add(c.CreateItem(true));
        }

        private void BuildCommandStrip()
        {
            commandStrip.SuspendLayout();
            ClearItems(commandStrip.Items);
            if (selected != null)
            {
                foreach (RibbonGroup g in selected.Groups)
                {
                    if (!g.Visible) continue;
                    commandStrip.Items.Add(new ToolStripLabel(g.Text) { ForeColor = SystemColors.GrayText, Font = new Font(Font, FontStyle.Bold) });
                    foreach (CommandBase c in g.Commands)
                    {
                        ToolStripItem it = c.CreateItem(false);
                        if (!g.Enabled) it.Enabled = false;
                        commandStrip.Items.Add(it);
                    }
                    commandStrip.Items.Add(new ToolStripSeparator());
                }
            }
            commandStrip.ResumeLayout();
            LayoutRibbon();
        }

        private void LayoutRibbon()
        {
            commandStrip.Visible = !minimized || popped;
            Height = tabStrip.PreferredSize.Height + (commandStrip.Visible ? commandStrip.PreferredSize.Height : 0);
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
    }

    /// <summary>A context menu of ribbon commands, shown at the mouse position.</summary>
    public class RibbonContextMenu : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        public RibbonContextMenu() { }
        public RibbonContextMenu(IContainer container) { container?.Add(this); }
        public CommandCollection Commands { get; } = new CommandCollection();
        public string Name { get; set; }

        public void Show()
        {
            Ribbon.ClearItems(menu.Items);
            foreach (CommandBase c in Commands) menu.Items.Add(c.CreateItem(true));
            menu.Show(Cursor.Position);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
