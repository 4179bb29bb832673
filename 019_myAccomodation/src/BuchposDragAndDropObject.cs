/*
 * Wraps one ListViewItem, passed to the constructor, in a public field of a class of its own.
 */
using System.Windows.Forms;
using myAccomodation;
using Janus.Windows.GridEX;
using DatabaseHandling;
namespace myAccomodation
{
    public class BuchposDragAndDropObject
    {
        public ListViewItem _lvi;
        public BuchposDragAndDropObject(ListViewItem lvi) { _lvi = lvi; }
        
    }
}
