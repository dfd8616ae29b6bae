/*
 * Builds and runs the editor-side user interface for a two-axis CMAX device inside the drives
 * plug-in framework. AfterOpen creates the device tree: a controller node, one node per axis with
 * ten child pages each, and a trace node. It also adds the output tab pages and online menu
 * commands, registers named command handlers and subscribes to parameter change events. AfterClose
 * removes the same handlers and subscriptions, and BeforeClose disposes the tree node adapters.
 * Per-axis nodes are kept in two-slot arrays where index 0 is axis X and index 1 is axis Y, and
 * GetAxisIndex maps a changed variable back to that index so the change handlers can toggle node
 * and tab visibility or ask the user before a change is applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using TraceState = Zallevia.TORNETOR.PlugInBase.Drives.Forms.CommandUserControl.TraceState;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages;
using Zallevia.Scan;
using Zallevia.Scan.Forms;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.WhereAreYou;
using Zallevia.Sys.Persistance;
using CommandEventArgs = Zallevia.EditorSDK.CommandEventArgs;
using ClipboardForm = Zallevia.Scan.Forms.FormsClipboard;
using DeviceCPX_CEC = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_CEC;
using DeviceCPX_CEC_V3 = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_CEC_V3;
using DeviceCPX_FB32 = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FB32;
using DeviceCPX_FB33 = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FB33;
using DeviceCPX_FB34 = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FB34;
using DeviceCPX_FB35 = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FB35;
using DeviceCPX_FB36 = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FB36;
using DeviceCPX_FB36MC = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_FB36;
using DeviceCPX_FB37 = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_FB37;
using DeviceCPX_FB39 = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_FB39;
using DeviceCPX_FB40 = Zallevia.Scan.GenericMulticast.Devices.DeviceCPX_FB40;
using DeviceCPX_FEC = Zallevia.Scan.WhereAreYou.Devices.DeviceCPX_FEC;
using FormsClipboard = Zallevia.Scan.Forms.FormsClipboard;
using FormsDispatcher = Zallevia.Scan.Forms.FormsDispatcher;
using GenericViewFactory = Zallevia.Scan.ModelView.GenericViewFactory;
using ScanHandler = Zallevia.Scan.GenericMulticast.ScanHandler;
using WayfScanHandler = Zallevia.Scan.WhereAreYou.ScanHandler;

#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public class CMAXGuiManager : DrivesGuiManager
    {
        #region Fields

        /// <summary>
        /// Top-level trace node created in AfterOpen. Its Parent is the root that ExportableNodes
        /// walks, so ExportableNodes can only be read after AfterOpen has run.
        /// </summary>
        private DrivesTreeNode tnTrace;
        /// <summary>
        /// Controller node created first in AfterOpen; SwitchToControllerPage selects it.
        /// </summary>
        private DrivesTreeNode tnController;
        /// <summary>
        /// Tracer window created by LoadTracer, held as object and cast to Form when shown, hidden
        /// and disposed. It stays null when the tracer assembly is absent or its first field reads
        /// true.
        /// </summary>
        private object _tracerMainFormInstance;
        /// <summary>
        /// Viewer created by LoadTraceInfoViewer. It stays null if the assembly is missing or fails
        /// to load; ShowTraceInfoViewer then does nothing and BeforeClose skips closing it.
        /// </summary>
        private TraceInfoViewer.Interface.IApplicationStarter _viewer;
        /// <summary>
        /// Owning plug-in, used for its DefaultsManager, its GUIManager and as the owner handed to
        /// every TreeNodeAdapter.
        /// </summary>
        private CMAXPlugIn plugin;
        /// <summary>
        /// Any value above zero makes AskUser and AskUserSimple skip their question; AskUser then
        /// answers No unless a reset was already requested.
        /// </summary>
        private int m_disableAskUser;

        /// <summary>
        /// Every adapter built by AddCMAXTreeNode is added here so that BeforeClose can dispose all
        /// of them. tnTrace is made through AddTreeNode directly and is not in this collection.
        /// </summary>
        private TreeNodeAdapterCollection treeNodes = new TreeNodeAdapterCollection();
        /// <summary>
        /// Per-axis arrays all have two slots: slot 0 is axis X and slot 1 is axis Y, the same
        /// indexing used by Params.CMAX.Axis and returned by GetAxisIndex.
        /// </summary>
        private DrivesTreeNode[] axisTreeNodes = new DrivesTreeNode[2];
        /// <summary>
        /// Holds all ten child nodes of each axis in tree order. IsUsedChanged and
        /// GetAxisCommunicationAdapterOfChangedPages iterate it, which is the only way they reach
        /// the Measure and DriveRecords nodes, since those have no named array.
        /// </summary>
        private DrivesTreeNodeCollection[] tnAxisChildNodes = new DrivesTreeNodeCollection[2];
        private DrivesTreeNode[] tnApplicationDatas = new DrivesTreeNode[2];
        /// <summary>
        /// The named arrays from here down keep the child nodes that handlers address one by one,
        /// for example the homing node whose visibility depends on two variables.
        /// </summary>
        private DrivesTreeNode[] tnHomings = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnJogModes = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnDirectModes = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnControllerDatas = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnOptions = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnConfigurations = new DrivesTreeNode[2];
        private DrivesTreeNode[] tnTraceConfigurations = new DrivesTreeNode[2];

        #endregion

        #region Init

        /// <summary>
        /// Runs once when the type is first used, before any instance exists, so the
        /// registry-backed storage is in place for everything the manager creates; OnScanEthernet
        /// assigns the same store again before scanning.
        /// </summary>
        static CMAXGuiManager()
        {
            StorageManager.Storage = new StorageRegistry("ZalleviaConfigurationTool");
        }

        public CMAXGuiManager(CMAXPlugIn plugin)
        {
            // Stored so that AskUser, AskUserSimple and the tree node adapters can reach the
            // plug-in's own members.
            this.plugin = plugin;
        }

        /// <summary>
        /// Generates help for every page of a wizard. SetActivePage brings page n forward so
        /// WriteHelpForControl sees that page's controls; a wizard with three pages is therefore
        /// processed three times.
        /// </summary>
        private void WriteHelpForWizard(TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardSheet wizard)
        {
            if (wizard == null) throw new ArgumentNullException("wizard");

            // The service provider is attached only for the duration of the loop and cleared again
            // afterwards.
            wizard.ServiceProvider = ServiceProvider;
            for (int pageIndex = 0; pageIndex < wizard.Pages.Count; pageIndex++)
            {
                wizard.SetActivePage(pageIndex);
                base.WriteHelpForControl(wizard);
            }
            wizard.ServiceProvider = null;
        }

        #endregion

        #region public

        /// <summary>
        /// Maps each visible exportable top-level node to a table of its exportable children, or to
        /// null when it has none. The table is rebuilt on every read, so it reflects the visibility
        /// at that moment.
        /// </summary>
        public System.Collections.Hashtable ExportableNodes
        {
            get
            {
                return GetExportableNodes(tnTrace.Parent);
            }
        }

        #endregion

        #region protected

        /// <summary>
        /// Suppression counter for the user questions, read by AskUser and AskUserSimple as
        /// "greater than zero".
        /// </summary>
        public int DisableAskUser
        {
            get { return m_disableAskUser; }
            set { m_disableAskUser = value; }
        }

        /// <summary>
        /// Typed CMAX view of the framework's global variables. Every Params access assumes
        /// ServiceProvider is already set.
        /// </summary>
        private ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)this.ServiceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Typed view of the translation table, used for message and page name IDs.
        /// </summary>
        private CMAXTranslationTable Translations
        {
            get
            {
                return (CMAXTranslationTable)this.ServiceProvider.TransTable;
            }
        }

        protected override bool CITerminalVisible
        {
            get
            {
                // Hides the CI terminal for this device.
                return false;
            }
        }

        /// <inheritdoc/>
        protected override bool UseNewInterfaceSettingsDialog
        {
            get
            {
                // Makes the framework use its newer interface settings dialog for this device.
                return true;
            }
        }

        /// <inheritdoc/>
        protected override bool ShowTornetorInterfaceNextToOnlineOfflineButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Closes the tracer window if LoadTracer created one. base.Dispose runs in finally, so it
        /// is reached even when hiding or disposing the form throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (_tracerMainFormInstance != null)
                    {
                        ((Form)_tracerMainFormInstance).Hide();
                        ((Form)_tracerMainFormInstance).Dispose();
                        _tracerMainFormInstance = null;
                    }

                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Lets the user choose between the Ethernet and serial interfaces and writes the chosen
        /// settings into the configuration variables. Nothing is stored if the dialog is cancelled.
        /// </summary>
        protected override void OnShowCommunicationSettings()
        {
            ArrayList allSettingsControls = new ArrayList();
            // Both controls are built inside one try. If the Ethernet control throws
            // NoComInterfaceException, the serial control is never created, and the dialog is
            // skipped entirely when the list stays empty.
            try
            {
                allSettingsControls.Add(this.CreateEthernetSettingsControl());
                allSettingsControls.Add(this.CreateSerialSettingsControl());
            }
            catch (NoComInterfaceException)
            {
                // The error is reported twice: once as a modal message box and once in the output
                // window.
                Plugin.DrivesGuiManager.ShowMessageBox(
                    "MessageDialog.NoInterfacesAvailable",
                    "MessageDialog.CommunicationError",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                Plugin.WriteToOutputWindow(OutputMessageType.Error, Plugin.GetTranslation("MessageDialog.NoInterfacesAvailable"));

            }

            if (allSettingsControls.Count > 0)
            {
                // ArrayList.ToArray(Type) builds a typed array, and the cast only succeeds if
                // every added control implements ICommunicationSettingsControl.
                ICommunicationSettingsControl[] settingsControls = (ICommunicationSettingsControl[])allSettingsControls.ToArray(typeof(ICommunicationSettingsControl));
                ComPortSelectionDialog dialog = new ComPortSelectionDialog();
                dialog.HelpInfo.HelpFile = "TORNETORInterfaceSettings";
                dialog.ServiceProvider = base.ServiceProvider;
                dialog.SettingsControls = settingsControls;

                // Modal over the framework form; any result other than OK leaves all settings
                // unchanged.
                DialogResult result = dialog.ShowDialog(this.FrameworkForm);
                if (result == DialogResult.OK)
                {
                    // Compares exact types, so a control derived from either class falls through
                    // both branches and stores nothing.
                    if (dialog.ActiveSettingsControl.GetType() == typeof(SerialInterfaceSettingsControl))
                    {
                        // Serial Interface settings
                        SerialInterfaceSettingsControl uc = (SerialInterfaceSettingsControl)dialog.ActiveSettingsControl;
                        // Serial selection stores only the COM port name and bitrate; the Ethernet
                        // IP and port variables keep their previous values.
                        DrivesConstants.Params.Drives.Plugin.Configuration.ActiveComport.SetValue(this.ServiceProvider, uc.SelectedComPort);
                        DrivesConstants.Params.Drives.Plugin.Configuration.Baudrate.SetValue(this.ServiceProvider, uc.SelectedBitrate);
                    }
                    else if (dialog.ActiveSettingsControl.GetType() == typeof(EthernetInterfaceSettingsControl))
                    {
                        // Ethernet Interface settings
                        EthernetInterfaceSettingsControl uc = (EthernetInterfaceSettingsControl)dialog.ActiveSettingsControl;
                        // The stored IP keeps the first octet in its most significant byte, while
                        // IPAddress(long) expects it in the lowest byte. On a little-endian host,
                        // HostToNetworkOrder reverses all eight bytes of the widened value, and
                        // shifting right by 32 brings the reversed address back into the low half.
                        // For a value with bytes a.b.c.d from high to low, the result prints as
                        // a.b.c.d.
                        uint rest = (uint)(System.Net.IPAddress.HostToNetworkOrder((long)(uint)uc.IPVariable.Value) >> 32);

                        // "ETH" is stored in place of a COM port name, and the readable
                        // description is stored separately.
                        DrivesConstants.Params.Drives.Plugin.Configuration.ActiveComport.SetValue(this.ServiceProvider, "ETH");
                        DrivesConstants.Params.Drives.Plugin.Configuration.ActiveComportDescription.SetValue(
                            this.ServiceProvider,
                            String.Format("Ethernet ({0} : {1})", new System.Net.IPAddress((long)rest), uc.PortVariable.Value));
                        // The raw IP and port values are copied unchanged; the byte-reordered
                        // value above is used only for the description text.
                        this.ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".IP"].Value = uc.IPVariable.Value;
                        this.ServiceProvider.GlobalVariables[Plugin.DrivesCommManager.ComSettingsVariableName + ".Port"].Value = uc.PortVariable.Value;
                    }
                }
                // Only reached when at least one control exists, since the dialog is created
                // inside this branch.
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Opens the device scan dialog and, when exactly one device is selected, returns its IP
        /// address through e. With no selection, several selections or a cancelled dialog, e is
        /// left untouched.
        /// </summary>
        protected override void OnScanEthernet(IWin32Window sender, TORNETOR.PlugInBase.Drives.UI.UserControls.EthernetInterfaceSettingsControl.ScanEthernetEventArgs e)
        {
            StorageManager.Storage = new Zallevia.Sys.Persistance.StorageRegistry("ZalleviaConfigurationTool");

            using (ScanHandlerContainer scanHandlerContainer = new ScanHandlerContainer())
            {
                // The scan dialog needs a forms-based dispatcher, so any other dispatcher is
                // replaced.
                if (!(SystemInstances.Dispatcher is FormsDispatcher))
                {
                    SystemInstances.Dispatcher = new FormsDispatcher();
                }

                using (ScanHandler genericScanHandler = new ScanHandler())
                {
                    // Scanning here only discovers addresses, so firmware download is switched off
                    // on this handler.
                    genericScanHandler.EnableFirmwareDownload = false;

                    List<IDeviceType> deviceTypeList = new List<IDeviceType>();
                    // A plain DeviceType is listed first and is also passed to the ScanDialog
                    // constructor below.
                    DeviceType ip576Device = new DeviceType();
                    deviceTypeList.Add(ip576Device);
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_CEC)));
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_CEC_V3)));
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB36MC)));
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB37)));
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB39)));
                    deviceTypeList.Add(genericScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB40)));

                    // Restricts the multicast handler to the seven listed types; the WhereAreYou
                    // handler below gets its own list of six.
                    genericScanHandler.DeviceTypeFilter = new DeviceTypeListFilter(deviceTypeList);
                    scanHandlerContainer.AddControl(genericScanHandler);

                    // Add ScanHandler for WhereAreYou
                    WayfScanHandler wayfScanHandler = new WayfScanHandler();
                    // The WhereAreYou handler covers the older device types, which the multicast
                    // handler's filter does not list.
                    List<IDeviceType> wayfDeviceTypeList = new List<IDeviceType>();
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB32)));
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB33)));
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB34)));
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB35)));
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FB36)));
                    wayfDeviceTypeList.Add(wayfScanHandler.DeviceTypeFactory.GetDeviceType(typeof(DeviceCPX_FEC)));

                    wayfScanHandler.DeviceTypeFilter = new DeviceTypeListFilter(wayfDeviceTypeList);
                    scanHandlerContainer.AddControl(wayfScanHandler);


                    // The view factory and clipboard are process-wide singletons; each is created
                    // only if nothing set it before.
                    if (SystemInstances.ViewFactory == null)
                    {
                        SystemInstances.ViewFactory = new GenericViewFactory(new Assembly[] { Assembly.GetAssembly(typeof(Zallevia.Scan.Forms.View.ViewBase)) });
                    }

                    if (SystemInstances.Clipboard == null)
                    {
                        SystemInstances.Clipboard = new ClipboardForm();
                    }

                    // The language index is read from System.CurrentLanguageIndex, so the dialog
                    // follows the current editor language.
                    using (ScanDialog scanDialog = new ScanDialog(scanHandlerContainer, ip576Device, false, false, ((VariableCollection)Params.GetVariables())["System.CurrentLanguageIndex"].Value.IntValue, this.ServiceProvider))
                    {
                        scanDialog.DisableFirmwareCheckOnDownload = true;
                        scanDialog.ShowToolTips = false;
                        scanDialog.EnableGraphic = true;
                        // The dialog is owned by the window that raised the scan request rather
                        // than the framework form.
                        if (DialogResult.OK == scanDialog.ShowDialog(sender))
                        {
                            // The address is taken only when exactly one member is selected.
                            if ((scanDialog.SelectionVar != null)
                                && (scanDialog.SelectionVar.Members.Count == 1))
                            {
                                // Builds a new IPAddress from the address bytes instead of handing
                                // over the scan result's own object.
                                e.IpAddress = new System.Net.IPAddress(((ScanInformationVar)scanDialog.SelectionVar.Members[0]).IPAddress.GetAddressBytes());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tracer and viewer are loaded before base.AfterFirstOpen, so both are present by the
        /// time the base class finishes its first-open work.
        /// </summary>
        protected override void AfterFirstOpen()
        {
            LoadTracer();
            LoadTraceInfoViewer();

            base.AfterFirstOpen();
        }

        /// <summary>
        /// Builds the whole document UI, and the order matters. Tree nodes and output tabs must
        /// exist before the change handlers are called below, because those handlers look up the
        /// nodes and show or hide the tabs by translation ID.
        /// </summary>
        protected override void AfterOpen()
        {
            // hide StoreButton
            MainControlPanel.CommandUserControl.StoreButtonVisible = false;

            // available tabulators for offline and online:
            tnController = this.AddCMAXTreeNode(
                null,
                Translations.ControllerName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Controller.Error.bmp",
                typeof(ControllerPage),
                false,
                Params.CMAX.Configuration.GetVar()).TreeNode;

            // The top-level order is controller, axis X, axis Y, then trace. Each axis gets its
            // own AfterSelect handler, which records the active axis index.
            CreateAxisX(Translations.AxisLineNameX.ID, new TreeViewEventHandler(this.axisX_AfterSelect));
            CreateAxisY(Translations.AxisLineNameY.ID, new TreeViewEventHandler(this.axisY_AfterSelect));

            // The trace node is added directly rather than through AddCMAXTreeNode, so it has no
            // adapter and no error image.
            tnTrace = this.AddTreeNode(
                null,
                Translations.TraceDataName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Grafic.bmp",
                typeof(TraceDataPage),
                true,
                true);

            // Add Output tabulators
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.Operate.ID, Translations.Operate.ID, typeof(Operate));
            // Each output tab page is paired with an online menu command under the same
            // translation ID; DisableForceChanged and HomingEnableChanged later show or hide the
            // ForceMode and Homing pairs.
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.MovementTest.ID, Translations.MovementTest.ID, typeof(MovementTest));

            this.AddOutputTabPageWithOnlineMenuCommand(Translations.Homing.ID, Translations.Homing.ID, typeof(Homing));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.Identification.ID, Translations.Identification.ID, typeof(Identification));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.ManualMove.ID, Translations.ManualMove.ID, typeof(ManualMove));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.ForceMode.ID, Translations.ForceMode.ID, typeof(ForceMode));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.ErrorBuffer.ID, Translations.ErrorBuffer.ID, typeof(ErrorBuffer));

            this.AddOutputTabPageWithOnlineMenuCommand(Translations.Optimize.ID, Translations.Optimize.ID, typeof(Optimize));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.IOData.ID, Translations.IOData.ID, typeof(Fhpp));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.VariableTable.ID, Translations.VariableTable.ID, typeof(VariableTable));
            this.AddOutputTabPageWithOnlineMenuCommand(Translations.Limits.ID, Translations.Limits.ID, typeof(Limits));
            // The debug variable panel is left out of builds generated on the build server.
            if (!Plugin.IsBuildServerGenerated())
            {
                this.AddOutputTabPageWithOnlineMenuCommand(Translations.Debug.ID, Translations.Debug.ID, typeof(VarDebugPanel));
            }

            // The separators on either side of base.AfterOpen keep the base class's own menu
            // entries in a block between the tab commands and the commands added next.
            this.AddOnlineMenuSeparator();

            base.AfterOpen();

            this.AddOnlineMenuSeparator();
            // Menu entries are bound by command name; the names must match handlers registered
            // elsewhere for these commands.
            this.AddOnlineMenuCommand(Translations.PNUExport.ID, "PNUExportCommand");
            this.AddOnlineMenuCommand(Translations.PNUImport.ID, "PNUImportCommand");
            this.AddOnlineMenuSeparator();

            this.AddOnlineMenuCommand(Translations.FirmwareDownload.ID, "ShowFirmwareDialogCommand");
            this.AddOnlineMenuCommand(Translations.ResetDevice.ID, "ShowResetDialogCommand");
            this.AddOnlineMenuCommand(Translations.ResetCpxTerminal.ID, "ResetCpxTerminalCommand");

            // Register Commands
            this.ServiceProvider.RegCommandHandler("SelectTracePageCommand", SelectTracePage);
            // Registers the document's command handlers; AfterClose unregisters exactly this set
            // with the same method groups.
            this.ServiceProvider.RegCommandHandler("SelectTraceConfigurationPageCommand", SelectTraceConfigurationPage);
            this.ServiceProvider.RegCommandHandler("ShowTraceInfoViewerCommand", ShowTraceInfoViewer);
            this.ServiceProvider.RegCommandHandler("ShowMessageBoxCommand", ShowMessageBox);
            this.ServiceProvider.RegCommandHandler("ShowMessageBoxAsyncCommand", ShowMessageBoxAsync);
            this.ServiceProvider.RegCommandHandler("ShowAcknowledgeErrorDialogCommand", ShowAcknowledgeErrorDialog);
            this.ServiceProvider.RegCommandHandler("ShowOptimizeDataChangedDialogCommand", ShowOptimizeDataChangedDialog);
            this.ServiceProvider.RegCommandHandler("ShowFirmwareConflictDialogCommand", ShowFirmwareConflictDialog);

            // Register all Event Handlers
            ((TranslationTable)this.ServiceProvider.TransTable).LanguageChanged += this.TransTable_LanguageChanged;
            // Only axis 0 is subscribed to the unit and cylinder Changing events further down; the
            // four ValueChanged subscriptions below are made for both axes.
            Params.CMAX.Configuration.ControllerType.ValueChanged += ControllerType_ValueChanged;
            Params.CMAX.Axis[0].IsUsed.ValueChanged += IsUsedChanged;
            Params.CMAX.Axis[0].DisableForce.ValueChanged += DisableForceChanged;
            Params.CMAX.Axis[0].Name.ValueChanged += new EventHandler(NameChanged);
            Params.CMAX.Axis[0].HomingData.Enable.ValueChanged += HomingEnableChanged;

            Params.CMAX.Axis[1].IsUsed.ValueChanged += IsUsedChanged;
            Params.CMAX.Axis[1].DisableForce.ValueChanged += DisableForceChanged;
            Params.CMAX.Axis[1].Name.ValueChanged += new EventHandler(NameChanged);
            Params.CMAX.Axis[1].HomingData.Enable.ValueChanged += HomingEnableChanged;

            // Axis Y is hidden first. The handlers are then replayed with axis 1 before axis 0,
            // because the ForceMode and Homing tabs are shared by both axes and the last call
            // decides their state, which leaves them matching axis X.
            UpdateAxis2Tree();
            this.IsUsedChanged(Params.CMAX.Axis[1].IsUsed, null);
            this.DisableForceChanged(Params.CMAX.Axis[1].DisableForce, null);
            this.HomingEnableChanged(Params.CMAX.Axis[1].HomingData.Enable, null);

            this.IsUsedChanged(Params.CMAX.Axis[0].IsUsed, null);
            this.DisableForceChanged(Params.CMAX.Axis[0].DisableForce, null);
            this.HomingEnableChanged(Params.CMAX.Axis[0].HomingData.Enable, null);
            // Starts with axis X as the active axis, matching the tab state set just above.
            Params.Runtime.ActualAxisIndex.Value = 0;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += this.Online_ValueChanged;
            // The online and trace status subscriptions are made after the initial state is
            // applied, so they only react to later changes.
            Params.Runtime.Trace.Status.ValueChanged += this.OnTraceStatusChanged;
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits.ValueChanging += SystemOfUnits_Changing;
            Params.CMAX.Axis[0].Configuration.Cylinder.Type.ValueChanging += CylinderType_Changing;
        }

        /// <summary>
        /// Called when the document is about to close.
        /// </summary>
        // ------------------------------------------------------------------
        protected override void BeforeClose()
        {
            // Releases every adapter made by AddCMAXTreeNode and empties the list, so a later
            // AfterOpen starts with a fresh collection.
            foreach (TreeNodeAdapter treeNode in this.treeNodes)
            {
                treeNode.Dispose();
            }
            this.treeNodes.Clear();

            // close TraceInfoViewer if it is displayed
            if (this._viewer != null)
            {
                // The viewer runs its own window, so it is closed explicitly when the document
                // closes.
                this._viewer.Close();
            }

            base.BeforeClose();
        }

        // ------------------------------------------------------------------
        protected override void AfterClose()
        {
            // unregister commands
            this.ServiceProvider.UnregCommandHandler("SelectTracePageCommand", SelectTracePage);
            // Mirrors the registrations in AfterOpen one for one; a handler left registered would
            // keep this manager reachable after close.
            this.ServiceProvider.UnregCommandHandler("SelectTraceConfigurationPageCommand", SelectTraceConfigurationPage);
            this.ServiceProvider.UnregCommandHandler("ShowTraceInfoViewerCommand", ShowTraceInfoViewer);
            this.ServiceProvider.UnregCommandHandler("ShowMessageBoxCommand", ShowMessageBox);
            this.ServiceProvider.UnregCommandHandler("ShowMessageBoxAsyncCommand", ShowMessageBoxAsync);
            this.ServiceProvider.UnregCommandHandler("ShowAcknowledgeErrorDialogCommand", ShowAcknowledgeErrorDialog);
            this.ServiceProvider.UnregCommandHandler("ShowOptimizeDataChangedDialogCommand", ShowOptimizeDataChangedDialog);
            this.ServiceProvider.UnregCommandHandler("ShowFirmwareConflictDialogCommand", ShowFirmwareConflictDialog);

            // Unregister all Event Handlers
            ((TranslationTable)this.ServiceProvider.TransTable).LanguageChanged -= this.TransTable_LanguageChanged;
            // Removing with a new EventHandler works because delegates compare equal when they
            // wrap the same method on the same instance.
            Params.CMAX.Configuration.ControllerType.ValueChanged -= ControllerType_ValueChanged;
            Params.CMAX.Axis[0].IsUsed.ValueChanged -= IsUsedChanged;
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= DisableForceChanged;
            Params.CMAX.Axis[0].Name.ValueChanged -= new EventHandler(NameChanged);
            Params.CMAX.Axis[0].HomingData.Enable.ValueChanged -= HomingEnableChanged;

            Params.CMAX.Axis[1].IsUsed.ValueChanged -= IsUsedChanged;
            Params.CMAX.Axis[1].DisableForce.ValueChanged -= DisableForceChanged;
            Params.CMAX.Axis[1].Name.ValueChanged -= new EventHandler(NameChanged);
            Params.CMAX.Axis[1].HomingData.Enable.ValueChanged -= HomingEnableChanged;

            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= this.Online_ValueChanged;
            Params.Runtime.Trace.Status.ValueChanged -= this.OnTraceStatusChanged;
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits.ValueChanging -= SystemOfUnits_Changing;
            Params.CMAX.Axis[0].Configuration.Cylinder.Type.ValueChanging -= CylinderType_Changing;

            base.AfterClose();
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// Called when the document is no longer the active document.
        /// </summary>
        // ------------------------------------------------------------------
        protected override void OnDeactivated()
        {
            // A StopCommand is sent whenever the document loses focus, after the base class has
            // processed the deactivation.
            base.OnDeactivated();

            this.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
        }

        protected override MainControl CreateMainControl()
        {
            // Supplies the CMAX-specific main control in place of the base default.
            return new CMAXMainControl();
        }


        /// <summary>
        /// Called to initialize the help.
        /// </summary>
        protected override void WriteHelpForControls()
        {
            // Each dialog is created here only so its help can be written. The PNU dialogs read
            // ExportableNodes, so this needs the tree built by AfterOpen.
            base.WriteHelpForControls();
            base.WriteHelpForControl(new CPXConfigurationDialog());
            base.WriteHelpForControl(new ErrorDialog());
            base.WriteHelpForControl(new DeviceErrorDialog());
            base.WriteHelpForControl(new FirmwareDialog());
            base.WriteHelpForControl(new HardwareDetailsDialog());
            base.WriteHelpForControl(new NameSynchronizationDialog());
            // ExportableNodes is read through the plug-in's GUIManager cast to this class, so that
            // GUIManager must be a CMAXGuiManager at this point.
            base.WriteHelpForControl(new PNUExportDialog(this.ServiceProvider, new PNUExportManager(this.ServiceProvider), (this.plugin.GUIManager as CMAXGuiManager).ExportableNodes));
            base.WriteHelpForControl(new PNUImportDialog(this.ServiceProvider, new PNUImportManager(this.ServiceProvider), (this.plugin.GUIManager as CMAXGuiManager).ExportableNodes));
            base.WriteHelpForControl(new PositionListEntryDialog(0));
            base.WriteHelpForControl(new ResetDialog());
            base.WriteHelpForControl(new StartMotionDialog());
            base.WriteHelpForControl(new SynchronizationDialog());
            base.WriteHelpForControl(new SystemOfUnitsSynchronizationDialog());
            base.WriteHelpForControl(new Controls.OptimizeUserControl());

            // Wizards go through WriteHelpForWizard so that every page, not just the first, is
            // visited.
            this.WriteHelpForWizard(new ConfigurationWizard());
            this.WriteHelpForWizard(new HardwareSynchronizationWizard());
        }

        /// <summary>
        /// Help generation does not descend into byte display controls or optimize value panels;
        /// every other control is decided by the base class.
        /// </summary>
        protected override bool SkipHelpGenerationForChildsOfControl(Control control)
        {
            if ((control is ShowByteControl)
                || (control is OptimizeValuePanel))
            {
                return true;
            }
            return base.SkipHelpGenerationForChildsOfControl(control);
        }

        #region show messagebox if set tornetor control failed

        /// <summary>
        /// Message and title are given as translation IDs, which ShowMessageBox translates.
        /// </summary>
        public override void ShowMessageBoxEnableTornetorControlFailed()
        {
            Plugin.DrivesGuiManager.ShowMessageBox(
                Translations.MessageBoxTORNETORControlSetFailed.ID,
                Translations.MessageDialogTORNETORControlSetFailedTitle.ID,
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        #endregion

        public void SwitchToControllerPage()
        {
            // Setting SelectedNode shows the controller page, just as a click on the node would.
            this.DeviceTreeNode.TreeView.SelectedNode = this.tnController;
        }

        /// <summary>
        /// Selects the application data page of the given axis (0 or 1) only when that node is
        /// visible; otherwise the selection is left as it is.
        /// </summary>
        public void SwitchToApplicationDataPage(int axisIndex)
        {
            if (this.IsVisible(tnApplicationDatas[axisIndex]))
            {
                this.DeviceTreeNode.TreeView.SelectedNode = this.tnApplicationDatas[axisIndex];
            }
        }

        /// <summary>
        /// Returns false and shows the error when the configuration page of the axis is visible and
        /// reports itself invalid. An invisible node or a page that was never created counts as
        /// valid.
        /// </summary>
        public bool IsConfigurationValid(int axisIndex)
        {
            DrivesTreeNode configurationNode = this.tnConfigurations[axisIndex];
            if (IsVisible(configurationNode))
            {
                DrivesMainPage page = configurationNode.DrivesMainPage;
                if (page != null && !page.IsValid())
                {
                    if (this.IsVisible(configurationNode))
                    {
                        // Selecting the node brings the page forward before OnShowError is called,
                        // so the error appears on the page the user now sees.
                        this.DeviceTreeNode.TreeView.SelectedNode = configurationNode;
                    }
                    else
                    {
                        this.SetMainControl(page);
                    }
                    page.OnShowError();
                    return false; // the current page is invalid
                }
            }
            return true;
        }

        /// <summary>
        /// Combines the adapters of changed pages for axis X and then axis Y; the result is empty
        /// when nothing has changed.
        /// </summary>
        public CommunicationAdapter[] GetCommunicationAdapterOfChangedPages()
        {
            ArrayList novaPage = new ArrayList();

            novaPage.AddRange(GetAxisCommunicationAdapterOfChangedPages(0));
            novaPage.AddRange(GetAxisCommunicationAdapterOfChangedPages(1));

            return (CommunicationAdapter[])novaPage.ToArray(typeof(CommunicationAdapter));
        }

        private CommunicationAdapter[] GetAxisCommunicationAdapterOfChangedPages(int axisIndex)
        {
            ArrayList novaPage = new ArrayList();
            // The observer tracks changes per page type; X and Y pages are distinct types, so each
            // axis is tracked separately.
            PageDataChangeObserver pageDataChangeObserver = ((CMAXDataManager)Plugin.DataManager).PageDataChangeObserver;

            foreach (DrivesTreeNode drivesTreeNode in this.tnAxisChildNodes[axisIndex])
            {
                // Hidden nodes are skipped, so changes on pages of an unused axis or a disabled
                // homing page are not returned.
                if (drivesTreeNode != null && this.IsVisible(drivesTreeNode))
                {
                    // The cast assumes every axis child page is a CMAXMainPage.
                    CMAXMainPage page = (CMAXMainPage)drivesTreeNode.DrivesMainPage;
                    if (page != null && pageDataChangeObserver.IsDataChanged(page.GetType()))
                    {
                        novaPage.Add(page.CommunicationAdapter);
                    }
                }
            }
            return (CommunicationAdapter[])novaPage.ToArray(typeof(CommunicationAdapter));
        }


        /// <summary>
        /// just for the first the plug in is called
        /// </summary>
        public void ShowHelpAtFirstPlugInCall()
        {
            // Shows the "what's new" help only on the first call ever, tracked by a counter in
            // Statistics.dat under the INF files path. A missing file, or one that cannot be
            // parsed, leaves the counter at 0. For example, the first run finds no file, shows the
            // help and writes 1; the next run reads 1, skips the help and writes 2.
            if (this.ActualControl != null)
            {
                string inffilespfad = ((CMAXDataManager)Plugin.DataManager).INFFilesPath;
                string statistikdatei = inffilespfad + "\\Statistics.dat";
                int i = 0;
                try
                {
                    // When the directory has to be created, no counter file can exist yet, so
                    // reading is skipped and i stays 0.
                    if (!Directory.Exists(inffilespfad))
                    {
                        Directory.CreateDirectory(inffilespfad);
                    }
                    else
                    {
                        // Only the first line is read; an empty file leaves i at 0.
                        using (StreamReader sr = new StreamReader(statistikdatei))
                        {
                            String line;
                            line = sr.ReadLine();
                            if (line != null)
                                i = int.Parse(line, CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch (Exception)
                {
                }


                // The control's help file is swapped temporarily and restored, so the control's
                // own help is unchanged afterwards.
                if (i == 0)
                {
                    string tempfilename = this.ActualControl.HelpInfo.HelpFile;
                    this.ActualControl.HelpInfo.HelpFile = "1_What_s_new";
                    ((CMAXDataManager)Plugin.DataManager).Help.ShowHelp(this.ActualControl);
                    this.ActualControl.HelpInfo.HelpFile = tempfilename;
                }

                try
                {
                    // The counter is written on every call, and a failure to write is ignored,
                    // which means the help is shown again next time.
                    using (StreamWriter sw = new StreamWriter(statistikdatei))
                    {
                        sw.WriteLine(i + 1);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Cancels a cylinder type change when the user chooses Cancel. A change to or from the
        /// force-control type uses the OK/Cancel question; every other change uses the
        /// Yes/No/Cancel question.
        /// </summary>
        private void CylinderType_Changing(object sender, VariableChangingEventArgs e)
        {
            DialogResult result;
            if ((e.NewValue.IntValue == (int)CMAXVarsT.CylinderTypeEnum.HighDynamicsWithForceControl)
                || (e.OldValue.IntValue == (int)CMAXVarsT.CylinderTypeEnum.HighDynamicsWithForceControl))
            {
                result = this.AskUserSimple(Translations.MessageBoxChangeAxisType.ID);
            }
            else
            {
                result = this.AskUser(Translations.MessageBoxChangeAxisType.ID);
            }

            // Only Cancel blocks the change. Yes and No both let it through, and the choice is
            // kept in UserWantsToReset by the Ask methods.
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks before the unit system of axis X changes; only Cancel stops the change.
        /// </summary>
        private void SystemOfUnits_Changing(object sender, VariableChangingEventArgs e)
        {
            DialogResult result = this.AskUser(Translations.MessageBoxChangeSystemOfUnits.ID);
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the controller type's effect on the axis Y node whenever the type changes.
        /// </summary>
        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateAxis2Tree();
        }

        /// <summary>
        /// Sets the visibility of every child node of the axis that sent the event. The homing node
        /// needs both IsUsed and homing enabled; all other children follow IsUsed alone.
        /// </summary>
        private void IsUsedChanged(object sender, EventArgs e)
        {
            int axisIndex = GetAxisIndex(sender);
            // The child collection is null until CreateAxisX or CreateAxisY has run for that axis.
            if (this.tnAxisChildNodes[axisIndex] != null)
            {
                bool isUsed = Params.CMAX.Axis[axisIndex].IsUsed.Value;
                foreach (DrivesTreeNode childNode in this.tnAxisChildNodes[axisIndex])
                {
                    if (childNode == this.tnHomings[axisIndex])
                    {
                        childNode.Visible = Params.CMAX.Axis[axisIndex].HomingData.Enable.Value && isUsed;
                    }
                    else if (childNode == this.tnJogModes[axisIndex] || childNode == this.tnDirectModes[axisIndex] || childNode == this.tnControllerDatas[axisIndex] || childNode == this.tnOptions[axisIndex])
                    {
                        childNode.Visible = isUsed;
                    }
                    else
                    {
                        childNode.Visible = isUsed;
                    }
                }
            }
        }

        /// <summary>
        /// The ForceMode tab is shared by both axes, so the axis whose DisableForce changed last
        /// decides whether it is shown.
        /// </summary>
        private void DisableForceChanged(object sender, EventArgs e)
        {
            int axisIndex = GetAxisIndex(sender);
            bool tabVisible = !Params.CMAX.Axis[axisIndex].DisableForce.Value;
            if (tabVisible)
            {
                this.ShowOutputTabPageWithOnlineMenuCommand(Translations.ForceMode.ID);
            }
            else
            {
                this.HideOutputTabPageWithOnlineMenuCommand(Translations.ForceMode.ID);
            }
        }

        /// <summary>
        /// Rebuilds the tree text of the axis whose name variable changed.
        /// </summary>
        private void NameChanged(object sender, EventArgs e)
        {
            int axisIndex = GetAxisIndex(sender);
            this.SetAxisName(axisIndex);
        }

        /// <summary>
        /// Builds the node text from the translation key "Axis1" or "Axis2", derived from index +
        /// 1. For index 0 with the name "Gripper" the text is the translated Axis1 label followed
        /// by ": Gripper"; an empty or blank name gives the label alone.
        /// </summary>
        private void SetAxisName(int axisIndex)
        {
            if (this.axisTreeNodes[axisIndex] != null)
            {
                string axisName = Params.CMAX.Axis[axisIndex].Name.Value;

                if (axisName.Trim().Length > 0)
                    this.axisTreeNodes[axisIndex].Text = ((TranslationTable)this.ServiceProvider.TransTable)["Axis" + (axisIndex + 1)].TranslatedMsg + ": " + axisName;
                else
                    this.axisTreeNodes[axisIndex].Text = ((TranslationTable)this.ServiceProvider.TransTable)["Axis" + (axisIndex + 1)].TranslatedMsg;
            }
        }

        /// <summary>
        /// Shows or hides the shared Homing tab, and the axis's homing node, when homing is enabled
        /// or disabled. The node is only shown when the axis is also in use.
        /// </summary>
        private void HomingEnableChanged(object sender, EventArgs e)
        {
            int axisIndex = GetAxisIndex(sender);
            bool visible = Params.CMAX.Axis[axisIndex].HomingData.Enable.Value;

            // The focused control is remembered before the tabs change and focused again
            // afterwards, so toggling the tab pages does not leave the focus elsewhere.
            Control activeControl = null;
            if (this.ActualControl != null)
                activeControl = this.ActualControl.ActiveControl;

            if (visible)
            {
                this.ShowOutputTabPageWithOnlineMenuCommand(Translations.Homing.ID);
                if (this.tnHomings[axisIndex] != null)
                    this.tnHomings[axisIndex].Visible = Params.CMAX.Axis[axisIndex].IsUsed.Value;
            }
            else
            {
                this.HideOutputTabPageWithOnlineMenuCommand(Translations.Homing.ID);
                if (this.tnHomings[axisIndex] != null)
                    this.tnHomings[axisIndex].Visible = false;
            }

            if (activeControl != null)
                activeControl.Focus();
        }

        /// <summary>
        /// The online flag may change on a communication thread, so the image update is marshalled
        /// to the tree view's thread with Invoke when needed.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            bool online = ((Variable)sender).Value.BoolValue;
            if (this.DeviceTreeNode.TreeView.InvokeRequired)
                this.DeviceTreeNode.TreeView.Invoke(new UpdateTreeViewImagesDelegate(this.UpdateTreeViewImages), new object[] { online });
            else
                this.UpdateTreeViewImages(online);
        }

        /// <summary>
        /// Signature used by Online_ValueChanged to hand the online flag through Invoke.
        /// </summary>
        private delegate void UpdateTreeViewImagesDelegate(bool online);

        /// <summary>
        /// Axis node texts contain a translated label, so both are rebuilt when the language
        /// changes.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            this.SetAxisName(0);
            this.SetAxisName(1);
        }

        /// <summary>
        /// Returns 1 when the variable's full name contains "Item1" and 0 otherwise, including for
        /// a null sender. For example, a variable named under the second axis item returns 1, and
        /// one under the first returns 0.
        /// </summary>
        public static int GetAxisIndex(object sender)
        {
            int index = 0;

            if (sender != null && ((Variable)sender).FullName.IndexOf("Item1") > -1)
            {
                index = 1;
            }

            return index;
        }

        /// <summary>
        /// Maps the runtime trace status onto the trace button. WaitingForStop, WaitForEndCondition
        /// and Time2Active show running, WaitForStartCondition shows waiting for a trigger, and
        /// every other value shows stopped.
        /// </summary>
        private void OnTraceStatusChanged(object sender, EventArgs e)
        {
            // Events arriving after the service provider is gone are ignored.
            if (this.ServiceProvider != null)
            {
                switch (Params.Runtime.Trace.Status.Value)
                {
                    case CMAXVarsT.TraceStatusTypeEnum.WaitingForStart:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceStopped;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.WaitingForStop:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceRunning;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.WaitForStartCondition:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceWaitForTrigger;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.WaitForEndCondition:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceRunning;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.Time2Active:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceRunning;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.MeasurementFinished:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceStopped;
                        break;
                    case CMAXVarsT.TraceStatusTypeEnum.WaitingForConfiguration:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceStopped;
                        break;
                    default:
                        this.MainControlPanel.CommandUserControl.TraceButtonState = TraceState.TraceStopped;
                        break;
                }
            }
        }

        /// <summary>
        /// Selecting any node under axis X, or axis X itself, records axis 0 as the axis the user
        /// is working on.
        /// </summary>
        private void axisX_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Params.Runtime.ActualAxisIndex.Value = 0;
        }

        /// <summary>
        /// Same as axisX_AfterSelect, but records axis 1 for nodes under axis Y.
        /// </summary>
        private void axisY_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Params.Runtime.ActualAxisIndex.Value = 1;
        }

        /// <summary>
        /// Sets the device node icon from the online state and write access. On going online with
        /// the first output tab selected, it also switches to the Operate tab.
        /// </summary>
        private void UpdateTreeViewImages(bool online)
        {
            if (online)
            {
                if (this.Plugin.OutputTab.SelectedIndex == 0)
                {
                    this.Plugin.OutputTab.SelectedTab = this.GetOutputTabPage(Translations.Operate.ID).InnerTabPage;
                }
                // Online without write access shows the lock icon; being offline always shows the
                // offline icon.
                if (((IDrivesVarsT)this.Params).Drives.Plugin.Status.WriteAccess.Value)
                {
                    this.DeviceTreeNode.SelectedImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.bmp");
                    this.DeviceTreeNode.ImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.bmp");
                }
                else
                {
                    this.DeviceTreeNode.SelectedImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.Lock.bmp");
                    this.DeviceTreeNode.ImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Online.Lock.bmp");
                }
            }
            else
            {
                this.DeviceTreeNode.SelectedImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Offline.bmp");
                this.DeviceTreeNode.ImageIndex = this.Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.CPX-CMAX.Offline.bmp");
            }
        }

        /// <summary>
        /// Asks with Yes/No/Cancel before a change and stores whether the answer was Yes in
        /// UserWantsToReset. While defaults are being triggered or DisableAskUser is above zero, no
        /// question is shown and the previous UserWantsToReset decides: true keeps Yes, false gives
        /// No. During an upload or sync the answer is No. With asking switched off the answer is
        /// Yes.
        /// </summary>
        private DialogResult AskUser(string name)
        {
            DialogResult result = DialogResult.Yes;

            if (plugin.DefaultsManager.TriggerRunning || DisableAskUser > 0)
            {
                if (!Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
                {
                    result = DialogResult.No;
                }
            }
            else if (Params.Runtime.Mode.Uploading.Value
                || Params.Runtime.Mode.Syncing.Value
                )
            {
                result = DialogResult.No;
            }
            else if (Params.Runtime.Plugin.Configuration.AskUser.Value)
            {
                // The translated name of the changed item is inserted into the question text.
                // Cancel is the default button, so pressing Enter keeps the old value.
                string questionText = string.Format(CultureInfo.CurrentCulture, Translations.MessageBoxChangeText.TranslatedMsg, ((TranslationTable)ServiceProvider.TransTable).Translate(name));
                result = Plugin.DrivesGuiManager.ShowMessageBox(
                    questionText,
                    Translations.MessageBoxChangeTitle.ID,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button3);
            }

            // The flag is overwritten on every call, so No or Cancel clears an earlier Yes.
            Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = (result == DialogResult.Yes);

            return result;
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// AskUser without applying all Changes
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        // ------------------------------------------------------------------
        private DialogResult AskUserSimple(string name)
        {
            // Same gate as AskUser, but every condition must allow the question; otherwise the
            // answer is OK and the change is accepted. For example, with DisableAskUser at 1 the
            // result is OK and UserWantsToReset becomes true.
            DialogResult result = DialogResult.OK;

            if (!Params.Runtime.Mode.Uploading.Value
                && !Params.Runtime.Mode.Syncing.Value
                && Params.Runtime.Plugin.Configuration.AskUser.Value
                && !this.plugin.DefaultsManager.TriggerRunning
                && DisableAskUser == 0)
            {
                string questionText = string.Format(CultureInfo.CurrentCulture, Translations.MessageBoxSimpleChangeText.TranslatedMsg, ((TranslationTable)ServiceProvider.TransTable).Translate(name));
                result = Plugin.DrivesGuiManager.ShowMessageBox(
                    questionText,
                    Translations.MessageBoxChangeTitle.ID,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
            }
            // OK here plays the role that Yes plays in AskUser.
            Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = (result == DialogResult.OK);

            return result;
        }

        /// <summary>
        /// Sets the visibility of the axis Y node from the controller type. Every case, including
        /// default, runs the same body, so axis Y is hidden for any type; BeginUpdate and EndUpdate
        /// suppress repaints while the node changes.
        /// </summary>
        private void UpdateAxis2Tree()
        {
            const int axisIndex = 1;
            CMAXVarsT.ControllerTypeEnum type = Params.CMAX.Configuration.ControllerType.Value;
            DeviceTreeNode.TreeView.BeginUpdate();

            switch (type)
            {
                case CMAXVarsT.ControllerTypeEnum.BlockTransferAxisX:
                case CMAXVarsT.ControllerTypeEnum.BlockTransferAxisY:
                case CMAXVarsT.ControllerTypeEnum.ReferenceTransferAxisX:
                default:
                    this.axisTreeNodes[axisIndex].Visible = false;
                    break;
            }
            DeviceTreeNode.TreeView.EndUpdate();
        }

        /// <summary>
        /// Overload without an AfterSelect handler, used for the controller node.
        /// </summary>
        private TreeNodeAdapter AddCMAXTreeNode(DrivesTreeNode parent, string name, string image, string errorImage, System.Type pageType, bool isValidParameter, params Variable[] pageParameters)
        {
            return this.AddCMAXTreeNode(parent, name, image, errorImage, pageType, null, isValidParameter, pageParameters);
        }

        /// <summary>
        /// Adds the tree node, wraps it in a TreeNodeAdapter with its page variables and the normal
        /// and error images, and records the adapter so BeforeClose disposes it.
        /// </summary>
        private TreeNodeAdapter AddCMAXTreeNode(DrivesTreeNode parent, string name, string image, string errorImage, System.Type pageType, TreeViewEventHandler afterSelect, bool isValidParameter, params Variable[] pageParameters)
        {
            DrivesTreeNode treeNode = this.AddTreeNode(parent, name, image, pageType);
            TreeNodeAdapter treeNodeAdapter = new TreeNodeAdapter(this.plugin, treeNode, pageParameters, image, errorImage, afterSelect, isValidParameter);
            this.treeNodes.Add(treeNodeAdapter);

            return treeNodeAdapter;
        }

        /// <summary>
        /// Builds axis X and its ten child pages. The child order here is the order shown in the
        /// tree and the order kept in tnAxisChildNodes; CreateAxisY must use the same order.
        /// </summary>
        private void CreateAxisX(string axisName, TreeViewEventHandler axis_AfterSelect)
        {
            const int axisIndex = 0;
            // Axis node
            this.axisTreeNodes[axisIndex] = this.AddCMAXTreeNode(
                null,
                axisName,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.Error.bmp",
                typeof(AxisLineXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].Name).TreeNode;
            // The text is set right after the node exists, so a stored axis name shows at once
            // instead of the plain label.
            this.SetAxisName(axisIndex);

            // Axis child nodes
            this.tnAxisChildNodes[axisIndex] = new DrivesTreeNodeCollection();
            // Each child node gets the axis AfterSelect handler, so selecting any of them also
            // updates ActualAxisIndex.
            this.tnConfigurations[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ConfigurationName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.Error.bmp",
                typeof(ConfigurationXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].Configuration.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnConfigurations[axisIndex]);
            this.tnApplicationDatas[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ApplicationDataName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.Error.bmp",
                typeof(ApplicationDataXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].ApplicationData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnApplicationDatas[axisIndex]);

            // The homing page is tied to two variables: the homing data and the zero point offset
            // from the measure data.
            this.tnHomings[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.HomingName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.Error.bmp",
                typeof(HomingXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].HomingData.GetVar(),
                Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnHomings[axisIndex]);
            // The Measure and DriveRecords nodes are kept only in the child collection, since no
            // handler addresses them by name.
            this.tnAxisChildNodes[axisIndex].Add(this.CreateAxisChildNode(
                axisIndex,
                Translations.MeasureName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.Error.bmp",
                typeof(MeasureXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].MeasureData.GetVar()).TreeNode);

            this.tnAxisChildNodes[axisIndex].Add(this.CreateAxisChildNode(
                axisIndex,
                Translations.DriveRecordsName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.Error.bmp",
                typeof(DriveRecordsXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].PositionTable.GetVar()).TreeNode);

            this.tnJogModes[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.JogModeName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.Error.bmp",
                typeof(JogModeXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].JogData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnJogModes[axisIndex]);
            this.tnDirectModes[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.DirectModeName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.Error.bmp",
                typeof(DirectModeXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].DirectData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnDirectModes[axisIndex]);
            this.tnControllerDatas[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ControllerDataName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.Error.bmp",
                typeof(ControllerDataXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].ControllerData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnControllerDatas[axisIndex]);
            this.tnOptions[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.OptionsName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.Error.bmp",
                typeof(OptionsXPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].OptionsData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnOptions[axisIndex]);
            // This is the only child node created with isValidParameter set to true.
            this.tnTraceConfigurations[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.TraceConfigurationName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.Error.bmp",
                typeof(TraceConfigurationXPage),
                axis_AfterSelect,
                true,
                Params.CMAX.Axis[axisIndex].TraceConfiguration.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnTraceConfigurations[axisIndex]);
        }

        /// <summary>
        /// Mirrors CreateAxisX for axis index 1, with the Y page types and the same child order.
        /// </summary>
        private void CreateAxisY(string axisName, TreeViewEventHandler axis_AfterSelect)
        {
            const int axisIndex = 1;

            // Axis node
            this.axisTreeNodes[axisIndex] = this.AddCMAXTreeNode(
                null,
                axisName,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Axis.Error.bmp",
                typeof(AxisLineYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].Name).TreeNode;
            this.SetAxisName(axisIndex);

            // Axis child nodes
            this.tnAxisChildNodes[axisIndex] = new DrivesTreeNodeCollection();
            this.tnConfigurations[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ConfigurationName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Configuration.Error.bmp",
                typeof(ConfigurationYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].Configuration.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnConfigurations[axisIndex]);
            this.tnApplicationDatas[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ApplicationDataName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ApplicationData.Error.bmp",
                typeof(ApplicationDataYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].ApplicationData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnApplicationDatas[axisIndex]);

            this.tnHomings[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.HomingName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Homing.Error.bmp",
                typeof(HomingYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].HomingData.GetVar(),
                Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnHomings[axisIndex]);
            this.tnAxisChildNodes[axisIndex].Add(this.CreateAxisChildNode(
                axisIndex,
                Translations.MeasureName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Measure.Error.bmp",
                typeof(MeasureYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].MeasureData.GetVar()).TreeNode);

            this.tnAxisChildNodes[axisIndex].Add(this.CreateAxisChildNode(
                axisIndex,
                Translations.DriveRecordsName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.DriveRecords.Error.bmp",
                typeof(DriveRecordsYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].PositionTable.GetVar()).TreeNode);

            this.tnJogModes[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.JogModeName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Jog.Error.bmp",
                typeof(JogModeYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].JogData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnJogModes[axisIndex]);
            this.tnDirectModes[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.DirectModeName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Direct.Error.bmp",
                typeof(DirectModeYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].DirectData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnDirectModes[axisIndex]);
            this.tnControllerDatas[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.ControllerDataName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.ControllerData.Error.bmp",
                typeof(ControllerDataYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].ControllerData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnControllerDatas[axisIndex]);
            this.tnOptions[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.OptionsName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.Options.Error.bmp",
                typeof(OptionsYPage),
                axis_AfterSelect,
                false,
                Params.CMAX.Axis[axisIndex].OptionsData.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnOptions[axisIndex]);
            this.tnTraceConfigurations[axisIndex] = this.CreateAxisChildNode(
                axisIndex,
                Translations.TraceConfigurationName.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.bmp",
                "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.TreeView.TraceConfig.Error.bmp",
                typeof(TraceConfigurationYPage),
                axis_AfterSelect,
                true,
                Params.CMAX.Axis[axisIndex].TraceConfiguration.GetVar()).TreeNode;

            this.tnAxisChildNodes[axisIndex].Add(this.tnTraceConfigurations[axisIndex]);
        }

        /// <summary>
        /// Adds a page node under the axis node for the given index, so the axis node must already
        /// exist in axisTreeNodes.
        /// </summary>
        private TreeNodeAdapter CreateAxisChildNode(int axisIndex, string name, string image, string errorImage, System.Type pageType, TreeViewEventHandler axis_AfterSelect, bool isValidParameter, params Variable[] pageParameters)
        {
            return this.AddCMAXTreeNode(this.axisTreeNodes[axisIndex], name, image, errorImage, pageType, axis_AfterSelect, isValidParameter, pageParameters);
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself on the tree view's
        /// thread, where it selects the trace node.
        /// </summary>
        private void SelectTracePage()
        {
            if (this.DeviceTreeNode.TreeView.InvokeRequired)
                this.DeviceTreeNode.TreeView.Invoke(new MethodInvoker(this.SelectTracePage));
            else
                this.DeviceTreeNode.TreeView.SelectedNode = this.tnTrace;
        }


        /// <summary>
        /// Command handler adapter; the command name and arguments are ignored.
        /// </summary>
        private void SelectTracePage(string command, CommandEventArgs e)
        {
            this.SelectTracePage();
        }

        /// <summary>
        /// Selects the trace configuration page of axis X only, using the same thread marshalling
        /// as SelectTracePage.
        /// </summary>
        private void SelectTraceConfigurationPage()
        {
            if (this.DeviceTreeNode.TreeView.InvokeRequired)
                this.DeviceTreeNode.TreeView.Invoke(new MethodInvoker(this.SelectTraceConfigurationPage));
            else
                this.DeviceTreeNode.TreeView.SelectedNode = this.tnTraceConfigurations[0];
        }

        private void SelectTraceConfigurationPage(string command, CommandEventArgs e)
        {
            this.SelectTraceConfigurationPage();
        }

        /// <summary>
        /// Opens the trace file in the viewer when the viewer is loaded and the command parameter
        /// is a TraceInfo. Any other parameter is ignored, and a failure to start is written to the
        /// output window.
        /// </summary>
        private void ShowTraceInfoViewer(string command, CommandEventArgs e)
        {
            TraceInfo traceInfo = e.Parameter as TraceInfo;
            if (this._viewer != null && traceInfo != null)
            {
                try
                {
                    this._viewer.Start(traceInfo.TraceFile, traceInfo.TraceData);
                }
                catch (Exception ex)
                {
                    Plugin.WriteToOutputWindow(OutputMessageType.Error, "Starting TraceInfoViewer failed! -> " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows a message box from command arguments and returns the chosen button in
        /// mbArgs.Result; arguments of any other type are ignored.
        /// </summary>
        private void ShowMessageBox(string command, CommandEventArgs e)
        {
            MessageBoxCommandEventArgs mbArgs = e as MessageBoxCommandEventArgs;
            if (mbArgs != null)
            {
                mbArgs.Result = this.ShowMessageBox(mbArgs.TextTranslationKey, mbArgs.CaptionTranslationKey, mbArgs.Buttons, mbArgs.Icon);
            }
        }

        /// <summary>
        /// Asynchronous variant without buttons or a result, so only the text, caption and icon are
        /// passed on.
        /// </summary>
        private void ShowMessageBoxAsync(string command, CommandEventArgs e)
        {
            MessageBoxCommandEventArgs mbArgs = e as MessageBoxCommandEventArgs;
            if (mbArgs != null)
            {
                ShowMessageBoxAsync(mbArgs.TextTranslationKey, mbArgs.CaptionTranslationKey, mbArgs.Icon);
            }
        }

        /// <summary>
        /// The dialog's return value is passed back to the sender through e.ReturnValue; the two
        /// handlers below work the same way.
        /// </summary>
        private void ShowAcknowledgeErrorDialog(string command, CommandEventArgs e)
        {
            e.ReturnValue = TORNETOR.PlugInImplementation.CMAX.Dialogs.AcknowledgeErrorDialog.ShowDialog(this.FrameworkForm, this.ServiceProvider);
        }

        private void ShowOptimizeDataChangedDialog(string command, CommandEventArgs e)
        {
            e.ReturnValue = TORNETOR.PlugInImplementation.CMAX.Dialogs.OptimizeDataChangedDialog.ShowDialog(this.FrameworkForm, this.ServiceProvider);
        }

        private void ShowFirmwareConflictDialog(string command, CommandEventArgs e)
        {
            e.ReturnValue = TORNETOR.PlugInImplementation.CMAX.Dialogs.FirmwareConflictDialog.ShowDialog(this.FrameworkForm, this.ServiceProvider);
        }

        /// <summary>
        /// Recursively collects visible nodes whose page implements IPNUExportable. Each key maps
        /// to null for a leaf, or to a table of its own exportable children. A hidden or
        /// non-exportable node is skipped together with its whole subtree.
        /// </summary>
        private Hashtable GetExportableNodes(TreeNode parentNode)
        {
            Hashtable retVal = new Hashtable();
            // The loop casts each child to DrivesTreeNode, so every node under the parent must be
            // of that type.
            foreach (DrivesTreeNode n in parentNode.Nodes)
            {
                if (n.Visible && n.DrivesMainPage is PlugInImplementation.CMAX.Classes.PNU.IPNUExportable)
                {
                    Hashtable ht = null;
                    if (n.Nodes.Count > 0)
                    {
                        // there are children -> resolve them
                        ht = GetExportableNodes(n);
                    }

                    // Keys are tree nodes, and Hashtable.Add throws on a duplicate key.
                    retVal.Add(n, ht);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Loads TracerDLL.DLL from the device family folder when it exists. The first public field
        /// of the first type is read as a static bool; if it is true, no window is created.
        /// </summary>
        private void LoadTracer()
        {
            string tracerDllPath = this.Plugin.DeviceFamilyPath + "TracerDLL.DLL";
            if (File.Exists(tracerDllPath))
            {
                Assembly tracerDll = Assembly.LoadFile(tracerDllPath);
                if (tracerDll != null)
                {
                    Type[] types = tracerDll.GetTypes();
                    // GetTypes and GetFields return their entries in no documented order, so
                    // "first" here means whatever the runtime returns first.
                    FieldInfo[] fis = types[0].GetFields();
                    bool _show = (bool)fis[0].GetValue(null);
                    if (_show)
                    {
                        return;
                    }

                    this._tracerMainFormInstance = null;
                    // CreateInstance with ignoreCase true finds the type regardless of case and
                    // returns null if no such type exists, in which case nothing is shown.
                    this._tracerMainFormInstance = tracerDll.CreateInstance("TracerDLL.TracerMainForm", true);
                    if (_tracerMainFormInstance != null)
                        ((Form)_tracerMainFormInstance).Show();
                }
            }
        }

        /// <summary>
        /// Loads TraceInfoViewer.DLL from the device family folder if present and creates its
        /// starter object. When the file is missing, _viewer keeps its current value.
        /// </summary>
        private void LoadTraceInfoViewer()
        {
            string traceInfoViewerDllPath = this.Plugin.DeviceFamilyPath + "TraceInfoViewer.DLL";
            if (File.Exists(traceInfoViewerDllPath))
            {
                try
                {
                    // LoadFrom is used here, while LoadTracer uses LoadFile; the two resolve
                    // dependencies of the loaded assembly differently.
                    Assembly traceInfoViewerDll = Assembly.LoadFrom(traceInfoViewerDllPath);
                    if (traceInfoViewerDll != null)
                    {
                        // The cast throws if the created object does not implement
                        // IApplicationStarter, and the catch below then resets _viewer to null.
                        this._viewer = (TraceInfoViewer.Interface.IApplicationStarter)traceInfoViewerDll.CreateInstance("TraceInfoViewer.ApplicationStarter", true);
                    }
                }
                catch (Exception ex)
                {
                    // A load failure is only logged, so the plug-in keeps working without the
                    // viewer.
                    Plugin.WriteToOutputWindow(OutputMessageType.Error, "Loading TraceInfoViewer.DLL failed! -> " + ex.Message);
                    this._viewer = null;
                }
            }
        }

        #endregion
    }
}
