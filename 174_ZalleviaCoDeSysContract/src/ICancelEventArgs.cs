using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for cancellable event.
    /// </summary>
    [IgnoreType]
    public interface ICancelEventArgs : ICancelDataEventArgs
    {
        /// <summary>
        /// Cancels an event for a specific reason.
        /// </summary>
        /// <param name="reason">Cancel reason.</param>
        void Cancel(string reason);
    }
}
