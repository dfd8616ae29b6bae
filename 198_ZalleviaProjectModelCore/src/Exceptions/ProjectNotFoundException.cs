using System;

namespace Zallevia.ProjectModel.Core.Exceptions
{
    /// <summary>
    /// Exception that indicates that a required project was not found or cannot be converted.
    /// </summary>
    public class ProjectNotFoundException : Exception
    {
        /// <summary>
        /// Initializes the object.
        /// </summary>
        public ProjectNotFoundException()
        {
        }

        /// <summary>
        /// Initializes the object with a message.
        /// </summary>
        public ProjectNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes the object with a message and inner exception.
        /// </summary>
        public ProjectNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
