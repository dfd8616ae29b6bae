/*
 * Exposes a fixed list of physical quantity definitions for a product. The list is given to the
 * constructor and returned by GetPhysicalQuantityDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyPhysicalQuantityDefinitions" />
    public class ProductPropertyPhysicalQuantityDefinitions : IProductPropertyPhysicalQuantityDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same list reference.
        /// </summary>
        private readonly IReadOnlyList<IPhysicalQuantityDefinition> _physicalQuantityDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="physicalQuantityDefinitions">Physical quantity definitions</param>
        public ProductPropertyPhysicalQuantityDefinitions(
            IReadOnlyList<IPhysicalQuantityDefinition> physicalQuantityDefinitions)
        {
            // Stored without a copy or a null check, so null or an empty list reaches callers as
            // is.
            _physicalQuantityDefinitions = physicalQuantityDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IPhysicalQuantityDefinition> GetPhysicalQuantityDefinitions()
        {
            // Returns the stored reference itself, not a snapshot.
            return _physicalQuantityDefinitions;
        }
    }
}
