/*
 * Carries the device manager in an ILazyRequest whose Value may be null.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public interface INeedDeviceManager
    {
        ILazyRequest<IDeviceManager> DeviceManager { get; set; }
    }
}
