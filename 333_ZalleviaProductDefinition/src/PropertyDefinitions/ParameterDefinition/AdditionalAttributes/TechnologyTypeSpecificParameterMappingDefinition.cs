/*
 * Parameter mapping that holds only a technology key, set once in the constructor.
 * FieldbusTypeSpecificParameterMappingDefinition builds on it and passes its key through.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class TechnologyTypeSpecificParameterMappingDefinition : ITechnologyTypeSpecificParameterMappingDefinition
    {
        public TechnologyTypeSpecificParameterMappingDefinition(string technologyKey)
        {
            TechnologyKey = technologyKey;
        }

        public string TechnologyKey { get; }
    }
}
