using Zallevia.Tool.Contract;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Interface for a tool manager.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public interface IToolManager : IDisposable
    {
        /// <summary>
        /// Occurs when tokens were refreshed.
        /// </summary>
        event EventHandler<IToolToken[]> TokensRefreshed;
        /// <summary>
        /// Occurs when a function tool was added.
        /// </summary>
        event EventHandler<ToolEventArgs> FunctionToolAdded;
        /// <summary>
        /// Occurs when a device tool was added.
        /// </summary>
        event EventHandler<ToolEventArgs> DeviceToolAdded;
        /// <summary>
        /// Occurs when a function tool was initialized.
        /// </summary>
        event EventHandler<ToolEventArgs> FunctionToolInitialized;
        /// <summary>
        /// Occurs when a device tool was initialized.
        /// </summary>
        event EventHandler<ToolEventArgs> DeviceToolInitialized;
        /// <summary>
        /// Occurs when a function tool will be removed.
        /// </summary>
        event EventHandler<ToolEventArgs> FunctionToolRemoving;
        /// <summary>
        /// Occurs when a device tool will be removed.
        /// </summary>
        event EventHandler<ToolEventArgs> DeviceToolRemoving;
        /// <summary>
        /// Occurs when a tool manifest was loaded.
        /// </summary>
        event EventHandler<ToolManifest> ToolManifestLoaded;
        /// <summary>
        /// Gets the device tool tokens.
        /// </summary>
        IEnumerable<IToolToken> DeviceToolTokens { get; }
        /// <summary>
        /// Gets the function tool tokens.
        /// </summary>
        IEnumerable<IToolToken> FunctionToolTokens { get; }
        /// <summary>
        /// Excludes a function tool.
        /// </summary>
        /// <param name="toolGuid">The tool guid to exclude.</param>
        void ExcludeFunctionTool(Guid toolGuid);
        /// <summary>
        /// Determines whether a function tool is excluded.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        /// <returns>
        ///   <c>true</c> if the function tool is excluded; otherwise, <c>false</c>.
        /// </returns>
        bool IsFunctionToolExcluded(Guid toolGuid);
        /// <summary>
        /// Gets the device tool monitors.
        /// </summary>
        IEnumerable<IToolMonitor> DeviceToolMonitors { get; }
        /// <summary>
        /// Gets the function tool monitors.
        /// </summary>
        IEnumerable<IToolMonitor> FunctionToolMonitors { get; }
        /// <summary>
        /// Refreshes the tokens.
        /// </summary>
        void RefreshTokens();
        /// <summary>
        /// Stops the tool, releases it's wrapper and all remote resources.
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        /// <param name="toolDisposed">A callback method that is invoked when the remote instance wil be torn down (end of process/appdomain).</param>
        Task StopAndDisposeToolAsync(ITool tool, Action toolDisposed = null);
        /// <summary>
        /// Destroys a tool. Stop the tool if needed, cleanup all remote instances and unhook event handler.
        /// </summary>
        /// <param name="tool">The tool instance to destroy.</param>
        Task DestroyToolAsync(ITool tool);

        /// <summary>
        /// Creates the tool instance.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        Task<ITool> CreateToolAsync(Guid toolGuid);

        /// <summary>
        /// Creates a tool instance in requested isolation type
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        /// <param name="isolationType">The requested isolation type.</param>
        Task<ITool> CreateToolAsync(Guid toolGuid, IsolationType isolationType);

        /// <summary>
        /// Creates a tool instance using the <see cref="IsolationContext"/> as configuration.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        /// <param name="context">The isolated context.</param>
        Task<ITool> CreateToolAsync(Guid toolGuid, IsolationContext context);

        /// <summary>
        /// Initializes the tool.
        /// </summary>
        /// <param name="tool">The instance of the tool to initialize.</param>
        /// <param name="hostServices">The host services.</param>
        /// <param name="toolInitialized">Optional callback that gets invoked after the tool was initialized but before it was started.</param>
        Task InitializeToolAsync(ITool tool, IEnumerable hostServices = null, Action<ITool> toolInitialized = null);
        /// <summary>
        /// Determines whether [is tool initialized] [the specified tool].
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        bool IsToolInitialized(ITool tool);
        /// <summary>
        /// Gets the tool token.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        IToolToken GetToolToken(Guid toolGuid);
        /// <summary>
        /// Gets the tool monitor.
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        IToolMonitor GetToolMonitor(ITool tool);
        /// <summary>
        /// Gets a function tool.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        ITool GetFunctionTool(Guid toolGuid);

        /// <summary>
        /// Returns the <see cref="Host"/> instance that is passed to the given tool instance.
        /// </summary>
        /// <param name="tool">The tool.</param>
        Host GetToolHost(ITool tool);

        /// <summary>
        /// Returns the <see cref="ITool"/> that is server side used by a given <see cref="Host"/>.
        /// </summary>
        /// <param name="host">The <see cref="Host"/> instance provided to the tool.</param>
        ITool GetHostTool(Host host);

        /// <summary>
        /// Gets the last update.
        /// </summary>
        DateTime LastUpdate { get; }

        /// <summary>
        /// Returns the manifest of a given tool instance.
        /// </summary>
        /// <param name="tool">The tool instance.</param>
        ToolManifest GetManifest(ITool tool);
    }
}
