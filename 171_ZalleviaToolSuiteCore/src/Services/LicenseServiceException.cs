using System;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// Exception that can be thrown by the LicenseService. This type contains license service error codes aside from a message.
    /// </summary>
    public class LicenseServiceException : Exception
    {
        /// <summary>
        /// Holds the raw service return code, such as "0x18060016", so callers can branch on
        /// specific failures.
        /// </summary>
        public string ReturnCode { get; }

        public LicenseServiceException(string message, string returnCode)
            : base(message)
        {
            ReturnCode = returnCode;
        }

        public LicenseServiceException(string message, string returnCode, Exception innerException)
            : base(message, innerException)
        {
            ReturnCode = returnCode;
        }
    }
}
