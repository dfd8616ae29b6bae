using System.Text;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    /// <summary>
    /// Sends every operation to the native library that matches the device family chosen at
    /// construction. Each family has its own DLL but the same entry-point signatures.
    /// </summary>
    public class CPXProfinetFirmwareWrapper : ICPXProfinetFirmwareWrapper
    {
        public enum ProfinetDeviceType
        {
            CPX_FBx,
            CPX_E_PN,
            CTEU_PN,
            CPX_AP_I_PN
        }

        private readonly ProfinetDeviceType _pnDeviceType;

        /// <summary>
        /// The device type is fixed for the lifetime of the instance, so one instance can only talk
        /// to one family of DLL.
        /// </summary>
        public CPXProfinetFirmwareWrapper(ProfinetDeviceType pnDeviceType)
        {
            _pnDeviceType = pnDeviceType;
        }

        /// <summary>
        /// Opens communication with a Profinet device given by its parameter string.
        /// </summary>
        /// <param name="communicationParameters">Contains the information where the devices can be found</param>
        /// <param name="ciLogon">Password to log in on the device.</param>
        /// <param name="revision">Firmware version as a 6-digit number of form xx.xx.xx</param>
        /// <param name="moduleCode">Profinet module code for the given device.</param>
        /// <param name="subModuleCode">Profinet sub module code for the given device.</param>
        /// <returns>Negates on success.</returns>
        public int Connect(string communicationParameters, StringBuilder ciLogon, ref uint revision, ref uint moduleCode,
            ref uint subModuleCode)
        {
            // An enum value without a case returns int.MinValue, never a native result. Callers
            // that test for below zero will treat it as an error.
            switch (_pnDeviceType)
            {
                case ProfinetDeviceType.CPX_FBx: return CPX_FBx.FMT_DLL_Connect(communicationParameters, ciLogon, ref revision, ref moduleCode, ref subModuleCode);
                case ProfinetDeviceType.CPX_E_PN: return CPX_E_PN.FMT_DLL_Connect(communicationParameters, ciLogon, ref revision, ref moduleCode, ref subModuleCode);
                case ProfinetDeviceType.CTEU_PN: return CTEU_PN.FMT_DLL_Connect(communicationParameters, ciLogon, ref revision, ref moduleCode, ref subModuleCode);
                case ProfinetDeviceType.CPX_AP_I_PN: return CPX_AP_I_PN.FMT_DLL_Connect(communicationParameters, ciLogon, ref revision, ref moduleCode, ref subModuleCode);
                // CPX_FBx.GetError gives its default message for this value.
                default: return int.MinValue;
            }
        }

        /// <summary>
        /// Closes the communication to a specific Profinet device, if connected.
        /// </summary>
        /// <param name="deviceId">An ID controlled by the device driver. This ID is sent back with every other command.</param>
        public int Disconnect(int deviceId)
        {
            switch (_pnDeviceType)
            {
                case ProfinetDeviceType.CPX_FBx: return CPX_FBx.FMT_DLL_Disconnect(deviceId);
                case ProfinetDeviceType.CPX_E_PN: return CPX_E_PN.FMT_DLL_Disconnect(deviceId);
                case ProfinetDeviceType.CTEU_PN: return CTEU_PN.FMT_DLL_Disconnect(deviceId);
                case ProfinetDeviceType.CPX_AP_I_PN: return CPX_AP_I_PN.FMT_DLL_Disconnect(deviceId);
                default: return int.MinValue;
            }
        }

        /// <summary>
        /// Starts a firmware download to a Profinet device.
        /// </summary>
        /// <param name="deviceId">A unique identifier controlled by the driver.</param>
        /// <param name="rootedFirmwareFile">A file system path pointing to a firmware file located on the local drive.</param>
        /// <param name="bWaitForConnection">Wait for connection to CPX on config with GSDML.
        /// /!\ Not supported and should be always false
        /// /!\ Only to get compatible by calling from CPXFBxConnection. 
        /// </param>
        /// <returns>&lt;0 on error.</returns>
        public int DownloadFirmware(int deviceId, string rootedFirmwareFile, bool bWaitForConnection)
        {
            //FmtCPXDllWrapper expects the rootedFirmwareFile to point to just the directory and not the file itself
            string rootedFirmwareDirectory = System.IO.Path.GetDirectoryName(rootedFirmwareFile);
            switch (_pnDeviceType)
            {
                // The flags are always 2 | 256 (258), and the caller's bWaitForConnection is
                // ignored. false is always passed, because waiting for a connection is not
                // supported.
                case ProfinetDeviceType.CPX_FBx: return CPX_FBx.FMT_DLL_StartEx(deviceId, 2 | 256, rootedFirmwareDirectory, false);
                case ProfinetDeviceType.CPX_E_PN: return CPX_E_PN.FMT_DLL_StartEx(deviceId, 2 | 256, rootedFirmwareDirectory, false);
                case ProfinetDeviceType.CTEU_PN: return CTEU_PN.FMT_DLL_StartEx(deviceId, 2 | 256, rootedFirmwareDirectory, false);
                case ProfinetDeviceType.CPX_AP_I_PN: return CPX_AP_I_PN.FMT_DLL_StartEx(deviceId, 2 | 256, rootedFirmwareDirectory, false);
                default: return int.MinValue;
            }
        }

        /// <summary>
        /// Gets the current state of a firmware download to a specific Profinet device.
        /// </summary>
        /// <param name="error">current error code (&lt;0 to be considered an error)</param>
        /// <param name="state">current state within the download process</param>
        /// <param name="textualState">textual description of the current state. Maybe some interesting information, too.</param>
        /// <param name="percentage">the current percentage of progress within the download (values > 100 are ignored)</param>
        public bool DownloadState(int deviceId, ref int error, ref uint state, StringBuilder textualState, ref uint percentage)
        {
            switch (_pnDeviceType)
            {
                case ProfinetDeviceType.CPX_FBx: return CPX_FBx.FMT_DLL_StatusEx(deviceId, ref error, ref state, textualState, ref percentage);
                case ProfinetDeviceType.CPX_E_PN: return CPX_E_PN.FMT_DLL_StatusEx(deviceId, ref error, ref state, textualState, ref percentage);
                case ProfinetDeviceType.CTEU_PN: return CTEU_PN.FMT_DLL_StatusEx(deviceId, ref error, ref state, textualState, ref percentage);
                case ProfinetDeviceType.CPX_AP_I_PN: return CPX_AP_I_PN.FMT_DLL_StatusEx(deviceId, ref error, ref state, textualState, ref percentage);
                // For an unknown device type this returns false and leaves error, state and
                // percentage untouched. It is hard to tell that apart from a real status result.
                default: return false;
            }
        }

        /// <summary>
        /// Executes a command at a specific Profinet device.
        /// </summary>
        /// <param name="deviceId">A unique device identifier controlled by the driver.</param>
        /// <param name="command">The command to be executed</param>
        /// <param name="response">the respond text, if any (some commands are just for downloading tasks and thus only respond with an error code).</param>
        public uint ExecuteCICommand(int deviceId, string command, StringBuilder response)
        {
            // The native signature takes a StringBuilder for the command, so the string is copied
            // into one. The caller's string is never altered by the native side.
            var sb = new StringBuilder(command);

            switch (_pnDeviceType)
            {
                case ProfinetDeviceType.CPX_FBx: return CPX_FBx.FMT_DLL_CICommandEx(deviceId, sb, response);
                case ProfinetDeviceType.CPX_E_PN: return CPX_E_PN.FMT_DLL_CICommandEx(deviceId, sb, response);
                case ProfinetDeviceType.CTEU_PN: return CTEU_PN.FMT_DLL_CICommandEx(deviceId, sb, response);
                case ProfinetDeviceType.CPX_AP_I_PN: return CPX_AP_I_PN.FMT_DLL_CICommandEx(deviceId, sb, response);
                // uint.MaxValue is the sentinel for an unknown device type. Because the return
                // value is unsigned, there is no negative error code on this path.
                default: return uint.MaxValue;
            }
        }
    }
}
