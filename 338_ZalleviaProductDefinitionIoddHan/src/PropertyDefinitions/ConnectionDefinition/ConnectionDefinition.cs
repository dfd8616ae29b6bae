namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.Common;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.WireDefinition;

    /// <summary>
    /// Represents a connection definition for IODD.
    /// </summary>
    public class ConnectionDefinition : ObservableBase, IPropertyDefinition, IEquatable<IPropertyDefinition>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionDefinition"/> class.
        /// </summary>
        /// <param name="connectionType">A string value of type IODD connection.</param>
        /// <param name="description">A localized string of IODD connection description.</param>
        /// <param name="wireDefinitions">A collection of wire descriptions.</param>
        /// <param name="connectionPngImage">A byte array of IODD image for connection.</param>
        /// <param name="transmissionType">A string value of type for <see cref="Zallevia.ProductDefinition.IoddHandling.Document.Profile.PhysicalLayer.Protocol.TransmissionBitrate"/>.</param>
        /// <param name="transmissionBitrate">A string value of <see cref="Zallevia.ProductDefinition.IoddHandling.Document.Profile.PhysicalLayer.Protocol.TransmissionBitrate"/>.</param>
        /// <param name="mSequenceCapability">A (byte) value of <see cref="Zallevia.ProductDefinition.IoddHandling.Document.Profile.PhysicalLayer.Protocol.MSequenceCapability"/>.</param>
        /// <param name="minCycleTime">A (uint) value of <see cref="Zallevia.ProductDefinition.IoddHandling.Document.Profile.PhysicalLayer.Protocol.BaudRate"/>.</param>
        /// <param name="sioSupported">A hard coded boolean value.</param>
        /// <param name="supportedVariantAddresses">A collection of <see cref="IVariantAddress"/>.</param>
        public ConnectionDefinition(string connectionType, LocalizedString description, IReadOnlyCollection<WireDefinition> wireDefinitions, byte[] connectionPngImage, string transmissionType, string transmissionBitrate, byte mSequenceCapability, uint minCycleTime, bool sioSupported, IEnumerable<IVariantAddress> supportedVariantAddresses)
        {
            this.ConnectionType = connectionType;
            this.Description = description;
            this.Wires = wireDefinitions;
            this.ConnectionPngImage = connectionPngImage;
            this.TransmissionType = transmissionType;
            this.TransmissionBitrate = transmissionBitrate;
            this.MSequenceCapability = mSequenceCapability;
            this.MinCycleTime = minCycleTime;
            this.SioSupported = sioSupported;
            this.SupportedVariantAddresses = supportedVariantAddresses.ToList();
        }

        /// <summary>
        /// Gets the transmission bitrate.
        /// </summary>
        public string TransmissionBitrate { get; }

        /// <summary>
        /// Gets the transmission type.
        /// </summary>
        public string TransmissionType { get; }

        /// <summary>
        /// Gets the connection type.
        /// </summary>
        public string ConnectionType { get; }

        /// <summary>
        /// Gets the connection description.
        /// </summary>
        public LocalizedString Description { get; }

        /// <summary>
        /// Gets the collection of wires.
        /// </summary>
        public IReadOnlyCollection<WireDefinition> Wires { get; }

        /// <summary>
        /// Gets the PNG image of the connection.
        /// </summary>
        public byte[] ConnectionPngImage { get; }

        /// <summary>
        /// Gets the MSequence capability.
        /// </summary>
        public byte MSequenceCapability { get; }

        /// <summary>
        /// Gets the minimum cycle time.
        /// </summary>
        public uint MinCycleTime { get; }

        /// <summary>
        /// Gets a value indicating whether SIO is supported.
        /// </summary>
        public bool SioSupported { get; }

        /// <summary>
        /// Gets the supported variant addresses.
        /// </summary>
        public IReadOnlyCollection<IVariantAddress> SupportedVariantAddresses { get; }

        /// <inheritdoc cref="IPropertyDefinition"/>
        public bool Equals(IPropertyDefinition other)
        {
            var otherWires = (other as ConnectionDefinition)?.Wires;

            return
                otherWires != null &&
                Equals(this.ConnectionType, ((ConnectionDefinition)other).ConnectionType) &&
                Equals(this.Description, ((ConnectionDefinition)other).Description) &&
                this.Wires.SequenceEqual(otherWires) &&
                (ReferenceEquals(this.ConnectionPngImage, ((ConnectionDefinition)other).ConnectionPngImage) ||
                 (this.ConnectionPngImage != null && ((ConnectionDefinition)other).ConnectionPngImage != null &&
                  this.ConnectionPngImage.SequenceEqual(((ConnectionDefinition)other).ConnectionPngImage))) &&
                this.SupportedVariantAddresses.SequenceEqual(((ConnectionDefinition)other).SupportedVariantAddresses);
        }

        /// <inheritdoc cref="IEquatable{T}"/>>
        public override bool Equals(object obj)
        {
            return ReferenceEquals(obj as ConnectionDefinition, null) == false && Equals((ConnectionDefinition)obj);
        }

        /// <inheritdoc cref="object"/>>
        public override int GetHashCode()
        {
            return HashCode.Combine(
                this.ConnectionType,
                this.Description,
                SequenceHash(this.Wires),
                SequenceHash(this.ConnectionPngImage),
                SequenceHash(this.SupportedVariantAddresses));
        }

        private static int SequenceHash<T>(IEnumerable<T> items)
        {
            return items == null ? 0 : HashCode.Combine(items.Cast<object>().ToArray());
        }
    }
}
