using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan
{
    /// <summary>
    /// Turns a device's diagnosis overview (counts of active/inactive errors, warnings, information) into its diagnosis state.
    /// </summary>
    public static class DiagnosisOverview
    {
        /// <summary>
        /// No overview (not read yet or reset before the next read): undefined; an active error wins over an active warning,
        /// which wins over active information; otherwise finished.
        /// </summary>
        public static ProtocolConstants.DiagnoseOverviewImage GetDiagnoseState(DiagnoseOverview overview)
        {
            if (overview == null)
                return ProtocolConstants.DiagnoseOverviewImage.DiagnoseUndefined;
            if (overview.IsActiveErrorAvailable)
                return ProtocolConstants.DiagnoseOverviewImage.DiagnoseError;
            if (overview.IsActiveWarningAvailable)
                return ProtocolConstants.DiagnoseOverviewImage.DiagnoseWarning;
            if (overview.IsActiveInformationAvailable)
                return ProtocolConstants.DiagnoseOverviewImage.DiagnoseInformation;
            return ProtocolConstants.DiagnoseOverviewImage.DiagnoseFinished;
        }
    }
}
