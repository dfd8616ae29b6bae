/*
 * Shared, read-only parameter addresses for device identification fields such as vendor, product,
 * serial number and hardware and firmware revisions, each created once when the class is first
 * used.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Addresses;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    public static class IoddParameterAddresses
    {
        /// <summary>
        /// The eight addresses run consecutively from 0x0010 to 0x0017 in declaration order; each
        /// field is readonly, so every caller sees the same instance.
        /// </summary>
        public static readonly IParameterAddress VendorNameParameterAddress = new IoddParameterAddress(0x0010);
        public static readonly IParameterAddress VendorTextParameterAddress = new IoddParameterAddress(0x0011);
        public static readonly IParameterAddress ProductNameParameterAddress = new IoddParameterAddress(0x0012);
        public static readonly IParameterAddress ProductIdParameterAddress = new IoddParameterAddress(0x0013);
        public static readonly IParameterAddress ProductTextParameterAddress = new IoddParameterAddress(0x0014);
        public static readonly IParameterAddress SerialNumberParameterAddress = new IoddParameterAddress(0x0015);
        public static readonly IParameterAddress HardwareRevisionParameterAddress = new IoddParameterAddress(0x0016);
        public static readonly IParameterAddress FirmwareRevisionParameterAddress = new IoddParameterAddress(0x0017);
    }
}
