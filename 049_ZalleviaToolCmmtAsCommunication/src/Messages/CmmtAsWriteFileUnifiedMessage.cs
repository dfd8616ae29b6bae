/*
 * Supplies this device's method address for the unified write-file message. All other behaviour
 * comes from the base message.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Must name the same method as MethodAddress below, written dotted rather than underscored.
    /// Change the two together.
    /// </summary>
    [EssentialAddressesForMessage("M0.11245.0")]
    public class CmmtAsWriteFileUnifiedMessage : WriteFileUnifiedMessage
    {
        public CmmtAsWriteFileUnifiedMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_11245_0;
    }
}
