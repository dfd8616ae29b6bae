using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    /// <summary>
    /// P/Invoke entry points into FMT_E-PN.dll. The signatures match the other device-family
    /// classes one for one, so CPXProfinetFirmwareWrapper can route each call here unchanged; any
    /// change to a signature must be made in every family class. Strings go out as ANSI (LPStr) and
    /// use the Cdecl calling convention.
    /// </summary>
    internal class CPX_E_PN
    {
        /// <summary>
        /// Opens communication with a Profinet device given by its parameter string.
        /// </summary>
        /// <returns>Negates on success.</returns>
        [DllImport("FMT_E-PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Connect([MarshalAs(UnmanagedType.LPStr)]string szCommParms, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szLogon, ref uint ulRevision, ref uint uchModulCode, ref uint uchSubModulCode);

        /// <summary>
        /// Closes the communication to a specific Profinet device, if connected.
        /// </summary>
        [DllImport("FMT_E-PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Disconnect(int UniqueDeviceId);

        /// <summary>
        /// Starts a firmware download to a Profinet device.
        /// </summary>
        [DllImport("FMT_E-PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_StartEx(int UniqueDeviceId, uint Flags, [MarshalAs(UnmanagedType.LPStr)] string szPathName, bool bWaitForConnection);

        /// <summary>
        /// Gets the current state of a firmware download to a specific Profinet device.
        /// </summary>
        [DllImport("FMT_E-PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FMT_DLL_StatusEx(int UniqueDeviceId, ref int dwError, ref uint wStatus, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szStatus, ref uint wPercent);

        /// <summary>
        /// Executes a command at a specific Profinet device.
        /// </summary>
        [DllImport("FMT_E-PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint FMT_DLL_CICommandEx(int UniqueDeviceId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szCommand, [MarshalAs(UnmanagedType.LPStr)]StringBuilder response);
    }
}
