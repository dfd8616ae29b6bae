/*
 * Thrown by CommitSettings when the fault flag is set after a write, and by
 * SetEnableOperationInDevice when the state word misses the expected bits; start actions wrap it
 * in StartMotionException.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class DeviceErrorException : ExecuteMotionException {
        public DeviceErrorException() {}
        public DeviceErrorException(string message) : base(message) {}
        public DeviceErrorException(string message, Exception inner) : base(message, inner) {}
        protected DeviceErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
    }
}
