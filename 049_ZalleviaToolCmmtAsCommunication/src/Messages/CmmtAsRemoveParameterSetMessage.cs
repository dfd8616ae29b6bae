/*
 * Gives the shared parameter-set removal this device's method address. The request slot index and
 * the messenger pass to the base unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.571.0")]
    public class CmmtAsRemoveParameterSetMessage : RemoveParameterSetMessage
    {
        public CmmtAsRemoveParameterSetMessage(ushort requestSlotIndex, IMessenger messenger)
            : base(requestSlotIndex, messenger) { }

        /// <summary>
        /// This matches the attribute's "M0.571.0", with underscores in place of dots.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_571_0;
    }
}
