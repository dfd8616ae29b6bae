/*
 * Binds the shared positioning start to this device's method address. All seven motion arguments
 * and the messenger reach the base constructor in the same order they arrive.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10109.0")]
    public class CmmtAsStartPositionSetMessage : StartPositionSetMessage
    {
        /// <summary>
        /// The argument order here must match the base signature, since every value is passed by
        /// position.
        /// </summary>
        public CmmtAsStartPositionSetMessage(uint baseX, long targetX, float targetV, float limitV, float limitA, float limitD, float limitJ, IMessenger messenger)
            : base(baseX, targetX, targetV, limitV, limitA, limitD, limitJ, messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M1.10109.0".
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10109_0;
    }
}
