/*
 * Carries per-technology configuration parameter definitions for a property and keeps the passed
 * sequence as is. ToString writes the type name, then one TechnologyKey line per entry, so an
 * empty sequence yields only the header line.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

public class TechnologySpecificConfigurationParameterDefinitionsAttribute : IPropertyDefinitionAttribute
{
    public TechnologySpecificConfigurationParameterDefinitionsAttribute(
        IEnumerable<TechnologySpecificConfigurationParameterDefinition> technologySpecificConfigurationParameterDefinitions)
    {
        TechnologySpecificConfigurationParameterDefinitions = technologySpecificConfigurationParameterDefinitions;
    }

    public IEnumerable<TechnologySpecificConfigurationParameterDefinition> TechnologySpecificConfigurationParameterDefinitions { get; }

    public override string ToString()
    {
        var ret = new StringBuilder();

        ret.AppendLine(nameof(TechnologySpecificConfigurationParameterDefinitionsAttribute));
        foreach (var parameterDefinition in TechnologySpecificConfigurationParameterDefinitions)
        {
            // Only each definition's key is printed; the rest of the entry does not appear in the
            // text. An entry repeated in the sequence prints twice.
            ret.AppendLine($"TechnologyKey : {parameterDefinition.TechnologyKey}");
        }

        return ret.ToString();
    }
}
