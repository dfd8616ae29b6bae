/*
 * Identifies a device. It holds plain values for the vendor id, the product family and an optional
 * product category, plus ParameterReference entries for the firmware, LibAp, ApAsic hardware and
 * hardware versions, the fieldbus serial number and the product key.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class DeviceIdentification
    {
        #region Constructors and Destructors

        /// <summary>
        /// Six of the nine arguments are ParameterReference and they come in alphabetical order, so
        /// swapping any two of them compiles. productCategory is a nullable ushort and can be null.
        /// The versions, serial number and product key are held only as references, a ParameterId
        /// plus an instance, not as actual values.
        /// </summary>
        public DeviceIdentification(ParameterReference apAsicHardwareVersion,
            ParameterReference fieldbusSerialNumber,
            ParameterReference firmwareVersion,
            ParameterReference hardwareVersion,
            ParameterReference libApVersion,
            ushort? productCategory,
            string productFamily,
            ParameterReference productKey,
            int vendorId)
        {
            ProductFamily = productFamily;
            ProductCategory = productCategory;
            VendorId = vendorId;
            FirmwareVersion = firmwareVersion;
            LibApVersion = libApVersion;
            ApAsicHardwareVersion = apAsicHardwareVersion;
            FieldbusSerialNumber = fieldbusSerialNumber;
            ProductKey = productKey;
            HardwareVersion = hardwareVersion;
        }

        #endregion

        #region Public Properties

        public string ProductFamily { get; }
        public ushort? ProductCategory { get; }
        public int VendorId { get; }
        public ParameterReference FirmwareVersion { get; }
        public ParameterReference LibApVersion { get; }
        public ParameterReference ApAsicHardwareVersion { get; }
        public ParameterReference FieldbusSerialNumber { get; }
        public ParameterReference ProductKey { get; }
        public ParameterReference HardwareVersion { get; }

        #endregion
    }
}
