using System;
using System.Runtime.Serialization;

namespace Zallevia.Scan
{
    /// <summary>
    /// What a ScanHandlerContainer command could not do (the newer counterpart of the left-out ScanControlContainerException,
    /// with the errors ScanHandlerContainer raises and the command line handler of 080 tells apart).
    /// </summary>
    public class ScanHandlerContainerException : Exception
    {
        public enum Errors
        {
            IPAddressSettingFailed,
            IPAddressSettingNotPossible,
            IPAddressSettingNotEnabled,
            NetWorkpropertiesDialogNotAvailable,
            DeviceCouldNotBeScanned,
            FirmwareDownloadNotSupported,
            FirmwareDownloadNotEnabled,
            DeviceConnectionNotPossible,
            FirmwareFileCouldNotBeLoaded,
            FirmwareDownloadError,
            FirmwareIsNotCompatible,
            FirmwareCompatibilityCheckNotAllowedDueToReboot,
            SomeFileNotUpDownloaded,
            TestModeSettingFailed,
            TestModeSettingNotPossible,
            TestModeSettingNotEnabled,
            IdentifyFailed,
            IdentifyNotPossible,
            IdentifyNotEnabled,
            RebootFailed,
            RebootNotPossible,
            RebootNotEnabled,
            DiagnoseFailed,
            DiagnoseNotPossible,
            DiagnoseNotEnabled,
            IpAddressNotValid,
            HostNameNotValid,
            AccessViolation
        }

        public ScanHandlerContainerException(Errors error, string message) : base(message)
        {
            Error = error;
        }

        public ScanHandlerContainerException(Errors error, string message, Exception innerException) : base(message, innerException)
        {
            Error = error;
        }

        protected ScanHandlerContainerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Errors Error { get; private set; }
    }
}
