// Written for this build from its callers (the drive plug-ins' GUI managers build their device tree of these): the first
// commit holds no declaration.
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>
    /// A node of a drive plug-in's device tree; selecting it shows its parameter page (a page of its page type, created
    /// with its page configuration). Hiding it takes it out of its parent's nodes until it is shown again at its place.
    /// </summary>
    public class DrivesTreeNode : TreeNode
    {
        private TreeNode hiddenParent;
        private int hiddenIndex;

        public DrivesTreeNode()
        {
        }

        public DrivesTreeNode(string text, Type pageType)
            : base(text)
        {
            DrivesMainPageType = pageType;
        }

        /// <summary>The type of the page shown for the node (null: none).</summary>
        public Type DrivesMainPageType { get; set; }

        /// <summary>What the page is created with (null: the page type's parameterless constructor).</summary>
        public DrivesMainPageConfiguration PageConfiguration { get; set; }

        /// <summary>The translation key of the node's text.</summary>
        public string TranslationKey { get; set; }

        /// <summary>Whether nodes added below are kept in the order of their texts.</summary>
        public bool SortChildren { get; set; }

        public bool Visible
        {
            get { return hiddenParent == null; }
            set
            {
                if (value == Visible) return;
                if (!value)
                {
                    if (Parent == null) return;
                    hiddenParent = Parent;
                    hiddenIndex = Index;
                    Remove();
                }
                else
                {
                    TreeNode parent = hiddenParent;
                    hiddenParent = null;
                    parent.Nodes.Insert(Math.Min(hiddenIndex, parent.Nodes.Count), this);
                }
            }
        }
    }
}
