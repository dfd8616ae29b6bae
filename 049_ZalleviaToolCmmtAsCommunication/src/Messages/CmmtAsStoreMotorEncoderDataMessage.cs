/*
 * Binds the shared motor-encoder data store to this device's method address. The path string and
 * the messenger pass unchanged to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.573.0")]
    public class CmmtAsStoreMotorEncoderDataMessage : StoreMotorEncoderDataMessage
    {
        public CmmtAsStoreMotorEncoderDataMessage(string path, IMessenger messenger)
            : base(path, messenger) { }

        /// <summary>
        /// This is the same entry as the attribute's "M0.573.0"; change both together.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_573_0;
    }
}
