using System;

namespace Zallevia.ToolSuite.Core.Exceptions
{
    /// <summary>
    /// Exception that is thrown when the server is inaccassible.
    /// </summary>
    public class ServerUnavailableException : Exception
    {
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ServerUnavailableException() : base() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerUnavailableException(string message) : base(message) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerUnavailableException(string message, Exception innerException) : base(message, innerException) { }
    }
}
