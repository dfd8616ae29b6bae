/*
 * Settable property carrying an IRockwellParamManager directly, not through ILazyRequest.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface INeedRockwellParamManager
	{
        IRockwellParamManager RockwellParamManager { get; set; }
    }
}
