using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for renamed object event.
    /// </summary>
    public interface ICdsObjectRenamedEventArgs
    {
        /// <summary>
        /// Gets the handle of the project.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the old name.
        /// </summary>
        string OldName { get; }

        /// <summary>
        /// Gets the new name.
        /// </summary>
        string NewName { get; }
    }
}
