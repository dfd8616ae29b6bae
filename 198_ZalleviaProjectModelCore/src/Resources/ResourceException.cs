using System;

namespace Zallevia.ProjectModel.Core.Resources
{
    /// <summary>
    /// Base class for all resource related exceptions.
    /// </summary>
    public abstract class ResourceException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceException"/> class.
        /// </summary>
        protected ResourceException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="key">The specified resource key.</param>
        protected ResourceException(string message, string key) : this(message, key, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        protected ResourceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        protected ResourceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="key">The specified resource key.</param>
        /// <param name="innerException">The inner exception.</param>
        protected ResourceException(string message, string key, Exception innerException) : base(message, innerException)
        {
            // Every constructor that takes a key ends here; the others leave Key null.
            Key = key;
        }

        /// <summary>
        /// Gets or sets the key of the resource.
        /// </summary>
        public string Key { get; set; }
    }

    /// <summary>
    /// Indicates that a resource with the specified key does not exist.
    /// </summary>
    public class ResourceNotFoundException : ResourceException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceNotFoundException"/> class.
        /// </summary>
        public ResourceNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="key">The specified resource key.</param>
        public ResourceNotFoundException(string message, string key) : base(message, key)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ResourceNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ResourceNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="key">The specified resource key.</param>
        /// <param name="innerException">The inner exception.</param>
        public ResourceNotFoundException(string message, string key, Exception innerException) : base(message, key, innerException)
        {
        }
    }
}
