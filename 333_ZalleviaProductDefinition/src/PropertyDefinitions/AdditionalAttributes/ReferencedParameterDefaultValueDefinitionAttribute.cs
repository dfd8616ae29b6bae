/*
 * Stores a parameter address as DefaultValueParameterAddress, rather than a literal value, and
 * prints that address under the type name.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ReferencedParameterDefaultValueDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ReferencedParameterDefaultValueDefinitionAttribute(IParameterAddress defaultValueParameterAddress)
            => this.DefaultValueParameterAddress = defaultValueParameterAddress;

        public IParameterAddress DefaultValueParameterAddress { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ReferencedParameterDefaultValueDefinitionAttribute)}");
            // The address appears through its own ToString after "DefaultValueParameterAddress :
            // ". A null address leaves the value blank.
            sb.AppendLine($"{nameof(this.DefaultValueParameterAddress)} : {this.DefaultValueParameterAddress}");
            return sb.ToString();
        }
    }
}
