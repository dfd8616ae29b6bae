using Zallevia.Tool.Contract;
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Abstract base class to manage and monitor tools (function and device tools).
    /// </summary>
    public abstract class ToolMonitor : IToolMonitor
    {
        // Don't name the following method "GetContext", it might get wrongly interpreted as a property getter and then it will be serialized. ToolWrapper are not serializable.

        /// <summary>
        /// Derived classes must implement this method. Returns an IsolatedContext instance.
        /// </summary>
        /// <returns>The IsolatedContext instance.</returns>
        protected abstract IsolationContext GetIsolationContext();

        /// <summary>
        /// Returns the ToolWrapper instance for the monitored tool.
        /// </summary>
        /// <value>The ToolWrapper instance</value>
        public abstract ITool Instance { get; }

        /// <summary>
        /// Called when the monitored tool should be deactivated.
        /// </summary>
        protected internal abstract Task DeactivateAsync();

        /// <summary>
        /// Called when the tool should be activated using the required isolation type.
        /// </summary>
        /// <param name="isolationType">The required isolation type.</param>
        /// <returns></returns>
        protected internal abstract Task<ITool> ActivateAsync(IsolationType isolationType);

        /// <summary>
        /// Called when the tool should be activated while using its isolated context.
        /// </summary>
        /// <param name="isolationContext">The isolated context configuration</param>
        /// <returns></returns>
        protected internal abstract Task<ITool> ActivateAsync(IsolationContext isolationContext);

        /// <summary>
        /// Constructor for derived monitors.
        /// </summary>
        /// <param name="token"></param>
        protected ToolMonitor(IToolToken token)
        {
            // The token is fixed for the monitor's lifetime, while InstanceGuid stays settable so
            // the owner can assign the instance identity after construction.
            Token = token;
        }

        /// <summary>
        /// Returns the monitored tool's <see cref="IToolToken"/>.
        /// </summary>
        public IToolToken Token { get; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public Guid InstanceGuid { get; set; }

        /// <summary>
        /// Maps the IsolationConfiguration of the token to IsolatedContext.
        /// </summary>
        public IsolationContext IsolationContext => GetIsolationContext();

        /// <summary>
        /// Occurs when an unhandled exception was passed.
        /// </summary>
        public event EventHandler<ErrorReport> UnhandledException;

        /// <summary>
        /// Raises the <see cref="UnhandledException"/> event.
        /// </summary>
        /// <param name="errorReport">The error report.</param>
        protected void RaiseUnhandledException(ErrorReport errorReport)
        {
            // Invoked on the caller's thread with this monitor as sender; with no subscribers the
            // report is dropped silently rather than thrown.
            UnhandledException?.Invoke(this, errorReport);
        }
    }
}
