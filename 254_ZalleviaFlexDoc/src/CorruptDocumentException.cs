/*
 * Exception type for input that cannot be parsed as JSON; the JSON readers wrap the parser's
 * JsonException in it as the inner exception.
 */
using System;

namespace Zallevia.FlexDoc
{
    public sealed class CorruptDocumentException : DocumentException
    {
        public CorruptDocumentException()
        {
        }

        public CorruptDocumentException(string message)
            : base(message)
        {
        }

        public CorruptDocumentException(string message, Exception innerException)
            : base(message, innerException)
        {
            
        }
    }
}
