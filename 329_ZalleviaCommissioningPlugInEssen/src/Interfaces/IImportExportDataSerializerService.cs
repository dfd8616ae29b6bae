using System;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // PluginWpfViewProviderService shows and suspends the option views through it. Implemented by
    // ImportExportDataSerializerService, the data serializer a plug-in hands to the suite.

    /// <summary>
    /// The import and export data serializer of a plug-in with the option views of its exporters.
    /// </summary>
    public interface IImportExportDataSerializerService : IDataSerializer, IDataSerializerOptions2, INeedInitialization, INeedOnlineState, IDisposable
    {
        object GetView(Guid guid);

        Task<bool> ResumeViewAsync(Guid guid);

        Task<bool> SuspendViewAsync(Guid guid);

        Task<bool> DisposeViewAsync(Guid guid);
    }
}
