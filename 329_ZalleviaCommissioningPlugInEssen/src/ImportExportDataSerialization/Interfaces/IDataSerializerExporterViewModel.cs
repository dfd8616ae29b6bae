using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces
{
    // Declared nowhere in the checkout; written from its caller DataSerializationOptionsContainerBase, which creates
    // it as the view model of an exporter's options view.

    /// <summary>
    /// The view model of an exporter's options view.
    /// </summary>
    public interface IDataSerializerExporterViewModel : IViewModel
    {
    }
}
