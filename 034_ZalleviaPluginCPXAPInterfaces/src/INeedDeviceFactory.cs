/*
 * Lazy, settable access to the device factory; Value is null while no factory exists.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;

    public interface INeedDeviceFactory
    {
        ILazyRequest<IDeviceFactory> DeviceFactory { get; set; }
    }
}
