/*
 * Gives the shared firmware-update message this device's method address. The slot number and the
 * messenger pass straight to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.960.0")]
    public class CmmtAsExecuteFirmwareUpdateMessage : ExecuteFirmwareUpdateMessage
    {
        public CmmtAsExecuteFirmwareUpdateMessage(ushort slot, IMessenger messenger)
            : base(slot, messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M0.960.0", with underscores in place of dots.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_960_0;
    }
}
