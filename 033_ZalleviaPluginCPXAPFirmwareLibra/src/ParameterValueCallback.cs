/*
 * Stdcall callback given an address, parameter id and instance; it fills an unmanaged buffer up to
 * bufferSize, sets dataLength and returns an int.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int ParameterValueCallback(ushort apAddress, ushort parameterId, ushort parameterInstance, System.IntPtr data,
        ushort bufferSize, ref ushort dataLength);
}
