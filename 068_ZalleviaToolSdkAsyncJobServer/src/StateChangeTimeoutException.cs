/*
 * Exception for a timed-out state change, with a plain or composite-format message and an optional
 * inner exception.
 */
namespace Zallevia.Tool.Sdk.AsyncJobServer
{
    using System;

    public class StateChangeTimeoutException : Exception
{
        public StateChangeTimeoutException()
        {
        }

        public StateChangeTimeoutException(string message)
            : base(message)
{
        }

        /// <summary>
        /// A format whose placeholders don't match args throws FormatException from string.Format
        /// instead of building this exception.
        /// </summary>
        public StateChangeTimeoutException(string format, params object[] args)
            : base(string.Format(format, args))
{
        }

        public StateChangeTimeoutException(string message, Exception innerException)
            : base(message, innerException)
{
        }

        /// <summary>
        /// Same formatting as above, but format comes before innerException and the arguments
        /// follow it.
        /// </summary>
        public StateChangeTimeoutException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
{
        }
}
}
