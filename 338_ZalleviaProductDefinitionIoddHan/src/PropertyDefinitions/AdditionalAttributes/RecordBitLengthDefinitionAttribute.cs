namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// Represents an attribute containing the bit length of complex type parameters
    /// </summary>
    public sealed class RecordBitLengthDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordBitLengthDefinitionAttribute"/> class.
        /// </summary>
        /// <param name="bitLength">The bit length.</param>
        public RecordBitLengthDefinitionAttribute(uint bitLength)
        {
            this.BitLength = bitLength;
        }

        /// <summary>
        /// Gets the bit length.
        /// </summary>
        public uint BitLength { get; }

        /// <inheritdoc cref="IPropertyDefinitionAttribute"/>
        public override string ToString()
        {
            return $"{nameof(RecordBitLengthDefinitionAttribute)}\n" +
                   $"{nameof(this.BitLength)} : {this.BitLength}\n";
        }
    }
}
