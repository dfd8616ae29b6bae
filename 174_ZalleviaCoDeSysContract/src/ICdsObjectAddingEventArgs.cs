using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for adding object event.
    /// </summary>
    public interface ICdsObjectAddingEventArgs : ICdsObjectEventArgs, ICancelEventArgs
    {
        /// <summary>
        /// Gets the object Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the parent unique identifier.
        /// </summary>
        Guid ParentObjectGuid { get; }
    }
}
