/*
 * Configuration attribute that holds one technology key, set once in the constructor and exposed
 * read-only through ITechnologySpecificConfigurationParameterDefinition.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class TechnologySpecificConfigurationParameterDefinition : ITechnologySpecificConfigurationParameterDefinition
    {
        public TechnologySpecificConfigurationParameterDefinition(string technologyKey)
        {
            TechnologyKey = technologyKey;
        }

        public string TechnologyKey { get; }
    }
}
