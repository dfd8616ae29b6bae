/*
 * Exception type that adds no members; its three constructors pass an optional message and inner
 * exception straight to Exception.
 */
using System;

namespace Zallevia.ToolSuite.Exceptions
{
    public class DocumentDownloadException : Exception
    {
        public DocumentDownloadException()
        {
        }

        public DocumentDownloadException(string message) : base(message)
        {
        }

        public DocumentDownloadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
