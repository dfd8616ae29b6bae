using Zallevia.Tool.Contract;
using System;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Interface for a tool monitor.
    /// </summary>
    public interface IToolMonitor
    {
        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        Guid InstanceGuid { get; set; }

        /// <summary>
        /// Maps the IsolationConfiguration of the token to IsolatedContext
        /// </summary>
        IsolationContext IsolationContext { get; }

        /// <summary>
        /// Occurs when an unhandled exception was passed.
        /// </summary>
        event EventHandler<ErrorReport> UnhandledException;
        /// <summary>
        /// Gets the monitored tool.
        /// </summary>
        /// <value>
        /// The <see cref="ITool"/> instance
        /// </value>
        ITool Instance { get; }

        /// <summary>
        /// Gets the monitored tool's <see cref="IToolToken"/>.
        /// </summary>
        IToolToken Token { get; }
    }
}
