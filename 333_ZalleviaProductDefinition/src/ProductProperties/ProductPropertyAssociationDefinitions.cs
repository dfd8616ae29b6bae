/*
 * Exposes a fixed list of association definitions for a product. The list is handed to the
 * constructor and returned by GetAssociationDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyAssociationDefinitions" />
    public class ProductPropertyAssociationDefinitions : IProductPropertyAssociationDefinitions
    {
        /// <summary>
        /// Set only in the constructor, so every call returns this same list reference.
        /// </summary>
        private readonly IReadOnlyList<IAssociationDefinition> _associations;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="associations">Association definitions</param>
        public ProductPropertyAssociationDefinitions(
            IReadOnlyList<IAssociationDefinition> associations)
        {
            // Stored as given with no copy, so null or an empty list reaches callers unchanged.
            _associations = associations;
        }

        /// <inheritdoc />
        public IReadOnlyList<IAssociationDefinition> GetAssociationDefinitions()
        {
            // Returns the stored list, not a snapshot of it.
            return _associations;
        }
    }
}
