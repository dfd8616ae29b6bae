/*
 * Ties the inherited torque-start message to a single method address. The constructor passes the
 * target, speed limit, stroke-limit flag, both stroke bounds and the messenger to the base class
 * in the same order, so any checking or encoding of those values happens there. This class only
 * overrides which address is used.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage(new[] {
        "M1.10111.0"})]
    public class CmmtAsStartTorqueSetMessage : StartTorqueSetMessage
    {
        public CmmtAsStartTorqueSetMessage(float targetM
                                           , float limitV
                                           , bool limitStrokeActive
                                           , long limitStrokeNegative
                                           , long limitStrokePositive
                                           , IMessenger messenger) : base(targetM
                                                                          , limitV
                                                                          , limitStrokeActive
                                                                          , limitStrokeNegative
                                                                          , limitStrokePositive
                                                                          , messenger)
        {
        }

        // Returns the fixed address constant, whose name spells the attribute string above with
        // underscores, so the two must be changed together.
        public override MethodAddress MethodAddress => MethodAddresses.M1_10111_0;
    }
}
