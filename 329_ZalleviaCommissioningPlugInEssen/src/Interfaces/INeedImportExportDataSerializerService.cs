using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces
{
    // Implemented by PluginWpfViewProviderService.

    /// <summary>
    /// Handed the import and export data serializer service when its needs are resolved.
    /// </summary>
    public interface INeedImportExportDataSerializerService
    {
        Func<IImportExportDataSerializerService> ImportExportDataSerializerService { get; set; }
    }
}
