using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// CDS paste event arguments
    /// </summary>
    public interface ICdsPSPasteEventArgs
    {
        /// <summary>
        /// Gets an exception message, if something goes wrong during the paste event.
        /// </summary>
        string ExceptionMessage { get; }

        /// <summary>
        /// Original name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the object unique guid.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the new pasted node.
        /// </summary>
        ICdsPSNode Node { get; }

        /// <summary>
        /// Get the parent node.
        /// </summary>
        ICdsPSNode ParentNode { get; }
    }
}
