/*
 * Reuses the generic RoleMerger and only replaces the factory it uses to create merged role
 * definitions with the EngpXml variant.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.Merger
{
    /// <summary>
    /// Implements an merger for EngpXml that is able to merge roles.
    /// </summary>
    internal class EngpXmlRoleMerger : RoleMerger
    {
        /// <inheritdoc />
        protected override MergedRoleDefinitionFactory CreateMergedRoleDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions)
        {
            // A new factory instance is created for each call and takes no arguments.
            return new EngpXmlMergedRoleDefinitionFactory();
        }
    }
}
