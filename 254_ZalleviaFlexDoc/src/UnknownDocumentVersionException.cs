/*
 * Exception thrown when a stream's format version has no document type registered with the
 * template; as a DocumentException, general document-error handlers catch it too.
 */
using System;

namespace Zallevia.FlexDoc
{
    public sealed class UnknownDocumentVersionException : DocumentException
    {
        public UnknownDocumentVersionException()
        {
        }

        public UnknownDocumentVersionException(string message)
            : base(message)
        {
        }

        public UnknownDocumentVersionException(string message, Exception innerException)
            : base(message, innerException)
        {
            
        }
    }
}
