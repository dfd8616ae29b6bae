using System;

namespace Zallevia.ProjectModel.Core.Resources
{
    /// <summary>
    /// Thrown by ProjectElement.AddResource when a resource with the same key already exists; the
    /// key is kept for the caller to report or resolve.
    /// </summary>
    public class ResourceAlreadyExistsException : ResourceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceAlreadyExistsException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="key">The key.</param>
        public ResourceAlreadyExistsException(string message, string key)
            : base(message, key)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceAlreadyExistsException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ResourceAlreadyExistsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceAlreadyExistsException" /> class.
        /// </summary>
        public ResourceAlreadyExistsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceAlreadyExistsException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ResourceAlreadyExistsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceAlreadyExistsException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="key">The key.</param>
        /// <param name="innerException">The inner exception.</param>
        public ResourceAlreadyExistsException(string message, string key, Exception innerException)
            : base(message, key, innerException)
        {
        }
    }
}
