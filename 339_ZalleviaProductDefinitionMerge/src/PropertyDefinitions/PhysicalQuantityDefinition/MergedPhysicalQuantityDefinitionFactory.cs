/*
 * Creates the merged physical-quantity definition by handing the given mergeable property
 * definitions directly to its constructor.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.PhysicalQuantityDefinition
{
    internal class MergedPhysicalQuantityDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        public Interfaces.MergedDefinitions.IMergedPropertyDefinition Create(IEnumerable<Interfaces.MergeablePropertyDefinition> propertyDefinitions)
        {
            return new MergedPhysicalQuantityDefinition(propertyDefinitions);
        }
    }
}
