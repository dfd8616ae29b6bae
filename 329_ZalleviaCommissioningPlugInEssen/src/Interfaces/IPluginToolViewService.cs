using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // The action and view provider services and the page view models reach the workspaces through it; implemented by
    // PluginToolViewService.

    /// <summary>
    /// The tool view service of a plug-in: its contexts and their workspaces.
    /// </summary>
    public interface IPluginToolViewService : IToolViewService
    {
        /// <summary>
        /// The workspaces of all contexts.
        /// </summary>
        IEnumerable<object> Workspaces { get; }

        IPluginPage CurrentActivePage { get; }

        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);
    }

    /// <summary>
    /// Handed the tool view service when its needs are resolved.
    /// </summary>
    public interface INeedToolViewService
    {
        Func<IPluginToolViewService> ToolViewService { get; set; }
    }
}
