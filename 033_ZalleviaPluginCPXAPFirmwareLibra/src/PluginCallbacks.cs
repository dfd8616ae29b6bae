/*
 * Groups the three callback delegates in sequential layout, so they marshal in this field order as
 * one struct into the native export call.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PluginCallbacks
    {
        public ApddRawDataCallback ApddRawDataCallback;
        public ParameterValueCallback ParameterValueCallback;
        public LoggingCallback LoggingCallback;
    };
}
