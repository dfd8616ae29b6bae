namespace Zallevia.ToolSuite.Core.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("Zallevia.ToolSuite.Core.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Suite_Core_AppNotAddable {
            get {
                return ResourceManager.GetString("Suite_Core_AppNotAddable", resourceCulture);
            }
        }
        
        public static string Suite_Core_AppNotAddableCaption {
            get {
                return ResourceManager.GetString("Suite_Core_AppNotAddableCaption", resourceCulture);
            }
        }
        
        public static string Suite_Core_FirmwareNotAddable {
            get {
                return ResourceManager.GetString("Suite_Core_FirmwareNotAddable", resourceCulture);
            }
        }
        
        public static string Suite_Core_FirmwareNotAddableCaption {
            get {
                return ResourceManager.GetString("Suite_Core_FirmwareNotAddableCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_1UpdateAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_1UpdateAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_ActionOpeningFile {
            get {
                return ResourceManager.GetString("SuiteCore_ActionOpeningFile", resourceCulture);
            }
        }
        
        public static string SuiteCore_Activate {
            get {
                return ResourceManager.GetString("SuiteCore_Activate", resourceCulture);
            }
        }
        
        public static string SuiteCore_ActivateComponentError {
            get {
                return ResourceManager.GetString("SuiteCore_ActivateComponentError", resourceCulture);
            }
        }
        
        public static string SuiteCore_ActivateComponentTimeout {
            get {
                return ResourceManager.GetString("SuiteCore_ActivateComponentTimeout", resourceCulture);
            }
        }
        
        public static string SuiteCore_ActivateComponentUnexpectedError {
            get {
                return ResourceManager.GetString("SuiteCore_ActivateComponentUnexpectedError", resourceCulture);
            }
        }
        
        public static string SuiteCore_Active {
            get {
                return ResourceManager.GetString("SuiteCore_Active", resourceCulture);
            }
        }
        
        public static string SuiteCore_AddDevice {
            get {
                return ResourceManager.GetString("SuiteCore_AddDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_AddDevices {
            get {
                return ResourceManager.GetString("SuiteCore_AddDevices", resourceCulture);
            }
        }
        
        public static string SuiteCore_AddingConnections {
            get {
                return ResourceManager.GetString("SuiteCore_AddingConnections", resourceCulture);
            }
        }
        
        public static string SuiteCore_AddingDeviceFailedCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AddingDeviceFailedCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AddingDeviceFailedText {
            get {
                return ResourceManager.GetString("SuiteCore_AddingDeviceFailedText", resourceCulture);
            }
        }
        
        public static string SuiteCore_All {
            get {
                return ResourceManager.GetString("SuiteCore_All", resourceCulture);
            }
        }
        
        public static string SuiteCore_AllDocumentsDownloadingInProgress {
            get {
                return ResourceManager.GetString("SuiteCore_AllDocumentsDownloadingInProgress", resourceCulture);
            }
        }
        
        public static string SuiteCore_AllDocumentsHaveBeenDownloaded {
            get {
                return ResourceManager.GetString("SuiteCore_AllDocumentsHaveBeenDownloaded", resourceCulture);
            }
        }
        
        public static string SuiteCore_And {
            get {
                return ResourceManager.GetString("SuiteCore_And", resourceCulture);
            }
        }
        
        public static string SuiteCore_ApMultipleDevicesFirmwareTransferAcknowledgment {
            get {
                return ResourceManager.GetString("SuiteCore_ApMultipleDevicesFirmwareTransferAcknowledgment", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppAlreadyInstalledOnDevice {
            get {
                return ResourceManager.GetString("SuiteCore_AppAlreadyInstalledOnDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppDownload {
            get {
                return ResourceManager.GetString("SuiteCore_AppDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppDownloading {
            get {
                return ResourceManager.GetString("SuiteCore_AppDownloading", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppDownloadPending {
            get {
                return ResourceManager.GetString("SuiteCore_AppDownloadPending", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppInstall {
            get {
                return ResourceManager.GetString("SuiteCore_AppInstall", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppInstallationFailed {
            get {
                return ResourceManager.GetString("SuiteCore_AppInstallationFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppInstalling {
            get {
                return ResourceManager.GetString("SuiteCore_AppInstalling", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppNotFound {
            get {
                return ResourceManager.GetString("SuiteCore_AppNotFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppPartiallyIncompatible_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_AppPartiallyIncompatible_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppPartiallyIncompatible_Message {
            get {
                return ResourceManager.GetString("SuiteCore_AppPartiallyIncompatible_Message", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepo_AppInstallFailedText {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepo_AppInstallFailedText", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AddedAppFileSuccessfully {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AddedAppFileSuccessfully", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AddingAppCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AddingAppCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AddingAppSuccessfulCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AddingAppSuccessfulCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AppAlreadyExists {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AppAlreadyExists", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AppAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AppAlreadyExistsCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AppFileExists {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AppFileExists", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AppFileNotFound_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AppFileNotFound_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppRepository_AppFileNotFound_Message {
            get {
                return ResourceManager.GetString("SuiteCore_AppRepository_AppFileNotFound_Message", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferFailed {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferPending {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferPending", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferring {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferring", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferToDeviceCancel {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferToDeviceCancel", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferToDeviceFailed {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferToDeviceFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferToDeviceSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferToDeviceSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppTransferUnableToConnect {
            get {
                return ResourceManager.GetString("SuiteCore_AppTransferUnableToConnect", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUninstall {
            get {
                return ResourceManager.GetString("SuiteCore_AppUninstall", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUninstallCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AppUninstallCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUninstalledFailed {
            get {
                return ResourceManager.GetString("SuiteCore_AppUninstalledFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUninstalledSucceeded {
            get {
                return ResourceManager.GetString("SuiteCore_AppUninstalledSucceeded", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUpdateCaption {
            get {
                return ResourceManager.GetString("SuiteCore_AppUpdateCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_AppUpdateMessage {
            get {
                return ResourceManager.GetString("SuiteCore_AppUpdateMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_AvailabilityContactLostMessage {
            get {
                return ResourceManager.GetString("SuiteCore_AvailabilityContactLostMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_AvailabilityDocumentNameMessage {
            get {
                return ResourceManager.GetString("SuiteCore_AvailabilityDocumentNameMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_AvailabilityErrorMessage {
            get {
                return ResourceManager.GetString("SuiteCore_AvailabilityErrorMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_BootstrapperNewProject {
            get {
                return ResourceManager.GetString("SuiteCore_BootstrapperNewProject", resourceCulture);
            }
        }
        
        public static string SuiteCore_CalcToolXmlNotValid {
            get {
                return ResourceManager.GetString("SuiteCore_CalcToolXmlNotValid", resourceCulture);
            }
        }
        
        public static string SuiteCore_Cancel {
            get {
                return ResourceManager.GetString("SuiteCore_Cancel", resourceCulture);
            }
        }
        
        public static string SuiteCore_CancelConnectionBeforeAppDownload {
            get {
                return ResourceManager.GetString("SuiteCore_CancelConnectionBeforeAppDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_CancelConnectionBeforeFirmwareDownload {
            get {
                return ResourceManager.GetString("SuiteCore_CancelConnectionBeforeFirmwareDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_Canceling {
            get {
                return ResourceManager.GetString("SuiteCore_Canceling", resourceCulture);
            }
        }
        
        public static string SuiteCore_CannotCreateComponent {
            get {
                return ResourceManager.GetString("SuiteCore_CannotCreateComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_CaptionInitiatingMultipleComponents {
            get {
                return ResourceManager.GetString("SuiteCore_CaptionInitiatingMultipleComponents", resourceCulture);
            }
        }
        
        public static string SuiteCore_CaptionInitiatingNamedComponent {
            get {
                return ResourceManager.GetString("SuiteCore_CaptionInitiatingNamedComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_CaptionMissingPartnumber {
            get {
                return ResourceManager.GetString("SuiteCore_CaptionMissingPartnumber", resourceCulture);
            }
        }
        
        public static string SuiteCore_ClientTimeout {
            get {
                return ResourceManager.GetString("SuiteCore_ClientTimeout", resourceCulture);
            }
        }
        
        public static string SuiteCore_CloudMaintenanceCompletedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_CloudMaintenanceCompletedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_CloudMaintenanceCompletedMessageCaption {
            get {
                return ResourceManager.GetString("SuiteCore_CloudMaintenanceCompletedMessageCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_CloudMaintenanceMessage {
            get {
                return ResourceManager.GetString("SuiteCore_CloudMaintenanceMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_CloudMaintenanceMessageCaption {
            get {
                return ResourceManager.GetString("SuiteCore_CloudMaintenanceMessageCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_CODESYS {
            get {
                return ResourceManager.GetString("SuiteCore_CODESYS", resourceCulture);
            }
        }
        
        public static string SuiteCore_CODESYSExtensionIsInstalledButCannotBeInitialized {
            get {
                return ResourceManager.GetString("SuiteCore_CODESYSExtensionIsInstalledButCannotBeInitialized", resourceCulture);
            }
        }
        
        public static string SuiteCore_CODESYSExtensionIsNotInstalled {
            get {
                return ResourceManager.GetString("SuiteCore_CODESYSExtensionIsNotInstalled", resourceCulture);
            }
        }
        
        public static string SuiteCore_CODESYSInitializingSavingNotPossible {
            get {
                return ResourceManager.GetString("SuiteCore_CODESYSInitializingSavingNotPossible", resourceCulture);
            }
        }
        
        public static string SuiteCore_CodesysIsNotStartedAndThereforeNotAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_CodesysIsNotStartedAndThereforeNotAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_ComponentConnectionFailed {
            get {
                return ResourceManager.GetString("SuiteCore_ComponentConnectionFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_Confirm {
            get {
                return ResourceManager.GetString("SuiteCore_Confirm", resourceCulture);
            }
        }
        
        public static string SuiteCore_ConfirmationPending {
            get {
                return ResourceManager.GetString("SuiteCore_ConfirmationPending", resourceCulture);
            }
        }
        
        public static string SuiteCore_ConflictingFilesMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ConflictingFilesMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ConnectFailed {
            get {
                return ResourceManager.GetString("SuiteCore_ConnectFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_ConnectorMismatchContinue {
            get {
                return ResourceManager.GetString("SuiteCore_ConnectorMismatchContinue", resourceCulture);
            }
        }
        
        public static string SuiteCore_ConnectorNotFound {
            get {
                return ResourceManager.GetString("SuiteCore_ConnectorNotFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_CopyIPAddress {
            get {
                return ResourceManager.GetString("SuiteCore_CopyIPAddress", resourceCulture);
            }
        }
        
        public static string SuiteCore_CouldNotCreateComponent {
            get {
                return ResourceManager.GetString("SuiteCore_CouldNotCreateComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_CouldNotImportComponentFromCalcToolWebServiceMessage {
            get {
                return ResourceManager.GetString("SuiteCore_CouldNotImportComponentFromCalcToolWebServiceMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_CouldNotImportComponentXPDMessage {
            get {
                return ResourceManager.GetString("SuiteCore_CouldNotImportComponentXPDMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_Deactivate {
            get {
                return ResourceManager.GetString("SuiteCore_Deactivate", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceDescriptionMissingCaption {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceDescriptionMissingCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceDescriptionMissingMessage {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceDescriptionMissingMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceLogin {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceLogin", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceLoginMessage {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceLoginMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceName {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceName", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceNotFoundCaption {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceNotFoundCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceNotFoundInCatalog {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceNotFoundInCatalog", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceNotFoundInCatalog_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceNotFoundInCatalog_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceNotFoundText {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceNotFoundText", resourceCulture);
            }
        }
        
        public static string SuiteCore_DeviceRenamingError {
            get {
                return ResourceManager.GetString("SuiteCore_DeviceRenamingError", resourceCulture);
            }
        }
        
        public static string SuiteCore_DevicesAlreadyExistInProject {
            get {
                return ResourceManager.GetString("SuiteCore_DevicesAlreadyExistInProject", resourceCulture);
            }
        }
        
        public static string SuiteCore_DevicesImportedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_DevicesImportedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_DevicesNotInstalledDuringImport {
            get {
                return ResourceManager.GetString("SuiteCore_DevicesNotInstalledDuringImport", resourceCulture);
            }
        }
        
        public static string SuiteCore_DHCPErrorText {
            get {
                return ResourceManager.GetString("SuiteCore_DHCPErrorText", resourceCulture);
            }
        }
        
        public static string SuiteCore_DhcpUpdateFailed {
            get {
                return ResourceManager.GetString("SuiteCore_DhcpUpdateFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_DiskSpaceRequirements {
            get {
                return ResourceManager.GetString("SuiteCore_DiskSpaceRequirements", resourceCulture);
            }
        }
        
        public static string SuiteCore_DocumentCouldNotBeDownloaded {
            get {
                return ResourceManager.GetString("SuiteCore_DocumentCouldNotBeDownloaded", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadAll {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadAll", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadAndInstall {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadAndInstall", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadComplete {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadComplete", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadDoc {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadDoc", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadFailed {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadFailedCaption {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadFailedCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadFailedWithParam {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadFailedWithParam", resourceCulture);
            }
        }
        
        public static string SuiteCore_Downloading {
            get {
                return ResourceManager.GetString("SuiteCore_Downloading", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadingUpdate {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadingUpdate", resourceCulture);
            }
        }
        
        public static string SuiteCore_DownloadingUpdateProgress {
            get {
                return ResourceManager.GetString("SuiteCore_DownloadingUpdateProgress", resourceCulture);
            }
        }
        
        public static string SuiteCore_DuringInstallation {
            get {
                return ResourceManager.GetString("SuiteCore_DuringInstallation", resourceCulture);
            }
        }
        
        public static string SuiteCore_EcConnectionFailed {
            get {
                return ResourceManager.GetString("SuiteCore_EcConnectionFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_EmptyField {
            get {
                return ResourceManager.GetString("SuiteCore_EmptyField", resourceCulture);
            }
        }
        
        public static string SuiteCore_EmptyFieldCaption {
            get {
                return ResourceManager.GetString("SuiteCore_EmptyFieldCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_EnrichDataSource {
            get {
                return ResourceManager.GetString("SuiteCore_EnrichDataSource", resourceCulture);
            }
        }
        
        public static string SuiteCore_ErrorDuringComponentInitialization {
            get {
                return ResourceManager.GetString("SuiteCore_ErrorDuringComponentInitialization", resourceCulture);
            }
        }
        
        public static string SuiteCore_ErrorOccurred {
            get {
                return ResourceManager.GetString("SuiteCore_ErrorOccurred", resourceCulture);
            }
        }
        
        public static string SuiteCore_ErrorOnTopologyImport {
            get {
                return ResourceManager.GetString("SuiteCore_ErrorOnTopologyImport", resourceCulture);
            }
        }
        
        public static string SuiteCore_ErrorWhileDownloadingUpdates {
            get {
                return ResourceManager.GetString("SuiteCore_ErrorWhileDownloadingUpdates", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExceptionOccurred {
            get {
                return ResourceManager.GetString("SuiteCore_ExceptionOccurred", resourceCulture);
            }
        }
        
        public static string SuiteCore_Export_FilenameCorrection {
            get {
                return ResourceManager.GetString("SuiteCore_Export_FilenameCorrection", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportedComponent {
            get {
                return ResourceManager.GetString("SuiteCore_ExportedComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportedComponents {
            get {
                return ResourceManager.GetString("SuiteCore_ExportedComponents", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportFile {
            get {
                return ResourceManager.GetString("SuiteCore_ExportFile", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportFinished {
            get {
                return ResourceManager.GetString("SuiteCore_ExportFinished", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportFolder {
            get {
                return ResourceManager.GetString("SuiteCore_ExportFolder", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportHandlerNotFound {
            get {
                return ResourceManager.GetString("SuiteCore_ExportHandlerNotFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportMany {
            get {
                return ResourceManager.GetString("SuiteCore_ExportMany", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportSingle {
            get {
                return ResourceManager.GetString("SuiteCore_ExportSingle", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExportSkipped {
            get {
                return ResourceManager.GetString("SuiteCore_ExportSkipped", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExtensionDocumentName {
            get {
                return ResourceManager.GetString("SuiteCore_ExtensionDocumentName", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExtensionUpdateCaption {
            get {
                return ResourceManager.GetString("SuiteCore_ExtensionUpdateCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_ExtensionUpdateMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ExtensionUpdateMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_FailedToDownloadWithStatus {
            get {
                return ResourceManager.GetString("SuiteCore_FailedToDownloadWithStatus", resourceCulture);
            }
        }
        
        public static string SuiteCore_FailedToStartUpdate {
            get {
                return ResourceManager.GetString("SuiteCore_FailedToStartUpdate", resourceCulture);
            }
        }
        
        public static string SuiteCore_FASMainWindowShownInstead {
            get {
                return ResourceManager.GetString("SuiteCore_FASMainWindowShownInstead", resourceCulture);
            }
        }
        
        public static string SuiteCore_FieldbusChangeError {
            get {
                return ResourceManager.GetString("SuiteCore_FieldbusChangeError", resourceCulture);
            }
        }
        
        public static string SuiteCore_FieldbusChangeSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_FieldbusChangeSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_FieldbusType {
            get {
                return ResourceManager.GetString("SuiteCore_FieldbusType", resourceCulture);
            }
        }
        
        public static string SuiteCore_FileMismatch {
            get {
                return ResourceManager.GetString("SuiteCore_FileMismatch", resourceCulture);
            }
        }
        
        public static string SuiteCore_FinishedWithError {
            get {
                return ResourceManager.GetString("SuiteCore_FinishedWithError", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareDownload {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareDownloading {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareDownloading", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareDownloadPending {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareDownloadPending", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareInstallationFailed {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareInstallationFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareInstalling {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareInstalling", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareOngoingTransfer {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareOngoingTransfer", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwarePartiallyIncompatible_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwarePartiallyIncompatible_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwarePartiallyIncompatible_Message {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwarePartiallyIncompatible_Message", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepo_FirmwareInstallFailedText {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepo_FirmwareInstallFailedText", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_AddedFirmwareFileSuccessfully {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_AddedFirmwareFileSuccessfully", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_AddingFirmwareCaption {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_AddingFirmwareCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_AddingFirmwareSuccessfulCaption {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_AddingFirmwareSuccessfulCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_FirmwareFileExists {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_FirmwareFileExists", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_FirmwareFileNotFound_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_FirmwareFileNotFound_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareRepository_FirmwareFileNotFound_Message {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareRepository_FirmwareFileNotFound_Message", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTopologyUpdate {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTopologyUpdate", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferFailed {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferPending {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferPending", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferring {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferring", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferToDeviceCancel {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferToDeviceCancel", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferToDeviceFailed {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferToDeviceFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferToDeviceSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferToDeviceSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferToTopologySuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferToTopologySuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareTransferUnableToConnect {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareTransferUnableToConnect", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareUpdate {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareUpdate", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareUpdateCaption {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareUpdateCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirmwareUpdateMessage {
            get {
                return ResourceManager.GetString("SuiteCore_FirmwareUpdateMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_FirwmareTransferJobSchedulerMissing {
            get {
                return ResourceManager.GetString("SuiteCore_FirwmareTransferJobSchedulerMissing", resourceCulture);
            }
        }
        
        public static string SuiteCore_FreeSpaceIsRequired {
            get {
                return ResourceManager.GetString("SuiteCore_FreeSpaceIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string SuiteCore_FwReport_Unknown {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Unknown", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Address {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Address", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Conclusion
        {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Conclusion", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_CurrentV {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_CurrentV", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Date {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Date", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_DeviceInfo {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_DeviceInfo", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_DeviceType {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_DeviceType", resourceCulture);
            }
        }

        public static string SuiteCore_FwReport_Failed
        {
            get { return ResourceManager.GetString("SuiteCore_FwReport_Failed", resourceCulture); }
        }

        public static string SuiteCore_FwReport_Firmware {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Firmware", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_InfoText {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_InfoText", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_MAC {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_MAC", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_NoFirmwareFound {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_NoFirmwareFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_OverallConclusion {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_OverallConclusion", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_OverallSuccess {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_OverallSuccess", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_PartNumber {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_PartNumber", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_PreviousV {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_PreviousV", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_ProductKey {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_ProductKey", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_SerialNumber {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_SerialNumber", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_ShowReport {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_ShowReport", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Skipped {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Skipped", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_State {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_State", resourceCulture);
            }
        }

        public static string SuiteCore_FwReport_State_Error
        {
            get { return ResourceManager.GetString("SuiteCore_FwReport_State_Error", resourceCulture); }
        }

        public static string SuiteCore_FwReport_State_Finished
        {
            get { return ResourceManager.GetString("SuiteCore_FwReport_State_Finished", resourceCulture); }
        }

        public static string SuiteCore_FwReport_Success {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Success", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Title {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Title", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_TransferProtocol {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_TransferProtocol", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_Type {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_Type", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwReport_UnknownError {
            get {
                return ResourceManager.GetString("SuiteCore_FwReport_UnknownError", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwRepository_FirmwareAlreadyExists {
            get {
                return ResourceManager.GetString("SuiteCore_FwRepository_FirmwareAlreadyExists", resourceCulture);
            }
        }
        
        public static string SuiteCore_FwRepository_FirmwareAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("SuiteCore_FwRepository_FirmwareAlreadyExistsCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_GetCalcToolInvalidOID {
            get {
                return ResourceManager.GetString("SuiteCore_GetCalcToolInvalidOID", resourceCulture);
            }
        }
        
        public static string SuiteCore_GetCalcToolNoSystemFoundWithOID {
            get {
                return ResourceManager.GetString("SuiteCore_GetCalcToolNoSystemFoundWithOID", resourceCulture);
            }
        }
        
        public static string SuiteCore_GoToAvailableUpdates {
            get {
                return ResourceManager.GetString("SuiteCore_GoToAvailableUpdates", resourceCulture);
            }
        }
        
        public static string SuiteCore_HandleLicenseErrorCaption {
            get {
                return ResourceManager.GetString("SuiteCore_HandleLicenseErrorCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_HandleLicenseErrorText {
            get {
                return ResourceManager.GetString("SuiteCore_HandleLicenseErrorText", resourceCulture);
            }
        }
        
        public static string SuiteCore_HasBeenCanceled {
            get {
                return ResourceManager.GetString("SuiteCore_HasBeenCanceled", resourceCulture);
            }
        }
        
        public static string SuiteCore_HgoIdNotSupported {
            get {
                return ResourceManager.GetString("SuiteCore_HgoIdNotSupported", resourceCulture);
            }
        }
        
        public static string SuiteCore_HgoInternetNotAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_HgoInternetNotAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_HgoServiceNotAvaiable {
            get {
                return ResourceManager.GetString("SuiteCore_HgoServiceNotAvaiable", resourceCulture);
            }
        }
        
        public static string SuiteCore_HgoSystemNotfound {
            get {
                return ResourceManager.GetString("SuiteCore_HgoSystemNotfound", resourceCulture);
            }
        }
        
        public static string SuiteCore_HostNotReachable {
            get {
                return ResourceManager.GetString("SuiteCore_HostNotReachable", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportedComponentSuccessfulCaption {
            get {
                return ResourceManager.GetString("SuiteCore_ImportedComponentSuccessfulCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportedMultipleComponentsSkippedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ImportedMultipleComponentsSkippedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportedMultipleComponentsSuccessfulMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ImportedMultipleComponentsSuccessfulMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportedSingleComponentSkippedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ImportedSingleComponentSkippedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportedSingleComponentSuccessfulMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ImportedSingleComponentSuccessfulMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ImportNotPossibleToolsNotInstalled {
            get {
                return ResourceManager.GetString("SuiteCore_ImportNotPossibleToolsNotInstalled", resourceCulture);
            }
        }
        
        public static string SuiteCore_Inactive {
            get {
                return ResourceManager.GetString("SuiteCore_Inactive", resourceCulture);
            }
        }
        
        public static string SuiteCore_IncompatibleExtensionsCaption {
            get {
                return ResourceManager.GetString("SuiteCore_IncompatibleExtensionsCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_IncompatibleExtensionsMessage {
            get {
                return ResourceManager.GetString("SuiteCore_IncompatibleExtensionsMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_IncompatiblePluginsCaption {
            get {
                return ResourceManager.GetString("SuiteCore_IncompatiblePluginsCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_IncompatiblePluginsMessage {
            get {
                return ResourceManager.GetString("SuiteCore_IncompatiblePluginsMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_InitiatingComponent {
            get {
                return ResourceManager.GetString("SuiteCore_InitiatingComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_Install {
            get {
                return ResourceManager.GetString("SuiteCore_Install", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataAvailableText {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataAvailableText", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataIsPrepared {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataIsPrepared", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataIsPreparedImportAbort {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataIsPreparedImportAbort", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataIsPreparedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataIsPreparedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationDataIsPreparedRestartRequired {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationDataIsPreparedRestartRequired", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallationProblem {
            get {
                return ResourceManager.GetString("SuiteCore_InstallationProblem", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallErrorReporting {
            get {
                return ResourceManager.GetString("SuiteCore_InstallErrorReporting", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallingMissingDeviceDescriptions {
            get {
                return ResourceManager.GetString("SuiteCore_InstallingMissingDeviceDescriptions", resourceCulture);
            }
        }
        
        public static string SuiteCore_InstallTools {
            get {
                return ResourceManager.GetString("SuiteCore_InstallTools", resourceCulture);
            }
        }
        
        public static string SuiteCore_InvalidHostName {
            get {
                return ResourceManager.GetString("SuiteCore_InvalidHostName", resourceCulture);
            }
        }
        
        public static string SuiteCore_L5XExport_FilenameCorrection {
            get {
                return ResourceManager.GetString("SuiteCore_L5XExport_FilenameCorrection", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseLicenseDescription {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseLicenseDescription", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseLicenseDescriptionRemaining {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseLicenseDescriptionRemaining", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseLicenseDescriptionStatusActivated {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseLicenseDescriptionStatusActivated", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseLicenseDescriptionStatusNotActivated {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseLicenseDescriptionStatusNotActivated", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseServiceInvalidTicketId {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseServiceInvalidTicketId", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseServiceNotAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseServiceNotAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseState_Activated {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseState_Activated", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseState_Available {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseState_Available", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseState_ConfirmationNeeded {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseState_ConfirmationNeeded", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicenseState_Unknown {
            get {
                return ResourceManager.GetString("SuiteCore_LicenseState_Unknown", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingActivateQueryCaption {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingActivateQueryCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingActivateQueryText {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingActivateQueryText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingConfirmationQueryCaption {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingConfirmationQueryCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingConfirmationQueryText {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingConfirmationQueryText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingConfirmUpdateWithCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingConfirmUpdateWithCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingDeactivateQueryCaption {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingDeactivateQueryCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingDeactivateQueryText {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingDeactivateQueryText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingGetContainerFromDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingGetContainerFromDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingGetStateFromCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingGetStateFromCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingGetUpdatedContainerFromDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingGetUpdatedContainerFromDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingLoginQueryCaption {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingLoginQueryCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingLoginQueryText {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingLoginQueryText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingSendContainerToCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingSendContainerToCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingSendUpdatedContainerToCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingSendUpdatedContainerToCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingSendUpdateToDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingSendUpdateToDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedConfirmUpdateWithCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedConfirmUpdateWithCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedGetContainerFromDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedGetContainerFromDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedGetStateFromCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedGetStateFromCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedGetUpdatedContainerFromDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedGetUpdatedContainerFromDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedSendContainerToCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedSendContainerToCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedSendUpdatedContainerToCloud {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedSendUpdatedContainerToCloud", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingShortenedSendUpdateToDevice {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingShortenedSendUpdateToDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_LicensingWizardLoginQueryText {
            get {
                return ResourceManager.GetString("SuiteCore_LicensingWizardLoginQueryText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LinkToPluginProcessLostCaption {
            get {
                return ResourceManager.GetString("SuiteCore_LinkToPluginProcessLostCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_LinkToPluginProcessLostText {
            get {
                return ResourceManager.GetString("SuiteCore_LinkToPluginProcessLostText", resourceCulture);
            }
        }
        
        public static string SuiteCore_LoadingFirmwareForDeviceType {
            get {
                return ResourceManager.GetString("SuiteCore_LoadingFirmwareForDeviceType", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportedCaption {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportedCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportFailedCaption {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportFailedCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportFailedGenericMessage {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportFailedGenericMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportFailedMessage {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportFailedMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainDiagramViewModelDeviceImportFailedText {
            get {
                return ResourceManager.GetString("SuiteCore_MainDiagramViewModelDeviceImportFailedText", resourceCulture);
            }
        }
        
        public static string SuiteCore_MainWindowViewModelNoPluginInstalledForComponentMessage {
            get {
                return ResourceManager.GetString("SuiteCore_MainWindowViewModelNoPluginInstalledForComponentMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_MessageAppInstallAcknowledgement {
            get {
                return ResourceManager.GetString("SuiteCore_MessageAppInstallAcknowledgement", resourceCulture);
            }
        }
        
        public static string SuiteCore_MessageFirmwareDownloadAcknowledgement {
            get {
                return ResourceManager.GetString("SuiteCore_MessageFirmwareDownloadAcknowledgement", resourceCulture);
            }
        }
        
        public static string SuiteCore_MessageMissingPartnumber {
            get {
                return ResourceManager.GetString("SuiteCore_MessageMissingPartnumber", resourceCulture);
            }
        }
        
        public static string SuiteCore_MessageMultiAppInstallAcknowledgement {
            get {
                return ResourceManager.GetString("SuiteCore_MessageMultiAppInstallAcknowledgement", resourceCulture);
            }
        }
        
        public static string SuiteCore_MessageMultiFirmwareDownloadAcknowledgement {
            get {
                return ResourceManager.GetString("SuiteCore_MessageMultiFirmwareDownloadAcknowledgement", resourceCulture);
            }
        }
        
        public static string SuiteCore_MoreThanOneSuiteInstancesRunning {
            get {
                return ResourceManager.GetString("SuiteCore_MoreThanOneSuiteInstancesRunning", resourceCulture);
            }
        }
        
        public static string SuiteCore_MultipleFwImport {
            get {
                return ResourceManager.GetString("SuiteCore_MultipleFwImport", resourceCulture);
            }
        }
        
        public static string SuteCore_NoSuitableCodesysFound {
            get {
                return ResourceManager.GetString("SuteCore_NoSuitableCodesysFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoCodesysPluginInstalledForComponentMessage {
            get {
                return ResourceManager.GetString("SuiteCore_NoCodesysPluginInstalledForComponentMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoComponentFoundMessage {
            get {
                return ResourceManager.GetString("SuiteCore_NoComponentFoundMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoConnectionToHgoService {
            get {
                return ResourceManager.GetString("SuiteCore_NoConnectionToHgoService", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoDocumentsFound {
            get {
                return ResourceManager.GetString("SuiteCore_NoDocumentsFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoDownloadableDocs {
            get {
                return ResourceManager.GetString("SuiteCore_NoDownloadableDocs", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoFirmwareAvailable {
            get {
                return ResourceManager.GetString("SuiteCore_NoFirmwareAvailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoPlugInForComponent {
            get {
                return ResourceManager.GetString("SuiteCore_NoPlugInForComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoPlugInForComponentCaption {
            get {
                return ResourceManager.GetString("SuiteCore_NoPlugInForComponentCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoPluginInstalledForComponentCaption {
            get {
                return ResourceManager.GetString("SuiteCore_NoPluginInstalledForComponentCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_NoPlugInLinkForComponent {
            get {
                return ResourceManager.GetString("SuiteCore_NoPlugInLinkForComponent", resourceCulture);
            }
        }

        public static string SuiteCore_NoReleaseNotes
        {
            get { return ResourceManager.GetString("SuiteCore_NoReleaseNotes", resourceCulture); }
        }

        public static string SuiteCore_NotAllDocumentsCouldBeDownloaded {
            get {
                return ResourceManager.GetString("SuiteCore_NotAllDocumentsCouldBeDownloaded", resourceCulture);
            }
        }
        
        public static string SuiteCore_NotExportedComponent {
            get {
                return ResourceManager.GetString("SuiteCore_NotExportedComponent", resourceCulture);
            }
        }
        
        public static string SuiteCore_NotExportedComponents {
            get {
                return ResourceManager.GetString("SuiteCore_NotExportedComponents", resourceCulture);
            }
        }
        
        public static string SuiteCore_OnlySelected {
            get {
                return ResourceManager.GetString("SuiteCore_OnlySelected", resourceCulture);
            }
        }
        
        public static string SuiteCore_OpenFolder {
            get {
                return ResourceManager.GetString("SuiteCore_OpenFolder", resourceCulture);
            }
        }
        
        public static string SuiteCore_OutDatedFilesCaption {
            get {
                return ResourceManager.GetString("SuiteCore_OutDatedFilesCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_OutDatedFilesMessage {
            get {
                return ResourceManager.GetString("SuiteCore_OutDatedFilesMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_OverwriteExistingL5XFile {
            get {
                return ResourceManager.GetString("SuiteCore_OverwriteExistingL5XFile", resourceCulture);
            }
        }
        
        public static string SuiteCore_OverwriteExistingL5XFileCaption {
            get {
                return ResourceManager.GetString("SuiteCore_OverwriteExistingL5XFileCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_PackageCreationFailed {
            get {
                return ResourceManager.GetString("SuiteCore_PackageCreationFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_PackageCreationFailedText {
            get {
                return ResourceManager.GetString("SuiteCore_PackageCreationFailedText", resourceCulture);
            }
        }
        
        public static string SuiteCore_Pasting {
            get {
                return ResourceManager.GetString("SuiteCore_Pasting", resourceCulture);
            }
        }
        
        public static string SuiteCore_PathIsInvalidDetails {
            get {
                return ResourceManager.GetString("SuiteCore_PathIsInvalidDetails", resourceCulture);
            }
        }
        
        public static string SuiteCore_PleaseWait {
            get {
                return ResourceManager.GetString("SuiteCore_PleaseWait", resourceCulture);
            }
        }
        
        public static string SuiteCore_PlugInDocumentName {
            get {
                return ResourceManager.GetString("SuiteCore_PlugInDocumentName", resourceCulture);
            }
        }
        
        public static string SuiteCore_PlugInForComponentNotInstalledMessage {
            get {
                return ResourceManager.GetString("SuiteCore_PlugInForComponentNotInstalledMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_PluginMissing_Caption {
            get {
                return ResourceManager.GetString("SuiteCore_PluginMissing_Caption", resourceCulture);
            }
        }
        
        public static string SuiteCore_PluginMissing_Text {
            get {
                return ResourceManager.GetString("SuiteCore_PluginMissing_Text", resourceCulture);
            }
        }
        
        public static string SuiteCore_PlugInUpdateCaption {
            get {
                return ResourceManager.GetString("SuiteCore_PlugInUpdateCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_PlugInUpdateMessage {
            get {
                return ResourceManager.GetString("SuiteCore_PlugInUpdateMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_PossibleRebootUpdateSetting {
            get {
                return ResourceManager.GetString("SuiteCore_PossibleRebootUpdateSetting", resourceCulture);
            }
        }
        
        public static string SuiteCore_PreparingCODESYS {
            get {
                return ResourceManager.GetString("SuiteCore_PreparingCODESYS", resourceCulture);
            }
        }
        
        public static string SuiteCore_PreparingCodesysMessage {
            get {
                return ResourceManager.GetString("SuiteCore_PreparingCodesysMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ProductNotFound {
            get {
                return ResourceManager.GetString("SuiteCore_ProductNotFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_ProductNotFoundContinue {
            get {
                return ResourceManager.GetString("SuiteCore_ProductNotFoundContinue", resourceCulture);
            }
        }
        
        public static string SuiteCore_RemovingComponents {
            get {
                return ResourceManager.GetString("SuiteCore_RemovingComponents", resourceCulture);
            }
        }
        
        public static string SuiteCore_RemovingConnections {
            get {
                return ResourceManager.GetString("SuiteCore_RemovingConnections", resourceCulture);
            }
        }
        
        public static string SuiteCore_Replace {
            get {
                return ResourceManager.GetString("SuiteCore_Replace", resourceCulture);
            }
        }
        
        public static string SuiteCore_ReplaceDevice {
            get {
                return ResourceManager.GetString("SuiteCore_ReplaceDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_ReplaceDeviceMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ReplaceDeviceMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ReplaceDeviceWaitProgress {
            get {
                return ResourceManager.GetString("SuiteCore_ReplaceDeviceWaitProgress", resourceCulture);
            }
        }
        
        public static string SuiteCore_ReplaceMultipleDevicesMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ReplaceMultipleDevicesMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_RescanFailed {
            get {
                return ResourceManager.GetString("SuiteCore_RescanFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_RestartNow {
            get {
                return ResourceManager.GetString("SuiteCore_RestartNow", resourceCulture);
            }
        }
        
        public static string SuiteCore_RootComponentNotFound {
            get {
                return ResourceManager.GetString("SuiteCore_RootComponentNotFound", resourceCulture);
            }
        }
        
        public static string SuiteCore_RootComponentNotFoundAbort {
            get {
                return ResourceManager.GetString("SuiteCore_RootComponentNotFoundAbort", resourceCulture);
            }
        }
        
        public static string SuiteCore_RootPathDoesNotExist {
            get {
                return ResourceManager.GetString("SuiteCore_RootPathDoesNotExist", resourceCulture);
            }
        }
        
        public static string SuiteCore_SameIpAddressNotification {
            get {
                return ResourceManager.GetString("SuiteCore_SameIpAddressNotification", resourceCulture);
            }
        }
        
        public static string SuiteCore_SameIpAddressTitle {
            get {
                return ResourceManager.GetString("SuiteCore_SameIpAddressTitle", resourceCulture);
            }
        }
        
        public static string SuiteCore_SaveAs {
            get {
                return ResourceManager.GetString("SuiteCore_SaveAs", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanDeviceCouldNotBeUpdated {
            get {
                return ResourceManager.GetString("SuiteCore_ScanDeviceCouldNotBeUpdated", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanImport {
            get {
                return ResourceManager.GetString("SuiteCore_ScanImport", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanImportTopology {
            get {
                return ResourceManager.GetString("SuiteCore_ScanImportTopology", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanImportTopologyText {
            get {
                return ResourceManager.GetString("SuiteCore_ScanImportTopologyText", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanPasswordInvalid {
            get {
                return ResourceManager.GetString("SuiteCore_ScanPasswordInvalid", resourceCulture);
            }
        }
        
        public static string SuiteCore_ScanUpdatingNetworksettingsFailed {
            get {
                return ResourceManager.GetString("SuiteCore_ScanUpdatingNetworksettingsFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_SearchForDeviceDescriptions {
            get {
                return ResourceManager.GetString("SuiteCore_SearchForDeviceDescriptions", resourceCulture);
            }
        }
        
        public static string SuiteCore_SelectAppFile {
            get {
                return ResourceManager.GetString("SuiteCore_SelectAppFile", resourceCulture);
            }
        }
        
        public static string SuiteCore_SelectFirmwareFile {
            get {
                return ResourceManager.GetString("SuiteCore_SelectFirmwareFile", resourceCulture);
            }
        }
        
        public static string SuiteCore_SelectFolder {
            get {
                return ResourceManager.GetString("SuiteCore_SelectFolder", resourceCulture);
            }
        }
        
        public static string SuiteCore_ServerError {
            get {
                return ResourceManager.GetString("SuiteCore_ServerError", resourceCulture);
            }
        }
        
        public static string SuiteCore_ServerTimeout {
            get {
                return ResourceManager.GetString("SuiteCore_ServerTimeout", resourceCulture);
            }
        }
        
        public static string SuiteCore_ServerUnavailable {
            get {
                return ResourceManager.GetString("SuiteCore_ServerUnavailable", resourceCulture);
            }
        }
        
        public static string SuiteCore_Show {
            get {
                return ResourceManager.GetString("SuiteCore_Show", resourceCulture);
            }
        }
        
        public static string SuiteCore_ShowAll {
            get {
                return ResourceManager.GetString("SuiteCore_ShowAll", resourceCulture);
            }
        }
        
        public static string SuiteCore_SuccessfullyFinished {
            get {
                return ResourceManager.GetString("SuiteCore_SuccessfullyFinished", resourceCulture);
            }
        }
        
        public static string SuiteCore_SuiteRestartNeeded {
            get {
                return ResourceManager.GetString("SuiteCore_SuiteRestartNeeded", resourceCulture);
            }
        }
        
        public static string SuiteCore_SuiteUpdateCaption {
            get {
                return ResourceManager.GetString("SuiteCore_SuiteUpdateCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_SuiteUpdateDocumentVersion {
            get {
                return ResourceManager.GetString("SuiteCore_SuiteUpdateDocumentVersion", resourceCulture);
            }
        }
        
        public static string SuiteCore_SuiteUpdateMessage {
            get {
                return ResourceManager.GetString("SuiteCore_SuiteUpdateMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_TextBlockSearchForUpdates {
            get {
                return ResourceManager.GetString("SuiteCore_TextBlockSearchForUpdates", resourceCulture);
            }
        }
        
        public static string SuiteCore_TheProjectIsOpen {
            get {
                return ResourceManager.GetString("SuiteCore_TheProjectIsOpen", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleAppDownload {
            get {
                return ResourceManager.GetString("SuiteCore_TitleAppDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleDownloadFailed {
            get {
                return ResourceManager.GetString("SuiteCore_TitleDownloadFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleFirmwareDownload {
            get {
                return ResourceManager.GetString("SuiteCore_TitleFirmwareDownload", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleNetworkSettings {
            get {
                return ResourceManager.GetString("SuiteCore_TitleNetworkSettings", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleNetworkUpdateSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_TitleNetworkUpdateSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleRenamingSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_TitleRenamingSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_TitleUpdateFailed {
            get {
                return ResourceManager.GetString("SuiteCore_TitleUpdateFailed", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallErrorDownloadingMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallErrorDownloadingMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallErrorInstallingMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallErrorInstallingMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallErrorQueryMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallErrorQueryMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallInstallingMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallInstallingMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallProgressCaption {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallProgressCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallProgressCaptionPercent {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallProgressCaptionPercent", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallProgressMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallProgressMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolInstallRestartingMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolInstallRestartingMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_ToolsForImportNotInstalledMessage {
            get {
                return ResourceManager.GetString("SuiteCore_ToolsForImportNotInstalledMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnableToConnect {
            get {
                return ResourceManager.GetString("SuiteCore_UnableToConnect", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnableToIdentifyMasterDevice {
            get {
                return ResourceManager.GetString("SuiteCore_UnableToIdentifyMasterDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnableToScheduleJobCaption {
            get {
                return ResourceManager.GetString("SuiteCore_UnableToScheduleJobCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnableToShowCODESYSMainWindow {
            get {
                return ResourceManager.GetString("SuiteCore_UnableToShowCODESYSMainWindow", resourceCulture);
            }
        }
        
        public static string SuiteCore_Unknown {
            get {
                return ResourceManager.GetString("SuiteCore_Unknown", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnknownDevice {
            get {
                return ResourceManager.GetString("SuiteCore_UnknownDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_UnknownError {
            get {
                return ResourceManager.GetString("SuiteCore_UnknownError", resourceCulture);
            }
        }
        
        public static string SuiteCore_Unnamed {
            get {
                return ResourceManager.GetString("SuiteCore_Unnamed", resourceCulture);
            }
        }
        
        public static string SuiteCore_Update {
            get {
                return ResourceManager.GetString("SuiteCore_Update", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateAllPlugIns {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateAllPlugIns", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateAllPreparing {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateAllPreparing", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateDownloadCancel {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateDownloadCancel", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateManagerUnknownErrorOccurred {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateManagerUnknownErrorOccurred", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdatesAvailableCaption {
            get {
                return ResourceManager.GetString("SuiteCore_UpdatesAvailableCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdatesAvailableMessage {
            get {
                return ResourceManager.GetString("SuiteCore_UpdatesAvailableMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateScannedDevice {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateScannedDevice", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateSuccessful {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateSuccessful", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdateSuccessfulReboot {
            get {
                return ResourceManager.GetString("SuiteCore_UpdateSuccessfulReboot", resourceCulture);
            }
        }
        
        public static string SuiteCore_UpdatingFirmware {
            get {
                return ResourceManager.GetString("SuiteCore_UpdatingFirmware", resourceCulture);
            }
        }
        
        public static string SuiteCore_UserDeniedElevatedPrivilegues {
            get {
                return ResourceManager.GetString("SuiteCore_UserDeniedElevatedPrivilegues", resourceCulture);
            }
        }
        
        public static string SuiteCore_WaitingForChangesToBeApplied {
            get {
                return ResourceManager.GetString("SuiteCore_WaitingForChangesToBeApplied", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_DiagnosisApplication {
            get {
                return ResourceManager.GetString("SuiteCore_WF_DiagnosisApplication", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_DiagnosisDescription {
            get {
                return ResourceManager.GetString("SuiteCore_WF_DiagnosisDescription", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_DiagnosisErrorNumber {
            get {
                return ResourceManager.GetString("SuiteCore_WF_DiagnosisErrorNumber", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_DiagnosisType {
            get {
                return ResourceManager.GetString("SuiteCore_WF_DiagnosisType", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_DiagnosisUptime {
            get {
                return ResourceManager.GetString("SuiteCore_WF_DiagnosisUptime", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_ExportCaption {
            get {
                return ResourceManager.GetString("SuiteCore_WF_ExportCaption", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_ExportMessage {
            get {
                return ResourceManager.GetString("SuiteCore_WF_ExportMessage", resourceCulture);
            }
        }
        
        public static string SuiteCore_WF_FailedExportMessage {
            get {
                return ResourceManager.GetString("SuiteCore_WF_FailedExportMessage", resourceCulture);
            }
        }
    }
}
