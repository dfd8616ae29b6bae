/*
 * Exception that adds a ConversionId; only the parameterless constructor sets it, the others leave
 * it null.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.Exceptions
{
    public class OldFileFormatException : Exception
    {
        public OldFileFormatException()
        {
            ConversionId = "1.x->2.x";
        }

        public OldFileFormatException(string message) : base(message)
        {
        }

        public OldFileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Read-only, so after construction it keeps the value it got there or stays null.
        /// </summary>
        public string ConversionId { get; }
    }
}
