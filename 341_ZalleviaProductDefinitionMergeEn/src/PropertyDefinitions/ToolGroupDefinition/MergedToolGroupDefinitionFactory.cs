/*
 * Wraps each group of mergeable tool group definitions in a new MergedToolGroupDefinition. It
 * passes the input through unchanged and keeps no state between calls.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition
{
    internal class MergedToolGroupDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new MergedToolGroupDefinition(propertyDefinitions);
        }
    }
}
