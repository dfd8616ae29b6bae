using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    /// <summary>
    /// P/Invoke entry points into FMT_CTEU_PN.dll. Keep these signatures identical to those of the
    /// other family classes, because the dispatcher calls all of them the same way.
    /// </summary>
    internal class CTEU_PN
    {
        /// <summary>
        /// Opens communication with a Profinet device given by its parameter string.
        /// </summary>
        /// <returns>Negates on success.</returns>
        [DllImport("FMT_CTEU_PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Connect([MarshalAs(UnmanagedType.LPStr)]string szCommParms, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szLogon, ref uint ulRevision, ref uint uchModulCode, ref uint uchSubModulCode);

        /// <summary>
        /// Closes the communication to a specific Profinet device, if connected.
        /// </summary>
        [DllImport("FMT_CTEU_PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Disconnect(int UniqueDeviceId);

        /// <summary>
        /// Starts a firmware download to a Profinet device.
        /// </summary>
        [DllImport("FMT_CTEU_PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_StartEx(int UniqueDeviceId, uint Flags, [MarshalAs(UnmanagedType.LPStr)] string szPathName, bool bWaitForConnection);

        /// <summary>
        /// Gets the current state of a firmware download to a specific Profinet device.
        /// </summary>
        [DllImport("FMT_CTEU_PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FMT_DLL_StatusEx(int UniqueDeviceId, ref int dwError, ref uint wStatus, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szStatus, ref uint wPercent);

        /// <summary>
        /// Executes a command at a specific Profinet device.
        /// </summary>
        [DllImport("FMT_CTEU_PN.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint FMT_DLL_CICommandEx(int UniqueDeviceId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szCommand, [MarshalAs(UnmanagedType.LPStr)]StringBuilder response);
    }
}
