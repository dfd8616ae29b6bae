/*
 * Gives the shared closed-loop-set switch this device's method address. The id, the transition
 * time and the messenger go to the base unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.64812.0")]
    public class CmmtAsSetClosedLoopSetMessage : SetClosedLoopSetMessage
    {
        public CmmtAsSetClosedLoopSetMessage(uint id, float transitionTime, IMessenger messenger)
            : base(id, transitionTime, messenger) { }

        /// <summary>
        /// This matches the attribute string "M1.64812.0", with underscores in place of dots.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_64812_0;
    }
}
