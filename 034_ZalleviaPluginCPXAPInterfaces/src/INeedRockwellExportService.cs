/*
 * Receives an IRockwellExportService directly as a settable property, without lazy wrapping.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Export;

    public interface INeedRockwellExportService
    {
        IRockwellExportService RockwellExportService { get; set; }
    }
}
