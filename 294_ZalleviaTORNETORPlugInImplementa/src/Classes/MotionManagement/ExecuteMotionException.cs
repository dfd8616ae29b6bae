// The motion exceptions derive from it; the comm manager catches it around each motion command.
using System;
using System.Runtime.Serialization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    /// <summary>A motion could not be started, run or stopped.</summary>
    [Serializable]
    public class ExecuteMotionException : Exception
    {
        public ExecuteMotionException()
        {
        }

        public ExecuteMotionException(string message)
            : base(message)
        {
        }

        public ExecuteMotionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ExecuteMotionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
