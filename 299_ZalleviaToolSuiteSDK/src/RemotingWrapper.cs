using System;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Base class for all remoting wrappers.
    /// </summary>
    public abstract class RemotingWrapper
    {
        static WeakMulticastDelegate _remoteLinkLost;

        /// <summary>
        /// Occurs when the link to a remote object is lost.
        /// </summary>
        public static event EventHandler<Exception> RemoteLinkLost
        {
            // The static event is held in a WeakMulticastDelegate rather than a plain delegate
            // field, and every wrapper instance raises the same shared event.
            add { _remoteLinkLost = WeakMulticastDelegate.Combine(_remoteLinkLost, value); }
            remove { _remoteLinkLost = WeakMulticastDelegate.Remove(_remoteLinkLost, value); }
        }

        /// <summary>
        /// Raises the <see cref="RemoteLinkLost"/> event.
        /// </summary>
        protected virtual void OnRemoteLinkLost(Exception exception)
        {
            // Arguments follow EventHandler<Exception>: sender first, then the exception.
            _remoteLinkLost?.Invoke(new object[] { this, exception });
        }

        /// <summary>
        /// Intializes the fields in this class.
        /// </summary>
        /// <param name="context">the context of the remote handle</param>
        protected RemotingWrapper(WrapperContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Gets the context of the remote wrapper.
        /// </summary>
        public WrapperContext Context { get; }

        /// <summary>Writes a note of the wrapper's life (disposal, relinking) to the trace.</summary>
        protected void TraceInfo(string message)
        {
            System.Diagnostics.Trace.WriteLine($"{GetType().Name}: {message}");
        }
    }
}
