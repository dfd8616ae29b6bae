using System;

namespace Zallevia.ProjectModel.Core.Exceptions
{
    /// <summary>
    /// Exception that indicates that the selected project does not have a structure that can be converted.
    /// </summary>
    public class InvalidProjectStructureException : Exception
    {
        /// <summary>
        /// Initializes the object.
        /// </summary>
        public InvalidProjectStructureException()
        {
        }

        /// <summary>
        /// Initializes the object with a message.
        /// </summary>
        public InvalidProjectStructureException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes the object with a message and inner exception.
        /// </summary>
        public InvalidProjectStructureException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
