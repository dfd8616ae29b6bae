using System;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Documents.Contract.ToolService;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // PluginWpfViewProviderService reaches the content entries through it, the plug-ins hand it to the suite as their
    // item detail service; implemented by PluginItemDetailService.

    /// <summary>
    /// The item detail service of a plug-in with the manager of its content entries.
    /// </summary>
    public interface IPluginItemDetailService : IItemDetailService4, INeedMessenger, INeedInitialization, IDisposable
    {
        IContentEntryWrapperManager ContentEntryWrapperManager { get; }
    }

    /// <summary>
    /// Handed the item detail service when its needs are resolved.
    /// </summary>
    public interface INeedItemDetailService
    {
        Func<IPluginItemDetailService> ItemDetailService { get; set; }
    }
}
