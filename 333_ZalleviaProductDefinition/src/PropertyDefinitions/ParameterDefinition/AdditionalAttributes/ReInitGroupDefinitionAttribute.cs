/*
 * Links a parameter to the reinit group it belongs to. ToString prints that group as one compact
 * line after the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class ReInitGroupDefinitionAttribute : IPropertyDefinitionAttribute
{
    public ReInitGroupDefinitionAttribute(IReInitGroupDefinition reInitGroupDefinition)
    {
        ReInitGroupDefinition = reInitGroupDefinition;
    }

    public IReInitGroupDefinition ReInitGroupDefinition { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(ReInitGroupDefinitionAttribute));
        // The group renders as [Type]Name(Id) with no separators. For type T, a name printing as N
        // and id 5, the line reads "ReInitGroupDefinition : [T]N(5)".
        ret.AppendLine($"{nameof(ReInitGroupDefinition)} : [{ReInitGroupDefinition.Type}]" +
                       $"{ReInitGroupDefinition.Name}{$"({ReInitGroupDefinition.Id})"}");

        return ret.ToString();
    }
}
