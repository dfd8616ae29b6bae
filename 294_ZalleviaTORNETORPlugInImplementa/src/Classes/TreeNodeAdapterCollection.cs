using System;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Typed list of tree node adapters; the indexer throws if the item is not an adapter.
    /// </summary>
    public class TreeNodeAdapterCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Gets the <see cref="TreeNodeAdapter"/> at the specified index.
        /// </summary>
        public TreeNodeAdapter this[int index]
        {
            get
            {
                return (TreeNodeAdapter)this.List[index];
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has nodes.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has nodes; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasNodes { get { return this.List.Count > 0; } }

        /// <summary>
        /// Adds the specified node adapter.
        /// </summary>
        /// <param name="nodeAdapter">The node adapter.</param>
        public void Add(TreeNodeAdapter nodeAdapter)
        {
            // Null is accepted and stored, as the base list allows it.
            this.List.Add(nodeAdapter);
        }
    }

}
