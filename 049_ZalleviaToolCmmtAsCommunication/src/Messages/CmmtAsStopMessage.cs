/*
 * Binds the shared stop message to this device's method address. The deceleration and jerk limits
 * and the messenger go straight to the base.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10107.0")]
    public class CmmtAsStopMessage : StopMessage
    {
        public CmmtAsStopMessage(float limitD, float limitJ, IMessenger messenger)
            : base(limitD, limitJ, messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M1.10107.0"; keep both naming one entry.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10107_0;
    }
}
