/*
 * Records which safety group a parameter belongs to as an attribute carrying a single uint, set
 * once in the constructor.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class AdvancedSafetyParameterDefinitionAttribute : IPropertyDefinitionAttribute
{
    public AdvancedSafetyParameterDefinitionAttribute(uint memberOfSafetyGroup)
    {
        MemberOfSafetyGroup = memberOfSafetyGroup;
    }

    public uint MemberOfSafetyGroup { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        // AppendLine ends each line with the environment newline, so the result ends with a line
        // break after the group number.
        ret.AppendLine(nameof(AdvancedSafetyParameterDefinitionAttribute));
        ret.AppendLine($"{nameof(MemberOfSafetyGroup)} : {MemberOfSafetyGroup}");

        return ret.ToString();
    }
}
