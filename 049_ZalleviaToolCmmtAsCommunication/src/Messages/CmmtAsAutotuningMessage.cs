/*
 * Binds the shared autotuning request to this device's method address. The mode and the messenger
 * pass to the base constructor unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10121.0")]
    public class CmmtAsAutotuningMessage : AutotuningMessage
    {
        public CmmtAsAutotuningMessage(uint autotuningMode, IMessenger messenger)
            : base(autotuningMode, messenger) { }

        /// <summary>
        /// This is the entry named by the attribute string, with dots written as underscores;
        /// change both together.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10121_0;
    }
}
