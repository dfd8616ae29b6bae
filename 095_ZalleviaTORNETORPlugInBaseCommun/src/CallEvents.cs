// Events of a method call and of the interface, handled by the drive comm managers and the file transfer workers of the plug-ins.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>A communication call failed; its error description.</summary>
    public class CallErrorEventArgs : EventArgs
    {
        public CallErrorEventArgs(ErrorDescription error)
        {
            Error = error;
        }

        public ErrorDescription Error { get; private set; }
    }

    public delegate void CallErrorEventHandler(object sender, CallErrorEventArgs e);

    /// <summary>A method call went on: the part done (0 to 1).</summary>
    public class CallProgressEventArgs : EventArgs
    {
        public CallProgressEventArgs(double progress)
        {
            Progress = progress;
        }

        public double Progress { get; private set; }
    }

    public delegate void CallProgressEventHandler(object sender, CallProgressEventArgs e);

    /// <summary>The interface (port) reported an error.</summary>
    public class InterfaceErrorEventArgs : EventArgs
    {
        public InterfaceErrorEventArgs(string message)
        {
            Message = message;
        }

        public InterfaceErrorEventArgs(ErrorDescription error)
            : this(error != null ? error.Description : null)
        {
            Error = error;
        }

        public string Message { get; private set; }

        /// <summary>The interface's error description (when it gave one).</summary>
        public ErrorDescription Error { get; private set; }
    }
}
