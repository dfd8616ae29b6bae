/*
 * P/Invoke declarations for the native Profinet firmware library, using the cdecl convention and
 * passing strings as ANSI (LPStr) buffers. StringBuilder arguments are marshalled as writable
 * buffers, so their capacity limits what the native side can write back.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers
{
    class CPX_AP_I_PN
    {
        private const string NativeFirmwareDll = "FMT_AP-PN.dll";

        [DllImport(NativeFirmwareDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Connect([MarshalAs(UnmanagedType.LPStr)] String szCommParms,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder szLogon,
            ref UInt32 ulRevision,
            ref UInt32 uchModulCode,
            ref UInt32 uchSubModulCode);

        [DllImport(NativeFirmwareDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_Disconnect(int UniqueDeviceId);

        /// <summary>
        /// Boolean parameters and return values marshal by default as the 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(NativeFirmwareDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FMT_DLL_StartEx(int UniqueDeviceId,
            UInt32 Flags,
            [MarshalAs(UnmanagedType.LPStr)] String szPathName,
            Boolean bWaitForConnection);

        /// <summary>
        /// The ref arguments receive the error code, state and percentage, and szStatus receives
        /// the status text.
        /// </summary>
        [DllImport(NativeFirmwareDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern Boolean FMT_DLL_StatusEx(int UniqueDeviceId,
            ref int dwError,
            ref UInt32 wStatus,
            [MarshalAs(UnmanagedType.LPStr)] 
            StringBuilder szStatus,
            ref UInt32 wPercent);

        [DllImport(NativeFirmwareDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 FMT_DLL_CICommandEx(int UniqueDeviceId,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder szCommand,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder response);
    }
}
