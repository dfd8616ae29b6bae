/*
 * An ExecuteMotionException subtype with the usual message, inner-exception and serialization
 * constructors; the protected one lets a [Serializable] exception be rebuilt from
 * SerializationInfo.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class MotionCompleteException : ExecuteMotionException {
        public MotionCompleteException() {}
        public MotionCompleteException(string message) : base(message) {}
        public MotionCompleteException(string message, Exception inner) : base(message, inner) {}
        protected MotionCompleteException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}        
    }
}
