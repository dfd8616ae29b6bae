/*
 * Declares the contract for a disposable manager of device and function tools. It exposes plugin
 * tokens and monitors for each tool kind and finds one of them through a caller's predicate. It
 * creates initialized tools from a tool GUID, with an optional isolation setting, and has two ways
 * to tear them down. It raises events as tools are added, initialized or removing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Tool.Contract;

// ReSharper disable once CheckNamespace
namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// Extends IDisposable, so whoever owns the manager must dispose it when finished.
    /// </summary>
    public interface IToolManager : IDisposable
    {
        event EventHandler<ToolEventArgs> FunctionToolAdded;
        event EventHandler<ToolEventArgs> FunctionToolRemoving;
        event EventHandler<ToolEventArgs> DeviceToolAdded;
        event EventHandler<ToolEventArgs> DeviceToolRemoving;

        event EventHandler<ToolEventArgs> FunctionToolInitialized;
        event EventHandler<ToolEventArgs> DeviceToolInitialized;

        /// <summary>
        /// Gets the device tool tokens.
        /// </summary>
        /// <value>The device tool tokens.</value>
        IEnumerable<PluginToken<ITool, DeviceToolManifest>> DeviceToolTokens { get; }

        /// <summary>
        /// Gets the function tool tokens.
        /// </summary>
        /// <value>The function tool tokens.</value>
        IEnumerable<PluginToken<ITool, FunctionToolManifest>> FunctionToolTokens { get; }

        /// <summary>
        /// Gets the device tool monitors.
        /// </summary>
        /// <value>The device tool monitors.</value>
        IEnumerable<PluginMonitor<ITool, DeviceToolManifest>> DeviceToolMonitors { get; }

        /// <summary>
        /// Gets the function tool monitors.
        /// </summary>
        /// <value>The function tool monitors.</value>
        IEnumerable<PluginMonitor<ITool, FunctionToolManifest>> FunctionToolMonitors { get; }

        /// <summary>
        /// Each Get method takes a predicate over the matching token or monitor type, so callers
        /// can select by manifest or other details without enumerating the collections themselves.
        /// </summary>
        PluginToken<ITool, DeviceToolManifest> GetDeviceToolToken(
            Predicate<PluginToken<ITool, DeviceToolManifest>> predicate);

        PluginToken<ITool, FunctionToolManifest> GetFunctionToolToken(
            Predicate<PluginToken<ITool, FunctionToolManifest>> predicate);

        PluginMonitor<ITool, DeviceToolManifest> GetDeviceToolMonitor(
            Predicate<PluginMonitor<ITool, DeviceToolManifest>> predicate);

        PluginMonitor<ITool, FunctionToolManifest> GetFunctionToolMonitor(
            Predicate<PluginMonitor<ITool, FunctionToolManifest>> predicate);

        Task DestroyToolAsync(ITool tool);
        Task StopAndDisposeToolAsync(ITool tool);

        /// <summary>
        /// The three overloads differ only in how isolation is given: not at all, as an
        /// IsolationType, or as a full IsolationContext. Because hostServices is a params array,
        /// callers may pass zero or more services.
        /// </summary>
        Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, Guid componentId, params object[] hostServices);
        Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, IsolationType isolationType, Guid componentId,
            params object[] hostServices);
        Task<ITool> CreateInitializedToolByGuidAsync(Guid toolGuid, IsolationContext isolationContext, Guid componentId,
            params object[] hostServices);

        Guid GetToolGuid(ITool instance);
        Guid GetInstanceGuid(ITool tool);

        void ChangeToolInstanceGuid(Guid oldId, Guid newId);

        void RefreshTokens();
    }
}
