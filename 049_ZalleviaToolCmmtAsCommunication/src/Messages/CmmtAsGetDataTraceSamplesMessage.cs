/*
 * Points the shared data-trace sample request at this device's method address and supplies its
 * position quantity. The messenger and channel number pass unchanged to the base.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.55.0")]
    public class CmmtAsGetDataTraceSamplesMessage : GetDataTraceSamplesMessage
    {
        public CmmtAsGetDataTraceSamplesMessage(IMessenger messenger, ushort channelNumber)
            : base(messenger, channelNumber) { }

        /// <summary>
        /// This is the same address as the attribute string, with underscores for dots.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_55_0;

        /// <summary>
        /// The position quantity comes from this device's description.
        /// </summary>
        public override PhysicalQuantity PhysicalQuantityPosition => PhysicalQuantities.Position.Definition;
    }
}
