// Stand-in for the TreeViewAdv library Aga.Controls (not the real product): columns and node controls,
// which say which property of a node's model object is shown in which column.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeColumn
    {
        public string Header { get; set; } = "";
        public int Width { get; set; } = 50;
        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;
    }

    public class TreeColumnCollection : Collection<TreeColumn>
    {
    }

    public class NodeControlCollection : Collection<NodeControl>
    {
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>Shows the property DataPropertyName of the node's model object in column Column.</summary>
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }
        public int Column { get; set; }

        /// <summary>Value of DataPropertyName on the node's object; null when it has no such property.</summary>
        internal object GetValue(TreeNodeAdv node)
        {
            if (node == null || node.Tag == null || string.IsNullOrEmpty(DataPropertyName))
                return null;
            PropertyInfo pi = node.Tag.GetType().GetProperty(DataPropertyName, BindingFlags.Public | BindingFlags.Instance);
            return pi != null && pi.CanRead ? pi.GetValue(node.Tag, null) : null;
        }
    }

    /// <summary>Text of a property. No editor is offered, so EditorShowing is never raised.</summary>
    public class NodeTextBox : NodeControl
    {
        public Font Font { get; set; }
        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;
        public IToolTipProvider ToolTipProvider { get; set; }
        public event CancelEventHandler EditorShowing;
    }

    /// <summary>Image of a property (an Image), shown before the text of the first column.</summary>
    public class NodeStateIcon : NodeControl
    {
    }
}
