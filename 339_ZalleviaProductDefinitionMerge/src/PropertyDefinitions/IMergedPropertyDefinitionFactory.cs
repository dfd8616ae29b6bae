/*
 * Declares one factory method that turns a sequence of mergeable property definitions into a
 * single merged property definition.
 */
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions
{
	public interface IMergedPropertyDefinitionFactory
	{

		IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions);

	}
}
