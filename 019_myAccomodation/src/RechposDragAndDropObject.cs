using System.Windows.Forms;

namespace myAccomodation
{
    /// <summary>
    /// Wraps one dragged invoice position (ListViewItem of the invoice list).
    /// </summary>
    public class RechposDragAndDropObject
    {
        public ListViewItem _lvi;
        public RechposDragAndDropObject(ListViewItem lvi) { _lvi = lvi; }
    }
}
