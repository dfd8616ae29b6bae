/*
 * Base for product properties whose definitions depend on the chosen variant. Setting
 * SelectedVariantDefinition stores the new variant and then immediately calls the abstract
 * LoadPropertyDefinitionsForVariant, so derived classes reload their definitions on every
 * assignment.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductProperty" />
    /// <inheritdoc cref="IVariantSpecific" />
    public abstract class ProductPropertyVariantSpecificBase : IProductProperty, IVariantSpecific
    {
        /// <summary>
        /// Written only through the property setter, so the reload step always follows a change.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        /// <inheritdoc />
        public IVariantDefinition SelectedVariantDefinition
        {
            get => _selectedVariantDefinition;
            set
            {
                // The field is updated before the reload, so the derived loader reads the new
                // variant through SelectedVariantDefinition. Reversing these two lines would load
                // definitions for the previous variant.
                _selectedVariantDefinition = value;
                // Runs on every set, even when the same variant or null is assigned again, so the
                // derived implementation must handle repeated calls and a null selection.
                LoadPropertyDefinitionsForVariant();
            }
        }

        /// <summary>
        /// Basis method to load product properties for the <see cref="SelectedVariantDefinition"/>
        /// </summary>
        protected abstract void LoadPropertyDefinitionsForVariant();
    }
}
