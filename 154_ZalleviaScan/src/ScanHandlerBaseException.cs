/*
 * Exception that carries a ScanHandlerBaseError code alongside its message.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan
{
    public class ScanHandlerBaseException : Exception
    {
        public ScanHandlerBaseError Error
        {
            get;
            private set;
        }

        public ScanHandlerBaseException(ScanHandlerBaseError error, string message)
            : base(message)
        {
            this.Error = error;
        }

        /// <summary>
        /// Used when deserializing; it restores only the base Exception data from info.
        /// </summary>
        protected ScanHandlerBaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
