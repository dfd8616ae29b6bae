/*
 * Supplies error type definitions as a product property by holding the list given at construction.
 * Every call to GetErrorTypeDefinitions returns that same list. Nothing is copied or checked, so a
 * null list is returned as null.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions
{
    public class ProductPropertyErrorTypeDefinitions : IProductPropertyErrorTypeDefinitions
    {
        private readonly IReadOnlyList<IErrorTypeDefinition> _errorTypeDefinitions;

        public ProductPropertyErrorTypeDefinitions(IReadOnlyList<IErrorTypeDefinition> errorTypeDefinitions)
        {
            _errorTypeDefinitions = errorTypeDefinitions;
        }

        public IReadOnlyList<IErrorTypeDefinition> GetErrorTypeDefinitions()
        {
            return _errorTypeDefinitions;
        }
    }
}
