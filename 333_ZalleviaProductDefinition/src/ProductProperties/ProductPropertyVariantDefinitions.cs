/*
 * Holds a product's variant definitions together with one default variant definition. Both are
 * fixed at construction. The list is returned by GetVariantDefinitions, and the default is exposed
 * as a get-only property.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyVariantDefinitions" />
    public class ProductPropertyVariantDefinitions : IProductPropertyVariantDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call to GetVariantDefinitions returns the
        /// same reference.
        /// </summary>
        private readonly IReadOnlyList<IVariantDefinition> _variantDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="variantDefinitions">Variant definitions</param>
        /// <param name="defaultVariantDefinition">Default variant definition, <see cref="DefaultVariantDefinition"/></param>
        public ProductPropertyVariantDefinitions(
            IReadOnlyList<IVariantDefinition> variantDefinitions,
            IVariantDefinition defaultVariantDefinition)
        {
            // Stored as given; null or an empty list is passed through to callers.
            _variantDefinitions = variantDefinitions;
            // The default is not checked against the list. It may be null, or a definition that
            // does not appear in the list.
            DefaultVariantDefinition = defaultVariantDefinition;
        }

        /// <inheritdoc />
        public IReadOnlyList<IVariantDefinition> GetVariantDefinitions()
        {
            // Returns the stored reference itself, not a copy.
            return _variantDefinitions;
        }

        /// <inheritdoc/>
        public IVariantDefinition DefaultVariantDefinition { get; }
    }
}
