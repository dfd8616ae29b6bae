/*
 * Thrown by RunningState.Stop and MotionState.Abort when a device error occurs while operation is
 * still enabled; with operation disabled that error is only logged.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class StopMotionException : ExecuteMotionException {
        public StopMotionException() {}
        public StopMotionException(string message) : base(message) {}
        public StopMotionException(string message, Exception inner) : base(message, inner) {}
        protected StopMotionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}        
    }
}
