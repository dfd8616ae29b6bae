/*
 * Hands out an export wrapper so callers never pick the concrete implementation.
 */
namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    public interface IRockwellExportWrapperFactory
    {
        IRockwellExportWrapper GetWrapper();
    }
}
