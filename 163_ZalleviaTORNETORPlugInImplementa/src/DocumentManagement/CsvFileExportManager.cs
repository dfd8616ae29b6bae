namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
  /// <summary>
  /// Export parameters into a comma seperated values file.
  /// </summary>
  public class CsvFileExportManager : TextExportManager
  {
    /// <summary>
    /// Gets the format of the current row.
    /// </summary>
    protected override string Format
    {
      get
      {
        // Each row has four comma-separated fields; values are inserted as given, without quoting.
        return "{0},{1},{2},{3}";
      }
    }
  }
}
