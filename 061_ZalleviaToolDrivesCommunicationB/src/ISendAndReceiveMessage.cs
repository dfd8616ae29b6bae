/*
 * Declares one operation that takes an IMessage and returns an IMessage.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    public interface ISendAndReceiveMessage
    {
        IMessage SendAndReceiveMessage(IMessage message);
    }
}
