using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// Makes sure the left hand tree view is unregistered once the parameter
    /// tree is no longer visible
    /// </summary>
    public class TreeNodeAdapter : IDisposable
    {
        /// <summary>
        /// The same delegate instance is kept here, because removing an event handler only works
        /// with the instance that was added.
        /// </summary>
        private readonly TreeViewEventHandler afterSelectHandler;
        public DrivesTreeNode TreeNode { get; private set; }

        public TreeNodeAdapter(DrivesTreeNode treeNode, TreeViewEventHandler afterSelectHandler)
        {
            TreeNode = treeNode;
            this.afterSelectHandler = afterSelectHandler;
            // A null handler is allowed. In that case no event is hooked up, and Dispose removes
            // nothing.
            if (afterSelectHandler != null)
            {
                treeNode.AfterSelect += afterSelectHandler;
            }
        }

        /// <summary>
        /// Detaches the handler from the same node it was attached to. The removal must happen
        /// before TreeNode is cleared.
        /// </summary>
        public void Dispose()
        {
            if (afterSelectHandler != null)
            {
                TreeNode.AfterSelect -= afterSelectHandler;
            }
            TreeNode = null;
        }
    }
}
