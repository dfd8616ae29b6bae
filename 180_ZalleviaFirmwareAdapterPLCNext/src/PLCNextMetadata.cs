/*
 * Plain data classes that mirror the metadata JSON shipped inside a PLCnext firmware zip and are
 * filled by JSON deserialization. The root object holds version strings, release notes per
 * language, supported devices and a nested list of compatibility groups.
 */
namespace Zallevia.Firmware.Adapter.PLCNext
{
    public class PLCNextMetadata
    {
        public string FormatVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public string ReleaseDate { get; set; }
        public string Vendor { get; set; }
        public ReleaseNote[] ReleaseNotes { get; set; }
        public SupportedDevice[] SupportedDevices { get; set; }
        /// <summary>
        /// Each element is one group of constraints, so the JSON shape is an array of objects, each
        /// with its own array of items.
        /// </summary>
        public CompatibilityItems[] CompatibilityList { get; set; }
    }

    public class ReleaseNote
    {
        public string Language { get; set; }
        public string Description { get; set; }
    }

    public class SupportedDevice
    {
        public string PartNumber { get; set; }
        public string OrderCode { get; set; }
        public string ProductFamily { get; set; }
    }

    public class CompatibilityItems
    {
        public CompatibilityItem[] Compatibility { get; set; }
    }

    public class CompatibilityItem
    {
        /// <summary>
        /// Stored as raw strings and copied into metadata unchanged, with no parsing of the
        /// constraint syntax.
        /// </summary>
        public string DeviceParameter { get; set; }
        public string Constraint { get; set; }
    }
}
