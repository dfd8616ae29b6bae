using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for cancellable data event
    /// </summary>
    [IgnoreType]
    public interface ICancelDataEventArgs
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="ICancelDataEventArgs" /> is canceled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if canceled; otherwise, <c>false</c>.
        /// </value>
        bool Canceled { get; }

        /// <summary>
        /// Gets the cancel reason.
        /// </summary>
        /// <value>
        /// The cancel reason.
        /// </value>
        string CancelReason { get; }
    }
}
