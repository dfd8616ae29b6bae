/*
 * Exposes a fixed list of dynamic parameter creator definitions for a product. The list is given
 * to the constructor and returned by GetDynamicParameterCreatorDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyDynamicParameterCreatorDefinitions" />
    public class ProductPropertyDynamicParameterCreatorDefinitions : IProductPropertyDynamicParameterCreatorDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns this same list reference.
        /// </summary>
        private readonly IReadOnlyList<IDynamicParameterCreatorDefinition> _dynamicParameterCreatorDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="dynamicParameterCreatorDefinitions">Dynamic parameter creator definitions</param>
        public ProductPropertyDynamicParameterCreatorDefinitions(
            IReadOnlyList<IDynamicParameterCreatorDefinition> dynamicParameterCreatorDefinitions)
        {
            // Kept without copying or validation, so a null or empty list reaches callers as is.
            _dynamicParameterCreatorDefinitions = dynamicParameterCreatorDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions()
        {
            // Returns the stored reference itself, not a snapshot, so callers see the list the
            // constructor received.
            return _dynamicParameterCreatorDefinitions;
        }
    }
}
