/*
 * Reads a variant's images and connection definitions from its additional attributes, each taken
 * from the first attribute of the matching type.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition
{
    public static class VariantDefinitionExtensions
    {
        /// <summary>
        /// Callers get VariantPngIcon in the first tuple element and VariantPngSymbol in the
        /// second, whatever the element names say. Both are null when no images attribute is found.
        /// </summary>
        public static (byte[] VariantImagesDefinitionAttribute, byte[] VariantIconDefinitionAttribute) GetVariantImages(this IVariantDefinition variantDefinition)
        {
            VariantImagesDefinitionAttribute variantImagesDefinitionAttribute = variantDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<VariantImagesDefinitionAttribute>()
                                                                                                 .FirstOrDefault();
            return (variantImagesDefinitionAttribute?.VariantPngIcon, variantImagesDefinitionAttribute?.VariantPngSymbol);
        }

        public static IEnumerable<ConnectionDefinition.ConnectionDefinition> GetConnectionDefinitions(this IVariantDefinition variantDefinition)
        {
            // Returns null, not an empty sequence, when the variant, its attribute list or a
            // ConnectionDefinitionsAttribute is missing.
            return variantDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ConnectionDefinitionsAttribute>()
                ?.FirstOrDefault()?.ConnectionDefinitions;
        }
    }
}
