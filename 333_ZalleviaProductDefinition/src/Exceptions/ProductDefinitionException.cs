/*
 * Abstract base shared by the parse, interpret and merge exceptions, so one catch can handle any
 * of them.
 */
using System;

namespace Zallevia.ProductDefinition.Exceptions
{
    public abstract class ProductDefinitionException : Exception
    {
        protected ProductDefinitionException(string message) : base(message)
        {

        }

        protected ProductDefinitionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
