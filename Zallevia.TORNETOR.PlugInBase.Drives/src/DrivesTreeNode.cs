// The drive plug-ins' GUI managers build their device tree of these.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>
    /// A node of a drive plug-in's device tree; selecting it shows its parameter page (a page of its page type, created
    /// with its page configuration). Hiding it takes it out of its parent's nodes until it is shown again at its place.
    /// </summary>
    public class DrivesTreeNode : TreeNode
    {
        private TreeNodeCollection hiddenFrom;
        private int hiddenIndex;
        private bool hidden;

        public DrivesTreeNode()
        {
        }

        public DrivesTreeNode(string text)
            : base(text)
        {
        }

        public DrivesTreeNode(string text, Type pageType)
            : base(text)
        {
            DrivesMainPageType = pageType;
        }

        /// <summary>The type of the node's parameter page (null: the node has no page).</summary>
        public Type DrivesMainPageType { get; set; }

        /// <summary>What the page is created with.</summary>
        public DrivesMainPageConfiguration PageConfiguration { get; set; }

        /// <summary>The translation key of the node's text.</summary>
        public string TranslationKey { get; set; }

        private DrivesMainPage page;

        /// <summary>Creates the node's page the first time it is asked for (set by the GUI manager).</summary>
        internal Func<DrivesTreeNode, DrivesMainPage> PageCreator { get; set; }

        /// <summary>The node's page (created when it is first asked for).</summary>
        public DrivesMainPage DrivesMainPage
        {
            get
            {
                Func<DrivesTreeNode, DrivesMainPage> creator = PageCreator;
                if (page == null && creator != null && DrivesMainPageType != null)
                {
                    PageCreator = null;
                    page = creator(this);
                }
                return page;
            }
            set { page = value; }
        }

        /// <summary>The node was selected.</summary>
        public event TreeViewEventHandler AfterSelect;

        /// <summary>Whether the node is in the tree; a hidden node keeps its place to come back to.</summary>
        public bool Visible
        {
            get { return !hidden; }
            set
            {
                if (value == !hidden) return;
                if (!value)
                {
                    hiddenFrom = Parent != null ? Parent.Nodes : TreeView != null ? TreeView.Nodes : null;
                    hiddenIndex = Index;
                    if (hiddenFrom != null) Remove();
                    hidden = true;
                }
                else
                {
                    hidden = false;
                    if (hiddenFrom != null) hiddenFrom.Insert(Math.Min(hiddenIndex, hiddenFrom.Count), this);
                    hiddenFrom = null;
                }
            }
        }

        internal void OnAfterSelect(TreeViewEventArgs e)
        {
            TreeViewEventHandler handler = AfterSelect;
            if (handler != null) handler(TreeView, e);
        }
    }
}
