// Stand-in for Crownwood.DotNetMagic (Controls: TreeControl, Node): a tree built on the WinForms TreeView,
// written from the callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);
    public delegate void StartDragEventHandler(TreeControl tc, StartDragEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        private readonly Node node;
        public NodeEventArgs(Node node) { this.node = node; }
        public Node Node { get { return node; } }
    }

    public class StartDragEventArgs : NodeEventArgs
    {
        private readonly Point point;
        public StartDragEventArgs(Node node, Point point) : base(node) { this.point = point; }
        public Point Point { get { return point; } }
    }

    /// <summary>
    /// Child nodes of a node or of the tree; kept in step with the TreeView's nodes. A collection without
    /// owner (e.g. TreeControl.SelectedNodes) is a plain list.
    /// </summary>
    public class NodeCollection : CollectionWithEvents
    {
        private readonly TreeNodeCollection inner;
        private readonly Node parentNode;

        public NodeCollection() { }

        internal NodeCollection(TreeNodeCollection inner, Node parentNode)
        {
            this.inner = inner;
            this.parentNode = parentNode;
        }

        public Node ParentNode { get { return parentNode; } }

        public Node this[int index] { get { return (Node)List[index]; } }

        public int Add(Node node) { return List.Add(node); }
        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }
        public void Insert(int index, Node node) { List.Insert(index, node); }
        public void Remove(Node node) { List.Remove(node); }
        public bool Contains(Node node) { return List.Contains(node); }
        public int IndexOf(Node node) { return List.IndexOf(node); }

        protected override void OnInsertComplete(int index, object value)
        {
            if (inner != null)
            {
                // (Mono's TreeNodeCollection.Insert fails at the end of the list)
                if (index >= inner.Count) inner.Add((Node)value);
                else inner.Insert(index, (Node)value);
            }
            base.OnInsertComplete(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (inner != null) ((Node)value).Remove();
            base.OnRemoveComplete(index, value);
        }

        protected override void OnClearComplete()
        {
            if (inner != null) inner.Clear();
            base.OnClearComplete();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            if (inner != null)
            {
                inner.RemoveAt(index);
                if (index >= inner.Count) inner.Add((Node)newValue);
                else inner.Insert(index, (Node)newValue);
            }
            base.OnSetComplete(index, oldValue, newValue);
        }
    }

    /// <summary>A node of a TreeControl.</summary>
    public class Node : TreeNode, IDisposable
    {
        private NodeCollection nodes;

        public Node() { }
        public Node(string text) : base(text) { }

        public new NodeCollection Nodes
        {
            get
            {
                if (nodes == null) nodes = new NodeCollection(base.Nodes, this);
                return nodes;
            }
        }

        public new Node Parent { get { return base.Parent as Node; } }

        public TreeControl TreeControl { get { return TreeView as TreeControl; } }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool Selected
        {
            get { return IsSelected; }
        }

        public Font NodeFont
        {
            get { return base.NodeFont; }
            set { base.NodeFont = value; }
        }

        private bool visible = true;
        private TreeNodeCollection hiddenFrom;
        private int hiddenIndex;

        /// <summary>A hidden node stays in its NodeCollection but is taken out of the shown tree.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (!value)
                {
                    hiddenFrom = base.Parent != null ? base.Parent.Nodes : (TreeView != null ? TreeView.Nodes : null);
                    if (hiddenFrom != null)
                    {
                        hiddenIndex = hiddenFrom.IndexOf(this);
                        Remove();
                    }
                }
                else if (hiddenFrom != null)
                {
                    if (hiddenIndex >= hiddenFrom.Count) hiddenFrom.Add(this);
                    else hiddenFrom.Insert(hiddenIndex, this);
                    hiddenFrom = null;
                }
            }
        }

        public void CollapseAll()
        {
            Collapse(false);
        }

        internal void RaiseExpandedChanged() { OnExpandedChanged(); }

        protected virtual void OnExpandedChanged() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>Tree of Nodes (a TreeView), with selection and drag events in the library's form.</summary>
    public class TreeControl : TreeView
    {
        private NodeCollection nodes;
        private readonly NodeCollection selectedNodes = new NodeCollection();

        public event NodeEventHandler AfterSelect;
        public event NodeEventHandler AfterDeselect;
        public event StartDragEventHandler NodeDrag;

        public TreeControl()
        {
            HideSelection = false;
        }

        public new NodeCollection Nodes
        {
            get
            {
                if (nodes == null) nodes = new NodeCollection(base.Nodes, null);
                return nodes;
            }
        }

        /// <summary>The selected nodes (one here: the TreeView selects single nodes).</summary>
        public NodeCollection SelectedNodes { get { return selectedNodes; } }

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        /// <summary>Node with the focus (the selected node).</summary>
        public Node FocusNode
        {
            get { return SelectedNode; }
            set { SelectedNode = value; }
        }

        public new Node GetNodeAt(Point pt) { return base.GetNodeAt(pt) as Node; }

        public Font NodeFont { get { return Font; } set { Font = value; } }
        public Font GroupFont { get; set; }
        public int VerticalNodeGap { get; set; }
        public Color HotForeColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color SelectedNoFocusBackColor { get; set; }
        public bool AutoEdit { get { return LabelEdit; } set { LabelEdit = value; } }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Node node = e.Node as Node;
            for (int i = selectedNodes.Count - 1; i >= 0; i--)
            {
                Node old = selectedNodes[i];
                if (old == node) continue;
                selectedNodes.Remove(old);
                if (AfterDeselect != null) AfterDeselect(this, new NodeEventArgs(old));
            }
            if (node != null && !selectedNodes.Contains(node))
            {
                selectedNodes.Add(node);
                if (AfterSelect != null) AfterSelect(this, new NodeEventArgs(node));
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            Node node = e.Node as Node;
            if (node != null) node.RaiseExpandedChanged();
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            Node node = e.Node as Node;
            if (node != null) node.RaiseExpandedChanged();
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            Node node = e.Item as Node;
            if (node != null && NodeDrag != null)
                NodeDrag(this, new StartDragEventArgs(node, PointToClient(Control.MousePosition)));
        }
    }
}
