/*
 * Reads the value range definitions of a process data item from its additional attributes, the
 * same way condition definitions are read for process data.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ProcessDataDefinition
{
    public static class ProcessDataItemDefinitionExtensions
    {
        public static IEnumerable<ValueRangeDefinition.ValueRangeDefinition> GetValueRangeDefinitions(this IProcessDataItemDefinition processDataItemDefinition)
        {
            // Only the first ValueRangeDefinitionsAttribute is used. A missing item, attribute
            // list or attribute gives null.
            return processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValueRangeDefinitionsAttribute>().FirstOrDefault()?.ValueRangeDefinitions;
        }
    }
}
