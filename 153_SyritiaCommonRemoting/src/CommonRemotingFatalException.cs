/*
 * Non-recoverable remoting exception that can carry a numeric communication error, given either
 * raw or as a CommonRemotingError value, and keeps it across serialization. It derives directly
 * from CommonRemotingException rather than from the recoverable branch, so a catch for
 * CommonRemotingRecoverableException does not handle it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Syritia.CommonRemoting {

    [Serializable()]
    public sealed class CommonRemotingFatalException : CommonRemotingException {

        /// <summary>
        /// Stays 0 when a constructor without an error code is used. Constructors that take only an
        /// error build the message from it; for example, 42 gives "non recoverable server
        /// communication failure no. 42".
        /// </summary>
        public long CommunicationError { get; private set; }

        public CommonRemotingFatalException() {
        }

        public CommonRemotingFatalException(long communicationError)
            : base("non recoverable server communication failure no. " + communicationError.ToString())
        {
            CommunicationError = communicationError;
        }

        public CommonRemotingFatalException(CommonRemotingError communicationError)
            : base("non recoverable server communication failure (" + communicationError.ToString() + ")")
        {
            CommunicationError = (long) communicationError;
        }

        public CommonRemotingFatalException(string message) : base(message) {
        }

        public CommonRemotingFatalException(CommonRemotingError communicationError, string message) : base(message) {
            CommunicationError = (long) communicationError;
        }

        public CommonRemotingFatalException(CommonRemotingError communicationError, string message, Exception innerException) : base(message, innerException) {
            CommunicationError = (long) communicationError;
        }

        public CommonRemotingFatalException(string message, Exception innerException) : base(message, innerException) {
        }

        private CommonRemotingFatalException(SerializationInfo info, StreamingContext context) : base(info, context) {
            if (info == null) {
                throw new ArgumentNullException("info");
            }
            // Reads back the value GetObjectData stores under "CommunicationError", as an unsigned
            // 32-bit number that is then widened to long.
            CommunicationError = info.GetUInt32("CommunicationError");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);

            if (info == null) {
                throw new ArgumentNullException("info");
            }
            info.AddValue("CommunicationError", CommunicationError);
        }
    }
}
