/*
 * Gives the implementer the operating mode manager through ILazyRequest; its Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

    public interface INeedOperatingModeManager
    {
        ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }
    }
}
