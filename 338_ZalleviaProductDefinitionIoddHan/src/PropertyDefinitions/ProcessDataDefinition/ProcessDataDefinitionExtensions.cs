/*
 * Reads the condition definitions that are stored as an additional attribute on a process data
 * definition.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ProcessDataDefinition
{
    public static class ProcessDataDefinitionExtensions
    {
        public static IEnumerable<ConditionDefinition> GetConditionDefinitions(this IProcessDataDefinition processDataDefinition)
        {
            // Only the first ConditionDefinitionsAttribute counts. A null definition, a null
            // attribute list or no matching attribute yields null, not an empty sequence.
            return processDataDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ConditionDefinitionsAttribute>()
                .FirstOrDefault()?.ConditionDefinitions;
        }
    }
}
