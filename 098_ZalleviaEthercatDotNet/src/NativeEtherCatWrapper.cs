/*
 * Declares the cdecl P/Invoke entry points of the native library that EcatApi calls, along with
 * the SlaveInfo struct the native side fills in. Values cross as plain ints and ushorts; failure
 * codes are checked by the callers, not here.
 */
using System;
using System.Runtime.InteropServices;

namespace Zallevia.Ethercat.DotNet
{
    internal static class NativeEtherCatWrapper
    {
        private const string DllName = "Zallevia.Ethercat.Native.dll";

        [DllImport(DllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Init(string device);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Close();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SdoRead(ushort slaveNr, ushort index, byte subIndex, ref int pSize, IntPtr p);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SdoWrite(ushort slaveNr, ushort index, byte subIndex, int pSize, IntPtr p);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort CheckState(ushort slaveNr, ushort state);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetSlaveState(ushort slaveNr, ushort state);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetSlaveCount();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetSlaveInfos([Out] SlaveInfo[] infos, int maxCount);
    }

    public struct SlaveInfo
    {
        public ushort SlaveNr;
        /// <summary>
        /// Name is stored inline as a fixed 64-character buffer, so the native struct must reserve
        /// exactly that space at this position.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Name;
        public ushort State;
        public ushort ConfigAddress;
        public uint Manufacturer;
        public uint Id;
        public uint Revision;
    }
}
