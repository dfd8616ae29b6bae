using System;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Exception is thrown if the <see cref="ProjectHandlingService"/> was unable to find a <see cref="IProjectSourceHandler"/> that supports the location-URL.
    /// </summary>
    public class CannotResolveProjectSourceHandlerException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CannotResolveProjectSourceHandlerException"/> class.
        /// </summary>
        public CannotResolveProjectSourceHandlerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CannotResolveProjectSourceHandlerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CannotResolveProjectSourceHandlerException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CannotResolveProjectSourceHandlerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CannotResolveProjectSourceHandlerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
