/*
 * Extends parameter definition merging for tool group attributes. The tool group is resolved to
 * its merged counterpart through the EngpXml object provider. Every other attribute type is left
 * to the base merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ParameterDefinition
{
    internal class EngpXmlMergedParameterDefinition : MergedParameterDefinition
    {
        public EngpXmlMergedParameterDefinition(IEnumerable<MergeablePropertyDefinition> mergeableParameterDefinitions, EngpXmlMergedObjectProvider mergedObjectProvider) :
            base(mergeableParameterDefinitions, mergedObjectProvider)
        {
        }

        protected override IPropertyDefinitionAttribute MergeAdditionalPropertyDefinitionAttribute(Type type,
            IEnumerable<(Guid productDefinitionId, IPropertyDefinitionAttribute propertyDefinitionAttribute)> propertyDefinitionAttributes, MergedObjectProvider mergedObjectProvider)
        {
            // Exact type equality is used, so subclasses of ToolGroupDefinitionAttribute take the
            // base path.
            if (type == typeof(ToolGroupDefinitionAttribute))
            {
                // Only the first input's attribute is used, and First throws when there are none.
                // The other product definitions' tool group assignments are ignored.
                var assignment = (ToolGroupDefinitionAttribute) propertyDefinitionAttributes.First().propertyDefinitionAttribute;
                // The cast requires an EngpXmlMergedObjectProvider, which the EngpXml parameter
                // factory supplies. GetMergedObject can return null, which yields an attribute
                // with no tool group.
                return new ToolGroupDefinitionAttribute(((EngpXmlMergedObjectProvider) mergedObjectProvider).GetMergedObject(assignment.ToolGroupDefinition));
            }

            return base.MergeAdditionalPropertyDefinitionAttribute(type, propertyDefinitionAttributes, mergedObjectProvider);
        }
    }
}
