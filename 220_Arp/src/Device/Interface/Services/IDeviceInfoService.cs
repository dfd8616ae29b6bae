using Arp.Base.Rsc.Commons.Services;

namespace Arp.Device.Interface.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection reads the firmware version and other device parameters by
    /// their identifiers, e.g. "General.Firmware.Version". An unknown identifier gives no value.
    /// </summary>
    [RscService("Arp")]
    public interface IDeviceInfoService
    {
        [RscMethod(1)]
        object GetItem(string identifier);
    }
}
