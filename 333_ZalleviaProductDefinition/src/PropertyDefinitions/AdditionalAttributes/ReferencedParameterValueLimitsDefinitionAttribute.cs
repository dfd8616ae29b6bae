/*
 * Records two parameter addresses, one as MinimumValueParameterAddress and one as
 * MaximumValueParameterAddress. Both are fixed at construction and printed on separate lines.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ReferencedParameterValueLimitsDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// The two addresses are stored independently of each other, and either may refer to any
        /// parameter, including the same one.
        /// </summary>
        public ReferencedParameterValueLimitsDefinitionAttribute(IParameterAddress minimumValueParameterAddress, IParameterAddress maximumValueParameterAddress)
        {
            this.MinimumValueParameterAddress = minimumValueParameterAddress;
            this.MaximumValueParameterAddress = maximumValueParameterAddress;
        }

        public IParameterAddress MinimumValueParameterAddress { get; }
        public IParameterAddress MaximumValueParameterAddress { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Output is three lines: the header, then the minimum, then the maximum. Each address
            // is shown through its ToString, and a null one appears as an empty value.
            sb.AppendLine($"{nameof(ReferencedParameterValueLimitsDefinitionAttribute)}");
            sb.AppendLine($"{nameof(this.MinimumValueParameterAddress)} : {this.MinimumValueParameterAddress}");
            sb.AppendLine($"{nameof(this.MaximumValueParameterAddress)} : {this.MaximumValueParameterAddress}");
            return sb.ToString();
        }
    }
}
