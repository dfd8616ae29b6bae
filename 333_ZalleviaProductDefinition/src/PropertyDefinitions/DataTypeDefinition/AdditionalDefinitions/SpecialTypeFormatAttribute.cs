/*
 * Carries a single SpecialTypeFormat value for a data type. With no ToString override, it prints
 * only its type's full name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions
{
    public sealed class SpecialTypeFormatAttribute : IPropertyDefinitionAttribute
    {
        public SpecialTypeFormat SpecialTypeFormat { get; }

        public SpecialTypeFormatAttribute(SpecialTypeFormat specialTypeFormat) 
            => 
            this.SpecialTypeFormat = specialTypeFormat;
    }
}
