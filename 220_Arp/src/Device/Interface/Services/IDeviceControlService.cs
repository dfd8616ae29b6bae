using Arp.Base.Rsc.Commons.Services;

namespace Arp.Device.Interface.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection starts the update of a firmware image it copied to the
    /// controller. The controller reports the update's progress as "security" notifications and
    /// restarts.
    /// </summary>
    [RscService("Arp")]
    public interface IDeviceControlService
    {
        [RscMethod(1)]
        AccessErrorCode StartFirmwareUpdate(int updateMode);
    }
}
