using System;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Exception class for tool not found situation.
    /// </summary>
    public class ToolNotFoundException : Exception
    {
        /// <summary>
        /// Constructor with exception message.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ToolNotFoundException(string message) : base(message)
        {
        }
    }
}
