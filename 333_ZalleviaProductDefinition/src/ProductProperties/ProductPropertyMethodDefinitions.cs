/*
 * Exposes a fixed list of method definitions for a product. The list is given to the constructor
 * and returned by GetMethodDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyMethodDefinitions" />
    public class ProductPropertyMethodDefinitions : IProductPropertyMethodDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same reference.
        /// </summary>
        private readonly IReadOnlyList<IMethodDefinition> _methodDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="methodDefinitions">Method definitions</param>
        public ProductPropertyMethodDefinitions(
            IReadOnlyList<IMethodDefinition> methodDefinitions)
        {
            // Stored without a copy or a null check, so null reaches callers unchanged.
            _methodDefinitions = methodDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IMethodDefinition> GetMethodDefinitions()
        {
            return _methodDefinitions;
        }
    }
}
