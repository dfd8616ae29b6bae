using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for one object event.
    /// </summary>
    public interface ICdsObjectEventArgs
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
        /// Gets the object index.
        /// </summary>
        int Index { get; }
    }
}
