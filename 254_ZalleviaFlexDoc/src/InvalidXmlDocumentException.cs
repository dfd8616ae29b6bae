/*
 * Exception for XML content that cannot form a document; the serializer throws it when an
 * XDocument has no root element.
 */
using System;

namespace Zallevia.FlexDoc
{
    public sealed class InvalidXmlDocumentException : DocumentException
    {
        public InvalidXmlDocumentException()
        {
        }

        public InvalidXmlDocumentException(string message)
            : base(message)
        {
        }

        public InvalidXmlDocumentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
