/*
 * Holds per-technology parameter mapping definitions for a property. It renders them like the
 * configuration-definitions attribute: a header line, then one TechnologyKey line per mapping.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public sealed class TechnologyTypeSpecificParameterMappingDefinitionAttribute : IPropertyDefinitionAttribute
{
    public TechnologyTypeSpecificParameterMappingDefinitionAttribute(
        IEnumerable<TechnologyTypeSpecificParameterMappingDefinition> mappingDefinitions)
    {
        MappingDefinitions = mappingDefinitions;
    }

    public IEnumerable<TechnologyTypeSpecificParameterMappingDefinition> MappingDefinitions { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(TechnologyTypeSpecificParameterMappingDefinitionAttribute));
        // The sequence is enumerated on each call, so a lazily built enumerable is evaluated again
        // every time ToString runs.
        foreach (var parameterDefinition in MappingDefinitions)
        {
            ret.AppendLine($"TechnologyKey : {parameterDefinition.TechnologyKey}");
        }

        return ret.ToString();
    }
}
