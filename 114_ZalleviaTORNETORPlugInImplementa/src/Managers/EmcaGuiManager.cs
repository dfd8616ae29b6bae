/*
 * Builds the editor GUI for one drive type: a tree of parameter pages, a set of online output tab
 * pages with their menu commands, and developer-only extras. AfterFirstOpen creates the online
 * page objects that SetupOnlinePages later registers, so it has to run first or null pages would
 * be registered. AfterOpen subscribes to parameter ValueChanged events and runs the three Update
 * methods once. Those methods then show or hide the fieldbus node, the two direct-mode nodes, and
 * the monitor and terminal pages from the current bus protocol, control interface, fieldbus
 * profile and terminal setting. BeforeClose and AfterClose undo what AfterOpen set up.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using System.Diagnostics;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.OnlinePages.Fieldbus;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.DirectMode;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.MotorData;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Homing;
using Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.ApplicationData;
using Zallevia.TORNETOR.PlugInImplementation.Emca.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Controller;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.Scan;
using Zallevia.Scan.NFSNetscan.Devices;
using Zallevia.Scan.NFSNetscan;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using AxisPage = Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis.AxisPage;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
    /// <summary>
    /// Specialises the shared base GUI manager by overriding its setup hooks and lifecycle
    /// callbacks. It also keeps references to the tree nodes and menu commands whose visibility or
    /// enabled state changes at runtime.
    /// </summary>
    public class EmcaGuiManager : CmmoBaseGuiManager
    {
        #region fields

        /// <summary>
        /// Created in AfterOpen from the current Plugin, then disposed and set to null in
        /// AfterClose.
        /// </summary>
        private EmcaAskUserManager _askUserManager;

        /// <summary>
        /// Created in AfterOpen and disposed in BeforeClose, so it exists only while the editor is
        /// open.
        /// </summary>
        private UndockMappingList _undockMapping;

        /// <summary>
        /// Kept so the OpenConfigurationParameterPage command handler can select this node in the
        /// tree view.
        /// </summary>
        private DrivesTreeNode _configurationNode;
        /// <summary>
        /// Only UpdateFieldbusPages changes the Visible flag of this node, based on bus protocol
        /// and control interface.
        /// </summary>
        private DrivesTreeNode _fieldBus;
        /// <summary>
        /// Direct mode node bound to the plain Record variable; it is visible only when the active
        /// profile is FhppPlus.
        /// </summary>
        private DrivesTreeNode _directMode;
        /// <summary>
        /// Direct mode node bound to the RecordCiA402 variable. It shares its title and tree keys
        /// with _directMode, and UpdateDirectModePage never shows both at once.
        /// </summary>
        private DrivesTreeNode _directModeCia402;

        // Online pages
        private OperateOnlinePage _operateOnlinePage;
        /// <summary>
        /// These page instances are all created in AfterFirstOpen and passed to
        /// AddOutputTabPageWithOnlineMenuCommand in SetupOnlinePages.
        /// </summary>
        private DigitalIOOnlinePage _digitalIoOnlinePage;
        private HomingOnlinePage _homingOnlinePage;
        private ManualMoveOnlinePage _manualMoveOnlinePage;
        private OptimizeOnlinePage _optimizeOnlinePage;
        private DiagnosisOnlinePage _diagnosisOnlinePage;
        private PermanentTraceOnlinePage _permanentTraceOnlinePage;
        private TerminalOnlinePage _terminalOnlinePage;
        private FhppMonitorOnlinePage _fhppMonitorOnlinePage;
        private FhppPlusMonitorOnlinePage _fhppPlusMonitorOnlinePage;

        /// <summary>
        /// Returned by AddOutputTabPageWithOnlineMenuCommand and kept so the Update methods can
        /// enable or disable the inner menu command together with the page.
        /// </summary>
        private PlugInMenuCommand _menuCommandFhppMonitor;
        private PlugInMenuCommand _menuCommandFhppPlusMonitor;
        private PlugInMenuCommand _menuCommandTerminal;

        #endregion fields

        #region constructors

        /// <summary>
        /// Both flags are cleared here, before any setup hook runs. SetupMenuCommands adds
        /// developer commands itself, and only for builds not generated on the build server.
        /// </summary>
        public EmcaGuiManager()
        {
            // Turns off the base class's own menu-command insertion for this manager.
            InsertMenuCommands = false;
            InsertDeveloperMenuCommands = false;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Always false, so the base class's CI terminal stays hidden; the terminal page here is
        /// governed by UpdateTerminalPage instead.
        /// </summary>
        protected override bool CITerminalVisible
        {
            get { return false; }
        }

        protected override bool UseNewInterfaceSettingsDialog
        {
            get { return true; }
        }

        /// <summary>
        /// Each read builds a new ScanHandler with firmware download disabled and a filter that
        /// admits only the DeviceEMCA device type.
        /// </summary>
        protected override ScanHandler ScanHandler
        {
            get
            {
                ScanHandler sh = new ScanHandler();
                // There are different device types, but in the TORNETOR only one can be used. The restriction is made by the EnableFirmwareDownload property
                // The correct type will be switched when the online connection is started.
                sh.EnableFirmwareDownload = false;
                // A one-element list, so a scan lists only devices of this single type.
                List<IDeviceType> DeviceTypeList = new List<IDeviceType>();
                DeviceTypeList.Add(sh.DeviceTypeFactory.GetDeviceType(typeof(DeviceEMCA)));
                sh.DeviceTypeFilter = new DeviceTypeListFilter(DeviceTypeList);
                return sh;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Builds the parameter tree in display order. A null parent makes a top-level node;
        /// axisNode, controllerNode and traceConfigurationNode become parents of the nodes added
        /// after them. Each error-marked node takes the variables whose validation state decides
        /// whether its error key is shown. Only the fieldbus and direct-mode nodes are stored in
        /// fields, because their visibility changes later.
        /// </summary>
        protected override void SetupParameterPages()
        {
            // Parameters
            // ----------
            // Configuration
            _configurationNode = AddTreeNode(null, Translations.ParameterPageConfiguration.ID, "TreeView.Configuration", typeof(ConfigurationPage));

            // Application data
            AddErrorMarkedTreeNode(null, Translations.ParameterPageApplicationData.ID, "TreeView.ApplicationData", "TreeView.ApplicationData.Error", new List<Variable>() { Params.CmmoBase.Data.ApplicationData.GetVar() }, typeof(ApplicationDataPage));

            // Motor
            AddErrorMarkedTreeNode(null, Translations.ParameterPageMotorData.ID, "TreeView.Motor", "TreeView.Motor.Error", new List<Variable>() { Params.CmmoBase.Data.Motor.GetVar() }, typeof(MotorDataPage));

            // Axis
            DrivesTreeNode axisNode = AddErrorMarkedTreeNode(null, Translations.ParameterPageAxis.ID, "TreeView.Axis", "TreeView.Axis.Error", new List<Variable>()
            {
                Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.GetVar(),
                Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.GetVar()
            }, typeof(AxisPage));

            // Homing
            AddErrorMarkedTreeNode(axisNode, Translations.ParameterPageHoming.ID, "TreeView.Homing", "TreeView.Homing.Error", new List<Variable>() { Params.CmmoBase.Data.Axis.Homing.GetVar() }, typeof(HomingPage));

            // Measurements
            AddErrorMarkedTreeNode(axisNode, Translations.ParameterPageMeasurements.ID, "TreeView.Measurements", "TreeView.Measurements.Error", new List<Variable>() { Params.CmmoBase.Data.Axis.Measurements.GetVar(), Params.CmmoBase.Data.Axis.Homing.Parameters.AxisZeroPoint }, typeof(MeasurementsPage));

            // Controller
            DrivesTreeNode controllerNode = AddErrorMarkedTreeNode(null, Translations.ParameterPageController.ID, "TreeView.Controller", "TreeView.Controller.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.NetworkSettings.GetVar() }, typeof(ControllerPage));

            // ClosedLoop
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageClosedLoop.ID, "TreeView.ClosedLoop", "TreeView.ClosedLoop.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.ClosedLoop.GetVar() }, typeof(ClosedLoopPage));

            // Digital IO
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDigitalIO.ID, "TreeView.Interface", "TreeView.Interface.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.DigitalIO.GetVar() }, typeof(DigitalIoPage));

            // Fieldbus
            _fieldBus = AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageFieldbus.ID, "TreeView.Fieldbus", "TreeView.Fieldbus.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.Fieldbus.GetVar() }, typeof(FieldbusPage));

            // Default settings
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDefaultSettings.ID, "TreeView.DefaultSettings", "TreeView.DefaultSettings.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.GetVar(), Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetPosition, Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetVelocity }, typeof(DefaultSettingsPage));

            // Direct mode
            _directMode = AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDirectMode.ID, "TreeView.Direct", "TreeView.Direct.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.DirectMode.Record.GetVar() }, typeof(DirectModePage));

            // Direct mode (CiA 402)
            _directModeCia402 = AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageDirectMode.ID, "TreeView.Direct", "TreeView.Direct.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.DirectMode.RecordCiA402.GetVar() }, typeof(DirectModePage));

            // Jog mode
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageJogMode.ID, "TreeView.Jog", "TreeView.Jog.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.JogMode.GetVar() }, typeof(JogModePage));

            // Record table
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageRecordTable.ID, "TreeView.PositionTable", "TreeView.PositionTable.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.RecordTable.List.GetVar() }, typeof(RecordTablePage));

            // Controller messages
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageControllerMessages.ID, "TreeView.Messages", "TreeView.Messages.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.Messages.GetVar() }, typeof(MessagesPage));

            // E-Management
            AddErrorMarkedTreeNode(controllerNode, Translations.ParameterPageErrorManagement.ID, "TreeView.ErrorManagement", "TreeView.ErrorManagement.Error", new List<Variable>() { Params.CmmoBase.Data.Controller.ErrorManagement.GetVar() }, typeof(ErrorManagementPage));

            // Scope trace
            DrivesTreeNode traceConfigurationNode = AddErrorMarkedTreeNode(null, Translations.ParameterPageTraceConfiguration.ID, "TreeView.Trace", "TreeView.Trace.Error", new List<Variable>() { Params.CmmoBase.Data.Trace.GetVar() }, typeof(TraceConfigurationPage));
            // The trace control page is a plain child of the trace configuration node and is not
            // linked to any error variables.
            AddTreeNode(traceConfigurationNode, Translations.ParameterPageTrace.ID, "TreeView.TraceControl", typeof(TracePage));
        }

        /// <summary>
        /// Calls the base first, then creates one instance of each online page. The homing field
        /// holds the EmcaHomingOnlinePage subtype, so the device-specific homing page is the one
        /// registered.
        /// </summary>
        protected override void AfterFirstOpen()
        {
            base.AfterFirstOpen();

            _operateOnlinePage = new OperateOnlinePage();
            _digitalIoOnlinePage = new DigitalIOOnlinePage();
            _homingOnlinePage = new EmcaHomingOnlinePage();
            _manualMoveOnlinePage = new ManualMoveOnlinePage();
            _optimizeOnlinePage = new OptimizeOnlinePage();
            _diagnosisOnlinePage = new DiagnosisOnlinePage();
            _permanentTraceOnlinePage = new PermanentTraceOnlinePage();
            _terminalOnlinePage = new TerminalOnlinePage();
            _fhppMonitorOnlinePage = new FhppMonitorOnlinePage();
            _fhppPlusMonitorOnlinePage = new FhppPlusMonitorOnlinePage();
        }

        /// <summary>
        /// Registers each page as an output tab with a matching online menu command, placed between
        /// two separators in the order listed. Only the FHPP monitor, FHPP Plus monitor and
        /// terminal commands are kept, because only those are toggled afterwards.
        /// </summary>
        protected override void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
        {
            // Online pages
            AddOnlineMenuSeparator(onlineMenuCommand);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOperate.ID, Translations.OnlinePageOperate.ID, _operateOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDigitalIO.ID, Translations.OnlinePageDigitalIO.ID, _digitalIoOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageHoming.ID, Translations.OnlinePageHoming.ID, _homingOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageManualMove.ID, Translations.OnlinePageManualMove.ID, _manualMoveOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOptimize.ID, Translations.OnlinePageOptimize.ID, _optimizeOnlinePage);
            // The FHPP monitor and FHPP Plus pages are registered here as normal, and
            // UpdateFieldbusPages later hides them when no FHPP profile is active.
            _menuCommandFhppMonitor = AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageFhppMonitor.ID, Translations.OnlinePageFhppMonitor.ID, _fhppMonitorOnlinePage);
            _menuCommandFhppPlusMonitor = AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageFhppPlus.ID, Translations.OnlinePageFhppPlus.ID, _fhppPlusMonitorOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDiagnosis.ID, Translations.OnlinePageDiagnosis.ID, _diagnosisOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePagePermanentTrace.ID, Translations.OnlinePagePermanentTrace.ID, _permanentTraceOnlinePage);
            // Storing this command makes it non-null, which UpdateTerminalPage checks before it
            // does anything.
            _menuCommandTerminal = AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageTerminal.ID, Translations.OnlinePageTerminal.ID, _terminalOnlinePage);
            // Uses the overload without a parent menu argument.
            AddOnlineMenuSeparator();

            // The variable debug panel is added only to builds that were not generated on the
            // build server.
            if (!Plugin.IsBuildServerGenerated())
            {
                AddOutputTabPage("Debug", "DEBUG", new VarDebugPanel(), string.Empty);
            }
        }

        /// <summary>
        /// Subscribes to parameter changes, registers the command handler and creates the undock
        /// mapping. It then calls the three Update methods once so the tree and pages match the
        /// values already loaded; otherwise they would only update after the first change.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            _askUserManager = new EmcaAskUserManager(Plugin);
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged += ControlProfile_ValueChanged;
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocol_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged += CanOpenProfile_ValueChanged;
            // The CANopen and EtherCAT profile parameters share one handler, because
            // UpdateFieldbusPages and UpdateDirectModePage read whichever of the two the current
            // bus protocol selects.
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged += CanOpenProfile_ValueChanged;
            Params.CmmoBase.Plugin.Configuration.ActivateTerminal.ValueChanged += ActivateTerminal_ValueChanged;

            // Every subscription and registration here has a matching removal in BeforeClose that
            // uses the same method group. Keep the two lists in step so handlers do not stay
            // attached after close.
            ServiceProvider.RegCommandHandler(@"OpenConfigurationParameterPage", OpenConfigurationParameterPage);

            // init undock mapping
            _undockMapping = new UndockMappingList(ServiceProvider);

            UpdateFieldbusPages();
            UpdateDirectModePage();
            UpdateTerminalPage();
        }

        /// <summary>
        /// Detaches every handler added in AfterOpen and disposes the undock mapping before calling
        /// the base, so no handler runs while the base tears down.
        /// </summary>
        protected override void BeforeClose()
        {
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged -= ControlProfile_ValueChanged;
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged -= CanOpenProfile_ValueChanged;
            Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged -= CanOpenProfile_ValueChanged;
            Params.CmmoBase.Plugin.Configuration.ActivateTerminal.ValueChanged -= ActivateTerminal_ValueChanged;

            ServiceProvider.UnregCommandHandler(@"OpenConfigurationParameterPage", OpenConfigurationParameterPage);

            _undockMapping.Dispose();

            base.BeforeClose();
        }

        /// <summary>
        /// Disposes the ask-user manager after the base has finished closing and clears the field,
        /// so it is rebuilt in the next AfterOpen.
        /// </summary>
        protected override void AfterClose()
        {
            base.AfterClose();

            _askUserManager.Dispose();
            _askUserManager = null;
        }

        /// <summary>
        /// Adds developer menu commands only when the build was not generated on the build server.
        /// This matches the guard around the debug tab.
        /// </summary>
        protected override void SetupMenuCommands()
        {
            base.SetupMenuCommands();

            if (!Plugin.IsBuildServerGenerated())
            {
                // developer menu
                PlugInMenuCommand menuOnline;
                menuOnline = AddDeveloperMenuCommands();
                AddOnlineMenuSeparator(menuOnline);
                AddOnlineMenuCommand(menuOnline, "EnableWizardDeveloperMode", "EnableWizardDeveloperMode");
            }
        }
        #endregion methods

        #region eventhandling

        /// <summary>
        /// A change of control interface can change both fieldbus node visibility and which
        /// direct-mode node is shown, so both updates run.
        /// </summary>
        private void ControlProfile_ValueChanged(object sender, EventArgs e)
        {
            UpdateFieldbusPages();
            UpdateDirectModePage();
        }

        private void BusProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateFieldbusPages();
            UpdateDirectModePage();

            // After refreshing the pages, a protocol change also resets the controller enable
            // source to IO, overwriting whatever was selected before.
            Params.CmmoBase.Data.Configuration.Controller.EnableLogic.EnabledBy.Value = ControllerEnableLogicEnum.IO; 
        }

        private void CanOpenProfile_ValueChanged(object sender, EventArgs e)
        {
            UpdateFieldbusPages();
            UpdateDirectModePage();
        }

        private void ActivateTerminal_ValueChanged(object sender, EventArgs e)
        {
            UpdateTerminalPage();
        }

        /// <summary>
        /// Handles the registered command by selecting the stored configuration node in the device
        /// tree view.
        /// </summary>
        private void OpenConfigurationParameterPage(string command, Zallevia.EditorSDK.CommandEventArgs e)
        {
            DeviceTreeNode.TreeView.SelectedNode = _configurationNode;
        }

        #endregion eventhandling

        #region private

        /// <summary>
        /// Reads the three deciding values fresh each call. For example, CanOpen201 with control
        /// interface FHPPPlus shows the fieldbus node, while CanOpen201 with any other control
        /// interface hides it. Monitor pages and their menu commands are shown and enabled
        /// together, or hidden and disabled together.
        /// </summary>
        private void UpdateFieldbusPages()
        {
            BusProtocolsEnum busProtocol = Params.CmmoBase.Data.Identification.BusProtocol.Value;
            ControlInterfacesEnum controlProfile = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value;

            // Under EtherCAT the EtherCAT profile parameter is used, and under every other
            // protocol the CANopen one, even when CANopen is not the bus in use.
            CanOpenProfilesEnum canOpenProfilesEnum = (busProtocol == BusProtocolsEnum.EtherCAT)
                                                          ? Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value
                                                          : Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;

            // show/hide fieldbus parameter node in tree view
            _fieldBus.Visible =
                (busProtocol == BusProtocolsEnum.CanOpen201 && controlProfile == ControlInterfacesEnum.FHPPPlus)
                || busProtocol == BusProtocolsEnum.DirectMode
                || busProtocol == BusProtocolsEnum.EtherNetIP
                || busProtocol == BusProtocolsEnum.EtherCAT
                || busProtocol == BusProtocolsEnum.ProfinetIO
                ;

            // show/hide monitor pages
            if(CmmoBaseLogic.IsFhppProfileActive(busProtocol,  canOpenProfilesEnum, controlProfile))
            {
                // Both FHPP monitor pages are switched as a pair, decided by the same
                // CmmoBaseLogic check.
                ShowOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppMonitor.ID);
                ShowOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppPlus.ID);
                _menuCommandFhppMonitor.InnerMenuCommand.Enabled = true;
                _menuCommandFhppPlusMonitor.InnerMenuCommand.Enabled = true;
            }
            else
            {
                HideOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppMonitor.ID);
                HideOutputTabPageWithOnlineMenuCommand(Translations.OnlinePageFhppPlus.ID);
                _menuCommandFhppMonitor.InnerMenuCommand.Enabled = false;
                _menuCommandFhppPlusMonitor.InnerMenuCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Decides first whether direct mode applies to the protocol, then picks the node from the
        /// profile. For example, EtherCAT with profile Cia402 shows _directModeCia402 and hides
        /// _directMode. A profile that is neither FhppPlus nor Cia402 hides both, even when direct
        /// mode applies.
        /// </summary>
        private void UpdateDirectModePage()
        {
            BusProtocolsEnum busProtocol = Params.CmmoBase.Data.Identification.BusProtocol.Value;
            // Profile is chosen by the same rule as in UpdateFieldbusPages, so both methods agree
            // on which profile is active.
            CanOpenProfilesEnum canOpenProfilesEnum = (busProtocol == BusProtocolsEnum.EtherCAT)
                                                          ? Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value
                                                          : Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;
            ControlInterfacesEnum controlProfile = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value;


            //show/hide direct mode nodes in tree view
            bool directModeEnabled = 
                busProtocol == BusProtocolsEnum.DirectMode
                || (busProtocol == BusProtocolsEnum.CanOpen201 && controlProfile == ControlInterfacesEnum.DirectMode)
                || busProtocol == BusProtocolsEnum.EtherNetIP
                || busProtocol == BusProtocolsEnum.EtherCAT
                || busProtocol == BusProtocolsEnum.ProfinetIO
                ;

            // Under CanOpen201, direct mode applies only when the control interface is DirectMode;
            // the other listed protocols qualify on their own.
            if (directModeEnabled)
            {
                _directMode.Visible = canOpenProfilesEnum == CanOpenProfilesEnum.FhppPlus;
                _directModeCia402.Visible = canOpenProfilesEnum == CanOpenProfilesEnum.Cia402;
            }
            else
            {
                _directMode.Visible = false;
                _directModeCia402.Visible = false;
            }
        }

        /// <summary>
        /// Does nothing until SetupOnlinePages has stored the terminal command. The condition
        /// simplifies to: terminal activated, or developer mode not limited to released components,
        /// or a build not generated on the build server. Any one of these shows the page; only when
        /// all three fail is it hidden. Page visibility and the menu command's enabled state always
        /// change together.
        /// </summary>
        private void UpdateTerminalPage()
        {
            if (_menuCommandTerminal != null)
            {
                if (!(!Params.CmmoBase.Plugin.Configuration.ActivateTerminal.Value && ServiceProvider.RepositoryFactory.GetDeveloperModeRepository().ShowOnlyReleasedComponents) || !Plugin.IsBuildServerGenerated())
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

        #endregion private
    }
}
