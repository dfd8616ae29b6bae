/*
 * Binds the shared parameter-array read to this device's method address. The array identifier and
 * the messenger pass unchanged to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.2.0")]
    public class CmmtAsReadParameterArrayMessage : ReadParameterArrayMessage
    {
        public CmmtAsReadParameterArrayMessage(ParameterArrayIdentifier parameterArrayIdentifier, IMessenger messenger)
            : base(parameterArrayIdentifier, messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M0.2.0"; the string and the constant must
        /// agree.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_2_0;
    }
}
