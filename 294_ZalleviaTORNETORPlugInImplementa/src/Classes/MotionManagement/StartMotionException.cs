/*
 * Exception for a motion that cannot start. The actions wrap device errors in it, joining a
 * translated message, a newline and the device error text, and keep the cause as the inner
 * exception; the protected constructor supports serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    [Serializable]
    public class StartMotionException : ExecuteMotionException
    {
        public StartMotionException()
        {
        }

        public StartMotionException(String message)
            : base(message)
        {
        }

        public StartMotionException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected StartMotionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
