/*
 * Binds the shared velocity-mode start to this device's method address. The target, the limits,
 * the stroke-limit flag, both stroke bounds and the messenger pass to the base by position,
 * unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10110.0")]
    public class CmmtAsStartVelocitySetMessage : StartVelocitySetMessage
    {
        /// <summary>
        /// Reordering these parameters would silently swap values, because they are forwarded by
        /// position.
        /// </summary>
        public CmmtAsStartVelocitySetMessage(float targetV, float limitA, float limitD, float limitJ, bool limitStrokeActive, long limitStrokeNegative, long limitStrokePositive, IMessenger messenger)
            : base(targetV, limitA, limitD, limitJ, limitStrokeActive, limitStrokeNegative, limitStrokePositive, messenger) { }

        /// <summary>
        /// This matches the attribute's "M1.10110.0".
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10110_0;
    }
}
