// The diagnosis states of a device as ScanInformationVar.DiagnoseState keeps them (image index = value +
// ScanInformationVar.DiagnoseImageListOffset), shared by ScanInformationVar.DiagState, DeviceType.eDiagState and
// DiagnosisOverview.GetDiagnoseState.
namespace Zallevia.Scan
{
    public static class ProtocolConstants
    {
        /// <summary>
        /// Diagnosis state of a device, in the order of the diagnosis images (grey, yellow, red, blue, turquoise, bright green).
        /// </summary>
        public enum DiagnoseOverviewImage
        {
            /// <summary>No diagnosis: the device does not support it (grey).</summary>
            DiagnoseNotSupported = 0,
            /// <summary>An active warning, no active error (yellow).</summary>
            DiagnoseWarning = 1,
            /// <summary>An active error (red).</summary>
            DiagnoseError = 2,
            /// <summary>Active information only (blue).</summary>
            DiagnoseInformation = 3,
            /// <summary>Diagnosis is possible, no overview read yet (turquoise).</summary>
            DiagnoseUndefined = 4,
            /// <summary>Overview read, no active message (bright green).</summary>
            DiagnoseFinished = 5
        }
    }
}
