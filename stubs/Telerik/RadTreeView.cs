// Stand-in for the tree control of the maker's third-party control suite (not to be had): a
// RadTreeView is a UserControl hosting a WinForms TreeView, a RadTreeNode wraps a TreeNode. Only
// the members the DTM calls exist. A node that is not Visible is kept out of the inner TreeView.
// Levels count from 0 at a root node; GetParentByDepth(depth) gives the ancestor at that level.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeView : UserControl, ISupportInitialize
    {
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);

        private readonly TreeView tree;

        public RadTreeView()
        {
            tree = new TreeView { Name = "InnerTreeView", Dock = DockStyle.Fill, HideSelection = false };
            tree.AfterCheck += (sender, e) => OnNodeCheckedChanged(e.Node);
            tree.NodeMouseClick += (sender, e) => OnNodeMouseUp(e.Node);
            Controls.Add(tree);
            Nodes = new RadTreeNodeCollection(this);
        }

        public event TreeViewEventHandler NodeCheckedChanged;

        /// <summary>Raised when a node was clicked, with the node.</summary>
        public event TreeViewMouseEventHandler NodeMouseUp;

        /// <summary>The root nodes.</summary>
        public RadTreeNodeCollection Nodes { get; private set; }

        internal TreeView InnerTree
        {
            get { return tree; }
        }

        public bool AllowDefaultContextMenu { get; set; }

        public bool CheckBoxes
        {
            get { return tree.CheckBoxes; }
            set { tree.CheckBoxes = value; }
        }

        public ImageList ImageList
        {
            get { return tree.ImageList; }
            set { tree.ImageList = value; }
        }

        public bool LoadOnDemand { get; set; }

        public bool ShowExpandCollapse
        {
            get { return tree.ShowPlusMinus; }
            set { tree.ShowPlusMinus = value; }
        }

        public bool ShowItemToolTips
        {
            get { return tree.ShowNodeToolTips; }
            set { tree.ShowNodeToolTips = value; }
        }

        public bool ShowLines
        {
            get { return tree.ShowLines; }
            set { tree.ShowLines = value; }
        }

        public string ThemeName { get; set; }

        public bool TriStateMode { get; set; }

        public void ExpandAll()
        {
            tree.ExpandAll();
        }

        public void InvalidateLayout()
        {
            tree.Invalidate();
            Invalidate();
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        private void OnNodeCheckedChanged(TreeNode node)
        {
            if (NodeCheckedChanged != null)
                NodeCheckedChanged(this, new RadTreeViewEventArgs(node == null ? null : node.Tag as RadTreeNode));
        }

        private void OnNodeMouseUp(TreeNode node)
        {
            if (NodeMouseUp != null)
                NodeMouseUp(this, new RadTreeViewMouseEventArgs(node == null ? null : node.Tag as RadTreeNode));
        }
    }

    public class RadTreeNode
    {
        private readonly TreeNode node;
        private bool visible = true;

        public RadTreeNode()
            : this(string.Empty)
        {
        }

        public RadTreeNode(string text)
        {
            node = new TreeNode(text) { Tag = this };
            Nodes = new RadTreeNodeCollection(this);
        }

        internal TreeNode TreeNode
        {
            get { return node; }
        }

        /// <summary>The collection the node was added to; null while it is in none.</summary>
        internal RadTreeNodeCollection Container { get; set; }

        /// <summary>The parent node; null for a root node or a node in no tree.</summary>
        internal RadTreeNode Parent { get; set; }

        public RadTreeNodeCollection Nodes { get; private set; }

        public string Text
        {
            get { return node.Text; }
            set { node.Text = value; }
        }

        public string Name
        {
            get { return node.Name; }
            set { node.Name = value; }
        }

        public object Tag { get; set; }

        public bool Checked
        {
            get { return node.Checked; }
            set { node.Checked = value; }
        }

        /// <summary>A node that is not visible is taken out of the inner tree (with its children).</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (Container != null)
                    Container.ShowOrHide(this);
            }
        }

        public bool Selected
        {
            get { return node.IsSelected; }
            set
            {
                TreeView tree = node.TreeView;
                if (tree == null)
                    return;
                if (value)
                    tree.SelectedNode = node;
                else if (tree.SelectedNode == node)
                    tree.SelectedNode = null;
            }
        }

        /// <summary>Kept only: the inner tree shows a check box on every node or on none.</summary>
        public bool ShowCheckBox { get; set; }

        public Font Font
        {
            get
            {
                if (node.NodeFont != null)
                    return node.NodeFont;
                return node.TreeView != null ? node.TreeView.Font : Control.DefaultFont;
            }
            set { node.NodeFont = value; }
        }

        public string ToolTipText
        {
            get { return node.ToolTipText; }
            set { node.ToolTipText = value; }
        }

        public int ImageIndex
        {
            get { return node.ImageIndex; }
            set { node.ImageIndex = value; }
        }

        public int SelectedImageIndex
        {
            get { return node.SelectedImageIndex; }
            set { node.SelectedImageIndex = value; }
        }

        /// <summary>The depth of the node: 0 for a root node, 1 for its children and so on.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (RadTreeNode p = Parent; p != null; p = p.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>The ancestor at that level, the node itself at its own level, else null.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            int level = Level;
            if (depth < 0 || depth > level)
                return null;
            RadTreeNode result = this;
            for (int i = level; i > depth; i--)
                result = result.Parent;
            return result;
        }

        public void Expand()
        {
            node.Expand();
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree.</summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly List<RadTreeNode> nodes = new List<RadTreeNode>();
        private readonly RadTreeNode ownerNode;
        private readonly RadTreeView ownerView;

        internal RadTreeNodeCollection(RadTreeNode owner)
        {
            ownerNode = owner;
        }

        internal RadTreeNodeCollection(RadTreeView owner)
        {
            ownerView = owner;
        }

        /// <summary>The inner tree's collection the visible nodes are in.</summary>
        private TreeNodeCollection Inner
        {
            get { return ownerNode != null ? ownerNode.TreeNode.Nodes : ownerView.InnerTree.Nodes; }
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public RadTreeNode this[int index]
        {
            get { return nodes[index]; }
        }

        public void Add(RadTreeNode node)
        {
            if (node.Container != null)
                node.Container.Remove(node);
            node.Container = this;
            node.Parent = ownerNode;
            nodes.Add(node);
            if (node.Visible)
                Inner.Add(node.TreeNode);
        }

        public RadTreeNode Add(string text)
        {
            var node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        public void Clear()
        {
            foreach (RadTreeNode node in nodes)
            {
                node.Container = null;
                node.Parent = null;
            }
            nodes.Clear();
            Inner.Clear();
        }

        internal void Remove(RadTreeNode node)
        {
            if (!nodes.Remove(node))
                return;
            node.TreeNode.Remove();
            node.Container = null;
            node.Parent = null;
        }

        /// <summary>Puts a node into the inner tree at its place among the visible nodes, or takes it out.</summary>
        internal void ShowOrHide(RadTreeNode node)
        {
            bool shown = node.TreeNode.Parent != null || node.TreeNode.TreeView != null;
            if (!node.Visible)
            {
                if (shown)
                    node.TreeNode.Remove();
                return;
            }
            if (shown)
                return;
            int index = 0;
            foreach (RadTreeNode sibling in nodes)
            {
                if (sibling == node)
                    break;
                if (sibling.Visible)
                    index++;
            }
            Inner.Insert(index, node.TreeNode);
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeViewMouseEventArgs : EventArgs
    {
        public RadTreeViewMouseEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }
}
