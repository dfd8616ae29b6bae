/*
 * Binds the shared record start to this device's method address. The record-table mode, the index
 * and the messenger go unchanged to the base.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10114.0")]
    public class CmmtAsStartRecordMessage : StartRecordMessage
    {
        public CmmtAsStartRecordMessage(int recordTableManagerMode, int index, IMessenger messenger)
            : base(recordTableManagerMode, index, messenger) { }

        /// <summary>
        /// This matches the attribute string "M1.10114.0"; change the string and the constant
        /// together.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10114_0;
    }
}
