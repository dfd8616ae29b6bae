using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Used by the navigation and host dialog compositors, the action and view provider services and the overlay page
    // debug page; implemented by OverlayPageManager.

    /// <summary>
    /// Shows the plug-in's overlay pages and knows which one is open.
    /// </summary>
    public interface IOverlayPageManager : IUserInterfaceManager
    {
        IReadOnlyList<IPluginOverlayPage> OverlayPageList { get; }

        IPluginOverlayPage CurrentOverlayPage { get; }

        void OverlayPageChanged(ViewReference viewReference);

        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);
    }

    /// <summary>
    /// Handed the overlay page manager when its needs are resolved.
    /// </summary>
    public interface INeedOverlayPageManager
    {
        Func<IOverlayPageManager> OverlayPageManager { get; set; }
    }
}
