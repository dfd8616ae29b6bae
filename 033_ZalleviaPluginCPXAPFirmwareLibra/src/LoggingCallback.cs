/*
 * Stdcall callback through which the native side passes a log level and message.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void LoggingCallback(int logLevel, string msg);
}
