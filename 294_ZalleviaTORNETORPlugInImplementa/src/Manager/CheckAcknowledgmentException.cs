using System;
using System.Runtime.Serialization;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager {
    /// <summary>
    /// baseException for state check errors
    /// </summary>
    [Serializable]
    public class CheckAcknowledgmentException : DrivesException {

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckAcknowledgmentException"/> class.
        /// </summary>
        public CheckAcknowledgmentException () {
        }
        public CheckAcknowledgmentException (String message) : base(message) {
        }
        /// <summary>
        /// Keeps the underlying cause as InnerException so its stack trace survives rethrowing.
        /// </summary>
        public CheckAcknowledgmentException (String message, Exception inner) : base(message, inner) {
        }
        /// <summary>
        /// Needed for [Serializable] exceptions so the runtime can rebuild the instance when it
        /// crosses an AppDomain or is deserialized; without it deserialization fails.
        /// </summary>
        protected CheckAcknowledgmentException (SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
