// The demo sequence throws it when resetting the output bytes at motion complete fails, as its siblings
// StopMotionException and StartMotionException.
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    [Serializable]
    public class MotionCompleteException : ExecuteMotionException
    {
        public MotionCompleteException()
        {
        }

        public MotionCompleteException(String message)
            : base(message)
        {
        }

        public MotionCompleteException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected MotionCompleteException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
