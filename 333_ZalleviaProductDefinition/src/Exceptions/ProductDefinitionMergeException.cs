/*
 * Product-definition exception for merge failures; both constructors pass only the message and the
 * optional inner exception to the base.
 */
using System;

namespace Zallevia.ProductDefinition.Exceptions
{
    public class ProductDefinitionMergeException : ProductDefinitionException
    {
        public ProductDefinitionMergeException(string message) : base(message)
        {

        }

        public ProductDefinitionMergeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
