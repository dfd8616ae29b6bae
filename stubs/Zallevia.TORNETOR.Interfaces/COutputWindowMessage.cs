// Stand-in for the TORNETOR host's output window message (host interface assembly, not in the checkout): the kinds of
// lines a plug-in writes to the host's output window.
namespace Zallevia.TORNETOR.Interfaces.PlugInInterface
{
    /// <summary>A line of the host's output window.</summary>
    public class COutputWindowMessage
    {
        /// <summary>The kind of a line.</summary>
        public enum eMessageType
        {
            Info,
            Warning,
            Error,
            Fatal,
            mtINFO = Info,
            mtWARNING = Warning,
            mtERROR = Error
        }

        public COutputWindowMessage(eMessageType type, string message)
        {
            Type = type;
            Message = message;
        }

        public eMessageType Type { get; private set; }

        public string Message { get; private set; }
    }
}
