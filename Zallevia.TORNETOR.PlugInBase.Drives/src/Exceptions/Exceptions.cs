// The drive plug-ins throw and catch these.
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

        protected DrivesException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>A password could not be set or checked (e.g. the device is already protected).</summary>
    [Serializable]
    public class PasswordException : DrivesException
    {
        public PasswordException()
        {
        }

        public PasswordException(string message)
            : base(message)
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

        public CommunicationMethodExecutionException(string message, Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
            : base(message)
        {
            Error = error;
        }

        /// <summary>The error the method ended with (null where none was given).</summary>
        public Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription Error { get; private set; }
    }

    /// <summary>A communication method got no answer in time.</summary>
    [Serializable]
    public class CommunicationMethodTimeoutException : CommunicationMethodExecutionException
    {
        public CommunicationMethodTimeoutException(string message)
            : base(message)
        {
        }

        public CommunicationMethodTimeoutException(string message, Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
            : base(message, error)
        {
        }
    }

    /// <summary>A communication method was answered with an error (or could not be run).</summary>
    [Serializable]
    public class CommunicationMethodErrorException : CommunicationMethodExecutionException
    {
        public CommunicationMethodErrorException(string message)
            : base(message)
        {
        }

        public CommunicationMethodErrorException(string message, Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
            : base(message, error)
        {
        }
    }

    /// <summary>The user cancelled a running transfer.</summary>
    [Serializable]
    public class CancelCommunicationMethodException : DrivesException
    {
        public CancelCommunicationMethodException(string message)
            : base(message)
        {
        }
    }

    /// <summary>The PC has no communication interface of the kind asked for.</summary>
    [Serializable]
    public class NoComInterfaceException : DrivesException
    {
        public NoComInterfaceException()
        {
        }

        public NoComInterfaceException(string message)
            : base(message)
        {
        }
    }

    /// <summary>The communication interface is used by another program.</summary>
    [Serializable]
    public class ComportInUseException : DrivesException
    {
        public ComportInUseException()
        {
        }

        public ComportInUseException(string message)
            : base(message)
        {
        }
    }

    /// <summary>The communication interface chosen is not there (any more).</summary>
    [Serializable]
    public class ComportNotAvailableException : DrivesException
    {
        public ComportNotAvailableException()
        {
        }

        public ComportNotAvailableException(string message)
            : base(message)
        {
        }
    }

    /// <summary>The device did not take (or give back) TORNETOR control.</summary>
    [Serializable]
    public class EnableTornetorException : DrivesException
    {
        public EnableTornetorException()
        {
        }

        public EnableTornetorException(string message)
            : base(message)
        {
        }
    }
}
