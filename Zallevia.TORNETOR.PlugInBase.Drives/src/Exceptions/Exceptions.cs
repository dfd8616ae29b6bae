// Written for this build from their callers (the drive plug-ins throw and catch these): the first commit holds no
// declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Exceptions
{
    /// <summary>An error of a drive plug-in.</summary>
    [Serializable]
    public class DrivesException : Exception
    {
        public DrivesException()
        {
        }

        public DrivesException(string message)
            : base(message)
        {
        }

        public DrivesException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>A communication method of the plug-in failed or timed out.</summary>
    [Serializable]
    public class CommunicationMethodExecutionException : DrivesException
    {
        public CommunicationMethodExecutionException()
        {
        }

        public CommunicationMethodExecutionException(string message)
            : base(message)
        {
        }

        public CommunicationMethodExecutionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
