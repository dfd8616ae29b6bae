using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for one online event.
    /// </summary>
    public interface ICdsOnlineEventArgs
    {
        /// <summary>
        /// Gets the object unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }
    }
}
