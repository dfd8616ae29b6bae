// The motion throws it when the device reports an error while a motion starts; the motion actions catch it, as its
// siblings StopMotionException and StartMotionException.
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    [Serializable]
    public class DeviceErrorException : ExecuteMotionException
    {
        public DeviceErrorException()
        {
        }

        public DeviceErrorException(String message)
            : base(message)
        {
        }

        public DeviceErrorException(String message, Exception inner)
            : base(message, inner)
        {
        }

        protected DeviceErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
