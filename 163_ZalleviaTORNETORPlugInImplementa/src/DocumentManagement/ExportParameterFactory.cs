using System;
using System.Globalization;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
  /// <summary>
  /// Factory to create new export manager instances.
  /// </summary>
  public class ExportParameterFactory
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ExportParameterFactory"/> class.
    /// </summary>
    public ExportParameterFactory( IEditorServiceProvider serviceProvider )
    {
      // Only the parameter file manager needs the service provider; the text-based managers are
      // created without it.
      ServiceProvider = serviceProvider;
    }

    /// <summary>
    /// Gets a service provider for the file exports.
    /// </summary>
    private IEditorServiceProvider ServiceProvider { get; set; }

    /// <summary>
    /// Gets the export manager with a specific format.
    /// </summary>
    /// <param name="format">Export manager format</param>
    /// <returns>New export manager instance.</returns>
    public IExportParameterManager GetExportManager( ExportFormat format )
    {
      switch ( format )
      {
        case ExportFormat.Csv:
          return new CsvFileExportManager();
        case ExportFormat.Prn:
          return new PrnFileExportManager();
        case ExportFormat.Txt:
          return new TxtFileExportManager();
        case ExportFormat.Xml:
          return new XmlFileExportManager();
        case ExportFormat.ZalleviaParameterFile:
          // the device plug-in's manager: the file version and firmware it writes for
          return ( (Managers.CmmoBaseDataManager)ServiceProvider ).ParameterFileManager;
        default:
          // Any format without a case, including values outside the enum, throws
          // NotSupportedException.
          throw new NotSupportedException( string.Format(
            CultureInfo.CurrentCulture,
            "Export format {0} is not supported.",
            format ) );
      }
    }
  }
}
