// Replacement for TX Text Control (not the real product): the bars around the TextControl
// (status bar, rulers, button bar) and the ribbon (TabControl with an application-menu tab and
// formatting, insert, page-layout and view tabs acting on the TextControl bound to it).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>Shows line and column of the input position of the TextControl it is bound to.</summary>
    public class StatusBar : StatusStrip
    {
        readonly ToolStripStatusLabel label = new ToolStripStatusLabel();
        TextControl tc;

        public StatusBar()
        {
            SizingGrip = false;
            Items.Add(label);
        }

        internal void Bind(TextControl textControl)
        {
            if (tc != null) tc.SelectionChanged -= Update;
            tc = textControl;
            if (tc != null) tc.SelectionChanged += Update;
            Update(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows only line and column of the input position, whereas the StatusBar of TX Text
        /// Control also shows the page number and the zoom factor.
        /// </summary>
        void Update(object sender, EventArgs e)
        {
            if (tc == null) { label.Text = ""; return; }
            int pos = tc.SelectionStart, line = tc.GetLineFromCharIndex(pos);
            label.Text = string.Format("Zeile {0}  Spalte {1}", line + 1, pos - tc.GetFirstCharIndexFromLine(line) + 1);
        }
    }

    public enum RulerBarAlignment { Top, Left, Vertical }

    /// <summary>Ruler with centimetre marks, horizontal or vertical.</summary>
    public class RulerBar : Control
    {
        public RulerBar() { DoubleBuffered = true; BackColor = SystemColors.Control; }

        public RulerBarAlignment Alignment { get; set; } = RulerBarAlignment.Top;

        /// <summary>
        /// Draws only centimetre tick marks and ignores the mouse, whereas the RulerBar of TX Text
        /// Control shows the indents and tabs of the current paragraph and lets the user drag them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool vertical = Alignment != RulerBarAlignment.Top;
            float perCm = e.Graphics.DpiX / 2.54f;
            int length = vertical ? Height : Width;
            for (int i = 1; i * perCm < length; i++)
            {
                float p = i * perCm;
                if (vertical) e.Graphics.DrawLine(SystemPens.ControlDark, Width / 2f, p, Width, p);
                else e.Graphics.DrawLine(SystemPens.ControlDark, p, Height / 2f, p, Height);
            }
        }
    }

    /// <summary>Buttons for bold, italic and underline of the bound TextControl.</summary>
    public class ButtonBar : FlowLayoutPanel
    {
        internal TextControl TextControl;

        /// <summary>
        /// Holds only bold, italic and underline buttons, whereas the ButtonBar of TX Text Control
        /// also offers font name and size boxes and paragraph alignment buttons.
        /// </summary>
        public ButtonBar()
        {
            Height = 28;
            foreach (var (text, style) in new[] { ("F", FontStyle.Bold), ("K", FontStyle.Italic), ("U", FontStyle.Underline) })
            {
                var b = new Button { Text = text, Width = 28, Height = 24, Font = new Font(FontFamily.GenericSansSerif, 9f, style) };
                b.Click += (s, e) => Formatting.Toggle(TextControl, style);
                Controls.Add(b);
            }
        }
    }

    internal static class Formatting
    {
        public static void Toggle(TextControl tc, FontStyle style)
        {
            if (tc == null) return;
            bool on = ((tc.SelectionFont ?? tc.Font).Style & style) == 0;
            if (style == FontStyle.Bold) tc.Selection.Bold = on;
            else if (style == FontStyle.Italic) tc.Selection.Italic = on;
            else tc.Selection.Underline = on ? FontUnderlineStyle.Single : FontUnderlineStyle.None;
            tc.Focus();
        }
    }

}

namespace TXTextControl.Windows.Forms.Ribbon
{
    public class RibbonForm : Form { }

    public class RibbonToolTip
    {
        public string Title { get; set; }
    }

    public class RibbonButton : Button
    {
        public RibbonButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public string KeyTip { get; set; }
        public System.Drawing.Image LargeIcon { get => Image; set => Image = value; }
        public RibbonToolTip ToolTip { get; } = new RibbonToolTip();
    }

    public class RibbonSeperator : Control
    {
        public RibbonSeperator() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    public class RibbonGroup : FlowLayoutPanel
    {
        public RibbonGroup() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public RibbonButton DialogBoxLauncher { get; } = new RibbonButton();
        public string KeyTip { get; set; }
        public int RowCount { get; set; }
        public bool ShowSeperator { get; set; }
    }

    public class RibbonTab : TabPage
    {
        public string KeyTip { get; set; }

        /// <summary>The TextControl bound to the ribbon this tab is on.</summary>
        protected TXTextControl.TextControl TextControl => (Parent as Ribbon)?.TextControl;

        protected Button AddButton(string text, Action action)
        {
            var b = new Button { Text = text, AutoSize = true, Margin = new Padding(2) };
            b.Click += (s, e) => { if (TextControl != null) action(); };
            Flow.Controls.Add(b);
            return b;
        }

        FlowLayoutPanel flow;
        protected FlowLayoutPanel Flow
        {
            get
            {
                if (flow == null) { flow = new FlowLayoutPanel { Dock = DockStyle.Fill }; Controls.Add(flow); }
                return flow;
            }
        }
    }

