/*
 * Injection slot for the online device manager, delivered as an ILazyRequest whose Value may be
 * null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication;

    public interface INeedOnlineDeviceManager
    {
        ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
    }
}
