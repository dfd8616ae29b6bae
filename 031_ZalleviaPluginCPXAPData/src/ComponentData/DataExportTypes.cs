// The export type names the engineering product data lists (read through nameof).
namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    /// <summary>
    /// Data export types offered for the CPX-AP products.
    /// </summary>
    public enum DataExportTypes
    {
        L5XDeviceDataExport,
        EcStartupParameterDataExport,
        OnlineParameterComparisonData
    }
}
