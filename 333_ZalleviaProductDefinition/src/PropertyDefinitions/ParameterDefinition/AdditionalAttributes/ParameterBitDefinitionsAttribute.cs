/*
 * Groups the bit field definitions of one parameter into a single attribute. The sequence is
 * stored as passed, not copied, and is enumerated again on every ToString call.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class ParameterBitDefinitionsAttribute : IPropertyDefinitionAttribute
{
    public ParameterBitDefinitionsAttribute(IEnumerable<IParameterBitDefinition> parameterBitDefinitions)
    {
        ParameterBitDefinitions = parameterBitDefinitions;
    }

    public IEnumerable<IParameterBitDefinition> ParameterBitDefinitions { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(ParameterBitDefinitionsAttribute));
        foreach (var s in ParameterBitDefinitions)
        {
            // Each entry becomes "Name : offset;count " with a trailing space. For offset 3 and
            // count 1, the part after the name reads " : 3;1 ".
            ret.AppendLine($"{s.Name} : {s.BitMaskBitOffset};{s.BitMaskBitCount} ");
        }

        return ret.ToString();
    }
}
