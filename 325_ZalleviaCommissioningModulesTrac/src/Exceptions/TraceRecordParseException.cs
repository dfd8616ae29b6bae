namespace Zallevia.Commissioning.Modules.Trace.Serialization.Exceptions
{
    using System;

    /// <summary>
    /// Exception that occurs in the <see cref="Deserializer"/>.
    /// </summary>
    public class TraceRecordParseException : Exception
    {
        /// <inheritdoc />
        public TraceRecordParseException()
        {
        }

        /// <inheritdoc />
        public TraceRecordParseException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public TraceRecordParseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
