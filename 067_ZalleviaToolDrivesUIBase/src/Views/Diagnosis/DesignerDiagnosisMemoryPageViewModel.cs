/*
 * Gives a diagnosis-memory page view model the method addresses for its refresh and CSV export
 * commands.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class DesignerDiagnosisMemoryPageViewModel : DiagnosisMemoryPageViewModel
    {
        #region override addresses

        protected override MethodAddress[] RefreshDiagnosisMessagesCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(111) };

        /// <summary>
        /// Uses the same literal as the device-state page's refresh command, while this page's own
        /// refresh uses a different one.
        /// </summary>
        protected override MethodAddress[] CsvExportCommandMethodAddresses =>
        new MethodAddress[] { CreateMethodAddress(109) };
        #endregion
    }
}
