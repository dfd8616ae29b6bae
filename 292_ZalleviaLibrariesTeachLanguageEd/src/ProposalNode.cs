using System;
using Syncfusion.Windows.Forms.Tools;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// A Proposal node is a tree node in the code proposal tree,
    /// parentnodes are always entity-types
    /// in nodes are added properties to hold positions where the entity is used
    /// in the current position stored in <see cref="Editor.ProposalTreeView"/>
    /// </summary>
    public class ProposalNode : TreeNodeAdv
    {

        #region members
        /// <summary>
        /// Text that goes with this node, kept apart from the label shown in the tree.
        /// </summary>
        private string codeString;
        /// <summary>
        /// Position that goes with this node; it is kept as given and never checked here.
        /// </summary>
        private int nodePos;
        #endregion members

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ProposalNode"/> class.
        /// </summary>
        /// <param name="text">The <see cref="T:System.String"></see> used for the node's label.</param>
        public ProposalNode(string text)
            : base(text)
        {
        }

        #endregion constructor

        #region properties
        /// <summary>
        /// Gets or sets the node position.
        /// </summary>
        /// <value>The node position.</value>
        public int NodePos
        {
            get { return nodePos; }
            set { nodePos = value; }
        }

        /// <summary>
        /// Gets or sets the code string.
        /// </summary>
        /// <value>The code string.</value>
        public string CodeString
        {
            get { return codeString; }
            set { codeString = value; }
        }
        #endregion properties

        #region public
        /// <summary>
        /// Clones this ProposalNodeObject
        /// </summary>
        /// <returns>A new <see cref="ProposalNode"/>.</returns>
        public ProposalNode Clone()
        {
            // The clone shares the same Tag object, and its child nodes are not copied.
            return new ProposalNode(Text) { NodePos = nodePos, CodeString = codeString, Tag = Tag };
        }
        #endregion public

    }
}
