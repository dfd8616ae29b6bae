/*
 * Supplies the four method-address arrays that a diagnosis device-state page view model uses to
 * acknowledge and refresh diagnosis messages.
 */
using Zallevia.Common;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class DesignerDiagnosisDeviceStatePageViewModel : DiagnosisDeviceStatePageViewModel
    {
        #region override methodAddresses
        /// <summary>
        /// Each array holds exactly one address and is rebuilt on every read.
        /// </summary>
        protected override MethodAddress[] AcknowledgeAxis1DiagnosisMessagesCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(2006) };

        /// <summary>
        /// Unlike the other three, this address comes from the shared Common.Address constant
        /// rather than from CreateMethodAddress with a literal number.
        /// </summary>
        protected override MethodAddress[] AcknowledgeControllerDiagnosisMessagesCommandMethodAddresses =>
        new MethodAddress[] { Common.Address.DiagnosisAcknowledgeController };

        protected override MethodAddress[] AcknowledgeAllDiagnosisMessagesCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(108) };

        protected override MethodAddress[] RefreshDiagnosisMessagesCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(109) };
        #endregion
    }
}
