/*
 * Merges role definitions from the sources' role properties into one
 * ProductPropertyRoleDefinitions, using the base merger's grouping and a factory created without
 * arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class RoleMerger : ProductPropertyMerger<IProductPropertyRoleDefinitions>
  {
    /// <summary>
    /// Both arguments are unused here, and the merged product properties reach only
    /// CreateMergedRoleDefinitionFactory, whose default ignores them as well.
    /// </summary>
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      return CreateMergedRoleDefinitionFactory(mergedPropertyDefinitions);
    }

    /// <summary>
    /// Virtual so a subclass can return a different or configured factory.
    /// </summary>
    protected virtual MergedRoleDefinitionFactory CreateMergedRoleDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions)
    {
      return new MergedRoleDefinitionFactory();
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast throws InvalidCastException while ToList runs if the factory produced anything that
      // is not an IRoleDefinition.
      return new ProductPropertyRoleDefinitions(mergedDefinitions.Cast<IRoleDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // A null property, as passed when a source has no role property, fails this check and yields
      // an empty list, so that source contributes nothing.
      if (productPropertyDefinition is IProductPropertyRoleDefinitions productPropertyActuatorRoleDefinitions)
      {
        return productPropertyActuatorRoleDefinitions.GetRoleDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
