using System;

namespace Zallevia.LicenseLibrary.LicenseMatching
{
    /// <summary>
    /// Not the same type as Zallevia.LicenseLibrary.LicenseException. It lives in the
    /// LicenseMatching namespace and carries an ErrorCode and a UserMessage. LicenseService imports
    /// both namespaces, so the bare name is ambiguous there.
    /// </summary>
    public class LicenseException : System.Exception
    {
        /// <summary>
        /// Gets the error code of this exception.
        /// </summary>
        public ErrorCode ErrorCode { get; }

        /// <summary>
        /// Provides a better error description for end users.
        /// </summary>
        public string UserMessage { get; set; }

        /// <summary>
        /// Creates a new instance of LicenseException.
        /// </summary>
        /// <param name="errorCode">ErrorCode</param>
        /// <param name="userMessage">Error message for end users.</param>
        /// <param name="message">Error message</param>
        public LicenseException(ErrorCode errorCode, string userMessage, string message) :
            base(message)
        {
            ErrorCode = errorCode;
            // UserMessage is meant for end users; Exception.Message holds the technical text.
            UserMessage = userMessage;
        }

        /// <summary>
        /// Creates a new instance of LicenseException.
        /// </summary>
        /// <param name="errorCode">ErrorCode</param>
        /// <param name="userMessage">User message for end users.</param>
        /// <param name="message">Error message</param>
        /// <param name="innerException">Inner exception that's the cause of this exception.</param>
        public LicenseException(ErrorCode errorCode, string userMessage, string message, System.Exception innerException) :
            base(message, innerException)
        {
            ErrorCode = errorCode;
            UserMessage = userMessage;
        }
    }
}
