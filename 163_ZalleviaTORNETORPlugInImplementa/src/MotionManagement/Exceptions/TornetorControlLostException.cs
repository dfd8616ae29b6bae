/*
 * Thrown when the device status reports no TORNETOR control before a write; start actions and
 * state methods catch it and only log it, while AcknowledgeError and SetEnableOperationInDevice
 * pass it to their callers.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class TornetorControlLostException : ExecuteMotionException {
        public TornetorControlLostException() {}
        public TornetorControlLostException(string message) : base(message) {}
        public TornetorControlLostException(string message, Exception inner) : base(message, inner) {}
        protected TornetorControlLostException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}        
    }
}
