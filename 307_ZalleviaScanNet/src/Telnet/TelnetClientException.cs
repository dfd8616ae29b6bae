using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan.Net.Telnet
{
    /// <summary>
    /// The Error value is kept only as a property and is not written into the serialization info,
    /// so it is lost on deserialization.
    /// </summary>
    [Serializable]
    public class TelnetClientException : Exception
    {
        /// <summary>
        /// Gets the error reason.
        /// </summary>
        public Errors Error { get; private set; }


        /// <summary>
        /// This enumerates all exceptions resulting in problems with the telnet client.
        /// </summary>
        public enum Errors { ConnectionNotPossible, LoginNotPossible }


        /// <summary>
        /// This is a constructor creating a telnet client exception with a default error message.
        /// </summary>
        /// <param name="error"></param>
        public TelnetClientException(Errors error) : base("Telnet client exception!")
        {
            // The base message is the same fixed text for both errors, so only Error tells them
            // apart.
            Error = error;
        }


        /// <summary>
        /// This is a constructor creating a telnet client exception with a specific error message.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="message"></param>
        public TelnetClientException(Errors error, string message) : base(message)
        {
            Error = error;
        }


        /// <summary>
        /// This is a constructor creating a telnet client exception with a specific error message.
        /// </summary>
        /// <param name="error"></param>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public TelnetClientException(Errors error, string message, Exception innerException) : base(message, innerException)
        {
            // Keeps the underlying failure as the InnerException together with the reason.
            Error = error;
        }


		/// <summary>
		/// This is a constructor for creating the exception with a special serialization info and streaming context.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        protected TelnetClientException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
