/*
 * Ties an AfterSelect handler to a tree node for the adapter's lifetime: the constructor
 * subscribes the handler, and Dispose unsubscribes it and drops the node reference.
 */
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class TreeNodeAdapter : IDisposable
    {
        private readonly TreeViewEventHandler _afterSelectHandler;

        public TreeNodeAdapter(DrivesTreeNode treeNode, TreeViewEventHandler afterSelectHandler)
        {
            TreeNode = treeNode;
            _afterSelectHandler = afterSelectHandler;
            // A null handler is allowed, in which case the handler is neither subscribed nor
            // unsubscribed.
            if (afterSelectHandler != null)
            {
                treeNode.AfterSelect += afterSelectHandler;
            }
        }

        public DrivesTreeNode TreeNode { get; private set; }

        #region IDisposable Members

        public void Dispose()
        {
            if (_afterSelectHandler != null)
            {
                TreeNode.AfterSelect -= _afterSelectHandler;
            }

            // After Dispose, TreeNode returns null.
            TreeNode = null;
        }

        #endregion
    }
}
