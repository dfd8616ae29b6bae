using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // PluginItemDetailService lists its entries and follows their changes, PluginWpfViewProviderService shows their
    // views, the plug-ins' item detail services add and remove entries; implemented by ContentEntryWrapperManager.

    /// <summary>
    /// Holds the content entries of the item detail service.
    /// </summary>
    public interface IContentEntryWrapperManager : IUserInterfaceManager
    {
        event EventHandler ContentEntryWrappersChanged;

        IReadOnlyList<DefaultContentEntryWrapperBase> ContentEntryWrapperList { get; }

        bool AddContentEntryWrapper(DefaultContentEntryWrapperBase defaultContentEntryWrapper);

        bool RemoveContentEntryWrapper(DefaultContentEntryWrapperBase defaultContentEntryWrapper);

        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);
    }
}
