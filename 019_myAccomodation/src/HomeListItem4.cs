using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class HomeListItem4 : UserControl
    {
    }
}
