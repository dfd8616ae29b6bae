namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition
{
    using System.Collections.Generic;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.Merge.Interfaces;
    using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

    /// <summary>
    /// Merged role definition.
    /// </summary>
    internal class MergedRoleDefinition
        : MergedPropertyDefinition, IMergedRoleDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MergedRoleDefinition"/> class.
        /// </summary>
        /// <param name="mergeablePropertyDefinitions">The mergeable property definitions.</param>
        public MergedRoleDefinition(
            IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
            : base(mergeablePropertyDefinitions)
        {
        }

        /// <summary>
        /// Checks whether the mergedDefinitions have conflict.
        /// </summary>
        /// <param name="mergeablePropertyDefinitions">The mergedDefinitions which should be merged together.</param>
        /// <returns><c>True</c> if the mergedDefinitions have conflict <c>false</c> otherwise.</returns>
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // It is assumed that serialize key of roles is not able to change.
            return false;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // A role holds no merged data of its own. ToString and SerializeKey both pass through
            // from the leading version, and other versions only take part through the base class.
            // Returns null when there is no leading definition. HasConflict is always false, so a
            // differing serialize key in a non-leading version is ignored.
            return this.LeadingDefinition?.ToString();
        }

        /// <inheritdoc />
        public string SerializeKey => (this.LeadingDefinition as IRoleDefinition)?.SerializeKey;
    }
}
