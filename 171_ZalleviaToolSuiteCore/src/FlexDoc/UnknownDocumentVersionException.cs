using System;
using Zallevia.FlexDoc;

namespace Zallevia.ToolSuite.Core.FlexDoc
{
    /// <summary>
    /// Exception thrown if an unknown FlexDoc file format is supplied.
    /// Used when trying to open too new or old a FlexDoc format.
    /// </summary>
    public sealed class UnknownDocumentVersionException : DocumentException
    {
        /// <summary> Initializes a new instance of the <see cref="UnknownDocumentVersionException"/> class.</summary>
        public UnknownDocumentVersionException()                                                            : base()                                {                                                 }

        /// <summary> Initializes a new instance of the <see cref="UnknownDocumentVersionException"/> class.</summary>
        /// <param name="message">The message that describes the error.</param>
        public UnknownDocumentVersionException  (string message)                                            : base(message)                         {                                                 }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownDocumentVersionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this exception. May be <c>null</c>.</param>
        public UnknownDocumentVersionException  (string message, Exception innerException)                  : base(message, innerException)         {                                                 }
    }
}
