/*
 * Builds the command menu for the current selection of scanned nodes. GetCommands works out an
 * enabled flag and a tooltip for each device action from the first selected node's attached device
 * type. It then files each command through AddToCommandGroup into Service, Web or Tools groups,
 * which are created on first use. GetStandardCommands appends a ribbon-hidden group with the
 * copy-IP and favorite commands at the end. Icons are loaded once in the constructor and reused by
 * every call, and without a service provider only the standard group is produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Applications;
using Zallevia.Scan.Properties;
using Zallevia.Scan.ServiceProviderCommands;

namespace Zallevia.Scan
{
    /// <summary>
    /// Keeps no per-selection state: every GetCommands call builds new Command objects from the
    /// list it is given, so enable flags and tooltips follow the selection passed in at that
    /// moment.
    /// </summary>
    public class CommandHandler : ICommandHandler
    {
        #region Fields

        /// <summary>
        /// May be null; GetCommands then builds no device actions and GetStandardCommands uses the
        /// untranslated English tooltips.
        /// </summary>
        private readonly IEditorServiceProvider _serviceProvider;

        /// <summary>
        /// Action icons, each passed twice to its command for both icon arguments; they are read
        /// once in the constructor and shared by every command built afterwards.
        /// </summary>
        private readonly Icon _diagnoseIcon;
        private readonly Icon _backupIcon;
        private readonly Icon _restoreIcon;
        private readonly Icon _identifyIcon;
        private readonly Icon _versionsIcon;
        private readonly Icon _bootfileIcon;
        private readonly Icon _fwDownloadIcon;
        private readonly Icon _networkIcon;
        private readonly Icon _resetIcon;
        private readonly Icon _telnetIcon;
        private readonly Icon _homepageIcon;
        private readonly Icon _jaltanixIcon;
        private readonly Icon _fmtIcon;

        /// <summary>
        /// Group icons, used only when AddToCommandGroup has to create a Service, Tools or Web
        /// group.
        /// </summary>
        private readonly Icon _serviceIcon;
        private readonly Icon _toolsIcon;
        private readonly Icon _webIcon;

        /// <summary>
        /// Forwarded only into the parameter objects of the two firmware download commands; every
        /// other command gets false.
        /// </summary>
        private bool _disableFirmwareCheckOnDownload;

        #endregion

        #region Properties

        /// <summary>
        /// Because commands are rebuilt on each GetCommands call, a change here takes effect with
        /// the next call, not on commands already handed out.
        /// </summary>
        public bool DisableFirmwareCheckOnDownload
        {
            get { return _disableFirmwareCheckOnDownload; }
            set { _disableFirmwareCheckOnDownload = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the service provider as given, null included, and reads every icon from Resources
        /// once so that each GetCommands call reuses the same Icon instances.
        /// </summary>
        public CommandHandler(IEditorServiceProvider serviceProvider, bool disableFirmwareCheckOnDownload)
        {
            _disableFirmwareCheckOnDownload = disableFirmwareCheckOnDownload;
            _serviceProvider = serviceProvider;
            _diagnoseIcon = Resources.CommandDiagnosis;
            _backupIcon = Resources.CommandBackup;
            _restoreIcon = Resources.CommandRestore;
            _identifyIcon = Resources.CommandIdentify;
            _versionsIcon = Resources.CommandVersions;
            _bootfileIcon = Resources.CommandBootfile;
            _fwDownloadIcon = Resources.CommandFWDownload;
            _networkIcon = Resources.CommandNetwork;
            _resetIcon = Resources.Reset_32x32;
            _telnetIcon = Resources.CommandTelnet;
            _homepageIcon = Resources.CommandHomepage;
            _jaltanixIcon = Resources.CommandJALTANIX;
            _fmtIcon = Resources.CommandFMT;

            _serviceIcon = Resources.CommandGroupService;
            _toolsIcon = Resources.CommandGroupTools;
            _webIcon = Resources.CommandGroupWeb;
        }

        #endregion

        /// <summary>
        /// Returns a list with one group, flagged HideOnRibbon, that holds the copy-IP command and
        /// the favorite toggle. Both are enabled whenever at least one node is selected, whatever
        /// its device type or destination id, and both receive false for the firmware check flag.
        /// With a null service provider the English tooltip text is used instead of a translation.
        /// </summary>
        private List<CommandGroup> GetStandardCommands(List<ScanInformationVar> scanInformationVars)
        {
            var commandGroups = new List<CommandGroup>();

            // Copy IP-Address
            var toolTip = _serviceProvider != null ? _serviceProvider.TransTable.Translate("Copy IP address") : "Copy IP address";
            // The same string serves as both label and tooltip; the command name is the enum
            // member name produced by ToString.
            var commandCopyIpAddress = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false), _serviceProvider,
                (ScanHandlerContainer.ServiceProviderCommand.CopyIPAddresses.ToString()), scanInformationVars.Count > 0, toolTip, toolTip);

            var cmdGrpStandard = new CommandGroup(){HideOnRibbon = true};
            commandGroups.Add(cmdGrpStandard);
            cmdGrpStandard.Commands.Add(commandCopyIpAddress);

            // Schaltet den Favoriten-Status um
            toolTip = _serviceProvider != null ? _serviceProvider.TransTable.Translate("Favorite") : "Favorite";
            var commandSetFavorite = new ToogleCommand(new CommandParameterScanInfoVariableList(scanInformationVars, false), _serviceProvider,
                                                       (ScanHandlerContainer.ServiceProviderCommand.ActionSetResetFavorite.ToString()), scanInformationVars.Count > 0,
                                                       toolTip, toolTip)
                                       {
                                           // The count test short-circuits before indexing, so an
                                           // empty selection gives an unchecked toggle; with
                                           // several nodes only the first node's IsFavorite
                                           // decides the checked state.
                                           Checked = (scanInformationVars.Count > 0 && scanInformationVars[0].IsFavorite)
                                       };
            cmdGrpStandard.Commands.Add(commandSetFavorite);

            return commandGroups;
        }

        #region Public Methods

        /// <summary>
        /// Called by the framework to retreive list of commands per selection.
        /// </summary>
        /// <param name="scanInformationVars">currently selected node infromation</param>
        /// <return>corresponding commands</return>
        public List<CommandGroup> GetCommands(List<ScanInformationVar> scanInformationVars)
        {
            // Groups are appended in first-use order, which here is Service, then Web, then Tools,
            // followed by the standard group.
            var commandGroups = new List<CommandGroup>();

            // check if all selected nodes are of the same type
            bool sameNodesSelected = true;
            // sameNodesSelected starts true, so an empty list counts as uniform. It turns false at
            // the first node whose device type object has a different runtime type from the first
            // node's, or whose destination id is not set. For example, three nodes of one type
            // where the second lacks a destination id yield false, which blocks multiple firmware
            // download.
            if (scanInformationVars.Count > 0)
            {
                // Every node's DeviceTypeAttached must be non-null here, otherwise the GetType
                // call throws a NullReferenceException.
                Type deviceType = scanInformationVars[0].DeviceTypeAttached.GetType();
                foreach (ScanInformationVar var in scanInformationVars)
                {
                    if (var.DeviceTypeAttached.GetType() != deviceType || !var.IsDestinationIdSet)
                    {
                        sameNodesSelected = false;
                        break;
                    }
                }
            }

            // Every device action translates its texts through the service provider, so without
            // one the method skips straight to the standard commands.
            if (_serviceProvider != null)
            {
                // True only for exactly one node with a destination id.
                var onSingle = scanInformationVars.Count > 0 &&
                               (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet);
                // True for two or more uniform nodes whose first device type allows multiple
                // download. Only the first node is asked, relying on sameNodesSelected to
                // guarantee that the others share its type.
                var onMultiple = scanInformationVars.Count > 0 &&
                                 sameNodesSelected &&
                                 (scanInformationVars.Count > 1 && scanInformationVars[0].DeviceTypeAttached.IsMultipleFirmwareDownloadPossible(scanInformationVars[0]));
                // IsFirmwareDownloadPossible is asked with the node, while EnableFirmwareDownload
                // is a property of the device type alone; both come from the first node.
                var fwDownloadPossible = scanInformationVars.Count > 0 && scanInformationVars[0].DeviceTypeAttached.IsFirmwareDownloadPossible(scanInformationVars[0]);
                var fwDownloadEnabled = scanInformationVars.Count > 0 && scanInformationVars[0].DeviceTypeAttached.EnableFirmwareDownload;

                // Enabled when the single or multiple case holds and download is both possible and
                // enabled. The tooltip test repeats the single/multiple and possibility checks but
                // not EnableFirmwareDownload, so a device that supports download with the flag off
                // shows the normal tooltip on a disabled command. The || and && short-circuit
                // before scanInformationVars[0] is read, so an empty list yields the not-supported
                // text without an index error. The label "Firmware" is not translated.
                var commandFwDownload = new Command(
                    new CommandParameterScanInfoVariableList(scanInformationVars, _disableFirmwareCheckOnDownload),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionFirmwareDownload.ToString()),
                    (onSingle || onMultiple) && fwDownloadPossible && fwDownloadEnabled, "Firmware", "Firmware",
                    (((scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet) ||
                      (sameNodesSelected &&
                       scanInformationVars.Count > 1 &&
                       scanInformationVars[0].DeviceTypeAttached.IsMultipleFirmwareDownloadPossible(scanInformationVars[0]))) &&
                     scanInformationVars[0].DeviceTypeAttached.IsFirmwareDownloadPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("FirmwareDownload Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _fwDownloadIcon, _fwDownloadIcon);

                // Service is the first group requested, so this call creates it and puts it first
                // in the list.
                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), commandFwDownload);

                // Single-node only. Besides possibility it needs both EnableFirmwareDownload and
                // EnableBackup, whereas the tooltip test checks possibility alone, so either flag
                // being off disables the command while keeping the normal tooltip.
                var commandFwDownloadWithBackup = new Command(
                    new CommandParameterScanInfoVariableList(scanInformationVars, _disableFirmwareCheckOnDownload), 
                    _serviceProvider,
                    (ScanHandlerContainer.ServiceProviderCommand.ActionFirmwareDownloadWithBackup.ToString()),
                    scanInformationVars.Count == 1 &&
                    scanInformationVars[0].IsDestinationIdSet &&
                    scanInformationVars[0].DeviceTypeAttached.IsFirmwareDownloadWithBackupPossible(
                        scanInformationVars[0]) &&
                    scanInformationVars[0].DeviceTypeAttached.EnableFirmwareDownload &&
                    scanInformationVars[0].DeviceTypeAttached.EnableBackup,
                    _serviceProvider.TransTable.Translate("with backup/restore"),
                    _serviceProvider.TransTable.Translate("with backup/restore"),
                    (scanInformationVars.Count == 1 &&
                     scanInformationVars[0].IsDestinationIdSet &&
                     scanInformationVars[0].DeviceTypeAttached.IsFirmwareDownloadWithBackupPossible(
                         scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("FirmwareDownloadWithBackup Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _fwDownloadIcon, _fwDownloadIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), commandFwDownloadWithBackup);

                // Enabled for one node with a destination id whose device type allows and enables
                // IP address setting. The tooltip ignores EnableIPAddressSetting and falls back to
                // the not-supported text only when the single-node or possibility test fails.
                var networkCommand = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionDeviceNetworkProperties.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIPAddressSettingPossible(scanInformationVars[0])
                    && (scanInformationVars[0].IsScanned || scanInformationVars[0].IsDestinationIdSet) && scanInformationVars[0].DeviceTypeAttached.EnableIPAddressSetting,
                    _serviceProvider.TransTable.Translate("Network"), _serviceProvider.TransTable.Translate("Network"),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIPAddressSettingPossible(scanInformationVars[0]))
                    ? ((scanInformationVars[0].IsScanned || scanInformationVars[0].IsDestinationIdSet) ? _serviceProvider.TransTable.Translate("NetworkProperties Tooltip") : _serviceProvider.TransTable.Translate("Device has not been scanned yet!"))
                    : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _networkIcon, _networkIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), networkCommand);

                // Unlike most actions, its tooltip test also includes EnableDiagnose, so a device
                // with diagnosis switched off shows the not-supported text rather than the
                // diagnosis tooltip.
                var cmdDiagnosis = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionDiagnose.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsDiagnosePossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableDiagnose,
                    _serviceProvider.TransTable.Translate("Diagnosis"), _serviceProvider.TransTable.Translate("Diagnosis"),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.EnableDiagnose && scanInformationVars[0].DeviceTypeAttached.IsDiagnosePossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("Diagnosis Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _diagnoseIcon, _diagnoseIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdDiagnosis);

                // Backup and restore use identical IsBackupPossible and EnableBackup tests, so
                // they are always enabled or disabled together.
                var cmdBackup = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionBackup.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBackupPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableBackup,
                    _serviceProvider.TransTable.Translate("Backup", string.Empty), _serviceProvider.TransTable.Translate("Backup", string.Empty),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBackupPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("Backup Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _backupIcon, _backupIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdBackup);

                // Mirrors the backup command except for its command name, label, tooltip and icon.
                var cmdRestore = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionRestore.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBackupPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableBackup,
                    _serviceProvider.TransTable.Translate("Restore", string.Empty), _serviceProvider.TransTable.Translate("Restore", string.Empty),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBackupPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("Restore Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _restoreIcon, _restoreIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdRestore);

                // Parent entry of a submenu. It carries the same ActionIdentifyDefault name and
                // enable test as its first child, and only this parent is filed into a group, with
                // its three children reachable through Children.
                var cmdIdentify = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionIdentifyDefault.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIdentificationPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableIdentification,
                    _serviceProvider.TransTable.Translate("Identify"), _serviceProvider.TransTable.Translate("Identify"),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIdentificationPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("Identify Tooltip") : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _identifyIcon, _identifyIcon);

                // The children use a constructor form without a tooltip argument and share the
                // parent's enable test, so all four identify entries are enabled or disabled
                // together.
                var cmdIdentifyDefault = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionIdentifyDefault.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIdentificationPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableIdentification,
                    _serviceProvider.TransTable.Translate("IdentifyDefault"), _serviceProvider.TransTable.Translate("IdentifyDefault"), _identifyIcon, _identifyIcon);

                // Children are added in default, on, off order, which fixes their order in
                // Children.
                cmdIdentify.Children.Add(cmdIdentifyDefault);

                var cmdIdentifyOn = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionIdentifyOn.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIdentificationPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableIdentification,
                    _serviceProvider.TransTable.Translate("IdentifyOn"), _serviceProvider.TransTable.Translate("IdentifyOn"), _identifyIcon, _identifyIcon);

                cmdIdentify.Children.Add(cmdIdentifyOn);

                var cmdIdentifyOff = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionIdentifyOff.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsIdentificationPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableIdentification,
                    _serviceProvider.TransTable.Translate("IdentifyOff"), _serviceProvider.TransTable.Translate("IdentifyOff"), _identifyIcon, _identifyIcon);

                cmdIdentify.Children.Add(cmdIdentifyOff);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdIdentify);


                // Same pattern as backup: one node with a destination id plus possibility and the
                // EnableGetVersions flag, with a tooltip that ignores the flag.
                var cmdVersions = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionVersions.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsGetVersionsPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableGetVersions,
                    _serviceProvider.TransTable.Translate("VersionInfo"), _serviceProvider.TransTable.Translate("VersionInfo"),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsGetVersionsPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("VersionInfo Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _versionsIcon, _versionsIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdVersions);

                // Enabled for one node with a destination id whose type allows and enables boot
                // project download; the tooltip ignores EnableBootProjectDownload.
                var cmdBootProject = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionBootProjectDownload.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBootProjectDownloadPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableBootProjectDownload,
                    _serviceProvider.TransTable.Translate("BootApplication", string.Empty), _serviceProvider.TransTable.Translate("BootApplication", string.Empty),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsBootProjectDownloadPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("BootApplicationDownload Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _bootfileIcon, _bootfileIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdBootProject);

                // The label "Reboot" is a fixed untranslated literal. The command is enabled for
                // one node with a destination id whose device type allows and enables reboot, and
                // the tooltip ignores EnableReboot.
                var cmdReboot = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionReboot.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && (scanInformationVars[0].DeviceTypeAttached.IsRebootPossible(scanInformationVars[0])) && (scanInformationVars[0].IsScanned || scanInformationVars[0].IsDestinationIdSet) && scanInformationVars[0].DeviceTypeAttached.EnableReboot,
                    "Reboot", "Reboot",
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && (scanInformationVars[0].DeviceTypeAttached.IsRebootPossible(scanInformationVars[0])))
                        ? (scanInformationVars[0].IsScanned || scanInformationVars[0].IsDestinationIdSet) ? _serviceProvider.TransTable.Translate("Reboot Tooltip") : _serviceProvider.TransTable.Translate("Device has not been scanned yet!")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _resetIcon, _resetIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Service), cmdReboot);

                // Telnet is filed under Web rather than Service, and its label is a fixed literal.
                var cmdTelnet = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionStartTelnetSession.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsTelnetSessionPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableTelnetSession,
                    "Telnet", "Telnet",
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsTelnetSessionPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("LaunchTelnetSession Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _telnetIcon, _telnetIcon);

                // This is the first request for Web, so the Web group is created here and placed
                // after Service.
                AddToCommandGroup(commandGroups, typeof(CommandGroup.Web), cmdTelnet);

                // Enabled for one node with a destination id whose type allows and enables home
                // page launch; the tooltip ignores EnableHomePageLaunch.
                var cmdHomepage = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionLaunchHompage.ToString()),
                    scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsHomePageLaunchPossible(scanInformationVars[0]) && scanInformationVars[0].DeviceTypeAttached.EnableHomePageLaunch,
                    _serviceProvider.TransTable.Translate("Homepage", string.Empty), _serviceProvider.TransTable.Translate("Homepage", string.Empty),
                    (scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsHomePageLaunchPossible(scanInformationVars[0]))
                        ? _serviceProvider.TransTable.Translate("Homepage Tooltip")
                        : _serviceProvider.TransTable.Translate("Feature not supported!"),
                    _homepageIcon, _homepageIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Web), cmdHomepage);

                // Needs the installed JALTANIX version to pass JALTANIX.CheckVersion, and checks
                // no Enable flag on the device type, only IsJALTANIXProgrammable. The tooltip
                // tests the version first: a failed check shows the not-installed text even when
                // the node is programmable. Otherwise it chooses between the launch tooltip and
                // not supported. GetVersion is called twice per build.
                var cmdJaltanix = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionStartJALTANIX.ToString()),
                    JALTANIX.CheckVersion(JALTANIX.GetVersion()) && scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsJALTANIXProgrammable(scanInformationVars[0]),
                    _serviceProvider.TransTable.Translate("LaunchJALTANIX"), _serviceProvider.TransTable.Translate("LaunchJALTANIX"),
                    (JALTANIX.CheckVersion(JALTANIX.GetVersion()))
                        ? ((scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsJALTANIXProgrammable(scanInformationVars[0]))
                               ? _serviceProvider.TransTable.Translate("LaunchJALTANIX Tooltip")
                               : _serviceProvider.TransTable.Translate("Feature not supported!"))
                        : _serviceProvider.TransTable.Translate("JALTANIX is not installed!"),
                    _jaltanixIcon, _jaltanixIcon);

                // Creates the Tools group, the last of the three, after Web.
                AddToCommandGroup(commandGroups, typeof(CommandGroup.Tools), cmdJaltanix);

                // Follows the JALTANIX pattern, using FMT.CheckVersion and IsFMTConfigurable and
                // its own not-installed text.
                var cmdFmt = new Command(new CommandParameterScanInfoVariableList(scanInformationVars, false),
                    _serviceProvider, (ScanHandlerContainer.ServiceProviderCommand.ActionStartFMT.ToString()),
                    FMT.CheckVersion(FMT.GetVersion()) && scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsFMTConfigurable(scanInformationVars[0]),
                    _serviceProvider.TransTable.Translate("LaunchFMT"), _serviceProvider.TransTable.Translate("LaunchFMT"),
                    (FMT.CheckVersion(FMT.GetVersion()))
                        ? ((scanInformationVars.Count == 1 && scanInformationVars[0].IsDestinationIdSet && scanInformationVars[0].DeviceTypeAttached.IsFMTConfigurable(scanInformationVars[0]))
                               ? _serviceProvider.TransTable.Translate("LaunchFMT Tooltip")
                               : _serviceProvider.TransTable.Translate("Feature not supported!"))
                        : _serviceProvider.TransTable.Translate("FMT is not installed!"),
                    _fmtIcon, _fmtIcon);

                AddToCommandGroup(commandGroups, typeof(CommandGroup.Tools), cmdFmt);
            }

            // The standard group is appended after the device groups and is built even when no
            // service provider is set.
            commandGroups.AddRange(GetStandardCommands(scanInformationVars));
            return commandGroups;
        }

        #endregion

        /// <summary>
        /// Finds the first group in the list whose runtime type equals groupType. When none exists,
        /// it creates and appends a named Service, Tools or Web group with its icon, then adds the
        /// command to it. For any other groupType no group is found or created and the command is
        /// not added. For example, two Service calls create the group once and add both commands to
        /// it.
        /// </summary>
        protected void AddToCommandGroup(List<CommandGroup> commands, System.Type groupType, Command command)
        {
            CommandGroup cmdGrpServices = null;
            foreach (CommandGroup grp in commands)
            {
                // This is an exact type comparison, so groups of a type derived from groupType do
                // not match.
                if (grp.GetType() == groupType)
                {
                    cmdGrpServices = grp;
                    break;
                }
            }

            if (cmdGrpServices == null)
            {
                // Service
                if (groupType == typeof(CommandGroup.Service))
                {
                    cmdGrpServices = new CommandGroup.Service()
                    {
                        Name = "Service",
                        Icon = _serviceIcon
                    };
                }
                // Tools
                if (groupType == typeof(CommandGroup.Tools))
                {
                    cmdGrpServices = new CommandGroup.Tools()
                    {
                        Name = "Tools",
                        Icon = _toolsIcon
                    };
                }

                // Web
                if (groupType == typeof(CommandGroup.Web))
                {
                    cmdGrpServices = new CommandGroup.Web()
                    {
                        Name = "Web",
                        Icon = _webIcon
                    };
                }

                // A new group is appended at the end, so group order in the list follows the order
                // of first requests.
                if (cmdGrpServices != null)
                    commands.Add(cmdGrpServices);
            }

            if (cmdGrpServices != null)
                cmdGrpServices.Commands.Add(command);
        }
    }
}
