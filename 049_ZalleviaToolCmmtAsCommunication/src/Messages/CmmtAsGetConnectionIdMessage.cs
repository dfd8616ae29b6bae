/*
 * Binds the shared connection-id request to this device's method address. Everything else is
 * inherited from the base message.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// This is the dotted form of the address that MethodAddress returns below. Keep both naming
    /// the same method.
    /// </summary>
    [EssentialAddressesForMessage("M0.1001.0")]
    public class CmmtAsGetConnectionIdMessage : GetConnectionIdMessage
    {
        public CmmtAsGetConnectionIdMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_1001_0;
    }
}
