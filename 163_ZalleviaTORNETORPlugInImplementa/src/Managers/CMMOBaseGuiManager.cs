/*
 * Serves as the shared user-interface layer of the CMMO device plug-ins. It builds tree nodes and
 * menus, wires named commands and variable change events, and keeps buttons, menu items and the
 * device node's icon in step with connection, write-access and trace state. AfterOpen runs the
 * virtual setup hooks, then registers the command handlers and event subscriptions; BeforeClose
 * removes the same set, and AfterClose disposes the tree node adapters gathered by the AddTreeNode
 * helpers. State is read from the plug-in's global variables through Params, and several handlers
 * first move to the UI thread when InvokeRequired is set. The network dialog loads the device's IP
 * settings, lets the user edit them, writes them back and sends save and restart commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs.Wizard.FirmwareDownload;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.Scan;
using Zallevia.Scan.Forms;
using Zallevia.Scan.NFSNetscan;
using Zallevia.Scan.Interfaces;
using CommandEventArgs = Zallevia.EditorSDK.CommandEventArgs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>
    /// Device plug-ins derive from this class, fill the tree in SetupParameterPages and may extend
    /// the menus by overriding SetupMenuCommands or SetupOnlinePages.
    /// </summary>
    public abstract class CmmoBaseGuiManager : DrivesGuiManager
    {
        /// <summary>
        /// Set by TreeNode_AfterSelect to whatever node the device tree has selected after any
        /// adapter-wrapped node is selected.
        /// </summary>
        private DrivesTreeNode _lastSelectedNode;
        /// <summary>
        /// Filled by LoadIpConfiguration just before the network dialog opens and handed to that
        /// dialog as its starting values.
        /// </summary>
        private IpConfiguration _ipConfig;
        /// <summary>
        /// The menu command fields below are assigned while the menus are built; HandleStateOnline
        /// later switches their Enabled state and the login item's text whenever the online state
        /// changes.
        /// </summary>
        private PlugInMenuCommand _menuCommandShowIpConfig;
        private PlugInMenuCommand _menuCommandTornetorInterface;
        private PlugInMenuCommand _menuCommandLoginLogout;
        private PlugInMenuCommand _menuCommandPassword;
        private PlugInMenuCommand _menuCommandReset;
        private PlugInMenuCommand _menuCommandRestore;
        private PlugInMenuCommand _menuCommandBackupRecovery;
        private PlugInMenuCommand _menuCommandFirmwareUpdate;

        /// <summary>
        /// Runs once, before any instance is created, so every manager and anything else reading
        /// StorageManager.Storage shares the same registry-backed storage.
        /// </summary>
        static CmmoBaseGuiManager()
        {
            Zallevia.Sys.Persistance.StorageManager.Storage = new Zallevia.Sys.Persistance.StorageRegistry("ZalleviaConfigurationTool");
        }

        /// <summary>
        /// Each device plug-in supplies its own scan handler.
        /// </summary>
        protected abstract ScanHandler ScanHandler
        {
            get;
        }

        /// <summary>The plug-in's data manager (its database access beside the variables).</summary>
        protected new CmmoBaseDataManager ServiceProvider
        {
            // The cast throws InvalidCastException if the base service provider is not a
            // CmmoBaseDataManager, so the plug-in must be created with that data manager.
            get { return (CmmoBaseDataManager)base.ServiceProvider; }
        }

        /// <summary>The CMMO plug-in the manager belongs to.</summary>
        public new CmmoBasePlugIn Plugin
        {
            // Same cast rule as ServiceProvider: the owning plug-in must derive from
            // CmmoBasePlugIn.
            get { return (CmmoBasePlugIn)base.Plugin; }
        }

        /// <summary>Whether a device plug-in lets the base add its standard menu commands (a device plug-in adds its own instead).</summary>
        protected bool InsertMenuCommands { get; set; } = true;

        /// <summary>Whether a device plug-in lets the base add its developer menu commands.</summary>
        protected bool InsertDeveloperMenuCommands { get; set; } = true;

        /// <summary>The device plug-ins' menu commands that create parameter files of the EPCO, ELGR and ERMO axes.</summary>
        protected PlugInMenuCommand MenuCommandEpcoParameterFileCreation { get; set; }

        /// <summary>
        /// Like MenuCommandEpcoParameterFileCreation, set by a device plug-in; this class only
        /// stores it.
        /// </summary>
        protected PlugInMenuCommand MenuCommandElgrParameterFileCreation { get; set; }

        protected PlugInMenuCommand MenuCommandErmoParameterFileCreation { get; set; }

        /// <summary>Colours the input box of a value panel (a limit exceeded: orange; else editable or not).</summary>
        public static void ChangeTextBoxColorForControl(Control control, System.Drawing.Color color)
        {
            // Walks the control tree depth first, so text boxes nested at any depth inside panels
            // or group boxes get the colour; controls of other types keep theirs but are still
            // searched.
            foreach (Control child in control.Controls)
            {
                if (child is TextBoxBase)
                {
                    child.BackColor = color;
                }
                ChangeTextBoxColorForControl(child, color);
            }
        }

        /// <summary>
        /// Typed view of the global variables; every Params path in this class goes through this
        /// cast.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Typed view of the translation table, used for menu texts such as the login and logout
        /// labels.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>
        /// Set by a device plug-in when it adds its trace page; while it stays null,
        /// SelectTracePage does nothing.
        /// </summary>
        protected DrivesTreeNode TracePageNode
        {
            get;
            set;
        }

        /// <summary>
        /// Parameter pages must exist before base.AfterOpen runs, and menus are built after it.
        /// </summary>
        protected override void AfterOpen()
        {
            SetupParameterPages();

            base.AfterOpen();

            //Last because they might override SetupParameterPages (e.g. CMAX to change DeviceID)
            SetupMenuCommands();

            //Register Commands
            ServiceProvider.RegCommandHandler("TraceCommand", TraceCommand);
            // Each handler is registered under a command name, so SendCommand calls with the same
            // string elsewhere reach these methods; BeforeClose must unregister every name added
            // here.
            ServiceProvider.RegCommandHandler("ShowIpConfiguration", ShowIpConfigurationCommand);
            ServiceProvider.RegCommandHandler("ShowFirmwareDownload", ShowFirmwareDownloadCommand);
            ServiceProvider.RegCommandHandler(CmmoBaseCommands.ShowBackupRecoveryDialog, ShowBackupRecoveryDialogCommand);
            ServiceProvider.RegCommandHandler("ShowMeasurementsDialog", ShowMeasurementsDialogCommand);
            ServiceProvider.RegCommandHandler("SelectTracePage", SelectTracePage);
            // The trace button is shown only in developer mode; UpdateButtonTraceEnabled repeats
            // this check whenever the trace configuration changes.
            if (Params.CmmoBase.Data.DevelopersMode.Value)
                MainControlPanel.CommandUserControl.TraceButtonVisible = true;
            else
                MainControlPanel.CommandUserControl.TraceButtonVisible = false;
            // Sync and stop buttons are always visible; whether they can be pressed is decided by
            // UpdateCommandButtons.
            MainControlPanel.CommandUserControl.SyncButtonVisible = true;
            MainControlPanel.CommandUserControl.StopButtonVisible = true;
            // Register event handler for state variables.
            Params.Drives.Device.Status.Online.ValueChanged += StateOnline_Changed;
            // Write access and connection status both lead to OnStatusOnlineChanged, so the
            // command buttons follow either change.
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged += WriteAccess_Changed;
            Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged += ConnectionStatus_ValueChanged;
            Params.CmmoBase.Runtime.TraceState.ValueChanged += TraceState_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceActive.ValueChanged += TraceActive_ValueChanged;
            // The GetVar() subscriptions watch the whole trace configuration and the validity of
            // the trigger and settings groups, all of which feed the trace button's enabled state.
            Params.CmmoBase.Data.Trace.Configuration.GetVar().ValueChanged += TraceConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.GetVar().ValidChanged += Trigger_ValidChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.GetVar().ValidChanged += TraceSettings_ValidChanged;

            // The change events only fire on later changes, so the trace button is brought up to
            // date once here for the values already present.
            UpdateButtonTraceIcon();
            UpdateButtonTraceEnabled();
        }

        /// <summary>
        /// Mirrors AfterOpen: each command name and event handler added there is removed here
        /// before the base class closes, so no handler outlives the manager.
        /// </summary>
        protected override void BeforeClose()
        {
            // Unregister event handler for state variables.
          	ServiceProvider.UnregCommandHandler("TraceCommand", TraceCommand);
            // The same name and delegate pair used at registration must be passed so the right
            // handler is removed.
            ServiceProvider.UnregCommandHandler("ShowIpConfiguration", ShowIpConfigurationCommand);
            ServiceProvider.UnregCommandHandler("ShowFirmwareDownload", ShowFirmwareDownloadCommand);
            ServiceProvider.UnregCommandHandler(CmmoBaseCommands.ShowBackupRecoveryDialog, ShowBackupRecoveryDialogCommand);
            ServiceProvider.UnregCommandHandler("ShowMeasurementsDialog", ShowMeasurementsDialogCommand);
            ServiceProvider.UnregCommandHandler("SelectTracePage", SelectTracePage);
            // Without these removals the global variables would keep referencing this manager and
            // call into it after close.
            Params.Drives.Device.Status.Online.ValueChanged -= StateOnline_Changed;
            Params.Drives.Plugin.Status.WriteAccess.ValueChanged -= WriteAccess_Changed;
            Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.ValueChanged -= ConnectionStatus_ValueChanged;
            Params.CmmoBase.Runtime.TraceState.ValueChanged -= TraceState_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceActive.ValueChanged -= TraceActive_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.GetVar().ValueChanged -= TraceConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.GetVar().ValidChanged -= Trigger_ValidChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.GetVar().ValidChanged -= TraceSettings_ValidChanged;

            // The base class closes after the handlers are gone, so none of them run against a
            // closing base.
            base.BeforeClose();
        }

        /// <summary>
        /// Disposes every adapter made by AddTreeNode or AddErrorMarkedTreeNode, then empties the
        /// list so a later open starts with no stale adapters.
        /// </summary>
        protected override void AfterClose()
        {
            foreach (TreeNodeAdapter treeNodeAdapter in _treeNodeAdapters)
            {
                treeNodeAdapter.Dispose();
            }
            _treeNodeAdapters.Clear();

            base.AfterClose();
        }

        /// <summary>
        /// Hides the base AddTreeNode so each node built through this class is wrapped in an
        /// adapter that reports selection to TreeNode_AfterSelect; the adapter is kept until
        /// AfterClose disposes it.
        /// </summary>
        protected DrivesTreeNode AddTreeNode(DrivesTreeNode parent, string name, string image, Type pageType)
        {
            DrivesTreeNode freshNode = base.AddTreeNode(parent, name, image, pageType);
            TreeNodeAdapter treeNodeAdapter = new TreeNodeAdapter(freshNode, TreeNode_AfterSelect);
            _treeNodeAdapters.Add(treeNodeAdapter);

            return freshNode;
        }

        /// <summary>
        /// Like AddTreeNode, but the adapter also receives the plug-in, the page's variables and
        /// both the normal and the error image.
        /// </summary>
        protected DrivesTreeNode AddErrorMarkedTreeNode(DrivesTreeNode parent, string name, string image, string errorImage, List<Variable> pageParameters, Type pageType)
        {
            DrivesTreeNode freshNode = base.AddTreeNode(parent, name, image, pageType);
            TreeNodeAdapter treeNodeAdapter = new TreeNodeAdapter(freshNode, base.Plugin, pageParameters, image, errorImage, TreeNode_AfterSelect);
            _treeNodeAdapters.Add(treeNodeAdapter);

            return freshNode;
        }

        protected override void OnStatusOnlineChanged()
        {
            // Any connection status whose underlying value is not zero counts as online for the
            // base class, whereas UpdateCommandButtons and SetTextOnlineOfflineButton accept only
            // Active.
            base.OnStatusOnlineChanged((uint) Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value != (uint) 0);

            UpdateCommandButtons();
        }

        public void UpdateCommandButtons()
        {
            // Called from variable events that may come from other threads; off the UI thread the
            // call is queued on the form's thread and this pass returns at once.
            if(FrameworkForm.InvokeRequired)
            {
                FrameworkForm.BeginInvoke(new MethodInvoker(UpdateCommandButtons));
                return;
            }

            // All six command buttons follow the same rule: enabled only with write access and an
            // Active connection, so a Passive connection or read-only access disables them all.
            bool online = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
            bool writeAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
            MainControlPanel.CommandUserControl.DownloadButtonEnabled = writeAccess && online;
            MainControlPanel.CommandUserControl.SyncButtonEnabled = writeAccess && online;
            MainControlPanel.CommandUserControl.StoreButtonEnabled = writeAccess && online;
            MainControlPanel.CommandUserControl.StoreEncoderButtonEnabled = writeAccess && online;
            MainControlPanel.CommandUserControl.RestoreButtonEnabled = writeAccess && online;
            MainControlPanel.CommandUserControl.StopButtonEnabled = writeAccess && online;
        }

        /// <summary>
        /// Tells the base class to show the interface-settings control beside the online/offline
        /// button.
        /// </summary>
        protected override bool ShowTornetorInterfaceNextToOnlineOfflineButton
        {
            get
            {
                return true;
            }
        }

        protected override void SetTextOnlineOfflineButton()
        {
            // True only for an active connection, so a passive connection gets the same button
            // text as offline.
            bool online = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
            SetTextOnlineOfflineButton(online);
        }

        /// <summary>
        /// Shows the communication settings dialog with the Ethernet settings control as its only
        /// page and, on OK, stores the chosen IP and port as the plug-in's active connection.
        /// </summary>
        protected override void OnShowCommunicationSettings()
        {
            try
            {
                // Set before the settings control is created so the control offers port changes.
                DrivesConstants.Params.Drives.Plugin.Configuration.EthernetPortChangeSupported.SetValue(ServiceProvider, true);

                EthernetInterfaceSettingsControl ethernetSettingsControl = CreateEthernetSettingsControl();
                ethernetSettingsControl.ScanSupported = true;
                ICommunicationSettingsControl[] communicationSettingsControlList = new ICommunicationSettingsControl[] { ethernetSettingsControl };

                using (ComPortSelectionDialog dialog = new ComPortSelectionDialog())
                {
                    dialog.HelpInfo.HelpFile = "TORNETORInterfaceSettings";
                    dialog.ServiceProvider = ServiceProvider;
                    dialog.SettingsControls = communicationSettingsControlList;

                    DialogResult dialogResult = dialog.ShowDialog(FrameworkForm);
                    if (dialogResult == DialogResult.OK)
                    {
                        // Only an Ethernet settings control leads to changes; any other active
                        // control leaves the settings untouched.
                        if (dialog.ActiveSettingsControl.GetType() == typeof(EthernetInterfaceSettingsControl))
                        {
                            EthernetInterfaceSettingsControl ipSettings = (EthernetInterfaceSettingsControl)dialog.ActiveSettingsControl;
                            DrivesConstants.Params.Drives.Plugin.Configuration.ActiveComport.SetValue(ServiceProvider, "ETH");
                            // HostToNetworkOrder on a 64-bit value reverses all eight bytes on a
                            // little-endian host; shifting right by 32 keeps the reversed lower
                            // four bytes, which is the byte order the IPAddress constructor
                            // expects, so the text shows the octets in their usual order.
                            uint ip = (uint)(IPAddress.HostToNetworkOrder(ipSettings.IPVariable.Value) >> 32);
                            DrivesConstants.Params.Drives.Plugin.Configuration.ActiveComportDescription.SetValue(ServiceProvider, string.Format(CultureInfo.InvariantCulture,
                                                                                                                                                 "Ethernet ({0} : {1})",
                                                                                                                                                 new IPAddress(ip),
                                                                                                                                                 ipSettings.PortVariable.Value));

                            // The raw IP and port values go to the communication manager's
                            // settings variables, named from its settings variable name plus ".IP"
                            // and ".Port".
                            ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".IP"].Value = ipSettings.IPVariable.Value;
                            ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".Port"].Value = ipSettings.PortVariable.Value;
                        }
                    }
                }

            }
            catch (NoComInterfaceException)
            {
                // Reported twice, as a message box for the user and as an error line in the output
                // window; nothing else changes.
                Plugin.DrivesGuiManager.ShowMessageBox("MessageDialog.NoInterfacesAvailable", "MessageDialog.CommunicationError", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("MessageDialog.NoInterfacesAvailable"));
                return;
            }
        }

        /// <summary>
        /// Opens the network scan dialog for a single device type and, when the user confirms
        /// exactly one found device, passes its address back through the event arguments.
        /// </summary>
        protected override void OnScanEthernet(IWin32Window sender, EthernetInterfaceSettingsControl.ScanEthernetEventArgs e)
        {
            ScanHandlerContainer container = new ScanHandlerContainer();

            // A fresh ScanHandler is built here and filtered to the one device type before it is
            // handed to the container.
            ScanHandler scanner = new ScanHandler();

            //Only search NFS devices!
            IDeviceType deviceType = scanner.DeviceTypeFactory.GetDeviceType(typeof(Zallevia.Scan.NFSNetscan.Devices.DeviceCMXH));
            List<IDeviceType> deviceTypes = new List<IDeviceType>(new IDeviceType[] { deviceType });
            scanner.DeviceTypeFilter = new DeviceTypeListFilter(deviceTypes);

            container.AddControl(scanner);

            //Scan functionality initialisation
            if (!(SystemInstances.Dispatcher is FormsDispatcher))
                SystemInstances.Dispatcher = new FormsDispatcher();

            if (SystemInstances.Clipboard == null)
                SystemInstances.Clipboard = new FormsClipboard();

            if (SystemInstances.ViewFactory == null)
                SystemInstances.ViewFactory = new Zallevia.Scan.ModelView.GenericViewFactory(Assembly.GetAssembly(typeof(Zallevia.Scan.Forms.View.ViewBase)));

            // The dialog's language comes from the System.CurrentLanguageIndex variable.
            using (ScanDialog dialog = new ScanDialog(container, deviceType, true, false, ((Zallevia.EditorSDK.Data.VariableCollection)Params.GetVariables())["System.CurrentLanguageIndex"].Value.IntValue, ServiceProvider))
            {
                dialog.DisableFirmwareCheckOnDownload = true;
                dialog.ShowToolTips = false;
                DialogResult dialogResult = dialog.ShowDialog(sender);
                if (DialogResult.OK == dialogResult)
                {
                    // With no selection or with more than one selected device, e.IpAddress is left
                    // as it was.
                    if ((dialog.SelectionVar != null) && (dialog.SelectionVar.Members.Count == 1))
                    {
                        // The address bytes are copied into a new IPAddress rather than passing on
                        // the scan result's object.
                        e.IpAddress = new IPAddress(((ScanInformationVar)dialog.SelectionVar.Members[0]).IPAddress.GetAddressBytes());
                    }
                }
            }
        }

        /// <summary>
        /// Hook for device plug-ins to build their parameter pages; it runs before base.AfterOpen.
        /// </summary>
        protected virtual void SetupParameterPages()
        {
        }

        /// <summary>
        /// Hook called at the end of SetupOnlineSubmenuCommands with the online submenu, so a
        /// device plug-in can add its own entries there.
        /// </summary>
        protected virtual void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
        {
        }

        /// <summary>
        /// Builds the standard menus in this order: interface settings (no command of its own), the
        /// online submenu, measurements and firmware download. HandleStateOnline dereferences the
        /// interface-settings and IP-configuration commands without null checks, so an override
        /// must still create them.
        /// </summary>
        protected virtual void SetupMenuCommands()
        {
            _menuCommandTornetorInterface = AddOnlineMenuCommand(DrivesConstants.Translations.MenuCommand.ComSettingsMenu.ID, string.Empty);

            SetupOnlineSubmenuCommands();

            AddOnlineMenuCommand(Translations.MenuCommandMeasurements.ID, "ShowMeasurementsDialog");
            _menuCommandFirmwareUpdate = AddOnlineMenuCommand(Translations.MenuCommandFirmwareDownload.ID, "FirmwareUpdate");
        }

        /// <summary>
        /// Adds the developer submenu to the online menu and returns it for the plug-in's developer commands; where the
        /// plug-in inserts no developer commands they go to the online menu itself (null).
        /// </summary>
        protected PlugInMenuCommand AddDeveloperMenuCommands()
        {
            // The developer submenu has no command of its own (empty command string).
            return InsertDeveloperMenuCommands ? AddOnlineMenuCommand("MenuCommand.Developer", string.Empty) : null;
        }

        /// <summary>
        /// Builds the online submenu: login/logout, password and network settings, then a
        /// separator, restart, factory settings and backup. Password and network settings start
        /// disabled until HandleStateOnline enables them for an active connection with write
        /// access.
        /// </summary>
        protected void SetupOnlineSubmenuCommands()
        {
            PlugInMenuCommand onlineMenuCommand = AddOnlineMenuCommand(Translations.MenuCommandOnline.ID, "");

            _menuCommandLoginLogout = AddOnlineMenuCommand(onlineMenuCommand, Translations.MenuCommandLogin.ID, "OnlineOfflineCommand");
            _menuCommandPassword = AddOnlineMenuCommand(onlineMenuCommand, DrivesConstants.Translations.MenuCommand.PasswordMenu.ID, "PasswordDialog");
            // Each result is checked for null before its inner command is touched.
            if (_menuCommandPassword != null)
            {
                _menuCommandPassword.InnerMenuCommand.Enabled = false;
            }
            _menuCommandShowIpConfig = AddOnlineMenuCommand(onlineMenuCommand, Translations.MenuCommandNetworkSettings.ID, "ShowIpConfiguration");
            if (_menuCommandShowIpConfig != null)
            {
                _menuCommandShowIpConfig.InnerMenuCommand.Enabled = false;
            }

            AddOnlineMenuSeparator(onlineMenuCommand);
            _menuCommandReset = AddOnlineMenuCommand(onlineMenuCommand,
                                                       DrivesConstants.Translations.MenuCommand.RestartControllerMenu.ID,
                                                       DrivesConstants.Commands.RestartController);
            _menuCommandRestore = AddOnlineMenuCommand(onlineMenuCommand,
                                                       DrivesConstants.Translations.MenuCommand.RestoreFactorySettings.ID,
                                                       DrivesConstants.Commands.RestoreFactorySettings);
            _menuCommandBackupRecovery = AddOnlineMenuCommand(onlineMenuCommand, DrivesConstants.Translations.MenuCommand.BackupRecoveryMenu.ID, "BackupRecovery");
            if (_menuCommandBackupRecovery != null)
            {
                // Backup and recovery stays enabled in both online and offline states.
                _menuCommandBackupRecovery.InnerMenuCommand.Enabled = true;
            }

            // Called last so a device plug-in's entries come after the standard ones.
            SetupOnlinePages(onlineMenuCommand);
        }

        private void ShowIpConfigurationCommand(string command, CommandEventArgs e)
        {
            ShowIpConfigurationDialog();
        }

        private void ShowFirmwareDownloadCommand(string command, CommandEventArgs e)
        {
            // Runs the firmware download wizard modally over the main form.
            FirmwareDownloadWizard.ShowDialog(FrameworkForm, ServiceProvider);
        }

        private void ShowBackupRecoveryDialogCommand(string command, CommandEventArgs e)
        {
            // Both dialogs get the service provider before they are shown and are disposed as soon
            // as they close.
            using (UI.Dialogs.BackupRecoveryDialog dialog = new UI.Dialogs.BackupRecoveryDialog())
            {
                dialog.ServiceProvider = ServiceProvider;
                dialog.ShowDialog(FrameworkForm);
            }
        }

        private void ShowMeasurementsDialogCommand(string command, CommandEventArgs e)
        {
            using (UI.Dialogs.MeasurementsDialog dialog = new UI.Dialogs.MeasurementsDialog())
            {
                dialog.ServiceProvider = ServiceProvider;
                dialog.ShowDialog(FrameworkForm);
            }
        }

        private void SelectTracePage(string command, CommandEventArgs e)
        {
            SelectTracePage();
        }

        /// <summary>
        /// Toggles the trace: sends StartTrace when TraceActive is false and StopTrace when it is
        /// true, then refreshes the icon, which the TraceActive and TraceState events also do once
        /// the values change.
        /// </summary>
        private void TraceCommand(string command, CommandEventArgs e)
        {
            bool traceActive = Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value;

            if (!traceActive)
                ServiceProvider.SendCommand("StartTrace", CommandEventArgs.Empty);
            else
                ServiceProvider.SendCommand("StopTrace", CommandEventArgs.Empty);

            UpdateButtonTraceIcon();
        }

        private void TreeNode_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reads the selection from the tree view itself rather than from the event arguments,
            // so it stores whatever node the tree currently has selected.
            _lastSelectedNode = (DrivesTreeNode)DeviceTreeNode.TreeView.SelectedNode;
        }

        /// <summary>
        /// Runs on online-state changes; on the UI thread it updates the menus and icon and then
        /// the command buttons and base online state, and from another thread it queues
        /// HandleStateOnline on the form.
        /// </summary>
        void StateOnline_Changed(object sender, EventArgs e)
        {
            if (FrameworkForm.InvokeRequired)
            {
                FrameworkForm.BeginInvoke(new MethodInvoker(HandleStateOnline));
            }
            else
            {
                HandleStateOnline();
                OnStatusOnlineChanged();
            }
        }

        private void WriteAccess_Changed(object sender, EventArgs e)
        {
            OnStatusOnlineChanged();
        }

        private void ConnectionStatus_ValueChanged(object sender, EventArgs e)
        {
            OnStatusOnlineChanged();
        }

        /// <summary>
        /// The two trace-state handlers only redraw the icon; the three below only recompute
        /// whether the button can be pressed.
        /// </summary>
        private void TraceState_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceIcon();
        }

        private void TraceActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceIcon();
        }

        private void TraceConfiguration_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceEnabled();
        }

        private void Trigger_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceEnabled();
        }

        private void TraceSettings_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceEnabled();
        }

        /// <summary>
        /// Order matters: the dialog's values are loaded from the device first, and on OK the new
        /// settings are written, then the save and the controller restart commands are sent.
        /// </summary>
        private void ShowIpConfigurationDialog()
        {
            LoadIpConfiguration();

            using (IpConfigurationDialog dialog = new IpConfigurationDialog())
            {
                dialog.DHCPServerOptionVisible = true;
                dialog.ServiceProvider = ServiceProvider;
                dialog.IpConfiguration = _ipConfig;
                dialog.GetCurrentIpConfiguration = GetCurrentIpConfiguration;
                dialog.GetDefaultIpConfiguration = GetDefaultIpConfiguration;

                DialogResult dialogResult = dialog.ShowDialog(FrameworkForm);

                if (dialogResult == DialogResult.OK)
                {
                    SaveIpConfiguration(dialog.IpConfiguration);

                    // True only while saving and restarting into DHCP client mode, where the
                    // device's new address is not known; it is reset to false once both commands
                    // are sent.
                    Params.CmmoBase.Runtime.NewConnectionInvalid.Value = (dialog.IpConfiguration.IpMode == IpConfiguration.IpModes.DHCPClient);

                    ServiceProvider.SendCommand("SaveCommand", CommandEventArgs.Empty);
                    ServiceProvider.SendCommand("RestartController", CommandEventArgs.Empty);

                    Params.CmmoBase.Runtime.NewConnectionInvalid.Value = false;
                }
            }
        }

        /// <summary>
        /// Asks the device for its IP settings first, so the variables read below hold its values.
        /// </summary>
        private void LoadIpConfiguration()
        {
            ServiceProvider.SendCommand("UploadIpConfiguration", CommandEventArgs.Empty);

            _ipConfig = new IpConfiguration();

            CMMOBaseVarsT.NetworkIpModeEnum currentMode = Params.CmmoBase.Runtime.IpConfiguration.IpMode.CurrentState.Value;
            CMMOBaseVarsT.NetworkIpModeEnum targetMode = Params.CmmoBase.Runtime.IpConfiguration.IpMode.TargetState.Value;

            // Both branches yield the target mode when the two differ, and the same mode when they
            // match, so the dialog always starts from the target mode.
            CMMOBaseVarsT.NetworkIpModeEnum mode = (currentMode == targetMode) ? currentMode : targetMode;

            // Only constant IP fills address, mask and gateway; the DHCP modes leave them at
            // IpConfiguration's defaults, and an unlisted mode leaves the mode unset too.
            switch (mode)
            {
                case CMMOBaseVarsT.NetworkIpModeEnum.DhcpServer:
                    _ipConfig.IpMode = IpConfiguration.IpModes.DHCPServer;
                    break;

                case CMMOBaseVarsT.NetworkIpModeEnum.DhcpClient:
                    _ipConfig.IpMode = IpConfiguration.IpModes.DHCPClient;
                    break;

                case CMMOBaseVarsT.NetworkIpModeEnum.ConstantIp:
                    _ipConfig.IpMode = IpConfiguration.IpModes.ConstantIP;
                    // The address, subnet and gateway come from the target state, so a pending
                    // change is what the dialog shows.
                    _ipConfig.IpAddess = Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.TargetState.Value;
                    _ipConfig.SubnetMask = Params.CmmoBase.Runtime.IpConfiguration.IpV4Subnet.TargetState.Value;
                    _ipConfig.DefaultGateway = Params.CmmoBase.Runtime.IpConfiguration.IpV4Gateway.TargetState.Value;
                    break;
            }
        }

        /// <summary>
        /// Writes the edited settings into the target-state variables, updates the connection
        /// description and sends DownloadIpConfiguration to send them to the device.
        /// </summary>
        private void SaveIpConfiguration(IpConfiguration ipConfiguration)
        {
            switch (ipConfiguration.IpMode)
            {
                case IpConfiguration.IpModes.DHCPServer:
                    Params.CmmoBase.Runtime.IpConfiguration.IpMode.TargetState.Value = CMMOBaseVarsT.NetworkIpModeEnum.DhcpServer;
                    break;

                case IpConfiguration.IpModes.DHCPClient:
                    Params.CmmoBase.Runtime.IpConfiguration.IpMode.TargetState.Value = CMMOBaseVarsT.NetworkIpModeEnum.DhcpClient;
                    break;

                case IpConfiguration.IpModes.ConstantIP:
                    Params.CmmoBase.Runtime.IpConfiguration.IpMode.TargetState.Value = CMMOBaseVarsT.NetworkIpModeEnum.ConstantIp;
                    Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.TargetState.Value = ipConfiguration.IpAddess;
                    Params.CmmoBase.Runtime.IpConfiguration.IpV4Subnet.TargetState.Value = ipConfiguration.SubnetMask;
                    Params.CmmoBase.Runtime.IpConfiguration.IpV4Gateway.TargetState.Value = ipConfiguration.DefaultGateway;
                    break;

            }
            // Done only for constant IP; in the DHCP modes the connection address is kept.
            if (ipConfiguration.IpMode == IpConfiguration.IpModes.ConstantIP)
                ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".IP"].Value = ipConfiguration.IpAddess;
            // The description is built from the connection's IP and port after the optional update
            // above, so with constant IP it already shows the new address.
            string ip = (string.Format(VariantFormat.DefaultFormat, "{0:IP}", ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".IP"].Value));
            Variant port = (ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".Port"].Value);
            Params.Drives.Plugin.Configuration.ActiveComportDescription.Value = String.Format("Ethernet ({0}:{1})", ip, port);

            ServiceProvider.SendCommand("DownloadIpConfiguration", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Used by the dialog to show the device's present settings; it sends
        /// ReadCurrentNetworkSettings and then copies the current-state values.
        /// </summary>
        private IpConfiguration GetCurrentIpConfiguration()
        {
            IpConfiguration curentIpConfig = new IpConfiguration();
            ServiceProvider.SendCommand("ReadCurrentNetworkSettings", CommandEventArgs.Empty);

            switch (Params.CmmoBase.Runtime.IpConfiguration.IpMode.CurrentState.Value)
            {
                case CMMOBaseVarsT.NetworkIpModeEnum.DhcpServer:
                    curentIpConfig.IpMode = IpConfiguration.IpModes.DHCPServer;
                    break;

                case CMMOBaseVarsT.NetworkIpModeEnum.DhcpClient:
                    curentIpConfig.IpMode = IpConfiguration.IpModes.DHCPClient;
                    break;

                case CMMOBaseVarsT.NetworkIpModeEnum.ConstantIp:
                    curentIpConfig.IpMode = IpConfiguration.IpModes.ConstantIP;
                    break;
            }

            // Address, mask and gateway are copied in every mode, not only for constant IP, so
            // under DHCP they show what the device is using.
            curentIpConfig.IpAddess = Params.CmmoBase.Runtime.IpConfiguration.IpV4Address.CurrentState.Value;
            curentIpConfig.SubnetMask = Params.CmmoBase.Runtime.IpConfiguration.IpV4Subnet.CurrentState.Value;
            curentIpConfig.DefaultGateway = Params.CmmoBase.Runtime.IpConfiguration.IpV4Gateway.CurrentState.Value;

            return curentIpConfig;
        }

        /// <summary>
        /// Supplies the dialog's factory values: mode left at IpConfiguration's default, fixed
        /// address and mask, and gateway zero.
        /// </summary>
        private IpConfiguration GetDefaultIpConfiguration()
        {
            IpConfiguration defaultIpConfig = new IpConfiguration();

            // Packs four octet values into one number with the first octet in the most significant
            // byte, each step multiplying by 256.
            defaultIpConfig.IpAddess = 192U * 0x1000000U + 168U * 0x10000U + 178U * 0x100U + 1U;

            // The mask uses the same packing, with its last octet zero.
            defaultIpConfig.SubnetMask = 255U * 0x1000000U + 255U * 0x10000U + 255U * 0x100U + 0U;

            defaultIpConfig.DefaultGateway = 0U;

            return defaultIpConfig;
        }

        /// <summary>
        /// Sets the device node icon and the enabled states of the menus from the online flag,
        /// write access and connection status.
        /// </summary>
        private void HandleStateOnline()
        {
            bool online = Params.Drives.Device.Status.Online.Value;
            bool writeAccess = Params.Drives.Plugin.Status.WriteAccess.Value;
            bool connected = (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active);

            if (online)
            {
                // Online with a Passive connection shows its own icon; any other status while
                // online shows the online icon.
                if (Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Passive)
                {
                   DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Passive");
                   DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Passive");
                }
                else
                {
                   DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Online");
                   DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Online");
                }

                // Network settings, password and firmware update need write access and an Active
                // connection; the interface settings menu is locked while online and available
                // only offline.
                _menuCommandShowIpConfig.InnerMenuCommand.Enabled = writeAccess && connected;
                _menuCommandTornetorInterface.InnerMenuCommand.Enabled = false;

                if (_menuCommandLoginLogout != null)
                {
                    // The same menu item switches its label between logout while online and login
                    // while offline.
                    _menuCommandLoginLogout.InnerMenuCommand.Text = Translations.MenuCommandLogout.TranslatedMsg;
                }

                if (_menuCommandPassword != null)
                {
                    _menuCommandPassword.InnerMenuCommand.Enabled = writeAccess && connected;
                }
                if (_menuCommandBackupRecovery != null)
                {
                    _menuCommandBackupRecovery.InnerMenuCommand.Enabled = true;
                }
                if (_menuCommandFirmwareUpdate != null)
                {
                    _menuCommandFirmwareUpdate.InnerMenuCommand.Enabled = writeAccess && connected;
                }
            }
            else
            {
                DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Offline");
                DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("TreeView.CmmoBase.Offline");
                
                _menuCommandShowIpConfig.InnerMenuCommand.Enabled = false;
                _menuCommandTornetorInterface.InnerMenuCommand.Enabled = true;

                if (_menuCommandLoginLogout != null)
                {
                    _menuCommandLoginLogout.InnerMenuCommand.Text = Translations.MenuCommandLogin.TranslatedMsg;
                }

                if (_menuCommandPassword != null)
                {
                    _menuCommandPassword.InnerMenuCommand.Enabled = false;
                }
                if (_menuCommandBackupRecovery != null)
                {
                    //To download or uplad files without logged in
                    _menuCommandBackupRecovery.InnerMenuCommand.Enabled = true;
                }
                if (_menuCommandFirmwareUpdate != null)
                {
                    // Offline, firmware update is enabled whatever the write access.
                    _menuCommandFirmwareUpdate.InnerMenuCommand.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Maps trace state to the button icon: with trace active, Pretrigger and Running show
        /// Triggered and every other state shows Enabled; with trace inactive the icon is Default.
        /// Calls from other threads are queued on the panel's thread.
        /// </summary>
        private void UpdateButtonTraceIcon()
        {
            if(MainControlPanel.InvokeRequired)
            {
                MainControlPanel.BeginInvoke(new MethodInvoker(UpdateButtonTraceIcon));
                return;
            }

            bool traceActive = Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value;

            if (traceActive)
            {
                switch (Params.CmmoBase.Runtime.TraceState.Value)
                {
                    case CMMOBaseVarsT.TraceStatesEnum.Pretrigger:
                    case CMMOBaseVarsT.TraceStatesEnum.Running:
                        MainControlPanel.CommandUserControl.TraceButtonState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState.Triggered;
                        break;

                    case CMMOBaseVarsT.TraceStatesEnum.Finish:
                    case CMMOBaseVarsT.TraceStatesEnum.Error:
                        MainControlPanel.CommandUserControl.TraceButtonState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState.Enabled;
                        break;

                    default:
                        MainControlPanel.CommandUserControl.TraceButtonState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState.Enabled;
                        break;
                }
            }
            else
            {
                MainControlPanel.CommandUserControl.TraceButtonState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState.Default;
            }
        }

        private void UpdateButtonTraceEnabled()
        {
            // Counts the channels at indexes 0 to 3 that carry a signal; for example two active
            // channels with valid trigger and trace settings enable the button, while zero active
            // channels disable it whatever the validity flags say.
            int validChannel = 0;
            for (int i = 0; i < 4; i++)
            {
                if (IsTraceChannelValid(i))
                    validChannel++;
            }

            bool p1 = Params.CmmoBase.Data.Trace.Configuration.Trigger.GetVar().Valid;
            bool p3 = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.GetVar().Valid;
            if (Params.CmmoBase.Data.DevelopersMode.Value)
                MainControlPanel.CommandUserControl.TraceButtonVisible = true;
            else
                MainControlPanel.CommandUserControl.TraceButtonVisible = false;
            MainControlPanel.CommandUserControl.TraceButtonEnabled = (validChannel > 0) && p1 && p3;
        }

        /// <summary>
        /// A Digital channel counts when its digital signal is not Inactive; every other data type
        /// is judged by its numeric signal instead.
        /// </summary>
        private bool IsTraceChannelValid(int index)
        {
            CMMOBaseVarsT.TraceDataTypesEnum type = Params.CmmoBase.Data.Trace.Configuration.Channel[index].DataType.Value;
            if (type == CMMOBaseVarsT.TraceDataTypesEnum.Digital)
               return (Params.CmmoBase.Data.Trace.Configuration.Channel[index].DigitalData.Value != CMMOBaseVarsT.TraceDigitalDataEnum.Inactive);
            else
               return (Params.CmmoBase.Data.Trace.Configuration.Channel[index].NumericData.Value != CMMOBaseVarsT.TraceNumericDataEnum.Inactive);
        }

        /// <summary>
        /// Selects the trace page in the tree; from another thread it waits through Invoke until
        /// the UI thread has run this method again.
        /// </summary>
        private void SelectTracePage()
        {
            if (TracePageNode != null)
            {
                if (DeviceTreeNode.TreeView.InvokeRequired)
                    DeviceTreeNode.TreeView.Invoke(new MethodInvoker(SelectTracePage));
                else
                    DeviceTreeNode.TreeView.SelectedNode = TracePageNode;
            }
        }

        /// <summary>
        /// Every adapter built by the AddTreeNode helpers, held so AfterClose can dispose them
        /// together.
        /// </summary>
        private readonly List<TreeNodeAdapter> _treeNodeAdapters = new List<TreeNodeAdapter>();
    }
}
