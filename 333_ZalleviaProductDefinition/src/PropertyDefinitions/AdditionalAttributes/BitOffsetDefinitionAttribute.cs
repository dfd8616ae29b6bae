/*
 * Holds a bit offset for a property definition, set once in the constructor.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class BitOffsetDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public BitOffsetDefinitionAttribute(uint bitOffset)
            => this.BitOffset = bitOffset;

        public uint BitOffset { get; }

        public override string ToString()
        {
            // Produces two lines, each ending in \n; an offset of 3 yields the type name, then
            // "BitOffset : 3".
            return $"{nameof(BitOffsetDefinitionAttribute)}\n{nameof(this.BitOffset)} : {this.BitOffset}\n";
        }
    }
}
