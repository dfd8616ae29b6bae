using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces
{
    // DataSerializationOptionsContainerBase creates it as the view model of an exporter's options view.

    /// <summary>
    /// The view model of an exporter's options view.
    /// </summary>
    public interface IDataSerializerExporterViewModel : IViewModel
    {
    }
}
