/*
 * Sequential options struct passed by value to the native export, so field order and types fix its
 * unmanaged layout. Pointer fields carry unmanaged addresses, and CharSet.Ansi makes each char
 * field marshal as a single byte.
 */
using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RockwellExportOptions
    {
        public System.IntPtr Name;
        public int AssemblyMode;
        public int AssemblyModeFixedDataType;
        public int AssemblyModeFixedInputAssembly;
        public int AssemblyModeFixedOutputAssembly;
        public int DevicesUsageOption;
        public System.IntPtr SelectedModules;
        public int Diagnosis;
        public char WebServerActive;
        public char WebServerWriteAccess;
        public char SnmpEnabled;
        public System.IntPtr IpAddress;
    }
}
