/*
 * Attaches a text encoding to a property definition. Two instances are equal when both are this
 * attribute type and their Encoding values are equal by object.Equals, which also counts two null
 * encodings as equal. GetHashCode combines only Encoding, so it stays consistent with that
 * equality. ToString writes the type name and the encoding on separate lines ending in "\n".
 */
using System;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.Commissioning.Common;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public sealed class StringEncodingDefinitionAttribute : IPropertyDefinitionAttribute, IEquatable<IPropertyDefinitionAttribute>
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="encoding">Encoding</param>
        public StringEncodingDefinitionAttribute(
            Encoding encoding)
        {
            // Stored as given; null is allowed and takes part in equality and hashing like any
            // other value.
            Encoding = encoding;
        }

        /// <summary>
        /// Encoding
        /// </summary>
        public Encoding Encoding { get; }

        /// <inheritdoc/>
        public bool Equals(IPropertyDefinitionAttribute other) => other is StringEncodingDefinitionAttribute attribute && Equals(attribute.Encoding, Encoding);

        /// <inheritdoc/>
        public override bool Equals(object obj) => Equals(obj as IPropertyDefinitionAttribute);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(Encoding);

        /// <inheritdoc/>
        public override string ToString() => $"{nameof(StringEncodingDefinitionAttribute)}\n{nameof(Encoding)} : {Encoding}\n";
    }
}
