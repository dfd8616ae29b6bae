/*
 * Receives the device connection service manager as a lazy request; its Value stays null while no
 * instance is provided.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Connection;

    public interface INeedDeviceConnectionServiceManager
    {
        ILazyRequest<IDeviceConnectionServiceManager> DeviceConnectionServiceManager { get; set; }
    }
}
