/*
 * Ties the shared re-initialisation message to this device's method address. Only the messenger
 * reaches the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.10320.0")]
    public class CmmtAsReInitMessage : ReInitMessage
    {
        public CmmtAsReInitMessage(IMessenger messenger)
            : base(messenger) { }

        /// <summary>
        /// This is the same entry as the attribute's "M0.10320.0", with underscores for dots.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_10320_0;
    }
}
