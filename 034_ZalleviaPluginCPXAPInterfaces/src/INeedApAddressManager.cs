/*
 * Contract for types that get and set an ILazyRequest wrapping an IApAddressManager.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface INeedApAddressManager
    {
        ILazyRequest<IApAddressManager> ApAddressManager { set; get; }
    }
}
