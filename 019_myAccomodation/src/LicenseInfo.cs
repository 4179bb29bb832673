/*
 * Dialog that shows a license info control, built entirely by InitializeComponent.
 */
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class LicenseInfo : Form
    {
        public LicenseInfo()
        {
            InitializeComponent();
        }
    }
}
