using System;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Tool is incompatible with we can handle (or just invalid).
    /// 
    /// A create is tried to find if this tool is not compatible before any attempt is tried to load the tool.
    /// </summary>
    public class ToolCompatibilityException : Exception
    {
        /// <summary>
        /// Simple one-paramater-c'tor.
        /// </summary>
        /// <param name="message">This is the message.</param>
        public ToolCompatibilityException(string message) : base(message)
        {
        }
    }
}
