/*
 * Points from a parameter to the single parameter address that holds its prepared value. The
 * address is fixed at construction and printed through its own ToString on the second output line.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class ReferencedParameterPreparedValueDefinitionAttribute : IPropertyDefinitionAttribute
{
    public ReferencedParameterPreparedValueDefinitionAttribute(IParameterAddress preparedValueParameterAddress)
    {
        PreparedValueParameterAddress = preparedValueParameterAddress;
    }

    /// <summary>
    /// Unlike the active-value attribute, this holds exactly one address rather than a collection.
    /// </summary>
    public IParameterAddress PreparedValueParameterAddress { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(ReferencedParameterPreparedValueDefinitionAttribute));
        ret.AppendLine($"{nameof(PreparedValueParameterAddress)} : {PreparedValueParameterAddress}");

        return ret.ToString();
    }
}
