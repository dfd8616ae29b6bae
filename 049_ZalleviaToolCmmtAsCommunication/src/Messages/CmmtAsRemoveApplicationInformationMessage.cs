/*
 * Gives the shared application-information removal this device's method address. The request slot
 * index and the messenger go straight to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.103311.0")]
    public class CmmtAsRemoveApplicationInformationMessage : RemoveApplicationInformationMessage
    {
        public CmmtAsRemoveApplicationInformationMessage(ushort requestSlotIndex, IMessenger messenger)
            : base(requestSlotIndex, messenger) { }

        /// <summary>
        /// This is the same entry as the attribute's "M0.103311.0"; change both if either moves.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_103311_0;
    }
}
