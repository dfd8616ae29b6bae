/*
 * Defines the five operations that CPXProfinetFirmwareWrapper implements by forwarding each one to
 * the native library chosen by its device type; every call after Connect takes the driver's device
 * ID.
 */
using System.Text;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    internal interface ICPXProfinetFirmwareWrapper
    {
        int Connect(string communicationParameters, StringBuilder ciLogon, ref uint revision, ref uint moduleCode, ref uint subModuleCode);

        int Disconnect(int deviceId);

        int DownloadFirmware(int deviceId, string rootedFirmwareFile, bool bWaitForConnection);

        bool DownloadState(int deviceId, ref int error, ref uint state, StringBuilder textualState, ref uint percentage);

        uint ExecuteCICommand(int deviceId, string command, StringBuilder response);
    }
}
