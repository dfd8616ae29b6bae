using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    /// <summary>
    /// Abstract base for resource exceptions that adds a Key naming the resource involved.
    /// </summary>
    public abstract class ResourceException : Exception
    {
        protected ResourceException()
        {
        }

        /// <summary>
        /// Chains to the three-argument constructor with no inner exception, so Key is set in a
        /// single place.
        /// </summary>
        protected ResourceException(string message, string key) : this(message, key, null)
        {
        }

        protected ResourceException(string message) : base(message)
        {
        }

        protected ResourceException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }

        protected ResourceException(string message, string key, Exception innerException)
            : base(message, innerException)
        {
            Key = key;
        }

        /// <summary>
        /// Publicly settable, so handlers can fill in or change the key after construction.
        /// </summary>
        public string Key { get; set; }
    }
}
