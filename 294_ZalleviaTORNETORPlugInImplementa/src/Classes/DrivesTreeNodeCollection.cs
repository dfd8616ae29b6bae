/*
 * Typed wrapper over CollectionBase that holds DrivesTreeNode items. Add and the indexer go
 * through the inner List with a cast on read. HasNodes is true once at least one node has been
 * added.
 */
using System.Collections;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class DrivesTreeNodeCollection : CollectionBase
    {
        #region indexer

        public DrivesTreeNode this[int index]
        {
            get { return ((DrivesTreeNode)List[index]); }
        }

        #endregion indexer

        public bool HasNodes { get { return List.Count > 0; } }

        #region public methods

        public void Add(DrivesTreeNode node)
        {
            List.Add(node);
        }

        #endregion public methods
    }
}
