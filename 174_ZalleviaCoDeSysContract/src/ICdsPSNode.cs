using System;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// CDS Node instance.
    /// </summary>
    public interface ICdsPSNode : IBaseObject, IComparable<ICdsPSNode>
    {
        /// <summary>
        /// Gets the node text or identifier string.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        ICdsPSNode Parent { get; }

        /// <summary>
        /// Gets all subnodes.
        /// </summary>
        /// <value>
        /// The nodes.
        /// </value>
        IEnumerable<ICdsPSNode> Nodes { get; }

        /// <summary>
        /// Gets the object type unique identifier.
        /// </summary>
        Guid ObjectTypeGuid { get; }

        /// <summary>
        /// Gets the object unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the project handle.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Gets all object type unique identifiers of embedded object.
        /// </summary>
        Guid[] EmbeddedObjectTypeGuids { get; }

        /// <summary>
        /// Gets a value indicating whether this node is a PLC object.
        /// </summary>
        bool IsPou { get; }

        /// <summary>
        /// Gets a value indicating whether this node is a application.
        /// </summary>
        bool IsApplication { get; }

        /// <summary>
        /// Gets a value indicating whether this node is a task configuration.
        /// </summary>
        bool IsTaskConfiguration { get; }

        /// <summary>
        /// Gets a value indicating whether this node is a task.
        /// </summary>
        bool IsTask { get; }

        /// <summary>
        /// Gets a value indicating whether this node has ordered sub nodes.
        /// </summary>
        bool HasOrderedSubNodes { get; }

        /// <summary>
        /// Gets the index of this node.
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Gets a value indiating whether exists.
        /// </summary>
        bool ObjectExists { get; }

        /// <summary>
        /// Gets all nodes including subnodes recursivly.
        /// </summary>
        IEnumerable<ICdsPSNode> GetAllNodes();

        /// <summary>
        /// Gets the display name.
        /// </summary>
        string GetDisplayName();

        /// <summary>
        /// Gets the ordered sub nodes.
        /// </summary>
        IEnumerable<ICdsPSNode> GetOrderedSubNodes();

        /// <summary>
        /// Finds the node for a given object unique identifier.
        /// </summary>
        /// <param name="objectGuid">The object unique identifier.</param>
        /// <param name="recursive">if set to <c>true</c> the search is done recursivly.</param>
        /// <returns>Found node or null</returns>
        ICdsPSNode FindNode(Guid objectGuid, bool recursive);

        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <param name="toModify">set to <c>true</c> if modification is requested.</param>
        /// <returns>For more details see <see cref="ICdsObject"/></returns>
        ICdsObject GetObject(bool toModify);
    }
}
