/*
 * Common base of the five motion exceptions declared alongside it, itself a DrivesException, so
 * catching it covers all of them; it carries the usual message, inner-exception and serialization
 * constructors.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.MotionManagement.Exceptions {
    [Serializable]
    public class ExecuteMotionException : DrivesException {
        public ExecuteMotionException() {}
        public ExecuteMotionException(string message) : base(message) {}
        public ExecuteMotionException(string message, Exception inner) : base(message, inner) {}
        protected ExecuteMotionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
    }
}
