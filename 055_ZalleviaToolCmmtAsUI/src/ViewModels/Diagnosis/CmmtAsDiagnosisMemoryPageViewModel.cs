/*
 * Supplies the method addresses that the shared diagnosis memory page uses to refresh its messages
 * and to export them as CSV. Each is a single-entry array created once per instance.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class CmmtAsDiagnosisMemoryPageViewModel : DiagnosisMemoryPageViewModel
    {
        #region Protected & Privates

        protected override MethodAddress[] RefreshDiagnosisMessagesCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_10050_0
        };

        /// <summary>
        /// The CSV export and the refresh use separate method addresses.
        /// </summary>
        protected override MethodAddress[] CsvExportCommandMethodAddresses { get; } = new[]
        {
             MethodAddresses.M0_100501_0
        };

        #endregion Protected & Privates
    }
}
