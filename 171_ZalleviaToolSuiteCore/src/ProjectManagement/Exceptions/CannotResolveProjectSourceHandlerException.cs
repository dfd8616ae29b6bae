/*
 * Exception type carrying only a message and an optional inner exception, with no extra data of
 * its own.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class CannotResolveProjectSourceHandlerException : Exception
    {
        public CannotResolveProjectSourceHandlerException()
        {

        }

        public CannotResolveProjectSourceHandlerException(string message) : base(message)
        {
        }

        public CannotResolveProjectSourceHandlerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
