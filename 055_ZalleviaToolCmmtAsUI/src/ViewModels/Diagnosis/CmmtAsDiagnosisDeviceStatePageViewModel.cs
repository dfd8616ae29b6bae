/*
 * Supplies the method addresses that the shared device state page uses for acknowledging and
 * refreshing diagnosis messages. Each command is a single-entry array, created once per instance
 * by its auto-property initialiser.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class CmmtAsDiagnosisDeviceStatePageViewModel : DiagnosisDeviceStatePageViewModel
    {
        #region Protected & Privates

        /// <summary>
        /// The axis 1 acknowledge and the controller acknowledge both hold M0_1122_0, so both
        /// commands name the same method. Acknowledge all and refresh each have their own method.
        /// </summary>
        protected override MethodAddress[] AcknowledgeAxis1DiagnosisMessagesCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_1122_0
        };

        protected override MethodAddress[] AcknowledgeControllerDiagnosisMessagesCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_1122_0
        };

        protected override MethodAddress[] AcknowledgeAllDiagnosisMessagesCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_1121_0
        };

        protected override MethodAddress[] RefreshDiagnosisMessagesCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_1120_0
        };

        #endregion Protected & Privates
    }
}
