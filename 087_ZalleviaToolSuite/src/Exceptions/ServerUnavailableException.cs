/*
 * Exception type with no members of its own; each constructor forwards its optional message and
 * inner exception unchanged to Exception.
 */
using System;

namespace Zallevia.ToolSuite.Exceptions
{
    public class ServerUnavailableException : Exception
    {
        public ServerUnavailableException()
        {
        }

        public ServerUnavailableException(string message) : base(message)
        {
        }

        public ServerUnavailableException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
