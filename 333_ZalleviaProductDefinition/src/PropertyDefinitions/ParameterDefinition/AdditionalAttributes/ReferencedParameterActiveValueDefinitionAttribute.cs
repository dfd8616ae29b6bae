/*
 * Lists the addresses of the parameters that hold a parameter's active value, kept as the
 * read-only collection passed in at construction.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class ReferencedParameterActiveValueDefinitionAttribute : IPropertyDefinitionAttribute
{
    public ReferencedParameterActiveValueDefinitionAttribute(IReadOnlyCollection<IParameterAddress> activeValueParameterAddresses)
    {
        ActiveValueParameterAddresses = activeValueParameterAddresses;
    }

    public IReadOnlyCollection<IParameterAddress> ActiveValueParameterAddresses { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(ReferencedParameterActiveValueDefinitionAttribute));
        // string.Join renders each address with its ToString and separates them with ", ". Two
        // addresses A and B print as "A, B", and an empty collection leaves nothing after the
        // colon.
        ret.AppendLine($"{nameof(ActiveValueParameterAddresses)} : {string.Join(", ", ActiveValueParameterAddresses)}");

        return ret.ToString();
    }
}
