namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.Variant
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
    using Zallevia.ProductDefinition.Merge.Interfaces;

    /// <summary>
    /// Merged variant definition.
    /// </summary>
    internal class MergedVariantDefinition
        : MergedPropertyDefinition, IVariantDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MergedVariantDefinition"/> class.
        /// </summary>
        /// <param name="mergeablePropertyDefinitions">The mergeable property definitions.</param>
        /// <param name="mergedObjectProvider">Merged object provider.</param>
        public MergedVariantDefinition(
            IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions,
            MergedObjectProvider mergedObjectProvider)
            : base(mergeablePropertyDefinitions)
        {
            // Materialized once because the definitions are walked twice, for the names and
            // descriptions and again for the attributes. Both walks see the same order.
            var propertyDefinitions = this.PropertyDefinitions.ToList();
            var variantPropertyDefinitions = propertyDefinitions
                .Select(x => x.PropertyDefinition as IVariantDefinition)
                .ToList();

            // The address comes only from the leading version. HasConflict always returns false,
            // so differing addresses in other versions go undetected and the leading one wins. The
            // direct cast throws if the leading definition is not a variant.
            var leadingVariantPropertyDefinition = (IVariantDefinition)this.LeadingDefinition;
            this.Address = leadingVariantPropertyDefinition.Address;
            // Name and description are merged from every version in the order of
            // PropertyDefinitions, not taken from the leading version alone.
            this.Name = MergeLocalizedString(
                variantPropertyDefinitions.Select(x => x.Name));
            this.Description = MergeLocalizedString(
                variantPropertyDefinitions.Select(x => x.Description));

            // A version with a null attribute list adds nothing instead of throwing. Each
            // attribute keeps the id of the product definition it came from, so the merge can tell
            // apart equal attributes from different versions.
            var allAttributes = propertyDefinitions
                .SelectMany(
                    x => ((IVariantDefinition)x.PropertyDefinition).AdditionalPropertyDefinitionAttributes ?? Array.Empty<IPropertyDefinitionAttribute>(),
                    (x, y) => (x.ProductDefinitionId, definition: y));

            // The provider is shared by the factory, so every variant it creates resolves against
            // the same product property list.
            this.AdditionalPropertyDefinitionAttributes = GetMergedAdditionalPropertyDefinitionAttributes(
                allAttributes,
                mergedObjectProvider);
        }

        /// <summary>
        /// Checks whether the mergedDefinitions have conflict.
        /// </summary>
        /// <param name="mergeablePropertyDefinitions">The mergedDefinitions which should be merged together.</param>
        /// <returns><c>True</c> if the mergedDefinitions have conflict <c>false</c> otherwise.</returns>
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // It is assumed that address of variants is not able to change.
            return false;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Yields null rather than throwing when there is no leading definition.
            return this.LeadingDefinition?.ToString();
        }

        /// <inheritdoc />
        public string SerializeKey => (this.LeadingDefinition as IRoleDefinition)?.SerializeKey;

        /// <inheritdoc />
        public IVariantAddress Address { get; }

        /// <inheritdoc />
        public Commissioning.Common.Interfaces.Types.LocalizedString Name { get; }

        /// <inheritdoc />
        public Commissioning.Common.Interfaces.Types.LocalizedString Description { get; }

        /// <inheritdoc />
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
