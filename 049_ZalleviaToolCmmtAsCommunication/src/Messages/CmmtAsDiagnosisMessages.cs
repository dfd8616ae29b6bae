/*
 * Two diagnosis-acknowledge messages whose MethodAddress override returns a fixed constant from
 * MethodAddresses. Their constructors only pass their arguments through to the base classes.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage(new[] { "M0.1121.0" })]
    public class CmmtAsAckDiagnosisAllMessage : AckDiagnosisAllMessage
    {
        public CmmtAsAckDiagnosisAllMessage(IMessenger messenger) : base(messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_1121_0;
    }

    [EssentialAddressesForMessage(new[] { "M0.1122.0" })]
    public class CmmtAsAckDiagnosisAxisMessage : AckDiagnosisAxisMessage
    {
        public CmmtAsAckDiagnosisAxisMessage(ushort axis, IMessenger messenger) : base(axis, messenger)
        {
        }

        // The axis passed to the constructor goes only to the base; this override returns the same
        // address for every axis.
        public override MethodAddress MethodAddress => MethodAddresses.M0_1122_0;
    }
}
