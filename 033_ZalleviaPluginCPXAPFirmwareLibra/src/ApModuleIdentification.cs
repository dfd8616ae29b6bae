using System.Runtime.InteropServices;

namespace Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper
{
    /// Short module identification string.
    [StructLayout(LayoutKind.Sequential)]
    public struct ApModuleIdentification
    {
        /// Module type code.
        public uint ModuleCode;

        /// Module class. Contains the AP_MODULE_CLASS value.
        public ApModuleClass ModuleClass;

        /// Reserved for future use.
        public byte Reserved1;

        /// Advanced communication profiles that this module understands.
        public ushort AdvancedCommunicationProfile;

        /// Number of data bytes produced by the module.
        public ushort InputSize;
        /// Number of data bytes consumed by the module.
        public ushort OutputSize;
        /// Number of bytes for startup parameter transmission.
        public uint StartupParameterSize;
        /// Number of input channels.
        public ushort InputChannelCount;
        /// Number of output channels.
        public ushort OutputChannelCount;
        /// Hardware version.
        public byte HardwareVersion;
        /// Firmware version, major digit.
        public byte FirmwareVersionMajor;
        /// Firmware version, minor digit.
        public byte FirmwareVersionMinor;
        /// Firmware version, patch digit.
        public byte FirmwareVersionPatch;
        /// FB only: serial number of CPX-AP-F-FB
        public uint FieldBusSerialNumber;
        /// Product code, ASCII string (padded with zeros to 12 characters).
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string ProductKey;
        /// Part number if available, otherwise 0.
        public uint PartNumber;
        /// Order code, ASCII string (padded with zeros to 34 characters).
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
        public string OrderCode;
    }
}
