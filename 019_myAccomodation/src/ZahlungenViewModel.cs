/*
 * Tree model for the Aga TreeViewAdv. At the root it yields one payment item per cash-book entry
 * given to the constructor, and under a payment it yields the invoices that the database returns
 * for that payment's cash-book id. GetChildren creates new items on every call, and IsLeaf marks
 * only invoices as leaves. The four change events are declared for ITreeModel but not raised here,
 * so showing new data needs a new model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Aga.Controls.Tree;
using System.Windows.Forms;

namespace myAccomodation
{
    class ZahlungenViewModel : ITreeModel
    {
        private BackgroundWorker _worker;
        private List<ZahlungViewBaseItem> _itemsToRead;
        private ImageList m_il;
        private database m_db;
        private List<KassenbuchStruct> m_listKassbuchEntries;

        /// <summary>
        /// listKBE may be null; GetChildren then yields no nodes at all.
        /// </summary>
        public ZahlungenViewModel(List<KassenbuchStruct> listKBE, ImageList il, database db)
        {
            _itemsToRead = new List<ZahlungViewBaseItem>();
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            m_il = il;
            m_db = db;
            m_listKassbuchEntries = listKBE;
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private TreePath GetPath(ZahlungViewBaseItem item)
        {
            Stack<object> stack = new Stack<object>();
            while (item != null)
            {
                stack.Push(item);
                item = item.Parent;
            }
            return new TreePath(stack.ToArray());
        }

        /// <summary>
        /// An iterator that runs lazily while the tree enumerates it, so the invoice query happens
        /// only when a payment node is expanded.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            if (m_listKassbuchEntries != null)
            {
                // An empty path is the root: payments come out in list order, all with the first
                // image.
                if (treePath.IsEmpty())
                {
                    foreach (KassenbuchStruct k in m_listKassbuchEntries)
                    {
                        var item = new ZahlungViewItem(k, m_il.Images[0], m_db);
                        yield return item;
                    }
                }
                else
                {
                    var items = new List<ZahlungViewBaseItem>();
                    // Anything not a ZahlungViewBaseItem gives null here and yields no children.
                    ZahlungViewBaseItem item = treePath.LastNode as ZahlungViewBaseItem;

                    // check if Node is zahlung
                    if (item != null)
                    {
                        // Only payment items with a non-null Name get children, matched on the
                        // Type string.
                        if (item.Type == "ZahlungViewItem" && item.Name != null)
                        {
                            RechkopfBean rb = new RechkopfBean(m_db);
                            foreach (RechkopfStruct r in rb.getRechkoepfeFromKassbuchid(item.KassbuchId))
                            {
                                var itemRechnung = new ZahlungViewRechnungItem(r, m_il.Images[0], m_db);
                                yield return itemRechnung;
                            }
                        }

                        _itemsToRead.AddRange(items);
                        if (!_worker.IsBusy)
                            _worker.RunWorkerAsync();
                        foreach (ZahlungViewBaseItem i in items)
                            yield return i;
                    }
                }
            }
        }

        /// <summary>
        /// Payments always show an expander, even when the database has no invoices for them.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            return treePath.LastNode is ZahlungViewRechnungItem;
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;
    }
}
