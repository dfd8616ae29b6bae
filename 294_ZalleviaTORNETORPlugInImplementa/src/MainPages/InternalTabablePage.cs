using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>
    /// Page derived from TabableDrivesMainPage.
    /// Provides a public access to the TreeNode.
    /// The class can be used to conveniently access the very common
    /// property TreeNode from outside.
    /// </summary>
    public class InternalTabablePage : TabableDrivesMainPage
    {
        /// <summary>
        /// Current synchronized tree node.
        /// </summary>
        public DrivesTreeNode ExternalTreeNode
        {
            get { return TreeNode; }
            set { TreeNode = value; }
        }
    }
}
