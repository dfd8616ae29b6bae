namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition
{
    using System;
    using System.Linq;
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

    /// <summary>
    /// Represents a IODD Identification definition
    /// </summary>
    public class IdentificationDefinition : ObservableBase, IPropertyDefinition, IEquatable<IPropertyDefinition>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentificationDefinition"/> class.
        /// </summary>
        /// <param name="vendorId">The value of IODD VendorId channel.</param>
        /// <param name="vendorName">The string value of what is intended to be IODD VendorName channel, but it is not returned from image file.</param>
        /// <param name="vendorText">The vendor text value of IODD identification definition.</param>
        /// <param name="vendorUrl">The vendor url value of IODD identification definition.</param>
        /// <param name="vendorLogo">The value of IODD VendorLogo channel.</param>
        /// <param name="deviceId">The value of IODD DeviceId channel.</param>
        /// <param name="deviceName">The product name value of IODD identification definition.</param>
        /// <param name="deviceFamily">The value of IODD DeviceFamily channel.</param>
        public IdentificationDefinition(
            uint vendorId,
            string vendorName,
            LocalizedString vendorText,
            LocalizedString vendorUrl,
            byte[] vendorLogo,
            uint deviceId,
            LocalizedString deviceName,
            LocalizedString deviceFamily)
        {
            this.VendorId = vendorId;
            this.VendorName = vendorName;
            this.VendorText = vendorText;
            this.VendorUrl = vendorUrl;
            this.VendorLogo = vendorLogo;
            this.DeviceId = deviceId;
            this.DeviceName = deviceName;
            this.DeviceFamily = deviceFamily;
        }

        /// <summary>
        /// Gets the vendor ID.
        /// </summary>
        public uint VendorId { get; }

        /// <summary>
        /// Gets the vendor name.
        /// </summary>
        public string VendorName { get; }

        /// <summary>
        /// Gets the vendor text.
        /// </summary>
        public LocalizedString VendorText { get; }

        /// <summary>
        /// Gets the vendor URL.
        /// </summary>
        public LocalizedString VendorUrl { get; }

        /// <summary>
        /// Gets the vendor logo.
        /// </summary>
        public byte[] VendorLogo { get; }

        /// <summary>
        /// Gets the device ID.
        /// </summary>
        public uint DeviceId { get; }

        /// <summary>
        /// Gets the device name.
        /// </summary>
        public LocalizedString DeviceName { get; }

        /// <summary>
        /// Gets the device family.
        /// </summary>
        public LocalizedString DeviceFamily { get; }

        /// <inheritdoc cref="IPropertyDefinition"/>
        public bool Equals(IPropertyDefinition other)
        {
            var otherVendorLogo = (other as IdentificationDefinition)?.VendorLogo;

            return
                (otherVendorLogo == null || this.VendorLogo?.SequenceEqual(otherVendorLogo) != false) &&
                Equals(this.VendorId, (other as IdentificationDefinition)?.VendorId) &&
                Equals(this.VendorName, (other as IdentificationDefinition)?.VendorName) &&
                Equals(this.VendorUrl, (other as IdentificationDefinition)?.VendorUrl) &&
                Equals(this.DeviceId, (other as IdentificationDefinition)?.DeviceId) &&
                Equals(this.DeviceName, (other as IdentificationDefinition)?.DeviceName) &&
                Equals(this.DeviceFamily, (other as IdentificationDefinition)?.DeviceFamily);
        }

        /// <inheritdoc cref="IEquatable{T}"/>>
        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        /// <inheritdoc cref="object"/>>
        public override int GetHashCode()
        {
            // must use a custom class as HashCode.Combine is not VS compatible. MS update required.
            return HashCode.Combine(
                this.VendorId,
                this.VendorName,
                this.VendorUrl,
                0, // logo left out: Equals treats a missing logo as matching any logo
                this.DeviceId,
                this.DeviceName,
                this.DeviceFamily);
        }
    }
}
