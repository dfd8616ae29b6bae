/*
 * Overrides only the construction hook of MergedRoleDefinitionFactory, so role merging produces
 * EngpXmlMergedRoleDefinition instances. All other behaviour of the base role factory stays as it
 * is.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.RoleDefinition
{
    internal class EngpXmlMergedRoleDefinitionFactory : MergedRoleDefinitionFactory
    {
        [NotNull]
        protected override MergedRoleDefinition MergedRoleDefinition([NotNull] [ItemNotNull] IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new EngpXmlMergedRoleDefinition(propertyDefinitions);
        }
    }
}
