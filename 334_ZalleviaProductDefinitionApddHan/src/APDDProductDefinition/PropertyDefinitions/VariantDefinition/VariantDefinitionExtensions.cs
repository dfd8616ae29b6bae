/*
 * Reads order data and the module code from a variant definition's
 * VariantIdentificationDefinitionAttribute. Each method takes the first attribute of that type.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition
{
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;

    public static class VariantDefinitionExtensions
    {
        /// <summary>
        /// There are no null checks here, unlike the other extension classes. A variant without the
        /// attribute makes First throw InvalidOperationException, and a null definition or a null
        /// attribute list also throws, so every variant must carry this attribute.
        /// </summary>
        public static VariantIdentificationOrderInformation GetOrderInformation(this IVariantDefinition variantDefinition)
        {
            return variantDefinition.AdditionalPropertyDefinitionAttributes.OfType<VariantIdentificationDefinitionAttribute>().First().OrderInformation;
        }

        /// <summary>
        /// Can return null even when the attribute exists, because the alternatives list is
        /// optional in its constructor.
        /// </summary>
        public static IReadOnlyList<VariantIdentificationOrderInformation> GetAlternativeOrderInformation(this IVariantDefinition variantDefinition)
        {
            return variantDefinition.AdditionalPropertyDefinitionAttributes.OfType<VariantIdentificationDefinitionAttribute>().First().AlternativeOrderInformation;
        }

        public static uint GetModuleCode(this IVariantDefinition variantDefinition)
        {
            return variantDefinition.AdditionalPropertyDefinitionAttributes.OfType<VariantIdentificationDefinitionAttribute>().First().ModuleCode;
        }
    }
}
