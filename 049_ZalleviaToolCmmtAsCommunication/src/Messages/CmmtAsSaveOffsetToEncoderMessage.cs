/*
 * Ties the shared encoder-offset save to this device's method address. Only the messenger is
 * forwarded to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.840.0")]
    public class CmmtAsSaveOffsetToEncoderMessage : SaveOffsetToEncoderMessage
    {
        public CmmtAsSaveOffsetToEncoderMessage(IMessenger messenger)
            : base(messenger) { }

        /// <summary>
        /// This matches the attribute's "M1.840.0", with dots written as underscores.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_840_0;
    }
}
