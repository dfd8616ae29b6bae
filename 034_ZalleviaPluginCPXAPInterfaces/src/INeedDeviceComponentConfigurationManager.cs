/*
 * Injection point for the device component configuration manager, wrapped lazily because it may be
 * absent when the implementer is created.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public interface INeedDeviceComponentConfigurationManager
    {
        ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
    }
}
