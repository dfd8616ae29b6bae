/*
 * Exception type carrying a message and an optional inner exception.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class SaveProjectException : Exception
    {
        public SaveProjectException()
        {

        }

        public SaveProjectException(string message) : base(message)
        {
        }

        public SaveProjectException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
