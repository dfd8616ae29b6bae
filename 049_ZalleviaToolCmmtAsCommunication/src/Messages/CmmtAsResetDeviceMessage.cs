/*
 * Ties the shared device-reset message to this device's method address. The messenger is forwarded
 * to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.31.0")]
    public class CmmtAsResetDeviceMessage : ResetDeviceMessage
    {
        public CmmtAsResetDeviceMessage(IMessenger messenger)
            : base(messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M0.31.0"; keep the string and the constant
        /// naming one entry.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_31_0;
    }
}
