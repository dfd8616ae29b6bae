/*
 * Settable lazy reference to the Ec master manager; its Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

    public interface INeedEcMasterManager
    {
        ILazyRequest<IEcMasterManager> EcMasterManager { get; set; }
    }
}
