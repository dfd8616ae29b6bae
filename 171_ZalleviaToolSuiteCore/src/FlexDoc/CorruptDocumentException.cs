using System;
using Zallevia.FlexDoc;

namespace Zallevia.ToolSuite.Core.FlexDoc
{
    /// <summary> Exception thrown if a FlexDoc is corrupt.</summary>
    public sealed class CorruptDocumentException : DocumentException
    {
        /// <summary> Initializes a new instance of the <see cref="CorruptDocumentException"/> class.</summary>
        public CorruptDocumentException()                                                                   {                                                 }

        /// <summary> Initializes a new instance of the <see cref="CorruptDocumentException"/> class.</summary>
        /// <param name="message">The message that describes the error.</param>
        public CorruptDocumentException    (string message)                                                 : base(message)                                   {}

        /// <summary> Initializes a new instance of the <see cref="CorruptDocumentException"/> class.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this exception. May be <c>null</c>.</param>
        public CorruptDocumentException    (string message, Exception innerException)                      : base(message, innerException)                   {}
    }
}
