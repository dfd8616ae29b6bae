// Written for this build from its callers (the plug-ins write lines to the host's output window with a message type):
// the first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.Interfaces.PlugInInterface
{
    /// <summary>A line of the host's output window: its kind, text and time.</summary>
    public class COutputWindowMessage
    {
        /// <summary>Kind of an output window line.</summary>
        public enum eMessageType
        {
            Info,
            Warning,
            Error,
            Fatal
        }

        public COutputWindowMessage(eMessageType type, string message)
        {
            Type = type;
            Message = message;
            Time = DateTime.Now;
        }

        public eMessageType Type { get; private set; }

        public string Message { get; private set; }

        public DateTime Time { get; private set; }

        public override string ToString()
        {
            return Type + ": " + Message;
        }
    }
}
