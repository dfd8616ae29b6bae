/*
 * Holds the plug-in's command names as string constants grouped by page or dialog, and each value
 * is spelled exactly like its identifier. The password algorithm sends the Password group through
 * SendCommand with CommandEventArgs.Empty, so the data those commands need travels through global
 * variables that are set before the send. The values are const, so they are compiled into every
 * caller, and changing one means rebuilding those callers.
 */
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Contains all commands of the plug-in CmmoBase.
    /// </summary>
    public class CmmoBaseCommands
    {
        #region Device Settings Page

        /// <summary>
        /// A receiver that compares strings sees only the value, so renaming an identifier alone
        /// changes nothing at run time, while editing a value breaks any sender or receiver still
        /// using the old text.
        /// </summary>
        public const string RestoreFactorySettings = "RestoreFactorySettings";
        public const string RestartController = "RestartController";
        public const string FirmwareUpdate = "FirmwareUpdate";
        public const string BackupRecovery = "BackupRecovery";
        /// <summary>
        /// This value is separate from BackupRecovery, and neither string is built from the other.
        /// </summary>
        public const string ShowBackupRecoveryDialog = "ShowBackupRecoveryDialog";
        #endregion

        #region Control Page

        /// <summary>
        /// These four jog values differ only in the direction word and the axis letter, so a
        /// one-letter slip sends a different, still valid command.
        /// </summary>
        public const string StartJogLeftX = "StartJogLeftX";
        public const string StartJogRightX = "StartJogRightX";
        public const string StartJogLeftY = "StartJogLeftY";
        public const string StartJogRightY = "StartJogRightY";
        public const string StartSingleStep = "StartSingleStep";
        public const string StartHoming = "StartHoming";
        public const string StartPositioning = "StartPositioning";
        public const string StartTestMode = "StartTestMode";
        /// <summary>
        /// This is a separate value from StartTestMode and StartPositioning, and it is not composed
        /// from them.
        /// </summary>
        public const string StartTestModePositioning = "StartTestModePositioning";

        #endregion

        #region Diagnostic Page

        public const string ReadDiagnosticMemory = "ReadDiagnosticMemory";
        public const string DeleteDiagnosticMemory = "DeleteDiagnosticMemory";
        /// <summary>
        /// This value differs from UpdateConfigurationPage and UpdateConfigurationPanel in the
        /// configuration group; each is a whole, distinct string.
        /// </summary>
        public const string UpdateConfiguration = "UpdateConfiguration";

        #endregion

        #region Data Page

        /// <summary>
        /// The data page holds the largest set of reset commands, and each one is its own string
        /// with no shared prefix handling here.
        /// </summary>
        public const string ResetPages = "ResetPages";
        public const string ResetErrorManagement = "ResetErrorManagement";
        public const string UpdateStrokeLimits = "UpdateStrokeLimits";

        public const string ResetClosedLoopSettings = "ResetClosedLoopSettings";
        public const string ResetOptimizedClosedLoopSettings = "ResetOptimizedClosedLoopSettings";
        public const string ResetConfiguration = "ResetConfiguration";
        public const string ResetApplicationData = "ResetApplicationData";
        public const string ResetFieldbus = "ResetFieldbus";
        public const string ResetAxis = "ResetAxis";
        public const string ResetSetpoints = "ResetSetpoints";
        public const string ResetAxisOptions = "ResetAxisOptions";
        public const string ResetHoming = "ResetHoming";
        public const string ResetMeasurements = "ResetMeasurements";
        public const string ResetController = "ResetController";
        /// <summary>
        /// ResetControllerExceptRecordTable, ResetRecordTable and ResetRecordTableDefaults are
        /// three independent values; nothing in this class relates them to ResetController.
        /// </summary>
        public const string ResetControllerExceptRecordTable = "ResetControllerExceptRecordTable";
        public const string ResetRecordTable = "ResetRecordTable";
        public const string ResetRecordTableDefaults = "ResetRecordTableDefaults";
        public const string ResetJogMode = "ResetJogMode";

        public const string ResetControllerMessages = "ResetControllerMessages";
        public const string ResetTraceConfiguration = "ResetTraceConfiguration";
        public const string ResetMotor = "ResetMotor";
        public const string ResetMotorData = "ResetMotorData";
        public const string ResetLimits = "ResetLimits";
        public const string ResetManualMove = "ResetManualMove";

        #endregion

        #region Configuration page
        /// <summary>
        /// UpdateConfigurationPage and UpdateConfigurationPanel differ only in the last word.
        /// </summary>
        public const string UpdateConfigurationPage = "UpdateConfigurationPage";
        public const string UpdateConfigurationPanel = "UpdateConfigurationPanel";

        /// <summary>
        /// The GotFocus values name one input field each, while TeachLostFocus stands alone without
        /// a matching GotFocus entry.
        /// </summary>
        public const string TeachLostFocus = "TeachLostFocus";
        public const string AxisZeroPointGotFocus = "AxisZeroPointGotFocus";
        public const string ProjectZeroPointGotFocus = "ProjectZeroPointGotFocus";
        public const string SoftwareLimitPositiveGotFocus = "SoftwareLimitPositiveGotFocus";
        public const string SoftwareLimitNegativeGotFocus = "SoftwareLimitNegativeGotFocus";
        #endregion

        #region Fieldbus Page

        public const string ShowIpConfiguration = "ShowIpConfiguration";
        public const string ShowFirmwareDownload = "ShowFirmwareDownload";
        public const string DownloadFirmware = "DownloadFirmware";
        /// <summary>
        /// This is a separate value from DownloadFirmware and ShowFirmwareDownload.
        /// </summary>
        public const string WizardDownloadFirmwareFinished = "WizardDownloadFirmwareFinished";
        public const string ReadCurrentNetworkSettings = "ReadCurrentNetworkSettings";
        public const string ReadExcmConfiguration = "ReadExcmConfiguration";
        public const string ReadFieldbusStatus = "ReadFieldbusStatus";
        public const string UploadIpConfiguration = "UploadIpConfiguration";
        public const string DownloadIpConfiguration = "DownloadIpConfiguration";

        #endregion

        #region Parameter Page

        public const string ReadProjectZeroPoint = "ReadProjectZeroPoint";

        /// <summary>
        /// The three optimization commands come in Upload and Download pairs for current, velocity
        /// and position control, six values in all.
        /// </summary>
        public const string UploadOptimizeCurrentControl = "UploadOptimizeCurrentControl";
        public const string DownloadOptimizeCurrentControl = "DownloadOptimizeCurrentControl";
        public const string UploadOptimizeVelocityControl = "UploadOptimizeVelocityControl";
        public const string DownloadOptimizeVelocityControl = "DownloadOptimizeVelocityControl";
        public const string UploadOptimizePositionControl = "UploadOptimizePositionControl";
        public const string DownloadOptimizePositionControl = "DownloadOptimizePositionControl";

        #endregion

        #region Custom Page

        /// <summary>
        /// The read and write values for custom parameters are independent strings, and this class
        /// does not tie a write to a preceding read.
        /// </summary>
        public const string ReadCustomParameter = "ReadCustomParameter";

        public const string WriteCustomParameter = "WriteCustomParameter";

        #endregion

        #region Configuration Wizard

        public const string ShowConfigurationWizard = "ShowConfigurationWizard";
        /// <summary>
        /// This is a second wizard entry beside ShowConfigurationWizard; the three
        /// ConfigurationStep values below name the wizard steps.
        /// </summary>
        public const string ShowCmxhConfigurationWizard = "ShowCmxhConfigurationWizard";
        public const string ConfigurationStepController = "ConfigurationStepController";
        public const string ConfigurationStepAxisMotorUnit = "ConfigurationStepAxisMotorUnit";
        public const string ConfigurationStepResult = "ConfigurationStepResult";
        public const string OpenConfigurationParameterPage = "OpenConfigurationParameterPage";

        #endregion

        #region Trace Page

        /// <summary>
        /// StartTrace and StopTrace are named as a pair, but this class does not enforce that they
        /// are sent in order.
        /// </summary>
        public const string StartTrace = "StartTrace";
        public const string StopTrace = "StopTrace";
        public const string UploadTrace = "UploadTrace";
        public const string ShowTrace = "ShowTrace";
        public const string SelectTracePage = "SelectTracePage";
        public const string SavePersistentTraceData = "SavePersistentTraceData";

	    #endregion

	    #region Shutdown Dialog

        /// <summary>
        /// The brake values are a pair of opposites, and each is a complete command on its own.
        /// </summary>
        public const string DisableBrake = "DisableBrake";

        public const string EnableBrake = "EnableBrake";
        #endregion

        #region Password
        /// <summary>
        /// IsPasswordProtected sends this and then reads Device.Status.PasswordProtected together
        /// with the connection status, so the flag it reads is expected to be up to date after this
        /// command.
        /// </summary>
        public const string CheckPasswordProtection = "CheckPasswordProtection";

        /// <summary>
        /// SetPassword sends this after storing the value in Params.Drives.Plugin.Data.TORNETORPassword.
        /// The command carries CommandEventArgs.Empty, so the password travels only through that
        /// variable.
        /// </summary>
        public const string WriteTORNETORPassword = "WriteTORNETORPassword";

        /// <summary>
        /// VerifyPassword and ClearPassword send this after setting TORNETORPassword. VerifyPassword
        /// then compares TORNETORPassword with the entered text, so its result is read back from the
        /// same variable.
        /// </summary>
        public const string CheckTORNETORPassword = "CheckTORNETORPassword";

        /// <summary>
        /// VerifyPassword, ApplyNewPassword and ChangePassword set MasterPassword, send this with
        /// CommandEventArgs.Empty, and then call IsPasswordProtected to see whether the master
        /// password took effect.
        /// </summary>
        public const string ResetTORNETORPassword = "ResetTORNETORPassword";
        #endregion

        #region Miscellaneous

        public const string SynchronizeTornetor = "SynchronizeTornetor";

        public const string UpdateProjectIdentifier = "UpdateProjectIdentifier";

        public const string DownloadHiddenParameters = "DownloadHiddenParameters";

        /// <summary>
        /// These are named as a start and end pair; nothing here checks that each start is matched
        /// by an end.
        /// </summary>
        public const string StartBlockTransfer = "StartBlockTransfer";
        public const string EndBlockTransfer = "EndBlockTransfer";

        public const string CheckPluginValidity = "CheckPluginValidity";

        /// <summary>
        /// The value repeats the identifier's spelling letter for letter, so every sender and
        /// receiver must use this same text.
        /// </summary>
        public const string UpdateTorqueFeedForeward = "UpdateTorqueFeedForeward";

        public const string UpdateErrorManagementViews = "UpdateErrorManagementViews";

        public const string UpdateFieldbusPage = "UpdateFieldbusPage";

        #endregion
    }
}
