/*
 * Carries two image byte arrays for a variant, an icon and a symbol, as an additional
 * property-definition attribute.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public sealed class VariantImagesDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public VariantImagesDefinitionAttribute(byte[] iconImageBytes, byte[] symbolImageBytes)
        {
            // The arrays are kept by reference, so later writes by the caller show through
            // VariantPngIcon and VariantPngSymbol.
            VariantPngIcon = iconImageBytes;
            VariantPngSymbol = symbolImageBytes;
        }

        public byte[] VariantPngIcon { get; }

        public byte[] VariantPngSymbol { get; }
    }
}
