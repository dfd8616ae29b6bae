using Arp.Base.Rsc.Commons.Services;

namespace Arp.Device.Interface.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection reads the firmware version and other
    /// device parameters by their identifiers, e.g. "General.Firmware.Version"); the checkout does
    /// not hold it. An unknown identifier gives no value.
    /// </summary>
    [RscService("Arp")]
    public interface IDeviceInfoService
    {
        [RscMethod(1)]
        object GetItem(string identifier);
    }
}
