// Stand-in for the TreeViewAdv library Aga.Controls (not the real product): model interfaces, paths and event args.
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    /// <summary>Path from the root to a node: the model objects of all levels, root level first.</summary>
    public class TreePath
    {
        private readonly object[] m_path;

        public TreePath(object[] path) { m_path = path ?? new object[0]; }

        public object LastNode { get { return m_path.Length > 0 ? m_path[m_path.Length - 1] : null; } }

        public bool IsEmpty() { return m_path.Length == 0; }
    }

    /// <summary>Data source of a TreeViewAdv.</summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);
    }

    /// <summary>Gives the tooltip text of a node.</summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node);
    }

    public class TreePathEventArgs : EventArgs
    {
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
    }
}
