/*
 * Ties the shared brake message to this device's method address. The selector, the command and the
 * messenger go to the base unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M1.10115.0")]
    public class CmmtAsBrakeMessage : BrakeMessage
    {
        public CmmtAsBrakeMessage(uint brakeSelector, uint brakeCommand, IMessenger messenger)
            : base(brakeSelector, brakeCommand, messenger) { }

        /// <summary>
        /// This matches the attribute's "M1.10115.0" entry, so the two stay in step.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M1_10115_0;
    }
}
