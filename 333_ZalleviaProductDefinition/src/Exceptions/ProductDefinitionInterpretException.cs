/*
 * Product-definition exception for interpretation failures; both constructors pass only the
 * message and the optional inner exception to the base.
 */
using System;

namespace Zallevia.ProductDefinition.Exceptions
{
    public class ProductDefinitionInterpretException : ProductDefinitionException
    {
        public ProductDefinitionInterpretException(string message) : base(message)
        {

        }

        public ProductDefinitionInterpretException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
