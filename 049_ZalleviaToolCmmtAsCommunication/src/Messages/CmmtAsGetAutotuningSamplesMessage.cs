/*
 * Adapts the shared autotuning-sample request to this device. It supplies the method address and
 * the enum definition for measurement channels, and passes the messenger and channel entry to the
 * base unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.860.0")]
    public class CmmtAsGetAutotuningSamplesMessage : GetAutotuningSamplesMessage
    {
        public CmmtAsGetAutotuningSamplesMessage(IMessenger messenger, EnumEntry channelId)
            : base(messenger, channelId) { }

        /// <summary>
        /// This uses the same address as the attribute string "M1.860.0".
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_860_0;

        /// <summary>
        /// The definition comes from this device's description, not from the base class.
        /// </summary>
        public override IEnumDefinition AutotuningMeasurementChannelDataTypeDefinition => Enumerations.AutotuningMeasurementChannel.Definition;
    }
}
