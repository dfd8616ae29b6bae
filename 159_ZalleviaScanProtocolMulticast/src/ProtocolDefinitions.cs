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
            Other = 22,

            // Codes a device reports in its error record (CommandData.Error.ErrorCode): the wire values of Packet.Generic.Error.
            CommandNotSupported = (int)Packet.Generic.Error.CommandUnknown,
            CommandVersionNotSupported = (int)Packet.Generic.Error.CommandVersionNotSupported,
            CommandFailed = (int)Packet.Generic.Error.CommandFailed,
            DeviceInvalidState = (int)Packet.Generic.Error.InvalidState,
            ReceivedDataCorrupt = (int)Packet.Generic.Error.NetInformationStructureCorrupt,
            PasswordFileNotFound = (int)Packet.Generic.Error.PasswordFileNotFound,
            PasswordNotFound = (int)Packet.Generic.Error.PasswordMismatch,
            NetInformationUpdateFailed = (int)Packet.Generic.Error.UpdatingNetInformationNotPossible,
            IdentifyFailed = (int)Packet.Generic.Error.IdentifyParseError,
            NoBackupRestoreComponentsRegistered = (int)Packet.Generic.Error.BackupRestoreNoComponents,
            RequestedComponentNotFound = (int)Packet.Generic.Error.BackupRestoreComponentMismatch,
            BackupFailed = (int)Packet.Generic.Error.BackupStartTimeout,
            BackupTimeout = (int)Packet.Generic.Error.BackupStopTimeout,
            RestoreVersionMismatch = (int)Packet.Generic.Error.RestoreVersionMismatch,
            RestoreFailed = (int)Packet.Generic.Error.RestoreScriptTimeout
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

            // Other names the device types and the scan handler use for the commands above.
            Scan = UploadNetInformation,
            CommandGetEthernetInformations = UploadNetInformation,
            SET_DEVICE_PARAMETER = DownloadNetInformation,
            Reboot = ReBoot,
            CommandRestart = ReBoot,
            IDENTIFY = Identify,
            IDENTIFICATION = Identify,
            IDENTIFIED = Identify,
            Identification = Identify,
            LEDIdentification = Identify,
            SERVICEIDENTIFICATION = Identify,
            SetIdent = Identify,
            GET_VERSIONS = GetVersions,
            GETVERSIONS = GetVersions,
            CommandGetVersions = GetVersions,
            FileUpload = ReadFile,
            DIAGNOSE = DiagnoseOverview,
            DiagnosisOverview = DiagnoseOverview,
            DiagnosisDetail = DiagnoseDetail,
            LED_CONTROL = TestMode,
            COMMAND_TEST_MODE = TestMode,
            DiagnosisClear = DiagnoseClear,
            GetEnvironmentVariable = GetEnvVar,

            FirmwareUpdateV3 = 23, // wire number not given by the code
            ConfigurationDownload = 24, // wire number not given by the code
            COMMAND_APP_SPECIFIC = 25, // wire number not given by the code
            COMMAND_READ_APP_TYPE = 26, // wire number not given by the code
            GET_CHILD_DEVICES = 27, // wire number not given by the code
            IdentificationPacket = 28, // wire number not given by the code

            // Names of the older command handler (CommandLayer/CommandHandler.cs) for the commands above.
            Discovery = UploadNetInformation,
            DownloadAndStoreNetInformation = DownloadNetInformationWithReboot,
            UploadDeviceInformation = 29, // wire number not given by the code
            MakeStartupConnection = 30, // wire number not given by the code
            UndoStartupConnection = 31, // wire number not given by the code
            ReDiscover = 32, // wire number not given by the code

            // Answer commands of a device that does not support the sent command (a negative command, see
            // CommandHandlerEventArgs.CommandSucceded); numbers not given by the code.
            CommandNotSupported = -1,
            CommandNotSupportedForService = -2,
            CommandNotSupportedForAxis = -3,
        }
    }
}
