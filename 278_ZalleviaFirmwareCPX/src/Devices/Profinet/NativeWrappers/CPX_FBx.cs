using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    /// <summary>
    /// P/Invoke entry points into FMT_FB33.dll, with the same signatures as the other family
    /// classes. This class also holds the error-code table, and that table is the only GetError
    /// shown for any family.
    /// </summary>
    internal class CPX_FBx
    {
        /// <summary>
        /// Opens communication with a Profinet device given by its parameter string.
        /// </summary>
        /// <returns>Negates on success.</returns>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Connect([MarshalAs(UnmanagedType.LPStr)]string szCommParms, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szLogon, ref uint ulRevision, ref uint uchModulCode, ref uint uchSubModulCode);

        /// <summary>
        /// Closes the communication to a specific Profinet device, if connected.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Disconnect(int UniqueDeviceId);

        /// <summary>
        /// Starts a firmware download to a Profinet device.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_StartEx(int UniqueDeviceId, uint Flags, [MarshalAs(UnmanagedType.LPStr)] string szPathName, bool bWaitForConnection);

        /// <summary>
        /// Gets the current state of a firmware download to a specific Profinet device.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FMT_DLL_StatusEx(int UniqueDeviceId, ref int dwError, ref uint wStatus, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szStatus, ref uint wPercent);

        /// <summary>
        /// Executes a command at a specific Profinet device.
        /// </summary>
        [DllImport("FMT_FB33.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint FMT_DLL_CICommandEx(int UniqueDeviceId, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szCommand, [MarshalAs(UnmanagedType.LPStr)]StringBuilder response);

        #region Error Code Handling

        /// <summary>
        /// Turns a native error code into a readable message. The sign is dropped first, so -62 and
        /// 62 both give "File - file not found.".
        /// </summary>
        public static string GetError(int code)
        {
            // Error codes come back negative (below zero counts as an error), and the table is
            // keyed by the absolute value. Math.Abs throws OverflowException for int.MinValue,
            // which is the value the dispatcher returns for an unknown device type, so that value
            // goes to the default entry.
            code = code == int.MinValue ? 0 : Math.Abs(code);

            switch (code)
            {
                case 1: return "User aborted the download.";
                case 2: return "Feature not implemented yet.";
                case 3: return "Invalid method called.";
                case 4: return "No memory available on device.";
                case 5: return "Firmware is up to date.";
                case 10: return "Communication - Failed to load CPX_CI.dll.";
                case 11: return "Communication - already open.";
                case 12: return "Communication - not opened.";
                case 13: return "Communication - wrong parameter string.";
                case 14: return "Communication - error when trying to open the socket.";
                case 15: return "Communication - timeout error.";
                case 16: return "Communication - CI returned an access error.";
                case 17: return "Communication - Error when trying to open a COM port.";
                case 18: return "Communication - Another process owns the needed COM port.";
                case 19: return "Communication - Invalid operation (e.g. starting ftp on RS232 connection.";
                case 20: return "Communication - Retransmits error.";
                case 41: return "Xmodem - timeout.";
                case 42: return "Xmodem - Retransmits error.";
                case 46: return "TFTP - timeout.";
                case 47: return "TFTP - packet error.";
                case 48: return "TFTP - some other error.";
                case 51: return "FTP - timeout.";
                case 52: return "FTP - socket error.";
                case 53: return "FTP - password error.";
                case 54: return "FTP - send error.";
                case 61: return "File - directory not found.";
                case 62: return "File - file not found.";
                case 63: return "File - file open error.";
                case 64: return "File - content error.";
                case 65: return "File - wrong device.";
                case 70: return "Device - invalid.";
                case 71: return "Device - invalid ID.";
                case 72: return "Device - wrong response.";
                case 73: return "Device - too old ;-).";
                case 74: return "Device - protected.";
                case 75: return "Device - the flash is unsupported.";
                case 76: return "Device - error on erasing the flash.";
                case 90: return "General - no more resources (maximum parallel downloads reached).";
                case 91: return "General - unknown unique device ID.";
                case 65000: return "Unknown error.";
                case 65001: return "Unknown communication error.";
                // Codes without a table entry, including zero, fall through to here and do not
                // throw.
                default: return "unknown error code";
            }
        }

        #endregion
    }
}
