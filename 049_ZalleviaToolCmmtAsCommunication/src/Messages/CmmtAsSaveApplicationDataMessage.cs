/*
 * Binds the shared application-data save to this device's method address. The slot and the
 * messenger pass unchanged to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.103310.0")]
    public class CmmtAsSaveApplicationDataMessage : SaveApplicationDataMessage
    {
        public CmmtAsSaveApplicationDataMessage(ushort slot, IMessenger messenger)
            : base(slot, messenger) { }

        /// <summary>
        /// This matches the attribute string "M0.103310.0", written with underscores.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_103310_0;
    }
}
