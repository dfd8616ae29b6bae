/*
 * Gives a CmmtAs-specific message type that inherits all behavior from WriteFileStartMessage and
 * declares nothing of its own, handing the method address and messenger unchanged to the base
 * constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage]
    public class CmmtAsWriteFileStartMessage : WriteFileStartMessage
    {
        public CmmtAsWriteFileStartMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }
}
