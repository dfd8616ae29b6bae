/*
 * Runs the export over modules, options and callbacks, writes text to a stream and returns an int
 * status.
 */
using System.IO;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    public interface IRockwellExportWrapper
    {
        int RunRockwellExport(RockwellExportOptions options, ApModuleIdentification[] modules, PluginCallbacks callbacks, Stream stream);
    }
}
