/*
 * Attaches a parameter record address to a property definition as an additional attribute.
 * ToString renders it as the type name followed by the address.
 */
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ParameterRecordAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ParameterRecordAddressDefinitionAttribute(ParameterRecordAddress address)
        {
            // The address is stored as given with no null check. A null address prints nothing
            // after the colon in ToString.
            Address = address;
        }

        public ParameterRecordAddress Address { get; }

        /// <inheritdoc />
        public override string ToString() => $"{nameof(ParameterRecordAddressDefinitionAttribute)}\n" +
                                             $"{nameof(Address)} : {Address}\n";
    }
}
