// Stand-in for Syncfusion Windows Forms tools: the tree view with controls in its nodes, the combo box, the popup menu,
// the tool tip window, the localizer and the options dialog of the edit control, on the Windows Forms controls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>Look of a tree node (kept for the designer code; the tree draws in the Windows Forms way).</summary>
    public class TreeNodeAdvStyleInfo
    {
        public bool EnsureDefaultOptionedChild { get; set; }
    }

    /// <summary>A named node style.</summary>
    public class StyleNamePair
    {
        public StyleNamePair(string name, TreeNodeAdvStyleInfo style)
        {
            Name = name;
            Style = style;
        }

        public string Name { get; private set; }
        public TreeNodeAdvStyleInfo Style { get; private set; }
    }

    /// <summary>The named styles of a tree.</summary>
    public class StyleNamePairCollection : CollectionBase
    {
        public void AddRange(StyleNamePair[] pairs)
        {
            foreach (StyleNamePair pair in pairs)
                List.Add(pair);
        }
    }

    /// <summary>The child nodes of a tree or node: a list kept in step with the Windows Forms node collection.</summary>
    public class TreeNodeAdvCollection : TreeNodeAdvCollectionBase
    {
        internal TreeNodeAdvCollection(TreeNodeCollection nodes, Func<TreeView> tree) : base(nodes, tree)
        {
        }

        public new TreeNodeAdv this[int index] { get { return (TreeNodeAdv)base[index]; } }
    }

    /// <summary>The list operations of TreeNodeAdvCollection on the Windows Forms node collection.</summary>
    public class TreeNodeAdvCollectionBase : ArrayList
    {
        private readonly TreeNodeCollection nodes;
        private readonly Func<TreeView> tree;

        internal TreeNodeAdvCollectionBase(TreeNodeCollection nodes, Func<TreeView> tree)
        {
            this.nodes = nodes;
            this.tree = tree;
        }

        public override int Count { get { return nodes.Count; } }

        public override object this[int index]
        {
            get { return nodes[index]; }
            set { nodes[index] = (TreeNode)value; }
        }

        public override int Add(object node)
        {
            return nodes.Add((TreeNode)node);
        }

        public override void Insert(int index, object node)
        {
            nodes.Insert(index, (TreeNode)node);
        }

        public override void Remove(object node)
        {
            nodes.Remove((TreeNode)node);
        }

        public override void RemoveAt(int index)
        {
            nodes.RemoveAt(index);
        }

        public override void Clear()
        {
            nodes.Clear();
        }

        public override bool Contains(object node)
        {
            return node is TreeNode && nodes.Contains((TreeNode)node);
        }

        public override int IndexOf(object node)
        {
            return node is TreeNode ? nodes.IndexOf((TreeNode)node) : -1;
        }

        public override IEnumerator GetEnumerator()
        {
            TreeNode[] copy = new TreeNode[nodes.Count];
            nodes.CopyTo(copy, 0);
            return copy.GetEnumerator();
        }

        /// <summary>Stops the tree redrawing while many nodes change.</summary>
        public void SuspendEvents()
        {
            TreeView view = tree();
            if (view != null)
                view.BeginUpdate();
        }

        public void ResumeEvents()
        {
            ResumeEvents(true);
        }

        /// <summary>Lets the tree redraw again (the Windows Forms tree always redraws the changed nodes).</summary>
        public void ResumeEvents(bool refresh)
        {
            TreeView view = tree();
            if (view != null)
                view.EndUpdate();
        }
    }

    /// <summary>A tree node that can carry a control, shown over the node's row.</summary>
    public class TreeNodeAdv : TreeNode
    {
        private Control customControl;

        public TreeNodeAdv()
        {
        }

        public TreeNodeAdv(string text) : base(text)
        {
        }

        public new TreeNodeAdvCollection Nodes { get { return new TreeNodeAdvCollection(base.Nodes, () => TreeView); } }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

        /// <summary>Height of the node's row (the tree's item height).</summary>
        public int Height { get; set; }

        public bool ShowPlusMinus { get; set; }

        public bool ShowTreeLines { get; set; }

        /// <summary>The control shown in the node's row; the tree places it beside the node text.</summary>
        public Control CustomControl
        {
            get { return customControl; }
            set
            {
                if (customControl != null && customControl.Parent != null)
                    customControl.Parent.Controls.Remove(customControl);
                customControl = value;
                TreeViewAdv tree = TreeView as TreeViewAdv;
                if (tree != null)
                    tree.PlaceCustomControls();
            }
        }
    }

    /// <summary>A scroll bar wrapper as the tree exposes it.</summary>
    public class ScrollBarWrapper
    {
        public ScrollBar InnerScrollBar { get; internal set; }
    }

    /// <summary>Double buffering target (the Windows Forms tree buffers itself).</summary>
    public class DoubleBufferSurface
    {
        public Graphics TargetGraphics { get; private set; }

        public void SetTargetGraphics(Graphics graphics)
        {
            TargetGraphics = graphics;
        }
    }

    /// <summary>A tree view whose nodes can carry controls (TreeNodeAdv.CustomControl).</summary>
    public class TreeViewAdv : TreeView, ISupportInitialize
    {
        private readonly Label helpTextControl = new Label();
        private readonly Label toolTipControl = new Label();
        private readonly StyleNamePairCollection baseStylePairs = new StyleNamePairCollection();
        private readonly ScrollBarWrapper vScrollBar = new ScrollBarWrapper();
        private DoubleBufferSurface doubleBufferSurface;
        private int gutterSpace;

        public TreeViewAdv()
        {
            AfterExpand += (s, e) => PlaceCustomControls();
            AfterCollapse += (s, e) => PlaceCustomControls();
        }

        public new TreeNodeAdvCollection Nodes { get { return new TreeNodeAdvCollection(base.Nodes, () => this); } }

        public StyleNamePairCollection BaseStylePairs { get { return baseStylePairs; } }

        /// <summary>The label the tree shows help text in (not shown by this tree).</summary>
        public Label HelpTextControl { get { return helpTextControl; } }

        /// <summary>The label the tree shows tool tips in (not shown by this tree).</summary>
        public Label ToolTipControl { get { return toolTipControl; } }

        public Color BorderColor { get; set; }

        public bool KeepDottedSelection { get; set; }

        public bool ShowDragNodeCue { get; set; }

        public bool Office2007ScrollBars { get; set; }

        /// <summary>Space left of the nodes.</summary>
        public int GutterSpace
        {
            get { return gutterSpace; }
            set { gutterSpace = value; PlaceCustomControls(); }
        }

        public new bool HScroll { get; set; }

        public bool SuspendExpandRecalculate { get; set; }

        public ScrollBarWrapper VScrollBar { get { return vScrollBar; } }

        public DoubleBufferSurface DoubleBufferSurface { get { return doubleBufferSurface; } }

        public event EventHandler ScrollbarsVisibleChanged;

        public void EnableDoubleBufferSurface()
        {
            doubleBufferSurface = new DoubleBufferSurface();
            DoubleBuffered = true;
        }

        /// <summary>The node under the selection (the selected node).</summary>
        public TreeNodeAdv ActiveNode
        {
            get { return (TreeNodeAdv)SelectedNode; }
            set { SelectedNode = value; }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
            PlaceCustomControls();
        }

        public TreeNodeAdv GetNodeAtPoint(Point point)
        {
            return GetNodeAt(point) as TreeNodeAdv;
        }

        public TreeNodeAdv GetNodeAtPoint(int x, int y)
        {
            return GetNodeAt(x, y) as TreeNodeAdv;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceCustomControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ScrollbarsVisibleChanged != null)
                ScrollbarsVisibleChanged(this, EventArgs.Empty);
        }

        /// <summary>Puts each visible node's control beside its text and hides those of collapsed nodes.</summary>
        internal void PlaceCustomControls()
        {
            if (!IsHandleCreated)
                return;
            PlaceCustomControls(base.Nodes, true);
        }

        private void PlaceCustomControls(TreeNodeCollection nodes, bool visible)
        {
            foreach (TreeNode treeNode in nodes)
            {
                TreeNodeAdv node = treeNode as TreeNodeAdv;
                if (node != null && node.CustomControl != null)
                {
                    Control control = node.CustomControl;
                    if (control.Parent != this)
                        Controls.Add(control);
                    Rectangle bounds = node.Bounds;
                    control.Visible = visible && bounds.Height > 0;
                    if (control.Visible)
                    {
                        int left = Math.Max(bounds.Left, gutterSpace);
                        control.Location = new Point(left, bounds.Top);
                        control.Width = Math.Max(10, ClientSize.Width - left);
                    }
                }
                PlaceCustomControls(treeNode.Nodes, visible && treeNode.IsExpanded);
            }
        }
    }

    /// <summary>A combo box (over the Windows Forms combo box) with the options the editor sets.</summary>
    public class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        private readonly ArrayList imageIndexes = new ArrayList();

        public bool IgnoreThemeBackground { get; set; }

        /// <summary>When set, changes made in code raise no drop-down events.</summary>
        public bool SuppressDropDownEvent { get; set; }

        public bool AllowNewText { get; set; }

        public bool AutoComplete { get; set; }

        public bool CaseSensitiveAutocomplete { get; set; }

        public bool ForceImageIndent { get; set; }

        /// <summary>Image index of each item (in ImageList).</summary>
        public IList ImageIndexes { get { return imageIndexes; } }

        public ImageList ImageList { get; set; }

        public bool ShowImageInTextBox { get; set; }

        public bool ShowImagesInComboListBox { get; set; }

        /// <summary>A read-only box shows its value but can't be changed by the user.</summary>
        public bool ReadOnly
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>A popup menu (over the Windows Forms context menu).</summary>
    public class PopupMenu : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public ContextMenuStrip Menu { get { return menu; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Builds the edit control's context menu as a Windows Forms context menu.</summary>
    public class XPMenusProvider : Syncfusion.Windows.Forms.Edit.IContextMenuProvider
    {
        private readonly Hashtable disabled = new Hashtable();

        public void SetContextMenuItemEnabled(string name, bool enabled)
        {
            disabled[name] = !enabled;
        }

        public bool IsContextMenuItemEnabled(string name)
        {
            return !(disabled[name] is bool) || !(bool)disabled[name];
        }
    }
}

namespace Syncfusion.Windows.Forms.Localization
{
    /// <summary>Names of the edit control's own menu items and the culture they are shown in.</summary>
    public static class Localizer
    {
        public const string DEF_MENU_CUT = "Cut";
        public const string DEF_MENU_COPY = "Copy";
        public const string DEF_MENU_PASTE = "Paste";

        /// <summary>The UI culture the texts are taken for.</summary>
        public static System.Globalization.CultureInfo Culture { get; private set; }

        public static void UpdateCulture()
        {
            Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Forms.Popup
{
    /// <summary>A small tool tip window owned by a control.</summary>
    public class ToolTipEx : IDisposable
    {
        private readonly Control owner;
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipEx(Control owner)
        {
            this.owner = owner;
        }

        public string ToolTipText { get; set; }

        /// <summary>Screen position of the tip.</summary>
        public Point Location { get; set; }

        public bool UseXPStyle { get; set; }

        public bool Visible { get; private set; }

        public void ShowToolTip()
        {
            Point client = owner.PointToClient(Location);
            toolTip.Show(ToolTipText ?? string.Empty, owner, client);
            Visible = true;
        }

        public void Hide()
        {
            toolTip.Hide(owner);
            Visible = false;
        }

        public void Close()
        {
            Hide();
        }

        public void Dispose()
        {
            toolTip.Dispose();
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit.Dialogs.Options
{
    /// <summary>The options dialog the edit control's context menu opens.</summary>
    public class ControlOptions : Form
    {
        public ControlOptions(Syncfusion.Windows.Forms.Edit.EditControl control)
        {
            Text = "Options";
            Control = control;
        }

        public Syncfusion.Windows.Forms.Edit.EditControl Control { get; private set; }
    }
}
