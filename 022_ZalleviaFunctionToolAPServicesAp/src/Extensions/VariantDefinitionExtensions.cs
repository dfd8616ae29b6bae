using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    public static class VariantDefinitionExtensions
    {
        /// <summary>
        /// Returns the module class.
        /// </summary>
        /// <param name="variantDefinition">The <see cref="IVariantDefinition"/>.</param>
        /// <returns>The ModuleClass.</returns>
        public static byte GetModuleClass(this IVariantDefinition variantDefinition)
        {
            // First throws InvalidOperationException when the variant has no identification
            // attribute. It returns the first one when several exist.
            return variantDefinition.AdditionalPropertyDefinitionAttributes
                .OfType<VariantIdentificationDefinitionAttribute>().First().ModuleClass;
        }

        /// <summary>
        /// Returns the Order code.
        /// </summary>
        /// <param name="variantDefinition">The <see cref="IVariantDefinition"/>.</param>
        /// <returns>The Ordercode.</returns>
        public static string GetOrderCode(this IVariantDefinition variantDefinition)
        {
            return variantDefinition.GetOrderInformation().OrderCode;
        }

        /// <summary>
        /// Returns the part number.
        /// </summary>
        /// <param name="variantDefinition">The <see cref="IVariantDefinition"/>.</param>
        /// <returns>The part number.</returns>
        public static uint GetPartNumber(this IVariantDefinition variantDefinition)
        {
            return variantDefinition.GetOrderInformation().PartNumber;
        }

        /// <summary>
        /// Returns an enumeration containing the alternative order code.
        /// </summary>
        public static IEnumerable<string> GetAlternativeOrderCodes(this IVariantDefinition variantDefinition)
        {
            // This is lazy, so the alternative order information is read again each time the
            // result is enumerated. Null codes pass through unchanged.
            return variantDefinition.GetAlternativeOrderInformation().Select(entry => entry.OrderCode);
        }

        /// <summary>
        /// Returns an enumeration containing the alternative part numbers.
        /// </summary>
        public static IEnumerable<uint> GetAlternativePartNumbers(this IVariantDefinition variantDefinition)
        {
            // Output is in the same order as GetAlternativeOrderCodes, so position i of both
            // belongs to the same alternative entry.
            return variantDefinition.GetAlternativeOrderInformation().Select(entry => entry.PartNumber);
        }
    }
}
