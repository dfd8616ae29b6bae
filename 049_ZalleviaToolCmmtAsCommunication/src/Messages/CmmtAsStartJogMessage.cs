/*
 * Binds the shared jog start to this device's method address. The direction value and the
 * messenger pass unchanged to the base.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10113.0")]
    public class CmmtAsStartJogMessage : StartJogMessage
    {
        public CmmtAsStartJogMessage(uint direction, IMessenger messenger)
            : base(direction, messenger) { }

        /// <summary>
        /// This matches the attribute's "M1.10113.0", with dots written as underscores.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10113_0;
    }
}
