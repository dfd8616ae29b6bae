namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    using Zallevia.Common;
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.ApplicationData;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Axis;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload;

    /// <summary>
    /// GUI manager for CMMXBasePlugIn.
    /// </summary>
    public abstract class CmmxBaseGuiManager : DrivesGuiManager
    {
        /// <summary>
        /// The plugin.
        /// </summary>
        private readonly CmmxBasePlugIn _plugin;

        /// <summary>
        /// The docking manager.
        /// </summary>
        private CmmxBaseDockingManager _dockingManager;

        /// <summary>
        /// The tree node where the trace panel resides.
        /// </summary>
        private DrivesTreeNode _treeNodeTrace;

        /// <summary>
        /// The last selected nodes.
        /// </summary>
        private readonly DrivesTreeNode[] _lastSelectedNodes = new DrivesTreeNode[2];

        /// <summary>
        /// The axis tree node.
        /// </summary>
        private readonly AxisTreeNode _axisTreeNode = new AxisTreeNode();

        /// <summary>
        /// The tree node adapters.
        /// </summary>
        private readonly List<TreeNodeAdapter> _treeNodeAdapters = new List<TreeNodeAdapter>();

        /// <summary>
        /// The axis ask user manager.
        /// </summary>
        private AxisAskUserManager _axisAskUserManager;

        /// <summary>
        /// The ci menu command.
        /// </summary>
        private PlugInMenuCommand _ciMenuCommand;

        /// <summary>
        /// The reset command.
        /// </summary>
        private PlugInMenuCommand _resetCommand;

        /// <summary>
        /// Initializes a new instance of the CmmxBaseGuiManager class.
        /// </summary>
        /// <param name="plugin">
        /// The plugin.
        /// </param>
        protected CmmxBaseGuiManager(CmmxBasePlugIn plugin)
        {
            _plugin = plugin;

            // Initialize the image list for the tree view
            ImageList imageList = new ImageList
            {
                TransparentColor = Color.Lime
            };

            imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Start.bmp")));
            imageList.Images.Add(Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Stop.bmp")));
        }

        /// <summary>
        /// This function returns the type of the derived configuration panel
        /// </summary>
        protected abstract Type ConfigurationPanelPageType
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether the ci terminal is visible.
        /// </summary>
        protected override bool CITerminalVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether to use the new interface settings dialog.
        /// </summary>
        protected override bool UseNewInterfaceSettingsDialog
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the params.
        /// </summary>
        private ICMMXBaseVarsT Params
        {
            // The global variables must implement ICMMXBaseVarsT, or every parameter access throws
            // InvalidCastException.
            get { return (ICMMXBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets the translations.
        /// </summary>
        private CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>
        /// Gets the repository factory.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory RepositoryFactory
        {
            // The data manager must be a CmmxBaseDataManager, or the cast throws.
            get { return ((CmmxBaseDataManager)((CmmxBasePlugIn)_plugin).DataManager).RepositoryFactory; }
        }

        /// <summary>
        /// Gets the communication adapters of the first axis.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter[] GetCommunicationAdapters()
        {
            Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter[] communicationAdapter = base.GetCommunicationAdapters();

            List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter> axisOneCommunicationAdapter = new List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter>();

            // Adapters that are not axis adapters are always kept. Among axis adapters, only those
            // for axis index 0 are kept, so adapters for other axes are dropped.
            foreach (Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter commAdapter in communicationAdapter)
            {
                var axisCommAdapter = commAdapter as AxisCommunicationAdapter;
                if (axisCommAdapter == null)
                {
                    axisOneCommunicationAdapter.Add(commAdapter);
                }
                else if (axisCommAdapter.AxisIndex == 0)
                {
                    axisOneCommunicationAdapter.Add(commAdapter);
                }
            }

            return axisOneCommunicationAdapter.ToArray();
        }

        /// <summary>
        /// Checks if the plug-in input data is valid.
        /// </summary>
        /// <returns>
        /// True, if input values OK else false.
        /// </returns>
        public override bool IsValid()
        {
            bool isValid = IsValid(new AxisPageValidator());
            return isValid;
        }

        /// <summary>
        /// Change the background color of the valuePanel
        /// </summary>
        /// <param name="panel">
        /// the panel.
        /// </param>
        /// <param name="color">
        /// the new color for the panel background color.
        /// </param>
        internal static void ChangeColorForValuePanel(ValuePanel panel, Color color)
        {
            // Only the panel's direct child controls are searched. Text boxes nested deeper keep
            // their color.
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl is Zallevia.EditorSDK.Forms.TextBox)
                {
                    ctrl.BackColor = color;
                }
            }
        }

        /// <summary>
        /// Change the background color of the comboPanel
        /// </summary>
        /// <param name="panel">
        /// the panel.
        /// </param>
        /// <param name="color">
        /// new color for the panel background color.
        /// </param>
        internal static void ChangeColorForComboPanel(ComboPanel panel, Color color)
        {
            Zallevia.EditorSDK.Forms.ComboBox comboBox = GetComboBox(panel);
            if (comboBox != null)
            {
                comboBox.BackColor = color;
            }
        }

        /// <summary>
        /// Get the ComboBox
        /// </summary>
        /// <param name="comboPanel">
        /// the panel with the comboBox
        /// </param>
        /// <returns>
        /// the findings of the comboBox, return null if it doesn't exist
        /// </returns>
        internal static Zallevia.EditorSDK.Forms.ComboBox GetComboBox(ComboPanel comboPanel)
        {
            // The first ComboBox among the direct children is returned. Nested combo boxes are not
            // found.
            foreach (Control ctrl in comboPanel.Controls)
            {
                Zallevia.EditorSDK.Forms.ComboBox comboBox = ctrl as Zallevia.EditorSDK.Forms.ComboBox;
                if (comboBox != null)
                {
                    return comboBox;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets plugin treenodes, output page and add them to the GUI.
        /// </summary>
        protected override void AfterOpen()
        {
            // Set the tree node icon when offline.
            DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp");
            DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp");

            /* Setup output tab pages */

            // Add output page Operation.
            AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemOperate.ID, Translations.MenuItemOperate.ID, typeof(OutputPageOperate), (DrivesOutputTabPageConfiguration)GetAxisOutputPageConfiguration());

            // Add output page Manual move.
            AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemManualMove.ID, Translations.MenuItemManualMove.ID, typeof(OutputPageManualMove), (DrivesOutputTabPageConfiguration)GetAxisOutputPageConfiguration());

            // Add output page Velocity, torque profile mode.
            AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemVelocityProfileMode.ID, Translations.MenuItemVelocityProfileMode.ID, typeof(OutputPageVelocityTorqueProfileMode), (DrivesOutputTabPageConfiguration)GetAxisOutputPageConfiguration());

            // Add output page Optimize.
            AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemOptimize.ID, Translations.MenuItemOptimize.ID, typeof(OutputPageOptimize), (DrivesOutputTabPageConfiguration)GetAxisOutputPageConfiguration());

            // Add output page Memory card.
            AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemMemoryCard.ID, Translations.MenuItemMemoryCard.ID, typeof(OutputPageMemoryCard), (DrivesOutputTabPageConfiguration)GetAxisOutputPageConfiguration());

            AddOnlineMenuSeparator();

            // Add CI Terminal page
            _ciMenuCommand = AddOnlineMenuCommand("CI Terminal", "ShowCiTerminal");
            // The CI terminal page is created at startup but hidden. ShowCiTerminal shows or hides
            // it and keeps the menu check mark in step with it.
            AddOutputTabPage("OutputPageCITerminal", "CI Terminal", CreateOutputPageCiTerminal());
            HideOutputTabPage("OutputPageCITerminal");

            // Add debugging pages (Hex-Debug) if not built by the build server
            if (!Plugin.IsBuildServerGenerated())
            {
                // Add Debug output tab page with online menu command
                AddOutputTabPageWithOnlineMenuCommand(Translations.MenuItemDebug.ID, Translations.MenuItemDebug.ID, typeof(VarDebugPanel));
            }

            // Add a separator before the base items.
            AddOnlineMenuSeparator();

            // The base online menu entries are placed between the plug-in's output pages and the
            // entries that follow. That is why there are separators on both sides of this call.
            base.AfterOpen();

            AddOnlineMenuSeparator();

            // Add device settings entry
            AddOnlineMenuCommand(Translations.MeasurementsSettingsMenuEntry.ID, "ShowMeasurementsSettings");

            AddOnlineMenuSeparator();

            // Add Reset command.
            _resetCommand = AddOnlineMenuCommand(Translations.MenuItemRestore.ID, "RestoreCommand");
            // Restore starts disabled. StateOnlineChanged enables it only while the device is
            // online.
            if (_resetCommand != null)
            {
                _resetCommand.InnerMenuCommand.Enabled = false;
            }

            // Add Reset command.
            AddOnlineMenuCommand(Translations.MenuItemFactoryReset.ID, "FactoryReset");

            AddOnlineMenuSeparator();

            // Add firmware menu commands
            AddOnlineMenuCommand(Translations.MenuItemFirmwareImport.ID, "ShowFirmwareImport");
            AddOnlineMenuCommand(Translations.MenuItemFirmwareDownload.ID, "ShowFirmwareDownload");

            // Add axis tree nodes
            AddAxisTreeNode(
                null,
                Translations.TreeViewConfiguration.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Configuration.bmp",
                ConfigurationPanelPageType,
                GetConfigurationPanelConfiguration(),
                DriveUnit0AfterSelect);

            AddAxisTreeNode(
                null,
                Translations.TreeViewApplicationData.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ApplicationData.bmp",
                typeof(ApplicationDataPanel),
                GetAxisPageConfiguration(),
                DriveUnit0AfterSelect);

            AddAxisTreeNode(
                null,
                Translations.TreeViewMotor.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Motor.bmp",
                typeof(MotorPanel),
                GetMotorPanelConfiguration(),
                DriveUnit0AfterSelect);

            DrivesTreeNode driveUnit = AddAxisTreeNode(
                null,
                Translations.TreeViewAxis.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Axis.bmp",
                typeof(SafetyPanel),
                GetAxisPageConfiguration(),
                DriveUnit0AfterSelect);

            // HomingNode is the reference point for GetTreeIndex in SwitchOnlineAxisIndex. Adding
            // axis nodes before it changes which pages count as past Homing.
            _axisTreeNode.HomingNode = AddAxisTreeNode(
                driveUnit,
                Translations.TreeViewHoming.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Homing.bmp",
                typeof(HomingPanel),
                GetHomingPanelConfiguration(),
                DriveUnit0AfterSelect);
            AddAxisTreeNode(
                driveUnit,
                Translations.TreeViewMeasurements.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Measurements.bmp",
                typeof(MeasurePanel),
                GetAxisPageConfiguration(),
                DriveUnit0AfterSelect);

            // The controller nodes are added after Measurements. They get later adapter indices
            // and therefore count as past Homing.
            AddControllerTreeNodes(null, DriveUnit0AfterSelect);

            // The trace node is added through AddTreeNode, not AddAxisTreeNode, so it has no
            // after-select adapter.
            _treeNodeTrace = AddTreeNode(
                null,
                Translations.TreeViewTrace.ID,
                "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.TraceControl.bmp",
                typeof(TracePanel),
                true,
                true,
                false,
                GetTracePanelConfiguration());

            // CMMX: Display warning symbol if test database customer file exists
            if (((CmmxBaseDataManager)_plugin.DataManager).TestDataBaseExists == true)
            {
                Image image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Icon.TestDataBaseWarning.png"));
                AddButtonCommand(image, String.Empty, "Mach nix");
            }

            // The visibility updates here use the loaded parameter values before any change
            // handler is attached, so the tree matches the configuration at open.
            UpdateNodesVisibility();
            UpdateOutputPagesVisibility();

            /* Register events */
            ServiceProvider.RegCommandHandler("SwitchDriveUnit", SwitchDriveUnit);
            ServiceProvider.RegCommandHandler("SelectTracePage", SelectTracePage);
            ServiceProvider.RegCommandHandler("ShowCiTerminal", ShowCiTerminal);
            ServiceProvider.RegCommandHandler("FirmwareMenu", FirmwareMenuCommand);
            ServiceProvider.RegCommandHandler("TraceCommand", TraceCommand);
            ServiceProvider.RegCommandHandler("RestoreCommand", RestoreCommand);
            ServiceProvider.RegCommandHandler("ShowMeasurementsSettings", ShowMeasurementsSettingsCommand);
            ServiceProvider.RegCommandHandler("ShowFirmwareImport", ShowFirmwareImportCommand);
            ServiceProvider.RegCommandHandler("ShowFirmwareDownload", ShowFirmwareDownloadCommand);
            ServiceProvider.RegCommandHandler("AskUserOnConfigurationChanging", AskUserOnConfigurationChangingCommand);            

            // Enable main control panel buttons
            MainControlPanel.CommandUserControl.TraceButtonVisible = true;
            MainControlPanel.CommandUserControl.SyncButtonVisible = true;

            // Every handler attached here has a matching detach in AfterClose. Add and remove them
            // in pairs, or closed managers stay reachable and keep reacting.
            Params.Drives.Device.Status.Online.ValueChanged += StateOnlineChanged;

            // Monitor some params so that we can enable / disable pages and "Show page" menu entires
            _axisAskUserManager = new AxisAskUserManager(_plugin);
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterfaceValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.ValueChanged += EncoderSyncModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanged += EncoderSyncVariantsValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.GetVar().ValueChanged += OperationModeDataValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += ProfileVelocityModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.GetVar().ValueChanged += TraceConfigurationValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.ValueChanged += TraceActiveValueChanged;
            Params.Cmmx.Axis.Device.TraceStatus.ValueChanged += TraceStatusValueChanged;

            // UpdateTabPages runs again after the handlers are attached. It sets the fieldbus,
            // encoder and setpoint nodes that UpdateNodesVisibility does not cover.
            UpdateTabPages();
            UpdateButtonTraceIcon();
            UpdateButtonTraceEnabled();

            // Setup docking framework
            _dockingManager = new CmmxBaseDockingManager(ServiceProvider);
        }

        /// <summary>
        /// Prepares closing of GUI manager.
        /// </summary>
        protected override void AfterClose()
        {
            // The docking manager is created last in AfterOpen and disposed first here.
            _dockingManager.Dispose();

            Params.Drives.Device.Status.Online.ValueChanged -= StateOnlineChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterfaceValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.ValueChanged -= EncoderSyncModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanged -= EncoderSyncVariantsValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.GetVar().ValueChanged -= OperationModeDataValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= ProfileVelocityModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.GetVar().ValueChanged -= TraceConfigurationValueChanged;
            Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.ValueChanged -= TraceActiveValueChanged;
            Params.Cmmx.Axis.Device.TraceStatus.ValueChanged -= TraceStatusValueChanged;

            _axisAskUserManager.Dispose();
            _axisAskUserManager = null;

            ServiceProvider.UnregCommandHandler("SwitchDriveUnit", SwitchDriveUnit);
            ServiceProvider.UnregCommandHandler("SelectTracePage", SelectTracePage);
            ServiceProvider.UnregCommandHandler("ShowCiTerminal", ShowCiTerminal);
            ServiceProvider.UnregCommandHandler("FirmwareMenu", FirmwareMenuCommand);
            ServiceProvider.UnregCommandHandler("TraceCommand", TraceCommand);
            ServiceProvider.UnregCommandHandler("RestoreCommand", RestoreCommand);
            ServiceProvider.UnregCommandHandler("ShowMeasurementsSettings", ShowMeasurementsSettingsCommand);
            ServiceProvider.UnregCommandHandler("ShowFirmwareImport", ShowFirmwareImportCommand);
            ServiceProvider.UnregCommandHandler("ShowFirmwareDownload", ShowFirmwareDownloadCommand);
            ServiceProvider.UnregCommandHandler("AskUserOnConfigurationChanging", AskUserOnConfigurationChangingCommand);

            // The adapters are disposed and cleared before base.AfterClose, so no after-select
            // handler runs during the base shutdown.
            foreach (TreeNodeAdapter adapter in _treeNodeAdapters)
            {
                adapter.Dispose();
            }

            _treeNodeAdapters.Clear();

            base.AfterClose();
        }

        /// <summary>
        /// Checks if help should not be generated for a control.
        /// </summary>
        /// <param name="control">
        /// The control.
        /// </param>
        /// <returns>
        /// True, if skip process else false.
        /// </returns>
        protected override bool SkipHelpGenerationForControl(Control control)
        {
            if (control is ForceUserControl)
            {
                return true;
            }
            
            if (control is MotorPanel)
            {
                // This control will return an empty image from GenerateBitmap() because back ground color is transparent
                return true;
            }
            
            return base.SkipHelpGenerationForControl(control);
        }

        /// <summary>
        /// Write help for all controls of plug-in .
        /// </summary>
        protected override void WriteHelpForControls()
        {
            base.WriteHelpForControls();

            // Write help data for Firmware
            WriteHelpForControl(new FirmwareDialog(ServiceProvider));
            WriteHelpForControl(new MeasuringUnitDefinitionDialog(ServiceProvider));

            // Index arguments of zero are enough to build these dialogs for help generation.
            WriteHelpForControl(new PositionListEntryDialog(ServiceProvider, 0, 0));
            WriteHelpForControl(new ProfileEntryDetailsDialog(ServiceProvider, 0, 0));
        }

        /// <summary>
        /// Gets a value indicating whether is axis node of a controller.
        /// </summary>
        /// <param name="node">
        /// The node of a controller.
        /// </param>
        /// <returns>
        /// True, if is axis; else false.
        /// </returns>
        private static bool IsAxisNode(TreeNode node)
        {
            // Only nodes which directly have a page can return true here
            if (((DrivesTreeNode)node).DrivesMainPageType != null)
            {
                // Only the first child is followed when a node has no page of its own. A node
                // counts as an axis node only if its first descendant with a page is an IAxisPage.
                return typeof(IAxisPage).IsAssignableFrom(((DrivesTreeNode)node).DrivesMainPageType);
            }
            
            if (node.FirstNode != null)
            {
                // Nodes which don't have a page directly attached could have children with pages directly attached
                return IsAxisNode(node.FirstNode);
            }

            return false;
        }

        /// <summary>
        /// Gets the axis run mode output page configuration.
        /// </summary>
        /// <returns></returns>
        private AxisOutputTabPageConfiguration GetAxisOutputPageConfiguration()
        {
            return new AxisOutputTabPageConfiguration(_plugin);
        }

        /// <summary>
        /// Adds the controller tree nodes.
        /// </summary>
        /// <param name="parent">
        /// The tree node parent.
        /// </param>
        /// <param name="afterSelectHandler">
        /// The event handler when node has been selected.
        /// </param>
        private void AddControllerTreeNodes(DrivesTreeNode parent, TreeViewEventHandler afterSelectHandler)
        {
            DrivesTreeNode controller = AddAxisTreeNode(parent, Translations.TreeViewController.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Controller.bmp", typeof(ControllerPanel), GetControllerPanelConfiguration(), afterSelectHandler);
            AddAxisTreeNode(controller, Translations.TreeViewClosedLoop.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ClosedLoop.bmp", typeof(ClosedLoopControl), GetAxisPageConfiguration(), afterSelectHandler);

            // The Interface node has no page, but it still gets an adapter. That gives it an
            // adapter index and makes selecting it run the after-select handler.
            DrivesTreeNode interfaceNode = AddTreeNode(controller, Translations.TreeViewInterface.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", null);
            AddAfterSelectHandler(interfaceNode, afterSelectHandler);

            _axisTreeNode.SetpointSelectionNode = AddAxisTreeNode(interfaceNode, Translations.InterfaceSetpointSelection.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(SetpointPanel), GetAxisPageConfiguration(), afterSelectHandler);

            AddAxisTreeNode(interfaceNode, Translations.InterfaceDigital.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(DigitalIOPanel), GetAxisPageConfiguration(), afterSelectHandler);
            AddAxisTreeNode(interfaceNode, Translations.InterfaceAnalog.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(AnalogPanel), GetAxisPageConfiguration(), afterSelectHandler);
            // All five fieldbus nodes share one caption. UpdateTabPages keeps at most one of them
            // visible.
            _axisTreeNode.ProfibusNode = AddAxisTreeNode(interfaceNode, Translations.InterfaceFieldbus.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(ProfibusPanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.CanOpenNode = AddAxisTreeNode(interfaceNode, Translations.InterfaceFieldbus.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(CANOpenPanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.DeviceNetNode = AddAxisTreeNode(interfaceNode, Translations.InterfaceFieldbus.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(DeviceNetPanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.DriveBusNode = AddAxisTreeNode(interfaceNode, Translations.InterfaceFieldbus.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(DriveBusPanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.Rs485Node = AddAxisTreeNode(interfaceNode, Translations.InterfaceFieldbus.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(Rs485Panel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.EncoderEmulationNode = AddAxisTreeNode(interfaceNode, Translations.ControllerInterfaceEncoderEmulation.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(EncoderEmulationPanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.SynchronisationNode = AddAxisTreeNode(interfaceNode, Translations.ControllerInterfaceSynchronisation.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp", typeof(SynchronisationPanel), GetAxisPageConfiguration(), afterSelectHandler);

            _axisTreeNode.DirectModeNode = AddAxisTreeNode(controller, Translations.TreeViewDirectMode.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Direct.bmp", typeof(DirectModePanel), GetAxisPageConfiguration(), afterSelectHandler);
            AddAxisTreeNode(controller, Translations.TreeViewJogMode.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Jog.bmp", typeof(JogModePanel), GetAxisPageConfiguration(), afterSelectHandler);
            _axisTreeNode.PositionSetTableNode = AddAxisTreeNode(controller, Translations.TreeViewPositionTable.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.PositionTable.bmp", typeof(PositionSetPanel), GetAxisPageConfiguration(), afterSelectHandler);
            AddAxisTreeNode(controller, Translations.TreeViewMessages.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Messages.bmp", typeof(ErrorManagementPanel), GetAxisPageConfiguration(), afterSelectHandler);
            AddAxisTreeNode(controller, Translations.TreeViewTraceConfiguration.ID, "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Trace.bmp", typeof(TraceConfigurationPanel), GetAxisPageConfiguration(), afterSelectHandler);
        }

        /// <summary>
        /// Adds a DrivesTreeNode which represents an UI object under GUI manager control.
        /// </summary>
        /// <param name="parent">
        /// The tree node parent.
        /// </param>
        /// <param name="name">
        /// The name of node.
        /// </param>
        /// <param name="image">
        /// The image for the node in the tree view.
        /// </param>
        /// <param name="pageType">
        /// The page type for the tree node.
        /// </param>
        /// <param name="pageConfiguration">
        /// The page configuration for the tree node.
        /// </param>
        /// <param name="afterSelectHandler">
        /// The event handler when node has been selected.
        /// </param>
        /// <returns>
        /// The DrivesTreeNode.
        /// </returns>
        private DrivesTreeNode AddAxisTreeNode(DrivesTreeNode parent, string name, string image, Type pageType, DrivesMainPageConfiguration pageConfiguration, TreeViewEventHandler afterSelectHandler)
        {
            DrivesTreeNode node = AddTreeNode(parent, name, image, pageType, pageConfiguration);
            AddAfterSelectHandler(node, afterSelectHandler);
            return node;
        }

        /// <summary>
        /// Adds the after select handler.
        /// </summary>
        /// <param name="node">
        /// The tree node.
        /// </param>
        /// <param name="afterSelectHandler">
        /// The event handler when node has been selected.
        /// </param>
        private void AddAfterSelectHandler(DrivesTreeNode node, TreeViewEventHandler afterSelectHandler)
        {
            TreeNodeAdapter adapter = new TreeNodeAdapter(node, afterSelectHandler);

            // Must keep a reference of the adapter as long as GUI manager is alive
            _treeNodeAdapters.Add(adapter);
        }

        /// <summary>
        /// Create and initialize a page configuration for output tab page CITerminal.
        /// </summary>
        /// <returns>The newly created axis output tab page CITerminal.</returns>
        private OutputPageCiTerminal CreateOutputPageCiTerminal()
        {
            return new OutputPageCiTerminal(GetAxisOutputPageConfiguration());
        }

        /// <summary>
        /// Gets the axis page configuration.
        /// </summary>
        /// <returns>the page configuration for axis tree node</returns>
        private AxisPageConfiguration GetAxisPageConfiguration()
        {
            return new AxisPageConfiguration(RepositoryFactory);
        }

        /// <summary>
        /// Gets the homing panel configuration.
        /// </summary>
        /// <returns>The page configuration for homing tree node</returns>
        private HomingPanelConfiguration GetHomingPanelConfiguration()
        {
            return new HomingPanelConfiguration(RepositoryFactory, _plugin.Configuration.SaveEncoderSettingsSupported);
        }

        /// <summary>
        /// Gets the configuration panel configuration.
        /// </summary>
        /// <returns>The page configuration for configuration tree node</returns>
        private ConfigurationPanelConfiguration GetConfigurationPanelConfiguration()
        {
            return new ConfigurationPanelConfiguration(RepositoryFactory, _plugin.Configuration.SmallControllerPicture, (CmmxBaseLogic)_plugin.Logic, _plugin.Configuration.LoadVoltageSupported);
        }

        /// <summary>
        /// Gets the controller panel configuration.
        /// </summary>
        /// <returns>The page configuration for controller tree node</returns>
        private ControllerPanelConfiguration GetControllerPanelConfiguration()
        {
            return new ControllerPanelConfiguration(_plugin.Configuration.ControllerPicture);
        }

        /// <summary>
        /// Gets the motor panel configuration.
        /// </summary>
        /// <returns>The page configuration for motor tree node</returns>
        private MotorPanelConfiguration GetMotorPanelConfiguration()
        {
            return new MotorPanelConfiguration(RepositoryFactory, _plugin.Configuration.StepperMotorsSupported);
        }

        /// <summary>
        /// Gets the trace panel configuration.
        /// </summary>
        /// <returns>The page configuration for trace tree node</returns>
        private TracePanelConfiguration GetTracePanelConfiguration()
        {
            return new TracePanelConfiguration(_plugin.Configuration.DeviceFamilyShortName);
        }

        /// <summary>
        /// Controls the value changed for control interface.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void ControlInterfaceValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
            UpdateNodesVisibility();
        }

        /// <summary>
        /// Updates the tab pages when encoder sync used value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void EncoderSyncModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// Updates the tab pages when encoder sync variants value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void EncoderSyncVariantsValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// Updates the nodes visibility when operation mode data value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void OperationModeDataValueChanged(object sender, EventArgs e)
        {
            UpdateNodesVisibility();
            UpdateOutputPagesVisibility();
        }

        /// <summary>
        /// Updates the tab pages when profile torque mode used value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void ProfileTorqueModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();            
        }

        /// <summary>
        /// Updates the tab pages when profile velocity mode used value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void ProfileVelocityModeUsedValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// Updates tree node with proper icon when state online changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void StateOnlineChanged(object sender, EventArgs e)
        {
            // The menu icon and the Restore command both follow the Online value each time it
            // changes.
            bool state = Params.Drives.Device.Status.Online.Value;
            if (state)
            {
                // Set node icon when online
                DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Online.bmp");
                DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Online.bmp");

                if (_resetCommand != null)
                {
                    _resetCommand.InnerMenuCommand.Enabled = true;
                }
            }
            else
            {
                // Set node icon when offline
                DeviceTreeNode.SelectedImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp");
                DeviceTreeNode.ImageIndex = Plugin.GetTreeViewImageIndex("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp");

                if (_resetCommand != null)
                {
                    _resetCommand.InnerMenuCommand.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Updates the button trace icon when trace status value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void TraceStatusValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceIcon();
        }

        /// <summary>
        /// Updates the button trace icon when trace active value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void TraceActiveValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceIcon();
        }

        /// <summary>
        /// Updates button trace enabled when trace configuration value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void TraceConfigurationValueChanged(object sender, EventArgs e)
        {
            UpdateButtonTraceEnabled();
        }

        /// <summary>
        /// Switches online axis index to 0 when drive unit1 selected.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void DriveUnit0AfterSelect(object sender, TreeViewEventArgs e)
        {
            SwitchOnlineAxisIndex(0);
        }

        /// <summary>
        /// Switches the online axis index.
        /// </summary>
        /// <param name="axisIndex">
        /// The axis index.
        /// </param>
        private void SwitchOnlineAxisIndex(int axisIndex)
        {
            DrivesTreeNode selectedNode = (DrivesTreeNode)DeviceTreeNode.TreeView.SelectedNode;

            // Reset first workflow flag if we move into pages where the settings of the controller will be applied
            if (GetTreeIndex(selectedNode) > GetTreeIndex(_axisTreeNode.HomingNode))
            {
                if (Params.Cmmx.Axis.Configuration.Exists.Value)
                {
                    Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = false;
                }
            }

            // _lastSelectedNodes has two slots, but only slot 0 is used here, because every
            // after-select handler goes through DriveUnit0AfterSelect. On the first selection the
            // slot is still null, so AskUser cannot be set.
            if (_lastSelectedNodes[axisIndex] != null)
            {
                if (_lastSelectedNodes[axisIndex].DrivesMainPage is IAxisPage)
                {
                    if (!Params.Cmmx.Axis.Configuration.AskUser.Value)
                    {
                        // Going back to an earlier node from an axis page turns AskUser on, so a
                        // later change asks the user before pages are reset. For example, leaving
                        // adapter index 12 for index 3 sets it; going from 3 to 12 does not.
                        if (GetTreeIndex(_lastSelectedNodes[axisIndex]) > GetTreeIndex(selectedNode))
                        {
                            Params.Cmmx.Axis.Configuration.AskUser.Value = true;
                        }
                    }
                }
            }

            // The selected node is read again instead of reusing selectedNode. Both refer to the
            // same TreeView.SelectedNode at this point.
            _lastSelectedNodes[axisIndex] = (DrivesTreeNode)DeviceTreeNode.TreeView.SelectedNode;
        }

        /// <summary>
        /// Gets the index of the tree view entry in the list.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>
        /// The tree view index if entry is found in the list. Otherwise as large possible tree view index.
        /// </returns>
        private int GetTreeIndex(DrivesTreeNode node)
        {
            for (int i = 0; i < _treeNodeAdapters.Count; ++i)
            {
                if (_treeNodeAdapters[i].TreeNode == node)
                {
                    return i;
                }
            }

            // int.MaxValue sorts an unknown or null node after every registered one. Comparisons
            // against it treat that node as the last page.
            return int.MaxValue;
        }

        /// <summary>
        /// Asks the user on configuration changing command.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void AskUserOnConfigurationChangingCommand(string command, CommandEventArgs e)
        {
            // e.Parameter must be a List<ChangingItems>, or the cast throws. The dialog result
            // goes back to the sender through e.ReturnValue.
            e.ReturnValue = AskUser((List<ChangingItems>)e.Parameter);
        }

        /// <summary>
        /// Asks the user.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <returns>
        /// The ask user dialog result.
        /// </returns>
        private AskUserDialogResult AskUser(List<ChangingItems> items)
        {
            // Initialize with reset of all pages
            AskUserDialogResult result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAllPages, true);

            // Uploading, syncing or changing the measurement system never shows the dialog. Only
            // the affected pages are reset, and the position table is kept.
            if (Params.Runtime.Device.State.Mode.Uploading.Value || Params.Runtime.Device.State.Mode.Syncing.Value || Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
                result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, false);
            }
            else if (_plugin.DefaultsManager.TriggerRunning || ((CmmxBaseDataManager)_plugin.DataManager).DisableAskUser > 0)
            {
                // If dialog has been displayed previously the values were stored in the DB. Do nothing in this case.
                if (!Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
                {
                    bool resetPositionTable = Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value;
                    result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, resetPositionTable);
                }
            }
            else if (!Params.Cmmx.Axis.Configuration.FirstWorkflow.Value && Params.Cmmx.Axis.Configuration.AskUser.Value)
            {
                // Check which items are affected by any changing param
                AskUserMatrix askUserMatrix = new AskUserMatrix(_plugin.DataManager);
                List<string> keys = askUserMatrix.GetAffectedResetDataTranslationKeys(items);

                result = AskUserDialog.ShowDialog(_plugin.DrivesGuiManager.FrameworkForm, ServiceProvider, keys);
            }

            // Only the first changing item decides whether safety is affected. An empty list
            // leaves isSafetyAffected false, so the stored reset flags are overwritten.
            bool isSafetyAffected = false;
            if (items.Count > 0)
            {
                ChangingItems item = items[0];
                isSafetyAffected = (item == ChangingItems.HomingDestination || item == ChangingItems.HomingDirection);
            }

            // For homing destination or direction changes, the stored UserWantsToReset and
            // UserWantsToDeletePositionTable are left as they were. A later silent call therefore
            // still sees the earlier answer.
            if (!isSafetyAffected)
            {
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = result.ResetAction == AskUserDialogResult.ResetActions.ResetAllPages;
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = result.DeletePositionTable;
            }

            // After a full reset the user is not asked again until AskUser is set once more, for
            // example by navigating backwards in SwitchOnlineAxisIndex.
            Params.Cmmx.Axis.Configuration.AskUser.Value = result.ResetAction != AskUserDialogResult.ResetActions.ResetAllPages;

            return result;
        }

        /// <summary>
        /// Selects the trace page.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void SelectTracePage(string command, CommandEventArgs e)
        {
            SelectTracePage();
        }

        /// <summary>
        /// Switches the drive unit.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void SwitchDriveUnit(string command, CommandEventArgs e)
        {
            // If the current selection is not an axis node, or no visible node has the same text,
            // the selection falls back to _axisTreeNode.DriveUnit.
            DrivesTreeNode node = _axisTreeNode.DriveUnit;

            // Check whether we are on an axis page already to stay on this axis whenever there is some
            // change of the selection like "driver machine" or something else.
            if (DeviceTreeNode.TreeView.SelectedNode is DrivesTreeNode && IsAxisNode(DeviceTreeNode.TreeView.SelectedNode))
            {
                string currentNodeText = DeviceTreeNode.TreeView.SelectedNode.Text;
                // Nodes are matched by display text. Several fieldbus nodes share the
                // InterfaceFieldbus text, so the last visible match in adapter order wins. This
                // keeps the selection on the fieldbus page that is currently shown.
                foreach (TreeNodeAdapter item in _treeNodeAdapters)
                {
                    if (item.TreeNode.Text == currentNodeText)
                    {
                        if (item.TreeNode.Visible)
                        {
                            node = item.TreeNode;
                        }
                    }
                }
            }

            DeviceTreeNode.TreeView.SelectedNode = node;
        }

        /// <summary>
        /// Shows the ci terminal.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void ShowCiTerminal(string command, CommandEventArgs e)
        {
            // The menu check mark is the only record of whether the terminal page is shown. If the
            // page is hidden some other way, the next toggle hides it again.
            if (_ciMenuCommand.InnerMenuCommand.Checked)
            {
                _ciMenuCommand.InnerMenuCommand.Checked = false;
                HideOutputTabPage("OutputPageCITerminal");
            }
            else
            {
                _ciMenuCommand.InnerMenuCommand.Checked = true;
                ShowOutputTabPage("OutputPageCITerminal");
                PlugInTabPage tabPage = GetOutputTabPage("OutputPageCITerminal");
                _plugin.OutputTab.SelectedTab = tabPage.InnerTabPage;
            }
        }

        /// <summary>
        /// Shows the firmware dialog box on menu item firmware clicked.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void FirmwareMenuCommand(string command, CommandEventArgs e)
        {
            FirmwareDialog dlg;

            // The device is taken offline before the firmware dialog opens.
            if (_plugin.DrivesCommManager.IsOnline())
            {
                _plugin.DrivesCommManager.GoOffline();
            }

            dlg = new FirmwareDialog(ServiceProvider);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Restores the command.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void RestoreCommand(string command, CommandEventArgs e)
        {
            DialogResult result = ShowMessageBox(Translations.MessageDialogResetController.ID, Translations.MessageDialogResetControllerTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (result == DialogResult.OK)
            {
                ServiceProvider.SendCommand("Reset", null);
            }
        }

        /// <summary>
        /// Displays the dialog to change the measuring unit and persists the result.
        /// In addition informs the dialog IO manager and the GUI manager.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void ShowMeasurementsSettingsCommand(string command, CommandEventArgs e)
        {
            DialogResult dialogResultType;
            using (MeasuringUnitDefinitionDialog dialog = new MeasuringUnitDefinitionDialog(ServiceProvider))
            {
                // The dialog is disposed before its result is acted on. Only the DialogResult is
                // used afterwards.
                dialogResultType = dialog.ShowDialog(FrameworkForm);
            }

            if (dialogResultType == DialogResult.OK)
            {
                // Avoid panels reset or asking the user for new configuration when measurement system has been changed.
                Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value = true;

                // Force update of the index
                ((CmmxBaseDataManager)_plugin.DataManager).UpdateSystemOfMeasurementIndex();

                // Re-enable the dialog
                Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value = false;

                // Inform GUI that the measurement index has changed
                ServiceProvider.SendCommand("UpdateConfigurationOnMeasurementIndexChanged", null);
            }
        }

        /// <summary>
        /// Shows the firmware import dialog.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> that contains the event data.</param>
        private void ShowFirmwareImportCommand(string command, CommandEventArgs e)
        {
            // The old firmware files are migrated before the dialog opens, so the dialog already
            // sees them in the new location.
            CheckOldExistingFirmwareFiles();

            using (FirmwareImportDialog firmwareImportDialog = new FirmwareImportDialog(ServiceProvider, _plugin.Configuration))
            {
                firmwareImportDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the firmware download dialog.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> that contains the event data.</param>
        private void ShowFirmwareDownloadCommand(string command, CommandEventArgs e)
        {
            CheckOldExistingFirmwareFiles();

            // The plug-in's GUIManager must be a CmmxBaseGuiManager for this cast.
            FirmwareDownloadWizard.ShowDialog(((CmmxBaseGuiManager)_plugin.GUIManager).FrameworkForm, ServiceProvider);
        }

        /// <summary>
        /// Traces the command.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="e">
        /// The event.
        /// </param>
        private void TraceCommand(string command, CommandEventArgs e)
        {
            bool traceActive = Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value;
            // The command sent follows the current TraceActive value, so repeated clicks toggle
            // tracing. The icon refresh reads the value again, and the handlers update it once the
            // variable changes.
            ServiceProvider.SendCommand(traceActive ? "TraceDisable" : "TraceEnable", new CommandEventArgs(null));
            UpdateButtonTraceIcon();
        }

        /// <summary>
        /// Updates the button trace enabled.
        /// </summary>
        private void UpdateButtonTraceEnabled()
        {
            CMMXBaseVarsT.TraceSignalEnum triggerSignal = Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value;
            CMMXBaseVarsT.TraceSignalEnum channel1 = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.Value;
            CMMXBaseVarsT.TraceSignalEnum channel2 = Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.Value;

            bool triggerActive = (triggerSignal != CMMXBaseVarsT.TraceSignalEnum.Inactive);
            bool channel1Active = (channel1 != CMMXBaseVarsT.TraceSignalEnum.Inactive);
            bool channel2Active = (channel2 != CMMXBaseVarsT.TraceSignalEnum.Inactive);

            // The trace button is enabled only when a trigger signal is set and at least one of
            // the two channels is set. The trigger alone is not enough.
            MainControlPanel.CommandUserControl.TraceButtonEnabled = (triggerActive && (channel1Active || channel2Active));
        }

        /// <summary>
        /// Updates the button trace icon.
        /// </summary>
        private void UpdateButtonTraceIcon()
        {
            // This can run on a variable-change thread. BeginInvoke queues the update on the GUI
            // thread without waiting for it.
            if (MainControlPanel.InvokeRequired)
            {
                // This is called from another thread, so call it in main GUI thread.
                MainControlPanel.BeginInvoke(new MethodInvoker(UpdateButtonTraceIcon));
            }
            else
            {
                // GUI manager does not know to which axis he belongs so get the value from the variable tree.
                bool traceActive = Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value;

                // Set/update button state.
                if (traceActive)
                {
                    // Trace has been activated, get trace status value from variable tree.
                    int traceStatus = Params.Cmmx.Axis.Device.TraceStatus.Value;

                    // If both traces are recorded, show new data visualization.
                    MainControlPanel.CommandUserControl.TraceButtonState = ((traceStatus & 3) == 3) ? CommandUserControl.TraceState.RecordedAndVisualizeData : CommandUserControl.TraceState.RecordData;
                }
                else
                {
                    // Trace has not been activated yet.
                    MainControlPanel.CommandUserControl.TraceButtonState = CommandUserControl.TraceState.StartRecording;
                }
            }
        }

        /// <summary>
        /// Updates nodes visibility.
        /// </summary>
        private void UpdateNodesVisibility()
        {
            // In DriveBus mode the position table is hidden even when profile position mode is
            // used.
            bool isDriveBusMode = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus;

            // Homing node has to be visible only if Homing mode is used
            _axisTreeNode.HomingNode.Visible = (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value);
            // The visible state of Homing, Position table and Direct mode depends only on the
            // "used" flags of the operation modes and on the DriveBus interface.
            _axisTreeNode.PositionSetTableNode.Visible = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value && !isDriveBusMode;
            _axisTreeNode.DirectModeNode.Visible = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.DirectMode.Used.Value;
        }

        /// <summary>
        /// Updates the output page visibility.
        /// </summary>
        private void UpdateOutputPagesVisibility()
        {
            // VelocityProfileMode output page only if profile velocity or profile torque mode used
            if (Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value || Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value)
            {
                ShowOutputTabPageWithOnlineMenuCommand(Translations.MenuItemVelocityProfileMode.ID);
            }
            else
            {
                HideOutputTabPageWithOnlineMenuCommand(Translations.MenuItemVelocityProfileMode.ID);
            }
        }

        /// <summary>
        /// Updates the tab pages.
        /// </summary>
        private void UpdateTabPages()
        {
            switch (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                    _axisTreeNode.CanOpenNode.Visible = false;
                    _axisTreeNode.ProfibusNode.Visible = true;
                    _axisTreeNode.DeviceNetNode.Visible = false;
                    _axisTreeNode.DriveBusNode.Visible = false;
                    _axisTreeNode.Rs485Node.Visible = false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                    _axisTreeNode.CanOpenNode.Visible = true;
                    _axisTreeNode.ProfibusNode.Visible = false;
                    _axisTreeNode.DeviceNetNode.Visible = false;
                    _axisTreeNode.DriveBusNode.Visible = false;
                    _axisTreeNode.Rs485Node.Visible = false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                    _axisTreeNode.CanOpenNode.Visible = false;
                    _axisTreeNode.ProfibusNode.Visible = false;
                    _axisTreeNode.DeviceNetNode.Visible = true;
                    _axisTreeNode.DriveBusNode.Visible = false;
                    _axisTreeNode.Rs485Node.Visible = false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                    _axisTreeNode.CanOpenNode.Visible = false;
                    _axisTreeNode.ProfibusNode.Visible = false;
                    _axisTreeNode.DeviceNetNode.Visible = false;
                    _axisTreeNode.DriveBusNode.Visible = true;
                    _axisTreeNode.Rs485Node.Visible = false;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485:
                    _axisTreeNode.CanOpenNode.Visible = false;
                    _axisTreeNode.ProfibusNode.Visible = false;
                    _axisTreeNode.DeviceNetNode.Visible = false;
                    _axisTreeNode.DriveBusNode.Visible = false;
                    _axisTreeNode.Rs485Node.Visible = true;
                    break;
                // Any control interface without a case here hides all fieldbus nodes.
                default:
                    _axisTreeNode.CanOpenNode.Visible = false;
                    _axisTreeNode.ProfibusNode.Visible = false;
                    _axisTreeNode.DeviceNetNode.Visible = false;
                    _axisTreeNode.DriveBusNode.Visible = false;
                    _axisTreeNode.Rs485Node.Visible = false;
                    break;
            }

            bool encoderSyncUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value;
            // The variant decides between the two nodes only while encoder sync is used. When it
            // is not used, both nodes are hidden whatever the variant is.
            bool encoderEmulationUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.Value == CMMXBaseVarsT.EncoderSyncVariantsEnum.EncoderEmulation;

            if (encoderSyncUsed)
            {
                if (encoderEmulationUsed)
                {
                    _axisTreeNode.EncoderEmulationNode.Visible = true;
                    _axisTreeNode.SynchronisationNode.Visible = false;
                }
                else
                {
                    _axisTreeNode.EncoderEmulationNode.Visible = false;
                    _axisTreeNode.SynchronisationNode.Visible = true;
                }
            }
            else
            {
                _axisTreeNode.EncoderEmulationNode.Visible = false;
                _axisTreeNode.SynchronisationNode.Visible = false;
            }

            bool profileVelocityMode = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
            bool profileTorqueMode = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;

            // The setpoint selection node follows the same condition as the velocity/torque output
            // page in UpdateOutputPagesVisibility.
            if (profileVelocityMode || profileTorqueMode)
            {
                _axisTreeNode.SetpointSelectionNode.Visible = true;
            }
            else
            {
                _axisTreeNode.SetpointSelectionNode.Visible = false;
            }
        }

        /// <summary>
        /// Selects the trace page.
        /// </summary>
        private void SelectTracePage()
        {
            // Unlike the trace icon update, Invoke waits here until the selection has been changed
            // on the GUI thread.
            if (DeviceTreeNode.TreeView.InvokeRequired)
            {
                // This is called from another thread, so call it in main GUI thread.
                DeviceTreeNode.TreeView.Invoke(new MethodInvoker(SelectTracePage));
            }
            else
            {
                DeviceTreeNode.TreeView.SelectedNode = _treeNodeTrace;
            }
        }

        /// <summary>
        /// Checks the existing firmware files. Copies all firmware files of the device family folder into the firmware files folder if that folder doesn't exist yet.
        /// </summary>
        private void CheckOldExistingFirmwareFiles()
        {
            // The path climbs six directory levels from the device path to reach the old Firmware
            // folder. The device family short name is then added below it.
            const string Path = "..\\..\\..\\..\\..\\..\\Firmware";
            string currentPath = System.IO.Path.Combine(Plugin.DevicePath, Path);
            string firmwareFilesLocation = System.IO.Path.Combine(currentPath, Plugin.DeviceFamilyShortName);

            try
            {
                DirectoryInfo currentFirmwareLocation = new DirectoryInfo(firmwareFilesLocation);
                DirectoryInfo newFirmwareLocation = new DirectoryInfo(Plugin.DrivesDataManager.FirmwareFilesPath);

                // If files exist in Firmare\CMMx but not in Firmware_files\CMMx_1 then copy all files
                if (currentFirmwareLocation.Exists && !newFirmwareLocation.Exists)
                {
                    // An empty old folder does not create the new folder, so the check runs again
                    // on the next firmware command.
                    if (currentFirmwareLocation.GetFiles().Length != 0)
                    {
                        Directory.CreateDirectory(Plugin.DrivesDataManager.FirmwareFilesPath);
                        foreach (FileInfo file in currentFirmwareLocation.GetFiles())
                        {
                            string currentFilePath = System.IO.Path.Combine(Plugin.DrivesDataManager.FirmwareFilesPath, file.Name);
                            // CopyTo does not overwrite. Any exception stops the loop partway, and
                            // the folder is left partly filled. Because the folder now exists, the
                            // remaining files are not copied on a later call.
                            file.CopyTo(currentFilePath);
                        }
                    }
                }
            }
            catch
            {
                // We don't want to disturb the user if the copying of the files is not possible.
                // Therefore, any exceptions are caught silently and ignored.
            }
        }
    }
}
