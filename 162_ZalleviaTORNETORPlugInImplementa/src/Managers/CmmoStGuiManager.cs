/*
 * Builds and maintains the editor user interface for one drive type: the parameter page tree, the
 * online pages with their menu commands, the developer commands for creating parameter files, and
 * the device scan setup. The base class calls the overrides in a fixed sequence, and the code
 * relies on it: SetupParameterPages and SetupOnlinePages store tree nodes and menu commands in
 * fields, AfterFirstOpen creates the online page controls, AfterOpen subscribes to parameter
 * changes and registers command handlers, and BeforeClose and AfterClose undo that. Four of the
 * tree nodes and two online menu commands are shown or hidden from current parameter values, once
 * in AfterOpen and again on every change event.
 */
using System;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Controller;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Axis;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.DirectMode;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Homing;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.MotorData;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Util;
using AxisPage = Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Axis.AxisPage;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers
{
    /// <summary>
    /// The plug-in project manager has the task to manage all editing features for a plug-in project.
    /// This manager manages all GUI related project features, such as creating the project tree structure inclusive
    /// all parameter pages and online pages.
    /// </summary>
    public class CmmoStGuiManager : CmmoBaseGuiManager
    {
        #region Fields

        // Ask-user manager form class object
        private AskUserManager _askUserManager;

        // Undock mapping list
        private UndockMappingList _undockMapping;

        // Nodes of component tree view (nodes that need to be handled)
        private DrivesTreeNode _configurationNode;
        /// <summary>
        /// Together with _fieldBusNode and _directModeNode, these nodes are kept only so the Update
        /// methods can switch their Visible flag; all are assigned in SetupParameterPages and are
        /// dereferenced without a null check.
        /// </summary>
        private DrivesTreeNode _digitalIoNode;
        private DrivesTreeNode _fieldBusNode;
        private DrivesTreeNode _directModeNode;

        // User controls for the static pages
        private OperateOnlinePage _operateOnlinePage;
        /// <summary>
        /// Each online page control is created once in AfterFirstOpen and handed to a menu command
        /// in SetupOnlinePages, so the same instance is reused across later opens.
        /// </summary>
        private DigitalIoOnlinePage _digitalIoOnlinePage;
        private HomingOnlinePage _homingOnlinePage;
        private ManualMoveOnlinePage _manualMoveOnlinePage;
        private OptimizeOnlinePage _optimizeOnlinePage;
        private PermanentTraceOnlinePage _permanentTraceOnlinePage;
        private DiagnosisOnlinePage _diagnosisOnlinePage;
        private TerminalOnlinePage _terminalOnlinePage;
        private FhppMonitorOnlinePage _fhppMonitorOnlinePage;

        // Menu commands for easier dis-/enabling / setting visibility.
        private PlugInMenuCommand _menuCommandFhppMonitor;
        /// <summary>
        /// Kept with _menuCommandFhppMonitor so UpdateTerminalPage and UpdateFieldbusPage can show,
        /// hide, enable or disable them; both stay null until SetupOnlinePages runs, which is why
        /// those methods check for null.
        /// </summary>
        private PlugInMenuCommand _menuCommandTerminal;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor. Nothing to do, only the initialization, so that the public methods won't get an error,
        /// if they were called before the first Open call is finished.
        /// </summary>
        public CmmoStGuiManager()
        {
            // Both flags are set before any base setup runs, so the base class does not add its
            // default menu commands or developer menu commands for this plug-in; SetupMenuCommands
            // adds its own instead.
            InsertMenuCommands = false;
            InsertDeveloperMenuCommands = false;
        }

        #endregion Constructor

        /// <summary>
        /// Gets the scan handler of the plugin.
        /// </summary>
        /// <value>The scan handler.</value>
        protected override Zallevia.Scan.NFSNetscan.ScanHandler ScanHandler
        {
            // A new scan handler is built on every read, so settings changed on one returned
            // instance do not carry over to the next read.
            get
            {
                Zallevia.Scan.NFSNetscan.ScanHandler scanHandler = new Zallevia.Scan.NFSNetscan.ScanHandler
                {
                    EnableFirmwareDownload = false
                };
                // The filter holds one device type resolved from the handler's own factory, so a
                // scan lists only devices of that type; firmware download is switched off in the
                // initializer above.
                scanHandler.DeviceTypeFilter = new Zallevia.Scan.DeviceTypeListFilter(new System.Collections.Generic.List<Zallevia.Scan.IDeviceType>
                {
                    scanHandler.DeviceTypeFactory.GetDeviceType(typeof(Zallevia.Scan.NFSNetscan.Devices.DeviceCMMO_ST))
                });
                return scanHandler;
            }
        }

        /// <summary>
        /// The base class's CI terminal is hidden here; the terminal online page added in
        /// SetupOnlinePages is switched separately by UpdateTerminalPage.
        /// </summary>
        protected override bool CITerminalVisible => false;

        /// <summary>
        /// Returning true selects the newer interface settings dialog that the base class offers.
        /// </summary>
        protected override bool UseNewInterfaceSettingsDialog => true;

        #region Methods

        /// <summary>
        /// Inserts all parameter pages (and their sub pages).
        /// </summary>
        protected override void SetupParameterPages()
        {
            // Configuration pages
            _configurationNode = AddTreeNode(null, Translations.ParameterPageConfiguration.ID,
                "TreeView.Configuration",
                typeof(ConfigurationPage));

            // Power Section pages
            AddErrorMarkedTreeNode(null, Translations.ParameterPageApplicationData.ID,
                "TreeView.ApplicationData", "TreeView.ApplicationData.Error",
                new System.Collections.Generic.List<Variable> { Params.CmmoBase.Data.ApplicationData.GetVar() },
                typeof(ApplicationDataPage));
            AddErrorMarkedTreeNode(null, Translations.ParameterPageMotorData.ID,
                "TreeView.Motor", "TreeView.Motor.Error",
                new System.Collections.Generic.List<Variable> { Params.CmmoBase.Data.Motor.GetVar() },
                typeof(MotorDataPage));

            // Axis pages
            DrivesTreeNode axisNode = AddErrorMarkedTreeNode(null,
                Translations.ParameterPageAxis.ID, "TreeView.Axis",
                "TreeView.Axis.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.GetVar(),
                    Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.GetVar()
                },
                typeof(AxisPage));

            // The axis node returned above is passed as the parent, so Homing and Measurements are
            // placed beneath Axis, while nodes given a null parent sit at the top level.
            AddErrorMarkedTreeNode(axisNode, Translations.ParameterPageHoming.ID,
                "TreeView.Homing", "TreeView.Homing.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Axis.Homing.GetVar()
                },
                typeof(HomingPage));

            // The error marking watches the whole Measurements group plus the single AxisZeroPoint
            // variable from the Homing parameters, so a bad zero point marks this node as well as
            // Homing.
            AddErrorMarkedTreeNode(axisNode, Translations.ParameterPageMeasurements.ID,
                "TreeView.Measurements", "TreeView.Measurements.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Axis.Measurements.GetVar(),
                    Params.CmmoBase.Data.Axis.Homing.Parameters.AxisZeroPoint
                },
                typeof(MeasurementsPage));

            // Controller pages
            DrivesTreeNode controllerNode = AddErrorMarkedTreeNode(null, Translations.ParameterPageController.ID,
                "TreeView.Controller", "TreeView.Controller.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.NetworkSettings.GetVar()
                },
                typeof(ControllerPage));

            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageClosedLoop.ID,
                "TreeView.ClosedLoop", "TreeView.ClosedLoop.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.ClosedLoop.GetVar()
                },
                typeof(ClosedLoopPage));

            // The returned node is stored because its visibility depends on the control profile
            // (see UpdateDigitalIoPage); the pages that are always visible are not kept.
            _digitalIoNode = AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDigitalIO.ID,
                "TreeView.Interface", "TreeView.Interface.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.DigitalIO.GetVar()
                },
                typeof(DigitalIoPage));

            // Stored for UpdateFieldbusPage, which shows this node only for the CANopen CiA 402
            // bus protocol.
            _fieldBusNode = AddErrorMarkedTreeNode(controllerNode,
                Translations.ParameterPageFieldbus.ID, "TreeView.Fieldbus",
                "TreeView.Fieldbus.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.Fieldbus.GetVar()
                },
                typeof(FieldbusPage));

            // Besides the default basic data group, the two maximum offset variables from the
            // record table are watched, so an error in either marks Default Settings.
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDefaultSettings.ID,
                "TreeView.DefaultSettings", "TreeView.DefaultSettings.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.GetVar(),
                    Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetPosition,
                    Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetVelocity
                },
                typeof(DefaultSettingsPage));

            // Stored for UpdateDirectModePage, which uses the same bus protocol condition as the
            // fieldbus node.
            _directModeNode = AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDirectMode.ID,
                "TreeView.Direct", "TreeView.Direct.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.DirectMode.GetVar()
                },
                typeof(DirectModePage));

            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageJogMode.ID,
                "TreeView.Jog", "TreeView.Jog.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.JogMode.GetVar()
                },
                typeof(JogModePage));

            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageRecordTable.ID,
                "TreeView.PositionTable", "TreeView.PositionTable.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.RecordTable.List.GetVar()
                },
                typeof(RecordTablePage));

            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageControllerMessages.ID,
                "TreeView.Messages", "TreeView.Messages.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.Messages.GetVar()
                },
                typeof(MessagesPage));

            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageErrorManagement.ID,
                "TreeView.ErrorManagement", "TreeView.ErrorManagement.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Controller.ErrorManagement.GetVar()
                },
                typeof(ErrorManagementPage));

            // TraceConfiguration pages
            DrivesTreeNode traceConfigurationNode = AddErrorMarkedTreeNode(null,
                Translations.ParameterPageTraceConfiguration.ID,
                "TreeView.Trace", "TreeView.Trace.Error",
                new System.Collections.Generic.List<Variable>
                {
                    Params.CmmoBase.Data.Trace.GetVar()
                },
                typeof(TraceConfigurationPage));

            // The node is assigned to the TracePageNode property rather than a private field, so
            // other code in this class hierarchy can reach the trace control page; it is the only
            // child of the trace configuration node and has no error marking.
            TracePageNode = AddTreeNode(traceConfigurationNode, Translations.ParameterPageTrace.ID,
                "TreeView.TraceControl", typeof(TracePage), true, true);
        }

        /// <summary>
        /// Creates the user controls for the static pages.
        /// </summary>
        /// <remarks>This method is called the first time when opening the component.</remarks>
        protected override void AfterFirstOpen()
        {
            // The base work runs first, then the online page controls are created;
            // SetupOnlinePages passes these fields on, so they must exist before it runs or null
            // controls would be registered.
            base.AfterFirstOpen();

            // Creating the online pages
            _operateOnlinePage = new OperateOnlinePage();
            _digitalIoOnlinePage = new DigitalIoOnlinePage();
            _homingOnlinePage = new HomingOnlinePage();
            _manualMoveOnlinePage = new ManualMoveOnlinePage();
            _optimizeOnlinePage = new OptimizeOnlinePage();
            _permanentTraceOnlinePage = new PermanentTraceOnlinePage();
            _diagnosisOnlinePage = new DiagnosisOnlinePage();
            _terminalOnlinePage = new TerminalOnlinePage();
            _fhppMonitorOnlinePage = new FhppMonitorOnlinePage();
        }

        /// <summary>
        /// Creates the menu commands for the online pages.
        /// </summary>
        protected override void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
        {
            // Adding separator for online pages
            AddOnlineMenuSeparator(onlineMenuCommand);

            // Each call pairs an output tab page with an online menu command, using the same
            // translation ID both as the page key and as the menu caption source; the ID is later
            // used to show or hide the page.
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOperate.ID,
                Translations.OnlinePageOperate.ID,
                _operateOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDigitalIO.ID,
                Translations.OnlinePageDigitalIO.ID, _digitalIoOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageHoming.ID,
                Translations.OnlinePageHoming.ID, _homingOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageManualMove.ID,
                Translations.OnlinePageManualMove.ID, _manualMoveOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOptimize.ID,
                Translations.OnlinePageOptimize.ID, _optimizeOnlinePage);

            // The returned command is kept so UpdateFieldbusPage can enable or disable the FHPP
            // monitor from the bus protocol.
            _menuCommandFhppMonitor = AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageFhppMonitor.ID,
                Translations.OnlinePageFhppMonitor.ID, _fhppMonitorOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePagePermanentTrace.ID,
                Translations.OnlinePagePermanentTrace.ID, _permanentTraceOnlinePage);

            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDiagnosis.ID,
                Translations.OnlinePageDiagnosis.ID, _diagnosisOnlinePage);

            // Kept for UpdateTerminalPage, which enables the terminal only when it is activated or
            // when developer conditions apply.
            _menuCommandTerminal = AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageTerminal.ID,
                Translations.OnlinePageTerminal.ID, _terminalOnlinePage);

            // Adding separator for online pages
            AddOnlineMenuSeparator();

            // The debug panel for variables is added only when the plug-in is not build server
            // generated, so it does not appear in builds from the build server.
            if (!Plugin.IsBuildServerGenerated())
            {
                AddOutputTabPage("Debug", "DEBUG", new VarDebugPanel(), string.Empty);
            }

        }

        /// <summary>
        /// Set up plug-in menu commands.
        /// </summary>
        protected override void SetupMenuCommands()
        {
            base.SetupMenuCommands();
            // Despite its name, this local is true when the developer mode repository does not
            // restrict the view to released components; it does not ask
            // Plugin.IsBuildServerGenerated.
            var isBuildServerGenerated = !ServiceProvider.RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents;

            // The three file creation commands are added when released-only mode is off or the
            // plug-in is not build server generated, but they are enabled only in the first case.
            // Example: with a local plug-in build and released-only mode on, the commands appear
            // but stay disabled.
            if (isBuildServerGenerated || (!Plugin.IsBuildServerGenerated()))
            {
                // EPCO Parameter file creation
                MenuCommandEpcoParameterFileCreation = AddOnlineMenuCommand(Translations.MenuCommandGenerationEpcoParameterFiles.ID, "ShowEpcoParameterFileCreationDialog");
                // The command string passed above must match a handler name registered in
                // AfterOpen, here ShowEpcoParameterFileCreationDialog, or the command has nothing
                // to run.
                MenuCommandEpcoParameterFileCreation.InnerMenuCommand.Enabled = isBuildServerGenerated;
                // ELGR Parameter file creation
                MenuCommandElgrParameterFileCreation = AddOnlineMenuCommand(Translations.MenuCommandGenerationElgrParameterFiles.ID, "ShowElgrParameterFileCreationDialog");
                MenuCommandElgrParameterFileCreation.InnerMenuCommand.Enabled = isBuildServerGenerated;
                // ERMO Parameter file creation
                MenuCommandErmoParameterFileCreation = AddOnlineMenuCommand(Translations.MenuCommandGenerationErmoParameterFiles.ID, "ShowErmoParameterFileCreationDialog");
                MenuCommandErmoParameterFileCreation.InnerMenuCommand.Enabled = isBuildServerGenerated;
            }
        }

        /// <summary>
        /// Initializes all values needed after the open method.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();
            // A new AskUserManager is created on every open and disposed again in AfterClose.
            _askUserManager = new AskUserManager(this.Plugin);

            // Register to event
            this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += this.ControlProfile_ValueChanged;
            // The three subscriptions keep the visible pages in step with control profile, bus
            // protocol and terminal activation; BeforeClose removes the same three handlers.
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += this.BusProtocol_ValueChanged;
            this.Params.CmmoBase.Plugin.Configuration.ActivateTerminal.ValueChanged += this.ActivateTerminal_ValueChanged;

            // register command event handler
            ServiceProvider.RegCommandHandler("OpenConfigurationParameterPage", this.OpenConfigurationParameterPage);
            // The Show commands open the dialogs, and the Create commands are the ones each dialog
            // sends to generate its files; all seven names are unregistered with the same
            // delegates in BeforeClose.
            ServiceProvider.RegCommandHandler("ShowEpcoParameterFileCreationDialog", this.ShowEpcoParameterFileCreationDialog);
            ServiceProvider.RegCommandHandler("ShowElgrParameterFileCreationDialog", this.ShowElgrParameterFileCreationDialog);
            ServiceProvider.RegCommandHandler("ShowErmoParameterFileCreationDialog", this.ShowErmoParameterFileCreationDialog);
            ServiceProvider.RegCommandHandler("CreateEpcoParameterFiles", this.CreateEpcoParameterFiles);
            ServiceProvider.RegCommandHandler("CreateElgrParameterFiles", this.CreateElgrParameterFiles);
            ServiceProvider.RegCommandHandler("CreateErmoParameterFiles", this.CreateErmoParameterFiles);

            // Register for undock mapping
            _undockMapping = new UndockMappingList(ServiceProvider, Plugin);

            // The change events fire only on later changes, so each Update method is called once
            // here to match the pages to the values loaded at open; the tree nodes and menu
            // commands they touch already exist by this point.
            UpdateDigitalIoPage();
            UpdateFieldbusPage();
            UpdateDirectModePage();
            UpdateTerminalPage();
        }

        /// <summary>
        /// Frees all resources and references before close.
        /// </summary>
        protected override void BeforeClose()
        {
            // Handlers are removed before base.BeforeClose so no change event reaches this manager
            // while the base class tears down the component.
            this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= this.ControlProfile_ValueChanged;
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= this.BusProtocol_ValueChanged;
            this.Params.CmmoBase.Plugin.Configuration.ActivateTerminal.ValueChanged -= this.ActivateTerminal_ValueChanged;

            // unregister command event handler
            ServiceProvider.UnregCommandHandler("OpenConfigurationParameterPage", this.OpenConfigurationParameterPage);
            ServiceProvider.UnregCommandHandler("ShowEpcoParameterFileCreationDialog", this.ShowEpcoParameterFileCreationDialog);
            ServiceProvider.UnregCommandHandler("ShowElgrParameterFileCreationDialog", this.ShowElgrParameterFileCreationDialog);
            ServiceProvider.UnregCommandHandler("ShowErmoParameterFileCreationDialog", this.ShowErmoParameterFileCreationDialog);
            ServiceProvider.UnregCommandHandler("CreateEpcoParameterFiles", this.CreateEpcoParameterFiles);
            ServiceProvider.UnregCommandHandler("CreateElgrParameterFiles", this.CreateElgrParameterFiles);
            ServiceProvider.UnregCommandHandler("CreateErmoParameterFiles", this.CreateErmoParameterFiles);

            // dispose the undock mapping
            _undockMapping.Dispose();

            // The base close runs last here, after this class has released its own subscriptions,
            // registrations and undock mapping.
            base.BeforeClose();
        }

        /// <summary>
        /// Frees all plug-in specific resources after the component close.
        /// </summary>
        protected override void AfterClose()
        {
            base.AfterClose();
            // The manager is disposed and the field nulled, so until the next AfterOpen creates a
            // new one any use would fail.
            _askUserManager.Dispose();
            _askUserManager = null;
        }


        /// <summary>
        /// Only the digital I/O node depends on the control profile, so that is the only page
        /// updated.
        /// </summary>
        private void ControlProfile_ValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalIoPage();
        }

        /// <summary>
        /// A bus protocol change updates both the fieldbus node and the direct mode node, and also
        /// resets the controller enable logic to the logic input disabled setting after the pages
        /// are updated.
        /// </summary>
        private void BusProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateFieldbusPage();
            UpdateDirectModePage();

            // In case of a bus protocol change, reset the enable logic
            Params.CmmoBase.Data.Configuration.Controller.EnableLogic.EnabledBy.Value = CMMOBaseVarsT.ControllerEnableLogicEnum.DisableLogicInput;
        }

        private void ActivateTerminal_ValueChanged(object sender, EventArgs e)
        {
            UpdateTerminalPage();
        }

        /// <summary>
        /// Selecting _configurationNode in the device tree view has the same effect as a user click
        /// on the Configuration node.
        /// </summary>
        private void OpenConfigurationParameterPage(string command, CommandEventArgs e)
        {
            // click on configuration parameter tree node
            DeviceTreeNode.TreeView.SelectedNode = _configurationNode;
        }

        private void ShowEpcoParameterFileCreationDialog(string command, CommandEventArgs e)
        {
            // Each Show handler builds a new dialog of its family and passes it to
            // ShowParameterFileCreationDialog, which also disposes it.
            ShowParameterFileCreationDialog(new EpcoParameterFileCreationDialog());
        }

        private void ShowElgrParameterFileCreationDialog(string command, CommandEventArgs e)
        {
            ShowParameterFileCreationDialog(new ElgrParameterFileCreationDialog());
        }

        private void ShowErmoParameterFileCreationDialog(string command, CommandEventArgs e)
        {
            ShowParameterFileCreationDialog(new ErmoParameterFileCreationDialog());
        }

        /// <summary>
        /// The using block disposes the dialog once its modal ShowDialog call returns. The service
        /// provider is set before showing, which lets the dialog issue the Create commands
        /// registered in AfterOpen, and FrameworkForm is the dialog's owner.
        /// </summary>
        private void ShowParameterFileCreationDialog(CmmoBaseDialog dialog)
        {
            using (dialog)
            {
                dialog.ServiceProvider = ServiceProvider;
                dialog.ShowDialog(FrameworkForm);
            }
        }

        /// <summary>
        /// The creation dialogs' commands: the parameter files of the family are generated into the dialog's folder; a
        /// failure is handed back to the dialog as the command's return value.
        /// </summary>
        private void CreateEpcoParameterFiles(string command, CommandEventArgs e)
        {
            // The cast of e.Parameter happens inside the lambda, so a parameter of the wrong type
            // throws inside CreateParameterFiles and is returned to the caller rather than
            // escaping the command handler.
            CreateParameterFiles(e, () => new EpcoParameterFileCreator(ServiceProvider, (EpcoParameterFileGenerationInformation)e.Parameter).Generate());
        }

        private void CreateElgrParameterFiles(string command, CommandEventArgs e)
        {
            CreateParameterFiles(e, () => new ElgrParameterFileCreator(ServiceProvider, (ElgrParameterFileGenerationInformation)e.Parameter).Generate());
        }

        private void CreateErmoParameterFiles(string command, CommandEventArgs e)
        {
            CreateParameterFiles(e, () => new ErmoParameterFileCreator(ServiceProvider, (ErmoParameterFileGenerationInformation)e.Parameter).Generate());
        }

        /// <summary>
        /// Every exception from generate is caught and stored in e.ReturnValue. On success
        /// ReturnValue is not written, so the caller sees whatever value it held before.
        /// </summary>
        private static void CreateParameterFiles(CommandEventArgs e, Action generate)
        {
            try
            {
                generate();
            }
            catch (Exception ex)
            {
                e.ReturnValue = ex;
            }
        }

        /// <summary>
        /// The digital I/O node is visible only while the control profile is DigitalIO; any other
        /// profile hides it.
        /// </summary>
        private void UpdateDigitalIoPage()
        {
            _digitalIoNode.Visible = Params.CmmoBase.Data.ApplicationData.ControlProfile.Value ==
                                     CMMOBaseVarsT.ControlProfilesEnum.DigitalIO;
        }

        /// <summary>
        /// The fieldbus node is visible only for the CANopen CiA 402 protocol, while the FHPP
        /// monitor is decided separately by CmmoBaseLogic.IsFhppProfileActive, so the two can
        /// differ for the same protocol.
        /// </summary>
        private void UpdateFieldbusPage()
        {
            var busProtocol = Params.CmmoBase.Data.Identification.BusProtocol.Value;
            _fieldBusNode.Visible = busProtocol == CMMOBaseVarsT.BusProtocolsEnum.CanOpenProCanOpenCiA402;

            // The null check covers calls made before SetupOnlinePages has assigned the command;
            // then only the tree node is updated.
            if (_menuCommandFhppMonitor != null)
            {
                // The output tab page and its menu command are switched together, so the FHPP
                // monitor cannot be hidden while its command stays enabled.
                if (PlugInImplementation.CmmoBase.Managers.CmmoBaseLogic.IsFhppProfileActive(busProtocol))
                {
                    ShowOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppMonitor.ID);
                    _menuCommandFhppMonitor.InnerMenuCommand.Enabled = true;
                }
                else
                {
                    HideOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppMonitor.ID);
                    _menuCommandFhppMonitor.InnerMenuCommand.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The terminal is shown when any of three conditions holds: ActivateTerminal is set, the
        /// repository is not limited to released components, or the plug-in is not build server
        /// generated. It is hidden only when all three fail.
        /// </summary>
        private void UpdateTerminalPage()
        {
            if (_menuCommandTerminal != null)
            {
                var showOnlyReleasedComponents = this.ServiceProvider.RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents;
                // Example: with ActivateTerminal false, released-only mode on and a build server
                // generated plug-in, all three tests fail, so the else branch hides the page and
                // disables its command.
                if (Params.CmmoBase.Plugin.Configuration.ActivateTerminal.Value || !showOnlyReleasedComponents || !Plugin.IsBuildServerGenerated())
                {
                    ShowOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageTerminal.ID);
                    _menuCommandTerminal.InnerMenuCommand.Enabled = true;
                }
                else
                {
                    HideOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageTerminal.ID);
                    _menuCommandTerminal.InnerMenuCommand.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Uses the same CANopen CiA 402 test as UpdateFieldbusPage, so the direct mode and
        /// fieldbus nodes are always shown or hidden together.
        /// </summary>
        private void UpdateDirectModePage()
        {
            _directModeNode.Visible = Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.CanOpenProCanOpenCiA402;
        }
        #endregion Methods
    }
}
