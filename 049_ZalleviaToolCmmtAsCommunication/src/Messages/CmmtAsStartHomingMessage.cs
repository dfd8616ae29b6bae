/*
 * Binds the shared homing start to this device's method address. The method number and the
 * messenger go straight to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10108.0")]
    public class CmmtAsStartHomingMessage : StartHomingMessage
    {
        public CmmtAsStartHomingMessage(int method, IMessenger messenger)
            : base(method, messenger) { }

        /// <summary>
        /// This is the same entry as the attribute's "M1.10108.0"; edit both together.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10108_0;
    }
}
