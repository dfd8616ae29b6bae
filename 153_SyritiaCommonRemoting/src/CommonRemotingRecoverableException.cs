/*
 * Abstract middle layer of the exception hierarchy. CommonRemotingClientException and
 * CommonRemotingServerException derive from it, so one catch handles both, while
 * CommonRemotingFatalException derives from CommonRemotingException directly and passes through.
 */
using System;
using System.Runtime.Serialization;

namespace Syritia.CommonRemoting {

    [Serializable()]
    public abstract class CommonRemotingRecoverableException : CommonRemotingException {

        protected CommonRemotingRecoverableException() {
        }

        protected CommonRemotingRecoverableException(string message) : base(message) {
        }

        protected CommonRemotingRecoverableException(string message, Exception innerException) : base(message, innerException) {
        }

        protected CommonRemotingRecoverableException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
