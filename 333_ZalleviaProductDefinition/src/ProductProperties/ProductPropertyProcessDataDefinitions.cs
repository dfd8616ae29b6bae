/*
 * Exposes a fixed list of process data definitions for a product. The list is given to the
 * constructor and returned by GetProcessDataDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyProcessDataDefinitions" />
    public class ProductPropertyProcessDataDefinitions : IProductPropertyProcessDataDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same list reference.
        /// </summary>
        private readonly IReadOnlyList<IProcessDataDefinition> _processDataDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="processDataDefinitions">Process data definitions</param>
        public ProductPropertyProcessDataDefinitions(
            IReadOnlyList<IProcessDataDefinition> processDataDefinitions)
        {
            // Kept without copying or validation, so a null or empty list reaches callers
            // unchanged.
            _processDataDefinitions = processDataDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IProcessDataDefinition> GetProcessDataDefinitions()
        {
            return _processDataDefinitions;
        }
    }
}
