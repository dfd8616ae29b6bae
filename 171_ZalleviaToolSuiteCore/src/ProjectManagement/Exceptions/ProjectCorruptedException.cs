/*
 * Exception type used when a project archive cannot be read or created.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class ProjectCorruptedException : Exception
    {
        public ProjectCorruptedException()
        {

        }

        public ProjectCorruptedException(string message) : base(message)
        {
        }

        public ProjectCorruptedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
