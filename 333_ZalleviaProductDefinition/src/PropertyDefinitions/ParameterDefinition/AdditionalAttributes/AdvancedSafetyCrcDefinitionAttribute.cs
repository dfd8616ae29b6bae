/*
 * Holds the CRC value tied to a safety group as a property definition attribute. ToString renders
 * it as two text lines: the type name, then the value.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class AdvancedSafetyCrcDefinitionAttribute : IPropertyDefinitionAttribute
{
    public AdvancedSafetyCrcDefinitionAttribute(uint crcOfSafetyGroup)
    {
        CrcOfSafetyGroup = crcOfSafetyGroup;
    }

    public uint CrcOfSafetyGroup { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(AdvancedSafetyCrcDefinitionAttribute));
        // Default interpolation formats the uint in decimal, not hex.
        ret.AppendLine($"{nameof(CrcOfSafetyGroup)} : {CrcOfSafetyGroup}");

        return ret.ToString();
    }
}