    public class RibbonFormattingTab : RibbonTab
    {
        public RibbonFormattingTab()
        {
            Text = "Start";
            AddButton("Fett", () => Formatting.Toggle(TextControl, FontStyle.Bold));
            AddButton("Kursiv", () => Formatting.Toggle(TextControl, FontStyle.Italic));
            AddButton("Unterstrichen", () => Formatting.Toggle(TextControl, FontStyle.Underline));
            AddButton("Größer", () => Resize(2));
            AddButton("Kleiner", () => Resize(-2));
            AddButton("Links", () => TextControl.SelectionAlignment = HorizontalAlignment.Left);
            AddButton("Zentriert", () => TextControl.SelectionAlignment = HorizontalAlignment.Center);
            AddButton("Rechts", () => TextControl.SelectionAlignment = HorizontalAlignment.Right);
        }

        void Resize(float delta)
        {
            Font f = TextControl.SelectionFont ?? TextControl.Font;
            TextControl.SelectionFont = new Font(f.FontFamily, Math.Max(4f, f.SizeInPoints + delta), f.Style);
        }
    }

    public class RibbonInsertTab : RibbonTab
    {
        public RibbonInsertTab()
        {
            Text = "Einfügen";
            AddButton("Bild ...", InsertPicture);
            AddButton("Tabelle (3 Spalten)", () => TextControl.Selection.Text = "\n" + TxDoc.CellSep + TxDoc.CellSep + "\n");
        }

        void InsertPicture()
        {
            using (var dlg = new OpenFileDialog { Filter = "Bilder (*.png;*.jpg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                var pic = new TxPicture { Data = File.ReadAllBytes(dlg.FileName), Name = dlg.FileName };
                using (var img = System.Drawing.Image.FromFile(dlg.FileName))
                { pic.WidthPt = img.Width * 72.0 / img.HorizontalResolution; pic.HeightPt = img.Height * 72.0 / img.VerticalResolution; }
                var frag = new TxDoc();
                var p = new TxPara();
                Font f = TextControl.SelectionFont ?? TextControl.Font;
                p.Runs.Add(new TxRun { Text = TxDoc.PictureChar.ToString(), Font = f.Name, Size = f.SizeInPoints, Pic = pic });
                frag.Paras.Add(p);
                TextControl.InsertFragment(frag);
            }
        }
    }

    public class RibbonPageLayoutTab : RibbonTab
    {
        public RibbonPageLayoutTab()
        {
            // Offers only portrait and landscape, whereas the page layout tab of TX Text Control
            // also sets page size and margins.
            Text = "Seitenlayout";
            AddButton("Hochformat", () => Orientation(false));
            AddButton("Querformat", () => Orientation(true));
        }

        void Orientation(bool landscape)
        {
            PageSize s = TextControl.PageSize;
            if (landscape != s.Width > s.Height) { double w = s.Width; s.Width = s.Height; s.Height = w; }
        }
    }

    public class RibbonViewTab : RibbonTab
    {
        public RibbonViewTab()
        {
            Text = "Ansicht";
            AddButton("Lineale ein/aus", () =>
            {
                foreach (var r in new Control[] { TextControl.RulerBar, TextControl.VerticalRulerBar }.Where(c => c != null)) r.Visible = !r.Visible;
            });
        }
    }

    public class RibbonPermissionsTab : RibbonTab
    {
        public RibbonPermissionsTab() { Text = "Berechtigungen"; }
        public bool AllowAddingUserNames { get; set; }
        public string[] RegisteredUserNames { get; set; }
    }

    public class RibbonReportingTab : RibbonTab
    {
        /// <summary>
        /// Adds no buttons, unlike the reporting tab of TX Text Control, which offers the
        /// mail-merge commands.
        /// </summary>
        public RibbonReportingTab() { Text = "Serienbrief"; }
    }

    /// <summary>Items of the application menu (left) or of its help pane (right).</summary>
    public class ApplicationMenuItemCollection
    {
        readonly FlowLayoutPanel panel;
        internal ApplicationMenuItemCollection(FlowLayoutPanel panel) { this.panel = panel; }

        public void Add(RibbonButton item) => panel.Controls.Add(item);
        public void AddRange(Control[] items) => panel.Controls.AddRange(items);
        public void Remove(RibbonButton item) => panel.Controls.Remove(item);
    }

    /// <summary>Tab control whose first tab ("Datei") is the application menu.</summary>
    public class Ribbon : TabControl
    {
        readonly FlowLayoutPanel menu = new FlowLayoutPanel { Dock = DockStyle.Left, FlowDirection = FlowDirection.TopDown, Width = 200, WrapContents = false, AutoScroll = true };
        readonly FlowLayoutPanel help = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };

        public Ribbon()
        {
            var file = new TabPage("Datei");
            file.Controls.Add(help);
            file.Controls.Add(menu);
            TabPages.Add(file);
            ApplicationMenuItems = new ApplicationMenuItemCollection(menu);
            ApplicationMenuHelpPaneItems = new ApplicationMenuItemCollection(help);
        }

        public ApplicationMenuItemCollection ApplicationMenuItems { get; }
        public ApplicationMenuItemCollection ApplicationMenuHelpPaneItems { get; }

        /// <summary>Set by TextControl.Ribbon: the control the tabs act on.</summary>
        internal TXTextControl.TextControl TextControl { get; set; }
    }
}
