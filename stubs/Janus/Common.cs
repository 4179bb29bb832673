// Replacement for the Janus WinForms suite, part Janus.Windows.Common (not the real product):
// super tips shown as standard WinForms tooltips.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    /// <summary>Text of a super tip; ImageListProvider names the ribbon group it belongs to.</summary>
    public class SuperTipSettings
    {
        public string Text { get; set; }
        public Janus.Windows.Ribbon.RibbonGroup ImageListProvider { get; set; }
    }

    /// <summary>Shows super tips on controls through a ToolTip.</summary>
    public class JanusSuperTip : Component
    {
        private readonly ToolTip tip = new ToolTip();

        public JanusSuperTip() { }
        public JanusSuperTip(IContainer container) { container?.Add(this); }

        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public bool ShowAlways { get => tip.ShowAlways; set => tip.ShowAlways = value; }
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }

        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            tip.SetToolTip(control, settings?.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
