using System;
using System.Threading;

namespace Zallevia.Tool.Common.Extensions
{
    /// <summary>
    /// Extensions for <see cref="EventWaitHandle"/>.
    /// </summary>
    public static class EventWaitHandleExtensions
    {
        /// <summary>
        /// Sets the event state to signalled, or does nothing if the handle was already disposed.
        /// </summary>
        /// <param name="resetEvent">Resent event.</param>
        public static bool SetSafe(this EventWaitHandle resetEvent)
        {
            try
            {
                // A null handle returns false; otherwise returns the result of Set.
                return resetEvent?.Set() ?? false;
            }
            catch (ObjectDisposedException)
            {
                // A handle disposed by another thread is reported as not set instead of throwing.
                return false;
            }
        }
    }
}
