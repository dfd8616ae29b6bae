using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    /// <summary>
    /// Thrown when plugin discovery or loading fails; callers can catch this type to tell plugin
    /// failures from other exceptions.
    /// </summary>
    public class FindPluginsException : Exception
    {
        /// <summary>
        /// Keeps the underlying failure as InnerException so its stack trace survives.
        /// </summary>
        public FindPluginsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        ///   Creates a new instance of a <see cref="FindPluginsException" />
        /// </summary>
        public FindPluginsException()
        {
        }

        public FindPluginsException(string message)
            : base (message)
        {
        }
    }
}
