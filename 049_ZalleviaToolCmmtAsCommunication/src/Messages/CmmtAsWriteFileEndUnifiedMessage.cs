/*
 * Supplies this device's method address for the unified write-file end message. All other
 * behaviour comes from the base message.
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
    [EssentialAddressesForMessage("M0.11246.0")]
    public class CmmtAsWriteFileEndUnifiedMessage : WriteFileEndUnifiedMessage
    {
        public CmmtAsWriteFileEndUnifiedMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_11246_0;
    }
}
