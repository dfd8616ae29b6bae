/*
 * Binds the shared diagnosis-history read to this device's method address. The messenger is
 * forwarded to the base unchanged.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.10050.0")]
    public class CmmtAsReadDiagnosisHistoryMessage : ReadDiagnosisHistoryMessage
    {
        public CmmtAsReadDiagnosisHistoryMessage(IMessenger messenger)
            : base(messenger) { }

        /// <summary>
        /// This is the constant for the attribute's "M0.10050.0", so the two stay in step.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_10050_0;
    }
}
