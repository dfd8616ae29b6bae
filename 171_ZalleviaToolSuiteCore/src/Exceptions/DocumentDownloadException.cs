/*
 * Exception type whose three constructors pass an optional message and inner exception to the base
 * Exception without adding any state.
 */
namespace Zallevia.ToolSuite.Core.Exceptions
{
    using System;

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
