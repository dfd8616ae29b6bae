namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition
{
    using System.Collections.Generic;
    using Zallevia.ProductDefinition.Merge.Interfaces;
    using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

    /// <summary>
    /// Factory to create role merged definitions.
    /// </summary>
    internal class MergedRoleDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        /// <summary>
        /// Creates the specified merged definition.
        /// </summary>
        /// <param name="propertyDefinitions">The property definitions.</param>
        /// <returns>Created merged definition.</returns>
        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            // Creation goes through a virtual method so a derived factory can return its own
            // MergedRoleDefinition subtype.
            return this.MergedRoleDefinition(propertyDefinitions);
        }

        /// <summary>
        /// Override point for derived factories; each call builds a new definition with no shared
        /// state.
        /// </summary>
        protected virtual MergedRoleDefinition MergedRoleDefinition(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new MergedRoleDefinition(propertyDefinitions);
        }
    }
}
