// Stand-in for the TreeViewAdv library Aga.Controls (not the real product): a tree with columns.
// The nodes come from an ITreeModel (GetChildren/IsLeaf by TreePath); each row shows the node controls'
// properties in their columns. Drawn by a ListView in Details view: the first column is indented by level
// and carries [+]/[-] for nodes that are not leaves; a click on it or a double click opens/closes the node.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>One node of the tree; Tag is the model object.</summary>
    public class TreeNodeAdv
    {
        internal readonly List<TreeNodeAdv> m_children = new List<TreeNodeAdv>();
        internal bool m_geladen;

        internal TreeNodeAdv(TreeNodeAdv parent, object tag)
        {
            Parent = parent;
            Tag = tag;
            Level = parent == null ? -1 : parent.Level + 1;
        }

        public object Tag { get; private set; }
        public TreeNodeAdv Parent { get; private set; }
        internal int Level { get; private set; }
        internal bool IsLeaf { get; set; }
        internal bool IsExpanded { get; set; }

        public ReadOnlyCollection<TreeNodeAdv> Children { get { return m_children.AsReadOnly(); } }

        internal TreePath Path
        {
            get
            {
                Stack<object> stack = new Stack<object>();
                for (TreeNodeAdv n = this; n != null && n.Parent != null; n = n.Parent)
                    stack.Push(n.Tag);
                return new TreePath(stack.ToArray());
            }
        }

        /// <summary>The model object's text.</summary>
        public override string ToString()
        {
            return Tag != null ? Tag.ToString() : base.ToString();
        }
    }

    public class TreeViewAdv : Control
    {
        private readonly ListView m_lv;
        private readonly ImageList m_bilder;
        private readonly TreeColumnCollection m_columns = new TreeColumnCollection();
        private readonly NodeControlCollection m_nodeControls = new NodeControlCollection();
        private readonly List<TreeNodeAdv> m_zeilen = new List<TreeNodeAdv>();
        private ITreeModel m_model;
        private TreeNodeAdv m_root = new TreeNodeAdv(null, null);
        private bool m_fuellen;

        public TreeViewAdv()
        {
            m_bilder = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            m_lv = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                HideSelection = false,
                MultiSelect = false,
                SmallImageList = m_bilder
            };
            m_lv.SelectedIndexChanged += (s, e) => { if (!m_fuellen) OnSelectionChanged(); };
            m_lv.MouseClick += ListView_MouseClick;
            m_lv.DoubleClick += (s, e) => { TreeNodeAdv n = SelectedNode; if (n != null && !n.IsLeaf) Umschalten(n); };
            Controls.Add(m_lv);
        }

        public event EventHandler SelectionChanged;

        public TreeColumnCollection Columns { get { return m_columns; } }
        public NodeControlCollection NodeControls { get { return m_nodeControls; } }

        public bool UseColumns { get; set; }
        public bool LoadOnDemand { get; set; }
        /// <summary>
        /// LineColor and DragDropMarkColor are only stored in this stub and nothing reads them,
        /// whereas the library draws its tree lines in LineColor and its drag-and-drop mark in
        /// DragDropMarkColor.
        /// </summary>
        public Color LineColor { get; set; }
        public Color DragDropMarkColor { get; set; }
        /// <summary>
        /// RowHeight is stored but never read here, so the row height follows the ListView's font
        /// and image size; in the library it sets the height of each row.
        /// </summary>
        public int RowHeight { get; set; } = 16;
        public bool FullRowSelect { get { return m_lv.FullRowSelect; } set { m_lv.FullRowSelect = value; } }
        public bool ShowNodeToolTips { get { return m_lv.ShowItemToolTips; } set { m_lv.ShowItemToolTips = value; } }

        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; m_lv.BackColor = value; } }

        public override Font Font { get { return base.Font; } set { base.Font = value; m_lv.Font = value; } }

        /// <summary>Invisible root; its children are the first level of the model.</summary>
        public TreeNodeAdv Root { get { return m_root; } }

        public ITreeModel Model
        {
            get { return m_model; }
            set
            {
                m_model = value;
                Neuaufbau();
            }
        }

        public TreeNodeAdv SelectedNode
        {
            get
            {
                int i = m_lv.SelectedIndices.Count > 0 ? m_lv.SelectedIndices[0] : -1;
                return i >= 0 && i < m_zeilen.Count ? m_zeilen[i] : null;
            }
            set
            {
                m_lv.SelectedIndices.Clear();
                int i = value == null ? -1 : m_zeilen.IndexOf(value);
                if (i >= 0)
                {
                    m_lv.Items[i].Selected = true;
                    m_lv.Items[i].EnsureVisible();
                }
            }
        }

        protected virtual void OnSelectionChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Reads the first level of the model again; opened nodes are read again when opened.</summary>
        private void Neuaufbau()
        {
            m_root = new TreeNodeAdv(null, null);
            if (m_model != null)
                KinderLaden(m_root);
            Anzeigen();
        }

        private void KinderLaden(TreeNodeAdv node)
        {
            node.m_children.Clear();
            foreach (object o in m_model.GetChildren(node.Path))
            {
                TreeNodeAdv kind = new TreeNodeAdv(node, o);
                kind.IsLeaf = m_model.IsLeaf(kind.Path);
                node.m_children.Add(kind);
                if (!LoadOnDemand && !kind.IsLeaf)
                    KinderLaden(kind);
            }
            node.m_geladen = true;
        }

        private void Umschalten(TreeNodeAdv node)
        {
            if (!node.IsExpanded && !node.m_geladen)
                KinderLaden(node);
            node.IsExpanded = !node.IsExpanded;
            Anzeigen();
        }

        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hit = m_lv.HitTest(e.Location);
            if (hit.Item != null && hit.SubItem == hit.Item.SubItems[0] && e.Button == MouseButtons.Left)
            {
                TreeNodeAdv node = m_zeilen[hit.Item.Index];
                int einzug = (node.Level + 1) * 12 + (m_bilder.Images.Count > 0 ? 16 : 0);
                if (!node.IsLeaf && e.X - hit.Item.Bounds.Left < einzug + 24)
                    Umschalten(node);
            }
            OnMouseClick(e);
        }

        /// <summary>Fills the ListView with the visible rows (open nodes show their children).</summary>
        private void Anzeigen()
        {
            m_fuellen = true;
            TreeNodeAdv alteAuswahl = SelectedNode;
            m_lv.BeginUpdate();
            try
            {
                m_lv.Items.Clear();
                m_zeilen.Clear();
                m_bilder.Images.Clear();
                if (m_lv.Columns.Count != Math.Max(1, m_columns.Count))
                {
                    m_lv.Columns.Clear();
                    if (m_columns.Count == 0)
                        m_lv.Columns.Add("", Width - 4);
                    foreach (TreeColumn c in m_columns)
                        m_lv.Columns.Add(c.Header, c.Width, c.TextAlign);
                }
                Zeilen(m_root);
                // The selected node stays selected without a SelectionChanged; it is raised only when it is gone.
                if (alteAuswahl != null && m_zeilen.Contains(alteAuswahl))
                    SelectedNode = alteAuswahl;
            }
            finally
            {
                m_lv.EndUpdate();
                m_fuellen = false;
            }
            if (alteAuswahl != null && SelectedNode == null)
                OnSelectionChanged();
        }

        private void Zeilen(TreeNodeAdv parent)
        {
            foreach (TreeNodeAdv node in parent.m_children)
            {
                int spalten = Math.Max(1, m_columns.Count);
                string[] texte = new string[spalten];
                Font[] fonts = new Font[spalten];
                string tooltip = null;
                int bild = -1;
                foreach (NodeControl nc in m_nodeControls)
                {
                    int col = UseColumns ? nc.Column : 0;
                    if (col < 0 || col >= spalten) continue;
                    object wert = nc.GetValue(node);
                    if (nc is NodeStateIcon)
                    {
                        if (wert is Image img && col == 0)
                        {
                            m_bilder.Images.Add(img);
                            bild = m_bilder.Images.Count - 1;
                        }
                        continue;
                    }
                    NodeTextBox tb = nc as NodeTextBox;
                    string text = wert == null ? "" : wert.ToString();
                    texte[col] = texte[col] == null ? text : texte[col] + " " + text;
                    if (tb != null)
                    {
                        if (tb.Font != null) fonts[col] = tb.Font;
                        if (tb.ToolTipProvider != null && tooltip == null) tooltip = tb.ToolTipProvider.GetToolTip(node);
                    }
                }
                string einzug = new string(' ', node.Level * 4);
                string zeichen = node.IsLeaf ? "    " : node.IsExpanded ? "[-] " : "[+] ";
                ListViewItem item = new ListViewItem(einzug + zeichen + (texte[0] ?? ""));
                item.UseItemStyleForSubItems = false;
                if (fonts[0] != null) item.Font = fonts[0];
                if (bild >= 0) item.ImageIndex = bild;
                if (!string.IsNullOrEmpty(tooltip)) item.ToolTipText = tooltip;
                for (int c = 1; c < spalten; c++)
                {
                    ListViewItem.ListViewSubItem sub = item.SubItems.Add(texte[c] ?? "");
                    if (fonts[c] != null) sub.Font = fonts[c];
                }
                m_lv.Items.Add(item);
                m_zeilen.Add(node);
                if (node.IsExpanded)
                    Zeilen(node);
            }
        }
    }
}
