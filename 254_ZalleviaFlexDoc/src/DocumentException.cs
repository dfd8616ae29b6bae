/*
 * Base of the document errors: the corrupt-input and unknown-version exceptions derive from it, so
 * catching it handles all three.
 */
using System;

namespace Zallevia.FlexDoc
{
    public class DocumentException : Exception
    {
        public DocumentException()
        {
        }

        public DocumentException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public DocumentException(string message) : base(message)
        {
        }
    }
}
