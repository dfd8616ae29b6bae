/*
 * Ties the inherited torque-start-with-brake message to one method address. It forwards target,
 * speed limit, brake selector and messenger unchanged to the base constructor and overrides only
 * the address.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Lists the address this message depends on, matching the constant returned by the
    /// MethodAddress override below.
    /// </summary>
    [EssentialAddressesForMessage(new[] {
        "M1.10112.0"})]
    public class CmmtAsStartTorqueWithBrakeSetMessage : StartTorqueWithBrakeSetMessage
    {
        // The brake selector is passed through as given, with no range check in this class.
        public CmmtAsStartTorqueWithBrakeSetMessage(float targetM
                                                    , float limitV
                                                    , uint brakeSelector
                                                    , IMessenger messenger) : base(targetM
                                                                                   , limitV
                                                                                   , brakeSelector
                                                                                   , messenger)
        {
        }
        public override MethodAddress MethodAddress => MethodAddresses.M1_10112_0;
    }
}
