using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for moved object event.
    /// </summary>
    public interface ICdsObjectMovedEventArgs
    {
        /// <summary>
        /// Gets the handle of the project.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Gets the object unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the old parent object unique identifier.
        /// </summary>
        Guid OldParentObjectGuid { get; }

        /// <summary>
        /// Gets the old index.
        /// </summary>
        int OldIndex { get; }

        /// <summary>
        /// Gets the new parent object unique identifier.
        /// </summary>
        Guid NewParentObjectGuid { get; }

        /// <summary>
        /// Gets the new index.
        /// </summary>
        int NewIndex { get; }
    }
}
