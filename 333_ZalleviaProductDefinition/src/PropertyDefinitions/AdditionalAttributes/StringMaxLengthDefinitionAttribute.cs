using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.Commissioning.Common;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public sealed class StringMaxLengthDefinitionAttribute : IPropertyDefinitionAttribute, IEquatable<IPropertyDefinitionAttribute>
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="maxLength">Maximum number of code points of the string value</param>
        public StringMaxLengthDefinitionAttribute(
            UInt32 maxLength)
        {
            // MaxLength counts code points, not UTF-16 chars, so a surrogate pair counts once.
            // Zero is stored as given, and equality compares only this value.
            MaxLength = maxLength;
        }

        /// <summary>
        /// Maximum number of code points of the string value
        /// </summary>
        public UInt32 MaxLength { get; }

        /// <inheritdoc/>
        public bool Equals(IPropertyDefinitionAttribute other) => Equals((other as StringMaxLengthDefinitionAttribute)?.MaxLength, MaxLength);

        /// <inheritdoc/>
        public override bool Equals(object obj) => Equals(obj as StringMaxLengthDefinitionAttribute);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(MaxLength);

        /// <inheritdoc/>
        public override string ToString() => $"{nameof(StringMaxLengthDefinitionAttribute)}\n{nameof(MaxLength)} : {MaxLength}\n";
    }
}
