/*
 * Gives the shared logout message this device's method address, forwarding the messenger to the
 * base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.9011.0")]
    public class CmmtAsLogoutMessage : LogoutMessage
    {
        public CmmtAsLogoutMessage(IMessenger messenger)
            : base(messenger) { }

        /// <summary>
        /// This matches the attribute string "M0.9011.0"; edit both if the address moves.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_9011_0;
    }
}
