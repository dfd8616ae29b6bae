using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // A workspace holds one, NeedToolViewServiceExtensions disables and enables them; implemented by PageManager.

    /// <summary>
    /// Holds the pages of a workspace and their validation.
    /// </summary>
    public interface IPageManager : IUserInterfaceManager, IDisablable
    {
        event EventHandler ValidationChanged;

        string AllParametersPageKey { get; set; }

        IReadOnlyList<IPluginPage> PageList { get; }

        NavigationIssues GetAllIssuesCount();

        void ExecuteFullValidation();

        bool AddPage(IPluginPage page);

        bool RemovePage(IPluginPage page);

        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);
    }
}
