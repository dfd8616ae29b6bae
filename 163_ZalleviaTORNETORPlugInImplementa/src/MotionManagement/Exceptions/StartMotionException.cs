/*
 * Thrown by Motion.Start when the fault flag or brake bit is set, and by each start action
 * wrapping a DeviceErrorException with the device message appended.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class StartMotionException : ExecuteMotionException {
        public StartMotionException() {}
        public StartMotionException(string message) : base(message) {}
        public StartMotionException(string message, Exception inner) : base(message, inner) {}
        protected StartMotionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}        
    }
}
