/*
 * Contract for a connection that sends a text command and returns success as a bool with the reply
 * in an out string. It also exposes a CommandSent event for reporting sent commands.
 */
namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    using Zallevia.Plugin.CPX_AP.Interfaces;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public delegate void CommandSentEventHandler(object sender, CommandSentEventArgs e);

    public interface ICIConnection
    {
        bool Send(string command, out string result);

        event CommandSentEventHandler CommandSent;
    }
}
