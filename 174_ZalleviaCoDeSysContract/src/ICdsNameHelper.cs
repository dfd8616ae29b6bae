using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Creates and checks object names within a project tree. GetUniqueName and GetUniqueDeviceName
    /// return a name that is free among the siblings under the given parent and namespace, together
    /// with the Guid of the object whose name conflicted. BuildValidDeviceName turns free text into
    /// a name allowed for a device without checking the tree, so it can still collide with a
    /// sibling. CheckName validates a name for an existing object identified by project handle and
    /// object Guid.
    /// </summary>
    public interface ICdsNameHelper
    {
        /// <summary>
        /// Gets the name of a new object with its base name and parent.
        /// That name is unique in relation to the possible neighbours in the tree
        /// </summary>
        /// <param name="projectHandle">The project handle.</param>
        /// <param name="parentObjectGuid">The parent object unique identifier.</param>
        /// <param name="namespaceGuid">The namespace unique identifier.</param>
        /// <param name="baseName">Name of the base.</param>
        UniqueNameResult GetUniqueName(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName);

        /// <summary>
        /// Gets the name of a new device object with its base name and parent.
        /// That name is unique in relation to the possible neighbours in the tree
        /// </summary>
        /// <param name="projectHandle">The project handle.</param>
        /// <param name="parentObjectGuid">The parent object unique identifier.</param>
        /// <param name="namespaceGuid">The namespace unique identifier.</param>
        /// <param name="baseName">Name of the base.</param>
        UniqueNameResult GetUniqueDeviceName(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName);

        /// <summary>
        /// Does not check siblings; combine it with GetUniqueDeviceName.
        /// </summary>
        string BuildValidDeviceName(string baseName);

        /// <summary>
        /// Determines whether the CDS object name is valid in the given
        /// project system context.
        /// </summary>
        /// <param name="projectHandle">The project handle.</param>
        /// <param name="objectGuid">The object unique identifier.</param>
        /// <param name="name">The name.</param>
        /// <returns>
        /// 	<c>true</c> if the specified name is valid; otherwise, <c>false</c>.
        /// </returns>
        bool CheckName(int projectHandle, Guid objectGuid, string name);
    }
}
