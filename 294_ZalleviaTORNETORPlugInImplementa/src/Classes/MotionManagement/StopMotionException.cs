/*
 * Exception for a failed stop: RunningState.Stop throws it with the device error as the inner
 * exception, and disabling operation catches it to show a dialog.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    [Serializable]
    public class StopMotionException : ExecuteMotionException
    {
        public StopMotionException()
        {
        }

        public StopMotionException(String message)
            : base(message)
        {
        }

        public StopMotionException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected StopMotionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
