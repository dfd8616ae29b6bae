/*
 * Connects the plugin to a CMXR controller and moves configuration, projects, programs and Codesys
 * data between the plugin and either the device or a local folder. GoOnline connects to the
 * address in the interface settings, reads two version files from the device, rejects incompatible
 * plugin versions, sets write access from the firmware version and fetches hardware and variant
 * data. Handlers registered in AfterOpen and removed in BeforeClose build CommunicationParameters
 * and call Download or Upload, which run the transfer in a progress dialog through the
 * configuration manager. GoOffline and the connection-lost handler set onlineStatus and the device
 * Online variable back to offline.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ControlInterface;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Core.DataManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Messaging;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// Holds the online state and the connection fields that GoOnline fills and that GoOffline, the
    /// transfer methods and the connection event handler read or clear; all device data is read and
    /// written through Params.
    /// </summary>
    public class CmxrCommManager: DrivesCommManager
    {
        /// <summary>
        /// Regex string for the firmware version to obtain the numeric part, e.g. 1.1.0c
        /// </summary>
        public const string FirmwareVersionRegexString = @"^ZALLEVIA-CMXR-C2_(?<Version>(?<MasterVersion>\d+\.\d+\.\d+)(?<Postfix>[a-z])?)$";

        #region members

        /// <summary>
        /// Three states: GoOnline holds Validating while it runs its checks, so IsOnline stays
        /// false until every check has passed and only Online counts as online.
        /// </summary>
        private OnlineStatus onlineStatus = OnlineStatus.Offline;

        #endregion

        #region messenger stuff

        private MessagingMaster messenger;

        /// <summary>
        /// ExplicitCapture keeps only the named groups. Example: the package name
        /// ZALLEVIA-CMXR-C2_1.1.0c yields Version 1.1.0c, MasterVersion 1.1.0 and Postfix c;
        /// without a trailing letter Postfix is empty, and any extra text before or after the name
        /// fails the match because of the anchors.
        /// </summary>
        private readonly Regex firmwareVersionExpression =
            new Regex(CmxrCommManager.FirmwareVersionRegexString, RegexOptions.ExplicitCapture);

        #endregion

        #region properties

        /// <summary>
        /// Looked up through VariableAccess on every access; the class keeps no reference of its
        /// own to the variable tree.
        /// </summary>
        public ICMXRC2VarsT Params
        {
            get { return VariableAccess.GetVariables(ServiceProvider); }
        }

        /// <summary>
        /// Casts the service provider's table on every access, so that table must be a
        /// CMXRC2TranslationTable or each use throws InvalidCastException.
        /// </summary>
        protected CMXRC2TranslationTable Translations
        {
            get { return (CMXRC2TranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>
        /// Set only in GoOnline once a connection exists; used by the Network endpoint of Download
        /// and Upload, by the version file reads and by the Codesys file checks.
        /// </summary>
        public ICmxrFileAccess RemoteFileAccess
        {
            get { return remoteFileAccess; }
        }

        /// <summary>
        /// Exposes the connection field, which is null before GoOnline connects and again after a
        /// connection-lost event.
        /// </summary>
        public IConnection RemoteConnection
        {
            get { return connection; }
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Unregister root-level command handlers
        /// </summary>
        protected override void BeforeClose()
        {
            // Removes the same nine command names that AfterOpen registers, before the base class
            // runs its own close logic.
            ServiceProvider.UnregCommandHandler("CmxrDownload", CommandEventHandler_Download);
            ServiceProvider.UnregCommandHandler("CmxrUpload", CommandEventHandler_Upload);
            ServiceProvider.UnregCommandHandler("DownloadToDirectory", CommandEventHandler_DownloadToDirectory);
            ServiceProvider.UnregCommandHandler("UploadFromDirectory", CommandEventHandler_UploadFromDirectory);
            ServiceProvider.UnregCommandHandler("ResetDevice", CommandEventHandler_ResetDevice);
            ServiceProvider.UnregCommandHandler("DownloadProgram", CommandEventHandler_DownloadProgram);
            ServiceProvider.UnregCommandHandler("DownloadProject", CommandEventHandler_DownloadProject);
            ServiceProvider.UnregCommandHandler("UploadProgram", CommandEventHandler_UploadProgram);
            ServiceProvider.UnregCommandHandler("UploadProject", CommandEventHandler_UploadProject);

            if (messenger != null) {
                messenger.Dispose();
                messenger = null;
            }

            base.BeforeClose();
        }

        #endregion

        #region abstract method implementation

        /// <summary>
        /// Validating and Offline both report false, so callers see the device as online only after
        /// GoOnline has finished all its checks.
        /// </summary>
        public override bool IsOnline()
        {
            return onlineStatus == OnlineStatus.Online;
        }

        protected override void StoreDataInDevice()
        {
            return;
        }

        /// <summary>
        /// Steps run in a fixed order: interface check, optional device dialog, connect, read the
        /// version files, check the plugin version, check write access and firmware, then attach
        /// the connection event and mark online. Every failure path ends with onlineStatus Offline
        /// and a false result.
        /// </summary>
        public override bool GoOnline()
        {
            if (!IsControlInterfaceAvailable()) {
                Plugin.DrivesGuiManager.ShowMessageBox(
                    Translations.CommunicationMessageControlInterfaceNotAvailable.ID,
                    Translations.MessageBoxTitleError.ID,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            // Set before the dialog, so IsOnline stays false during device selection and all later
            // checks.
            onlineStatus = OnlineStatus.Validating;

            //ask the user to select a device if invalid param is false
            if (!skipInterfaceSelectionDialog) {
                DialogResult dr = InterfaceSelectionForm.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm, ServiceProvider);
                if (dr != DialogResult.OK) {
                    Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation(Translations.OutputWindowConnectingAborted.ID));
                    onlineStatus = OnlineStatus.Offline;
                    return false;
                }
            }
            Plugin.WriteToOutputWindowSync(OutputMessageType.Info, Plugin.GetTranslation(Translations.OutputWindowsConnectingToDevice.ID));

            // When the dialog is skipped, the address already stored in the interface settings is
            // used again.
            long ip = Params.InterfaceSettings.IpAddress.Value;
            string IPString = String.Format(VariantFormat.DefaultFormat, "{0:IP}", ip);   // convert a network-format address into its IP-string

            ControlInterface.ControlInterface controlInterface = ControlInterface.ControlInterface.GetDefault();
            try {
                // Connect can return null, handled after this block, or throw a COMException,
                // handled by the first catch.
                connection = controlInterface.Connect(IPString, 2);
                if (RemoteConnection != null) {
                    // The file access is created before the version checks because
                    // UploadEssentialData reads its files through it.
                    remoteFileAccess = ControlInterfaceFileAccess.CreateInstance(RemoteConnection);
                    // Short-circuit: the plugin version check runs only when both version files
                    // were read, since it parses the strings they supply. On failure the link is
                    // closed before the event handler is attached, so nothing has to be
                    // unsubscribed.
                    if (!UploadEssentialData() || !IsPluginversionCompatible()) {
                        RemoteConnection.Disconnect();
                        connection = null;
                        onlineStatus = OnlineStatus.Offline;
                        return false;
                    }

                    // The up-to-date warning is only shown when write access was granted; a
                    // firmware below 1.1 has already produced its own warning in CheckWriteAccess.
                    if (CheckWriteAccess()) {
                        CheckForUptodateFirmware();
                    }

                    // From now on GoOnline reconnects without asking for a device, and
                    // showInterfaceText reports true.
                    skipInterfaceSelectionDialog = true;
                    ((CmxrGuiManager)Plugin.GUIManager).SetOnlineOfflineButton();
                    Plugin.WriteToOutputWindow(Plugin.GetTranslation(Translations.OutputWindowsConnectedToDevice.ID));

                    //register event handler to check the connection 
                    RemoteConnection.ConnectionEvent += ConnectionConnectionEvent;

                    // The state is set to Online before the controller data is fetched. If
                    // FetchControllerOnlineInformation throws, the catch below closes the connection again.
                    onlineStatus = OnlineStatus.Online;
                    Params.Drives.Device.Status.Online.Value = true;

                    FetchControllerOnlineInformation();

                    return true;
                }
                // Reached when Connect returned null without throwing.
                Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation(Translations.OutputWindowsNoDeviceConnected.ID));
                onlineStatus = OnlineStatus.Offline;
                return false;
            } 
            catch (COMException ce) {
                // Both COM branches below show one message and then fall through to the shared
                // failure lines at the end of the method; the specific code gets the
                // could-not-connect text, any other COM error the generic error.
                connection = null;

                // -2147014836
                if (ce.ErrorCode == unchecked((int)0x8007274C)) {
                    Plugin.DrivesGuiManager.ShowMessageBox(
                         Translations.CommunicationMessageCouldNotConnect.ID,
                         Translations.MessageBoxTitleError.ID,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                }
                else {
                    ShowControlInterfaceError();
                }
            } 
            catch {
                // Covers failures after connecting, such as in FetchControllerOnlineInformation:
                // the handler is removed and the link closed before the state is reset. Removing a
                // handler that was never attached has no effect.
                if (connection != null) {
                    connection.ConnectionEvent -= ConnectionConnectionEvent;
                    connection.Disconnect();
                    connection = null;
                }
                Params.Drives.Device.Status.Online.Value = false;
                ShowControlInterfaceError();
            }
            // Shared tail for both catch blocks: log the failure, reset to Offline and return
            // false.
            Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation(Translations.OutputWindowsNoDeviceConnected.ID));
            onlineStatus = OnlineStatus.Offline;
            return false;
        }

        /// <summary>
        /// Whether the tools communication server is registered. Where COM is missing (Mono) the control interface
        /// connects through its own socket provider.
        /// </summary>
        private static bool IsControlInterfaceAvailable()
        {
            try {
                // An unregistered ProgID makes GetTypeFromProgID return null, which counts as not
                // available.
                return Type.GetTypeFromProgID("EVVARIO.ToolsCommunicationServer") != null;
            }
            catch (NotImplementedException) {
                return true;
            }
        }

        /// <summary>
        /// Returns if the device Interface Text should show.
        /// </summary>
        /// <returns></returns>
        public bool showInterfaceText()
        {
            // GoOnline sets this flag after its first successful connection, and no method in this
            // class clears it.
            return skipInterfaceSelectionDialog;
        }

        /// <summary>
        /// Grants write access unless the device firmware main version parses and is below 1.1.
        /// Example: 1.0.9 is below 1.1, so writing is blocked with a warning; 1.1.0 passes because
        /// 1.1 has no build part and sorts below 1.1.0. A string that cannot be parsed, such as an
        /// empty one, is caught and also grants write access.
        /// </summary>
        private bool CheckWriteAccess()
        {
            try {
                Version deviceFirmwareVersion = new Version(Params.Runtime.DeviceData.FirmwareVersion.Main.Value);

                Version firmwareCompatible = new Version(1, 1);
                if (deviceFirmwareVersion < firmwareCompatible) {
                    string message = ServiceProvider.TransTable.Translate(Translations.CommunicationMessageFirmwareNotCompatible.ID, Params.Runtime.DeviceData.FirmwareVersion.Raw.Value);
                    Plugin.DrivesGuiManager.ShowMessageBox(
                         message,
                         Translations.MessageBoxTitleWarning.ID,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
                    Params.Runtime.WriteAccess.Value = false;
                    return false;
                }
            }
            catch (ArgumentException) {}
            catch (FormatException) {}

            Params.Runtime.WriteAccess.Value = true;
            return true;
        }

        /// <summary>
        /// Runs after the state is already Online; an exception from either service goes to
        /// GoOnline's general catch. The order number becomes the variant only when the node lookup
        /// and value read succeed, the value is an Int32 and it is a defined enum member; any other
        /// outcome stores Unknown, so a variant from an earlier connection is always replaced.
        /// </summary>
        private void FetchControllerOnlineInformation()
        {
            // hardware version
            SystemService systemService = SystemService.GetInstance(RemoteConnection);
            Params.Runtime.DeviceData.HardwareVersion.Value = (String)systemService.GetProperty("CpuType");
            
            // controller variant
            CMXRC2VarsT.ControllerVariantEnum variant = CMXRC2VarsT.ControllerVariantEnum.Unknown;
            BrowseService browseService = BrowseService.GetInstance(RemoteConnection);
            const String path = "CAT:System.orderNo";
            INode node;
            IAttribute attribute;
            if (!browseService.TranslateBrowsePathToNode((INode)null, path, String.Empty, out node).IsFailed) {
                if (!browseService.GetValueAttribute(node, out attribute).IsFailed && attribute.ValueType == typeof(Int32)) {
                    int orderNo = (Int32)attribute.Value;

                    if (Enum.IsDefined(typeof(CMXRC2VarsT.ControllerVariantEnum), orderNo)) {
                        variant = (CMXRC2VarsT.ControllerVariantEnum)Enum.ToObject(typeof(CMXRC2VarsT.ControllerVariantEnum), orderNo);
                    }
                }
            }
            Params.Runtime.DeviceData.ControllerVariant.Value = variant;
        }

        /// <summary>
        /// Warns when the local firmware is newer than the device's. Main versions are compared
        /// first and the postfix letter decides a tie. Examples: local 1.2.0 against device 1.1.0
        /// warns; equal mains with local b and device a warns; local without postfix against device
        /// a warns, so a build without postfix ranks above lettered ones; local a against device
        /// without postfix does not warn. Unparsable versions are caught and nothing is shown.
        /// </summary>
        private void CheckForUptodateFirmware()
        {
            try {
                Version deviceFirmwareVersion = new Version(Params.Runtime.DeviceData.FirmwareVersion.Main.Value);
                Version localFirmwareVersion = new Version(Params.Runtime.FirmwareVersionLocal.Main.Value);

                bool messageRequired = false;
                if (localFirmwareVersion > deviceFirmwareVersion) {
                    messageRequired = true;
                }
                else if (localFirmwareVersion == deviceFirmwareVersion) {
                    string deviceFirmwarePostfix = Params.Runtime.DeviceData.FirmwareVersion.Postfix.Value;
                    string localFirmwarePostfix = Params.Runtime.FirmwareVersionLocal.Postfix.Value;

                    if (localFirmwarePostfix.Length == 0 && deviceFirmwarePostfix.Length > 0) {
                        messageRequired = true;
                    }
                    else if (localFirmwarePostfix.Length > 0 && deviceFirmwarePostfix.Length > 0) {
                        // The device postfix comes from the regex, which allows a single letter,
                        // so only the first characters are compared.
                        char devicePostfix = deviceFirmwarePostfix[0];
                        char localPostfix = localFirmwarePostfix[0];

                        if (localPostfix > devicePostfix) {
                            messageRequired = true;
                        }
                    }
                }

                if (messageRequired) {
                    string message = ServiceProvider.TransTable.Translate(Translations.CommunicationMessageFirmwareOutdated.ID, Params.Runtime.FirmwareVersionLocal.Raw.Value, Params.Runtime.DeviceData.FirmwareVersion.Raw.Value);
                    Plugin.DrivesGuiManager.ShowMessageBox(
                         message,
                         Translations.MessageBoxTitleWarning.ID,
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
                }
            }
            catch (ArgumentException) { }
            catch (FormatException) { }
        }

        /// <summary>
        /// Reads two files from the device, each in its own helper and try block: the firmware
        /// package file and the plugin version limits. Any exception while reading one is swallowed
        /// and leaves its flag false. Only when both succeed is the result true; otherwise the
        /// could-not-connect message is shown and GoOnline drops the connection.
        /// </summary>
        private bool UploadEssentialData()
        {
            string minimumVersion = " - ";
            string recommendedVersion = " - ";
            bool foundWithFirmware = false;
            bool foundWithoutFirmware = false;

            using (RemoteAccessHelper helper = new RemoteAccessHelper(RemoteFileAccess)) {
                try {
                    // Any exception while downloading, parsing or looking up the PackageName entry
                    // is swallowed by the catch below, leaving foundWithFirmware false.
                    string configPath = helper.DownloadFile("versionInfo.txt");
                    IConfigurationAccess configFile = new RegexConfigurationAccess();
                    using (StreamReader reader = new StreamReader(configPath, Encoding.Default)) {
                        configFile.ReadConfiguration(reader);
                        reader.Close();
                    }

                    string packageName = configFile["Version"]["PackageName"].Value;
                    Match match = firmwareVersionExpression.Match(packageName);
                    // A package name that does not match the pattern keeps foundWithFirmware false
                    // even though the file itself was read.
                    if (match.Success) {
                        Params.Runtime.DeviceData.FirmwareVersion.Raw.Value = match.Groups["Version"].Value;
                        Params.Runtime.DeviceData.FirmwareVersion.Main.Value = match.Groups["MasterVersion"].Value;
                        Params.Runtime.DeviceData.FirmwareVersion.Postfix.Value = match.Groups["Postfix"].Value;
                        foundWithFirmware = true;
                    }
                } 
                catch {}
            }

            if (!foundWithFirmware) {
                Params.Runtime.DeviceData.FirmwareVersion.Raw.Value = " - ";
            }

            using (RemoteAccessHelper helper = new RemoteAccessHelper(RemoteFileAccess)) {
                try {
                    // This second file supplies the minimum and recommended plugin versions that
                    // IsPluginversionCompatible parses.
                    string configPath = helper.DownloadFile("versioninfo_tornetor");
                    IConfigurationAccess configFile = new RegexConfigurationAccess();

                    using (StreamReader reader = new StreamReader(configPath, Encoding.Default)) {
                        configFile.ReadConfiguration(reader);
                        reader.Close();
                    }

                    minimumVersion = configFile["Version"]["Minimum"].Value;
                    recommendedVersion = configFile["Version"]["Recommended"].Value;
                    foundWithoutFirmware = true;
                }
                catch {}
            }

            // Stored even when the file could not be read, in which case both values are the " - "
            // defaults.
            Params.Runtime.DeviceData.MinimumVersion.Value = minimumVersion;
            Params.Runtime.DeviceData.RecommendedVersion.Value = recommendedVersion;

            if (foundWithFirmware && foundWithoutFirmware) {
                return true;
            }

            Plugin.DrivesGuiManager.ShowMessageBox(
                 Translations.CommunicationMessageCouldNotConnect.ID,
                 Translations.MessageBoxTitleError.ID,
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Three outcomes: at least both the minimum and the recommended version passes silently,
        /// at least the minimum passes with a warning, below the minimum fails with an error.
        /// Example: plugin 2.0.0 with minimum 1.5.0 and recommended 2.1.0 warns and returns true;
        /// with minimum 2.1.0 it fails. An unparsable string, such as the " - " default, is
        /// reported as an unknown version and fails.
        /// </summary>
        private bool IsPluginversionCompatible()
        {
            try {
                Version pluginVersion = new Version(PluginVersion);
                Version requiredMinimum = new Version(Params.Runtime.DeviceData.MinimumVersion.Value);
                Version recommendedMinimum = new Version(Params.Runtime.DeviceData.RecommendedVersion.Value);

                if (pluginVersion >= requiredMinimum && pluginVersion >= recommendedMinimum) {
                    return true;
                }
                if (pluginVersion >= requiredMinimum) {
                    Plugin.DrivesGuiManager.ShowMessageBox(
                        Translations.MessageDialogPluginVersionNotRecommended.ID,
                        Translations.MessageDialogPluginVersionNotRecommendedTitle.ID,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return true;
                }
                // else
                Plugin.WriteToOutputWindow(OutputMessageType.Warning, Plugin.GetTranslation(Translations.OutputWindowsInvalidPluginVersion.ID));

                Plugin.DrivesGuiManager.ShowMessageBox(
                    Translations.MessageDialogPluginVersionNotCompatible.ID,
                    Translations.MessageDialogPluginVersionNotCompatibleTitle.ID,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            } 
            catch (ArgumentException) {
                ShowVersionUnknownMessage();
                return false;
            } 
            catch (FormatException) {
                ShowVersionUnknownMessage();
                return false;
            }
        }

        /// <summary>
        /// Shared by both catch blocks above; logs a warning and then shows an error box.
        /// </summary>
        private void ShowVersionUnknownMessage()
        {
            Plugin.WriteToOutputWindow(OutputMessageType.Warning, Plugin.GetTranslation(Translations.OutputWindowRemoteFirmwareVersionNotKnown.ID));
            Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.StatusMessageRemoteFirmwareVersionNotKnown.ID,
                Translations.MessageBoxTitleError.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Generic error box for connection failures that have no more specific message.
        /// </summary>
        private void ShowControlInterfaceError()
        {
            Plugin.DrivesGuiManager.ShowMessageBox(
                 Translations.CommunicationMessageConnectUnhandledError.ID,
                 Translations.MessageBoxTitleError.ID,
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
        }

        /// <summary>
        /// Acts only in the Online state; Offline or Validating returns without touching the
        /// connection. The handler is removed before Disconnect, so an event raised during the
        /// disconnect is not handled as a lost connection.
        /// </summary>
        public override void GoOffline()
        {
            if (IsOnline()) {
                RemoteConnection.ConnectionEvent -= ConnectionConnectionEvent;
                RemoteConnection.Disconnect();
                onlineStatus = OnlineStatus.Offline;
                Params.Drives.Device.Status.Online.Value = false;
                // The variant is reset so the value read from this device does not remain after
                // going offline.
                Params.Runtime.DeviceData.ControllerVariant.Value = CMXRC2VarsT.ControllerVariantEnum.Unknown;
            }
        }
        #endregion

        ///<summary>
        ///Parameter object for a transfer between the plugin and the device.
        ///</summary>
        public class CommunicationParameters
        {
            /// <summary>
            /// The names are readonly and set only through the constructors; Content alone can be
            /// changed afterwards, as the dialog handlers do.
            /// </summary>
            private readonly string projectName;
            private readonly string programName;
            internal CommunicationContent Content { get; set; }
            internal string ProjectName { get { return projectName; } }
            internal string ProgramName { get { return programName; } }

            /// <summary>
            /// Leaves Content at Nothing and both names null; the dialog handlers set Content
            /// afterwards.
            /// </summary>
            public CommunicationParameters()
            {
            }

            public CommunicationParameters(CommunicationContent content)
                : this()
            {
                Content = content;
            }

            public CommunicationParameters(CommunicationContent content, string projectName)
                : this(content)
            {
                this.projectName = projectName;
            }

            /// <summary>
            /// The constructors chain, each adding one value on top of the shorter overload.
            /// </summary>
            public CommunicationParameters(CommunicationContent content, string projectName, string programName)
                : this(content, projectName)
            {
                this.programName = programName;
            }
        }

        /// <summary>
        /// Passed as the command parameter of DownloadProgram and UploadProgram; those handlers do
        /// nothing when the parameter has another type.
        /// </summary>
        public class TransferProgramParameters
        {
            private readonly string project;
            private readonly string program;
            public string Project { get { return project; } }
            public string Program { get { return program; } }

            public TransferProgramParameters(string project, string program)
            {
                this.project = project;
                this.program = program;
            }
        }

        /// <summary>
        /// Command parameter for DownloadProject; a parameter of any other type makes the handler
        /// do nothing.
        /// </summary>
        public class DownloadProjectParameters
        {
            private readonly string project;
            public string Project { get { return project; } }

            public DownloadProjectParameters(string project)
            {
                this.project = project;
            }
        }

        #region communication_enums
        [Serializable]
        public enum OnlineStatus
        {
            Online,
            Offline,
            Validating
        }

        /// <summary>
        /// Defines the endpoint of communication, i.e. the source of a download or the destination of an upload.
        /// </summary>
        public enum CommunicationEndpoint
        {
            Directory,
            Network
        }

        /// <summary>
        /// Defines whether a communication operation is an upload from target device or a download to target device.
        /// </summary>
        public enum CommunicationDirection
        {
            Invalid,
            Upload,
            Download
        }

        /// <summary>
        /// Defines the content in the target device which is affected by the communication operation.
        /// </summary>
        [Flags]
        public enum CommunicationContent
        {
            /// <summary>
            /// Each value is a distinct power of two so they can be combined; checks use (content
            /// &amp; flag) == flag or a result above zero. Example: Configuration together with
            /// Codesys is 1 | 8 = 9.
            /// </summary>
            Nothing = 0,
            Configuration = 1,
            Projects = 2,
            DeleteProjects = 4,
            Codesys = 8,
            SingleProject = 16,
            SingleProgram = 32
        }
        #endregion

        #region manager implementation

        /// <summary>
        /// DownloadSyncRunning is set for the whole call, and the finally clears it even after the
        /// early validation return or an exception. The transfer itself is
        /// ConfigManager.WriteConfiguration run through the progress dialog with the chosen file
        /// access.
        /// </summary>
        internal void Download(CommunicationEndpoint endpoint, CommunicationParameters parameters)
        {
            try {
                Params.Runtime.DownloadSyncRunning.Value = true;

                ICmxrFileAccess fileAccess = GetFileAccessImplementation(endpoint);
                CommunicationContent content = parameters.Content;

                // Nested if without braces: validation only runs when the Configuration bit is
                // set, so downloads of other content skip it.
                if ((content & CommunicationContent.Configuration) == CommunicationContent.Configuration)
                    if (!Plugin.IsValid()) {
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageDialogValidationErrorsExit.ID,
                            Translations.MessageDialogValidationErrorTitle.ID,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                UploadDownloadProgressDialog.UploadDownloadResult result = UploadDownloadProgressDialog.Execute(new UploadDownloadProgressDialog.UploadDownloadMethod(ConfigManager.WriteConfiguration),
                                                                                                                    Plugin.DataManager,
                                                                                                                    fileAccess,
                                                                                                                    content,
                                                                                                                    parameters,
                                                                                                                    Plugin.DrivesGuiManager.FrameworkForm,
                                                                                                                    false);

                // A failure shows the translated message, followed after a blank line by the
                // exception text when one was captured.
                if (!result.Success) {
                    string message = Translations.StatusMessageDownloadFailed.TranslatedMsg;
                    if (result.Exception != null) {
                        message += Environment.NewLine + Environment.NewLine + result.Exception.Message;
                    }
                    MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
                        ServiceProvider,
                        message,
                        Translations.MessageBoxTitleError.ID,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else {
                    //check if the IP address was changed. if this is the case, a reconnect is necessary
                    if (endpoint== CommunicationEndpoint.Network && (content & CommunicationContent.Configuration) == CommunicationContent.Configuration) {
                        // After a configuration download over the network, the address used to
                        // connect is compared with both NIC addresses of the written
                        // configuration. Example: connected at one address while NIC1 and NIC2 now
                        // hold two others sets IPAddressChanged; a match on either NIC leaves the
                        // flag as it was.
                        long currentIP = Params.InterfaceSettings.IpAddress.Value;
                        long cpuIP = Params.Cmxr.Configuration.CpuParameters.NIC1.IpAddress.Value;
                        long cpuIP2 = Params.Cmxr.Configuration.CpuParameters.NIC2.IpAddress.Value;

                        if (currentIP != cpuIP && currentIP != cpuIP2) {
                            Params.Runtime.IPAddressChanged.Value = true;
                        }
                    }
                }
            }
            finally {
                Params.Runtime.DownloadSyncRunning.Value = false;
            }
        }

        /// <summary>
        /// Directory gets a new LocalFileAccess rooted at the upload/download folder on every call;
        /// Network reuses the file access created in GoOnline. Any other value throws
        /// ArgumentException.
        /// </summary>
        private ICmxrFileAccess GetFileAccessImplementation(CommunicationEndpoint endpoint)
        {
            switch (endpoint) {
                case CommunicationEndpoint.Directory:
                    return LocalFileAccess.CreateInstance(Params.Directories.UploadDownload.Value);
                case CommunicationEndpoint.Network:
                    return RemoteFileAccess;
                default:
                    throw new ArgumentException("endpoint");
            }
        }

        /// <summary>
        /// Order: validate the upload content, start a bulk init of the option cards, reveal the
        /// project panel, run ConfigManager.ReadConfiguration in the progress dialog, end the bulk
        /// init, send status commands, report a failure, then adopt the device name. The finally
        /// clears UploadSyncRunning and requests a Codesys status update on every exit, including
        /// the early return.
        /// </summary>
        internal void Upload(CommunicationEndpoint endpoint, CommunicationParameters parameters)
        {
            try {
                Params.Runtime.UploadSyncRunning.Value = true;

                ICmxrFileAccess fileAccess = GetFileAccessImplementation(endpoint);
                CommunicationContent content = parameters.Content;

                // Checked before any data is changed, so an invalid source leaves the current
                // configuration as it is.
                bool validForMerge = ConfigManager.CheckForValidUploadContent(content, parameters, ServiceProvider, fileAccess);
                if (!validForMerge) {
                    MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
                                    ServiceProvider,
                                    Translations.UploadInvalidConfigurationText.ID,
                                    Translations.UploadInvalidConfigurationTitle.ID,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                #region Try to avoid 'value changed' events per sdo, always memset entire optioncards variable per upload

                // Held in a local so the same variable object receives BeginInit, Clear and the
                // later EndInit.
                CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCardsVariable = Params.Cmxr.Configuration.OptionCards;

                if ((content & CommunicationContent.Configuration) == CommunicationContent.Configuration) {
                    // Only for configuration uploads; EndInit below uses the same test, so the two
                    // calls stay paired.
                    optionCardsVariable.GetVar().BeginInit();
                    optionCardsVariable.GetVar().Clear();
                }

                #endregion

                if ((content & CommunicationContent.Projects) == CommunicationContent.Projects) {
                    // If the codesys page is not visible (because the projects were one of the exchanged parts before) then it must be revealed now
                    // so the user has a chance to decide two things: 
                    // 1. whether the project is located at a valid index of the ProjectListService 
                    // 2. whether the DeleteProjects variable is true
                    CmxrGuiManager gui = ((CmxrGuiManager)Plugin.GUIManager);
                    gui.SelectProjectSelectionPanelIfNecessary();
                }

                UploadDownloadProgressDialog.UploadDownloadResult result = UploadDownloadProgressDialog.Execute(new UploadDownloadProgressDialog.UploadDownloadMethod(ConfigManager.ReadConfiguration),
                                                                                                                    Plugin.DataManager,
                                                                                                                    fileAccess,
                                                                                                                    content,
                                                                                                                    parameters,
                                                                                                                    Plugin.DrivesGuiManager.FrameworkForm,
                                                                                                                    true);

                #region Try to avoid 'value changed' events per sdo, always memset entire optioncards variable per upload
                if ((content & CommunicationContent.Configuration) == CommunicationContent.Configuration) {
                    optionCardsVariable.GetVar().EndInit();
                    // Sent after EndInit, once the option card data has been filled again.
                    ServiceProvider.SendCommand("UpdateSdoListCount", null);
                }
                #endregion

                // Sent whether or not the transfer succeeded.
                ServiceProvider.SendCommand("AfterUpload", null);

                if (!result.Success) {
                    string message = Translations.StatusMessageUploadFailed.TranslatedMsg;
                    if (result.Exception != null) {
                        message += Environment.NewLine + Environment.NewLine;
                        // A ConfigFileException shows the name of the failing file instead of the
                        // exception text.
                        ConfigFileException cfe = result.Exception as ConfigFileException;
                        if (cfe != null) {
                            message += Translations.StatusMessageErrorInFile.TranslatedMsg;
                            message += Environment.NewLine + cfe.ConfigFileName;
                        }
                        else {
                            message += result.Exception.Message;
                        }
                    }
                    MessageBox.Show(Plugin.DrivesGuiManager.FrameworkForm,
                        ServiceProvider,
                        message,
                        Translations.MessageBoxTitleError.ID,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // notify about projects available / unavailable
                if ((content & (CommunicationContent.Projects | CommunicationContent.SingleProject)) > 0) {
                    // Raised when either Projects or SingleProject was part of the upload, whether
                    // or not it succeeded.
                    ServiceProvider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
                }

                if ((content & CommunicationContent.SingleProgram) > 0) {
                    // Program status is reported for the project named in the parameters, with no
                    // program name.
                    CmxrGuiManager.ManageProgramParameters programParameters = new CmxrGuiManager.ManageProgramParameters(parameters.ProjectName, null);
                    ServiceProvider.SendCommand("ProgramsStatusChanged", new CommandEventArgs(programParameters));
                }

                // Adopts the uploaded device name as the plugin name when it differs and is valid
                // and unique; otherwise the user is warned and the current name stays.
                string targetDeviceName = Params.Cmxr.Configuration.CpuParameters.DeviceName.Value;
                if (targetDeviceName != Plugin.PluginName) {
                    if (Plugin.CheckPlugInNameIsValidAndUnique(targetDeviceName))
                        Plugin.PluginName = targetDeviceName;
                    else { //warn user if the plugin could not be renamed
                        string errorMessage = Plugin.GetTranslation(Translations.MessageBoxWrongDeviceName.ID);
                        // The translation is used as a format string with the rejected name as its
                        // only argument.
                        errorMessage = String.Format(CultureInfo.CurrentCulture, errorMessage, targetDeviceName);
                        Plugin.DrivesGuiManager.ShowMessageBox(errorMessage,
                                                               Translations.MessageDialogWrongDeviceNameTitle.ID,
                                                               MessageBoxButtons.OK,
                                                               MessageBoxIcon.Warning);
                    }
                }
            } 
            finally {
                Params.Runtime.UploadSyncRunning.Value = false;
                ServiceProvider.SendCommand("UpdateCodesysUpToDateStatus", null);
            }
        }
        #endregion

        /// <summary>
        /// Looks for the Codesys project on the connected device, so RemoteFileAccess must have
        /// been set by GoOnline.
        /// </summary>
        public bool IsCodesysFileAvailable()
        {
            return RemoteFileAccess.IsFileExisting("application\\control\\config\\tornetor_codesys.pro");
        }

        #region network stuff

        /// <summary>
        /// Whether the interface selection dialog is skipped when going online
        /// </summary>
        private bool skipInterfaceSelectionDialog = false;

        /// <summary>
        /// Connection to the device, null if not connected
        /// </summary>
        private IConnection connection;

        /// <summary>
        /// Created from the connection in GoOnline; used for Network transfers, the version file
        /// reads and the device-side Codesys checks.
        /// </summary>
        private ICmxrFileAccess remoteFileAccess;

        /// <summary>
        /// Connection events can arrive off the UI thread, so the handler re-invokes itself on the
        /// framework form's thread and returns, and the second call takes the normal path. On a
        /// disconnect it unsubscribes, clears the connection, shows a non-blocking message and
        /// marks the plugin offline; a connected event changes nothing.
        /// </summary>
        private void ConnectionConnectionEvent(object sender, ConnectionEventArgs e)
        {
            if (Plugin.DrivesGuiManager.FrameworkForm.InvokeRequired) {
                Plugin.DrivesGuiManager.FrameworkForm.Invoke(new ConnectionEventHandler(ConnectionConnectionEvent), new[] { sender, e });
                return;
            }

            // receive disconnect Event
            if (!e.IsConnected) {
                RemoteConnection.ConnectionEvent -= ConnectionConnectionEvent;

                connection = null;

                Plugin.DrivesGuiManager.ShowMessageBoxAsync(
                    Translations.CommunicationMessageConnectionLostMessage.ID,
                    Translations.CommunicationMessageConnectionLostTitle.ID,
                    MessageBoxIcon.Error);

                onlineStatus = OnlineStatus.Offline;
                Params.Drives.Device.Status.Online.Value = false;
            }
        }
        #endregion

        /// <summary>
        /// always returns true
        /// </summary>
        protected override bool IsValidDeviceConnected()
        {
            return true;
        }

        protected override bool IsDeviceConfigurationValid()
        {
            return true;
        }

        /// <summary>
        /// Calls the base first, then registers the nine commands that BeforeClose removes; the
        /// names and handlers must match in both lists for unregistering to take effect.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            ServiceProvider.RegCommandHandler("CmxrDownload", CommandEventHandler_Download);
            ServiceProvider.RegCommandHandler("CmxrUpload", CommandEventHandler_Upload);
            ServiceProvider.RegCommandHandler("DownloadToDirectory", CommandEventHandler_DownloadToDirectory);
            ServiceProvider.RegCommandHandler("UploadFromDirectory", CommandEventHandler_UploadFromDirectory);
            ServiceProvider.RegCommandHandler("ResetDevice", CommandEventHandler_ResetDevice);
            ServiceProvider.RegCommandHandler("DownloadProgram", CommandEventHandler_DownloadProgram);
            ServiceProvider.RegCommandHandler("DownloadProject", CommandEventHandler_DownloadProject);
            ServiceProvider.RegCommandHandler("UploadProgram", CommandEventHandler_UploadProgram);
            ServiceProvider.RegCommandHandler("UploadProject", CommandEventHandler_UploadProject);
        }

        /// <summary>
        /// Shows the transfer dialog for a network download, passing whether the local Codesys
        /// project exists. After OK, the content flags are built from
        /// Params.Runtime.CommunicationContent and the download runs.
        /// </summary>
        private void CommandEventHandler_Download(string command, CommandEventArgs e)
        {
            DialogResult result = UploadDownloadDialog.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm, 
                                                                    ServiceProvider, 
                                                                    UploadDownloadDialog.Direction.Download, 
                                                                    CommunicationEndpoint.Network, 
                                                                    IsLocalCodesysFileAvailable());
            if (DialogResult.OK == result) {
                CommunicationParameters parameters = new CommunicationParameters();
                parameters.Content = GetCommunicationContent(Params.Runtime.CommunicationContent);
                Download(CommunicationEndpoint.Network, parameters);
            }
        }

        /// <summary>
        /// For a network upload the Codesys check looks at the device, not at the local component
        /// folder.
        /// </summary>
        private void CommandEventHandler_Upload(string command, CommandEventArgs e)
        {
            bool codesysFilePresent = RemoteFileAccess.IsFileExisting("application\\control\\config\\tornetor_codesys.pro");
            DialogResult result = UploadDownloadDialog.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm,
                                                                    ServiceProvider, 
                                                                    UploadDownloadDialog.Direction.Upload, 
                                                                    CommunicationEndpoint.Network,
                                                                    codesysFilePresent);
            if (DialogResult.OK == result) {
                CommunicationParameters parameters = new CommunicationParameters();
                parameters.Content = GetCommunicationContent(Params.Runtime.CommunicationContent);
                Upload(CommunicationEndpoint.Network, parameters);
            }
        }

        /// <summary>
        /// Same as the network download, but written to the upload/download folder through
        /// LocalFileAccess.
        /// </summary>
        private void CommandEventHandler_DownloadToDirectory(string command, CommandEventArgs e)
        {
            DialogResult result = UploadDownloadDialog.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm,
                                                                    ServiceProvider, 
                                                                    UploadDownloadDialog.Direction.Download, 
                                                                    CommunicationEndpoint.Directory, 
                                                                    IsLocalCodesysFileAvailable());
            if (DialogResult.OK == result) {
                CommunicationParameters parameters = new CommunicationParameters();
                parameters.Content = GetCommunicationContent(Params.Runtime.CommunicationContent);
                Download(CommunicationEndpoint.Directory, parameters);
            }
        }

        private void CommandEventHandler_UploadFromDirectory(string command, CommandEventArgs e)
        {
            // For a folder source, the Codesys file is looked for under the same relative path as
            // on the device. A folder path with illegal characters counts as without the file.
            bool codesysFilePresent = false;
            try {
                codesysFilePresent = File.Exists(Path.Combine(Params.Directories.UploadDownload.Value, "application\\control\\config\\tornetor_codesys.pro"));
            }
            catch (ArgumentException) { }
            DialogResult result = UploadDownloadDialog.ShowDialog(Plugin.DrivesGuiManager.FrameworkForm,
                                                                    ServiceProvider,
                                                                    UploadDownloadDialog.Direction.Upload,
                                                                    CommunicationEndpoint.Directory, 
                                                                    codesysFilePresent);
            if (DialogResult.OK == result) {
                CommunicationParameters parameters = new CommunicationParameters();
                parameters.Content = GetCommunicationContent(Params.Runtime.CommunicationContent);
                Upload(CommunicationEndpoint.Directory, parameters);
            }
        }

        /// <summary>
        /// Used by both download dialogs; the file is looked for in the codesys subfolder of the
        /// component data directory.
        /// </summary>
        private bool IsLocalCodesysFileAvailable()
        {
            return File.Exists(Path.Combine(Params.Runtime.ComponentDataDirectory.Value, @"codesys\tornetor_codesys.pro"));
        }

        private void CommandEventHandler_DownloadProject(string command, CommandEventArgs e)
        {
            // A missing or wrongly typed parameter makes the command do nothing.
            CmxrCommManager.DownloadProjectParameters projectParameters = e.Parameter as CmxrCommManager.DownloadProjectParameters;
            if (projectParameters != null) {
                CommunicationParameters parameters = new CommunicationParameters(CommunicationContent.SingleProject, projectParameters.Project);
                Download(CommunicationEndpoint.Network, parameters);
            }
        }

        private void CommandEventHandler_DownloadProgram(string command, CommandEventArgs e)
        {
            CmxrCommManager.TransferProgramParameters programParameters = e.Parameter as CmxrCommManager.TransferProgramParameters;
            if (programParameters != null) {
                // Both the project and the program name are passed along with the SingleProgram
                // flag.
                CommunicationParameters parameters = new CommunicationParameters(CommunicationContent.SingleProgram, programParameters.Project, programParameters.Program);
                Download(CommunicationEndpoint.Network, parameters);
            }
        }

        private void CommandEventHandler_UploadProject(string command, CommandEventArgs e)
        {
            // Takes no command parameter; the content is SingleProject and no project name is set.
            CommunicationParameters parameters = new CommunicationParameters(CommunicationContent.SingleProject);
            Upload(CommunicationEndpoint.Network, parameters);
        }

        private void CommandEventHandler_UploadProgram(string command, CommandEventArgs e)
        {
            CmxrCommManager.TransferProgramParameters programParameters = e.Parameter as CmxrCommManager.TransferProgramParameters;
            if (programParameters != null) {
                // Only the project name is passed, not the program name; Upload then reports
                // program status for that project.
                CommunicationParameters parameters = new CommunicationParameters(CommunicationContent.SingleProgram, programParameters.Project);
                Upload(CommunicationEndpoint.Network, parameters);
            }
        }

        private void CommandEventHandler_ResetDevice(string command, CommandEventArgs e)
        {
            DialogResult dr = Plugin.DrivesGuiManager.ShowMessageBox(
                    Translations.WarningTextReset.ID,
                    Translations.WarningTitleReset.ID,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);

            // Nothing happens unless the user confirms with OK and a connection exists; any
            // exception from the stop action is swallowed.
            if (dr == DialogResult.OK && RemoteConnection != null) {
                SystemService systemService = SystemService.GetInstance(RemoteConnection);
                try {
                    systemService.ExecuteAction(ControlAction.SystemStop);
                }
                catch {}
            }
        }

        /// <summary>
        /// Builds the flag set from the four runtime booleans, one bit per true value;
        /// SingleProject and SingleProgram are never set here. Example: Configuration and Codesys
        /// true with the others false gives 1 | 8 = 9.
        /// </summary>
        public static CommunicationContent GetCommunicationContent(CMXRC2VarsT.RuntimeT.ICommunicationContentT contentDescription)
        {
            CommunicationContent result = CommunicationContent.Nothing;
            if (contentDescription.Configuration.Value) {
                result |= CommunicationContent.Configuration;
            }
            if (contentDescription.Projects.Value) {
                result |= CommunicationContent.Projects;
            }
            if (contentDescription.KeepProjects.Value) {
                result |= CommunicationContent.DeleteProjects;
            }
            if (contentDescription.Codesys.Value) {
                result |= CommunicationContent.Codesys;
            }
            return result;
        }
    }
}
