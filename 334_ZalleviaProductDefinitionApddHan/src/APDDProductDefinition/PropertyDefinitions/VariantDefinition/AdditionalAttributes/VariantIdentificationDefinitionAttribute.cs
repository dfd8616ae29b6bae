/*
 * Attribute that identifies one variant of a product by module code, module class, AP node count
 * and order data, with an optional list of alternative order data. All values are read-only after
 * construction. VariantDefinitionExtensions reads the module code and the order data from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes
{
    public class VariantIdentificationDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// alternativeOrderInformation defaults to null, and the list is stored by reference
        /// without being copied.
        /// </summary>
        public VariantIdentificationDefinitionAttribute(uint moduleCode, VariantIdentificationOrderInformation orderInformation, byte moduleClass, ushort numberOfApNodes,
            IReadOnlyList<VariantIdentificationOrderInformation> alternativeOrderInformation = null)
        {
            // Primary order data is required, and a null value throws here before any field is
            // set. None of the other arguments is checked.
            OrderInformation = orderInformation ?? throw new ArgumentNullException(nameof(orderInformation));
            ModuleClass = moduleClass;
            AlternativeOrderInformation = alternativeOrderInformation;
            NumberOfApNodes = numberOfApNodes;
            ModuleCode = moduleCode;
        }

        public uint ModuleCode { get; }

        public byte ModuleClass { get; }

        public VariantIdentificationOrderInformation OrderInformation { get; }

        public IReadOnlyList<VariantIdentificationOrderInformation> AlternativeOrderInformation { get; }

        public ushort NumberOfApNodes { get; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(nameof(VariantIdentificationDefinitionAttribute));
            builder.AppendLine($"{nameof(ModuleCode)} : {ModuleCode}");
            builder.AppendLine($"{nameof(ModuleClass)} : {ModuleClass}");
            builder.AppendLine($"{nameof(NumberOfApNodes)} : {NumberOfApNodes}");
            builder.AppendLine($"{nameof(OrderInformation)} : {OrderInformation}");

            // The alternatives section, with its header line, is written only when the list is
            // both non-null and non-empty. Each entry then adds its own multi-line text block.
            if (AlternativeOrderInformation != null && AlternativeOrderInformation.Any())
            {
                builder.AppendLine($"{nameof(AlternativeOrderInformation)}");
                foreach (var orderInformation in AlternativeOrderInformation)
                {
                    builder.AppendLine($"{orderInformation}");
                }
            }

            return builder.ToString();
        }
    }
}
