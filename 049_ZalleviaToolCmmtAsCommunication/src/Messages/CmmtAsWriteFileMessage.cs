/*
 * Gives a CmmtAs-specific message type that adds no members of its own and takes all its behavior
 * from WriteFileMessage, passing the method address and messenger straight to the base
 * constructor.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage]
    public class CmmtAsWriteFileMessage : WriteFileMessage
    {
        public CmmtAsWriteFileMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }
}
