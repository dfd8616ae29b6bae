/*
 * Exposes a fixed list of parameter definitions for a product. The list is given to the
 * constructor and returned by GetParameterDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyParameterDefinitions" />
    public class ProductPropertyParameterDefinitions : IProductPropertyParameterDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same list reference.
        /// </summary>
        private readonly IReadOnlyList<IParameterDefinition> _parameterDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="parameterDefinitions">Parameter definitions</param>
        public ProductPropertyParameterDefinitions(
            IReadOnlyList<IParameterDefinition> parameterDefinitions)
        {
            // Kept without copying or validation, so a null or empty list reaches callers
            // unchanged.
            _parameterDefinitions = parameterDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IParameterDefinition> GetParameterDefinitions()
        {
            return _parameterDefinitions;
        }
    }
}
