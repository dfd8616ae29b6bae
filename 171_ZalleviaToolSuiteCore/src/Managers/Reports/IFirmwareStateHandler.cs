/*
 * Turns firmware update results into text, both an overall state and conclusion and the same for
 * each device update entry, and flags whether an error occurred.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    public interface IFirmwareStateHandler
    {
        bool HasError { get; }

        string GetOverallConclusion();
        string GetOverallState();
        string GetConclusion(FirmwareUpdateDeviceInformation updateInfoEntry);
        string GetState(FirmwareUpdateDeviceInformation updateInfoEntry);
    }
}
