/*
 * Binds the generic single-parameter write to this device's method address. All other behaviour is
 * inherited from the base message.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Dotted form of M0_3_0, which MethodAddress returns. Both must name the same method.
    /// </summary>
    [EssentialAddressesForMessage("M0.3.0")]
    public class CmmtAsWriteParameterMessage : WriteParameterMessage
    {
        public CmmtAsWriteParameterMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_3_0;
    }
}
