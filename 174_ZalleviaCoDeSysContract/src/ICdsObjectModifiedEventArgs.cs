using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for modified object event.
    /// </summary>
    public interface ICdsObjectModifiedEventArgs
    {
        /// <summary>
        /// Gets the handle of the project.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }
    }
}
