/*
 * Wraps a decimal point shift for a property definition, fixed at construction, and prints it
 * under the type name with \n line ends. Being a uint, the shift can never be negative.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public class DecimalPointShiftAttribute : IPropertyDefinitionAttribute
    {
        public DecimalPointShiftAttribute(uint decimalPointShift)
            => this.DecimalPointShift = decimalPointShift;

        public uint DecimalPointShift { get; }

        public override string ToString()
        {
            return $"{nameof(DecimalPointShiftAttribute)}\n{nameof(this.DecimalPointShift)} : {this.DecimalPointShift}\n";
        }
    }
}
