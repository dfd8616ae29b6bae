namespace Zallevia.Scan.Protocol.Multicast
{
    public class ProtocolDefinitions
    {
        /// <summary>
        /// Numeric values are exchanged with devices and must not be renumbered.
        /// </summary>
        public enum Error
        {
            Ok = 0,
            WrongHeader = 1,
            CommandUnknown = 2,
            PacketLengthIncorrect = 3,
            CommandDependendPacketLengthIncorrect = 4,
            DataPacketLengthIncorrect = 5,
            PacketReceivedMoreThanOnce = 6,
            PacketNotForThisDevice = 7,
            PacketIdentifiersDoNotMatch = 8,
            DeviceIdWasNotSet = 9,
            HardwareIdMustNotBeNull = 10,
            WrongDeviceAnswered = 11,
            DeviceDidNotSetDestinationId = 12,
            NetInformationPacketIsWrong = 13,
            GetVersionPacketIsWrong = 14,
            GetSupportedCommandsIsWrong = 15,
            ReadFilePacketIsWrong = 16,
            GetFirmwareVersionPacketIsWrong = 17,
            GetDiagnoseOverviewPacketIsWrong = 18,
            GetDiagnoseDetailPacketIsWrong = 19,
            CommandCausedAnError = 20,
            CommandMismatch = 21,
            Other = 22
        }

        /// <summary>
        /// Command numbers are sent on the wire and cast from SupportedCommandsResponse.Command, so
        /// values must stay fixed.
        /// </summary>
        public enum Command
        {
            UploadNetInformation = 1,
            DownloadNetInformation = 2,
            DownloadNetInformationWithReboot = 3,
            ReBoot = 4,
            FirmwareDownload = 5,
            Identify = 6,
            GetVersions = 7,
            ReadFile = 8,
            GetFirmwareVersion = 9,
            GetSupportedCommands = 10,
            DiagnoseOverview = 11,
            DiagnoseDetail = 12,
            TestMode = 13,
            DiagnoseClear = 14,
            WriteApplication = 15,
            GetEnvVar = 16,
            SetEnvVar = 17,
            Backup = 18,
            Restore = 19,
            BackupRestoreInit = 20,
            BackupInfo = 21,
            RestoreCheck = 22,
        }
    }
}
