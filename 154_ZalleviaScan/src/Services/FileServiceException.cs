/*
 * Exception carrying a FileServiceError code for file-service failures, plus a ShowErrorMessage
 * flag that both constructors set to true; PlcFtpTelnetServiceBase throws it when the Telnet login
 * fails or a process is not found.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan.Services
{
    public class FileServiceException : Exception
    {        
        public FileServiceError Error { get; private set; }
        public bool ShowErrorMessage { get; set; }

        public FileServiceException(FileServiceError error, string message) : base(message)
        {
            Error = error;            
            ShowErrorMessage = true;
        }

        protected FileServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ShowErrorMessage = true;
        }
    }
}
