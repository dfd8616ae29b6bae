/*
 * Lazy, settable reference to the online mode manager; read Value only when the manager is needed.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

    public interface INeedOnlineModeManager
    {
        ILazyRequest<IOnlineModeManager> OnlineModeManager { get; set; }
    }
}
