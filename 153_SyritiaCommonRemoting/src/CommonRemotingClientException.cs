/*
 * A sealed, serializable exception that derives from CommonRemotingRecoverableException, so
 * handlers that catch recoverable failures also catch it. It adds no state and forwards the
 * standard message, inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Syritia.CommonRemoting {

    [Serializable()]
    public sealed class CommonRemotingClientException : CommonRemotingRecoverableException {

        public CommonRemotingClientException() {
        }

        public CommonRemotingClientException(string message) : base(message) {
        }

        public CommonRemotingClientException(string message, Exception innerException) : base(message, innerException) {
        }

        private CommonRemotingClientException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
