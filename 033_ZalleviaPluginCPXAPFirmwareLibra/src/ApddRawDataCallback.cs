/*
 * Stdcall callback receiving a module code, an unmanaged data pointer and a by-reference data
 * length.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ApddRawDataCallback(ushort moduleCode, System.IntPtr data, ref ushort dataLength);
}
