using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Excm.Util;
using ConfigurationPage = Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages.ConfigurationPage;
using MeasurementsPage = Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages.MeasurementsPage;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Managers
{
    /// <summary>
    /// GUI manager of the EXCM plug-in: the parameter pages of the planar gantry (configuration, control interface,
    /// measurements) beside the pages of the CMMO base, the online pages and the undocked windows.
    /// </summary>
    public class ExcmGuiManager : CmmoBaseGuiManager
    {
        private UndockMappingList undockMapping;

        private DrivesTreeNode configurationNode;

        private OperateOnlinePage operateOnlinePage;
        private HomingOnlinePage homingOnlinePage;
        private ManualMoveOnlinePage manualMoveOnlinePage;
        private OptimizeOnlinePage optimizeOnlinePage;
        private PermanentTraceOnlinePage permanentTraceOnlinePage;
        private DiagnosisOnlinePage diagnosisOnlinePage;
        private TerminalOnlinePage terminalOnlinePage;

        public ExcmGuiManager()
        {
            InsertMenuCommands = false;
            InsertDeveloperMenuCommands = false;
        }

        /// <summary>A scan that lists EXCM controllers only.</summary>
        protected override Zallevia.Scan.NFSNetscan.ScanHandler ScanHandler
        {
            get
            {
                var scanner = new Zallevia.Scan.NFSNetscan.ScanHandler();
                scanner.EnableFirmwareDownload = false;
                var allowedDevices = new List<Zallevia.Scan.IDeviceType>
                {
                    scanner.DeviceTypeFactory.GetDeviceType(typeof(Zallevia.Scan.NFSNetscan.Devices.DeviceEXCM))
                };
                scanner.DeviceTypeFilter = new Zallevia.Scan.DeviceTypeListFilter(allowedDevices);
                return scanner;
            }
        }

        protected override bool CITerminalVisible
        {
            get { return !Plugin.IsBuildServerGenerated(); }
        }

        protected override void SetupParameterPages()
        {
            configurationNode = AddErrorMarkedTreeNode(
                null,
                Translations.ParameterPageConfiguration.ID,
                "TreeView.Configuration", "TreeView.Configuration.Error",
                new List<Variable> { Params.CmmoBase.Data.Configuration.GetVar() },
                typeof(ConfigurationPage));

            AddErrorMarkedTreeNode(
                configurationNode,
                Translations.ParameterPageControlInterface.ID,
                "TreeView.Interface", "TreeView.Interface.Error",
                new List<Variable> { Params.CmmoBase.Data.ControlInterface.GetVar() },
                typeof(ExcmConfiguration));

            DrivesTreeNode axisNode = AddErrorMarkedTreeNode(
                null,
                Translations.ParameterPageAxis.ID,
                "TreeView.Portal", "TreeView.Portal.Error",
                new List<Variable> { Params.CmmoBase.Data.Axis.Setpoints.GetVar() },
                typeof(AxisPage));

            AddErrorMarkedTreeNode(
                axisNode,
                Translations.ParameterPageMeasurements.ID,
                "TreeView.Measurements", "TreeView.Measurements.Error",
                new List<Variable> { Params.CmmoBase.Data.Axis.Measurements.GetVar() },
                typeof(MeasurementsPage));

            AddErrorMarkedTreeNode(
                axisNode,
                Translations.ParameterPageHoming.ID,
                "TreeView.Homing", "TreeView.Homing.Error",
                new List<Variable> { Params.CmmoBase.Data.Axis.Homing.GetVar() },
                typeof(HomingMethodPage));

            DrivesTreeNode controllerNode = AddErrorMarkedTreeNode(
                null,
                Translations.ParameterPageController.ID,
                "TreeView.Controller", "TreeView.Controller.Error",
                new List<Variable> { Params.CmmoBase.Runtime.NetworkSettings.GetVar() },
                typeof(ControllerInformationPage));

            AddErrorMarkedTreeNode(
                controllerNode,
                Translations.ParameterPageRecordTable.ID,
                "TreeView.PositionTable", "TreeView.PositionTable.Error",
                new List<Variable> { Params.CmmoBase.Data.Controller.RecordTable.List.GetVar() },
                typeof(BasicDataPage));

            AddErrorMarkedTreeNode(
                controllerNode,
                Translations.ParameterPageJogMode.ID,
                "TreeView.Jog", "TreeView.Jog.Error",
                new List<Variable> { Params.CmmoBase.Data.Controller.JogMode.GetVar() },
                typeof(JogModePage));

            AddErrorMarkedTreeNode(
                controllerNode,
                Translations.ParameterPageControllerMessages.ID,
                "TreeView.Messages", "TreeView.Messages.Error",
                new List<Variable> { Params.CmmoBase.Data.Controller.Messages.GetVar() },
                typeof(MessagesPage));

            AddErrorMarkedTreeNode(
                controllerNode,
                Translations.ParameterPageErrorManagement.ID,
                "TreeView.ErrorManagement", "TreeView.ErrorManagement.Error",
                new List<Variable> { Params.CmmoBase.Data.Controller.ErrorManagement.GetVar() },
                typeof(ErrorManagementPage));

            if (Params.CmmoBase.Data.DevelopersMode.Value)
            {
                DrivesTreeNode traceDataNode = AddErrorMarkedTreeNode(
                    null,
                    Translations.ParameterPageTraceConfiguration.ID,
                    "TreeView.Trace", "TreeView.Trace.Error",
                    new List<Variable> { Params.CmmoBase.Data.Trace.GetVar() },
                    typeof(TraceConfigurationPage));

                TracePageNode = AddTreeNode(traceDataNode, Translations.ParameterPageTrace.ID, "TreeView.TraceControl", typeof(TracePage), true, true);
            }
        }

        protected override void AfterFirstOpen()
        {
            base.AfterFirstOpen();

            operateOnlinePage = new OperateOnlinePage();
            homingOnlinePage = new HomingOnlinePage();
            manualMoveOnlinePage = new ManualMoveOnlinePage();
            optimizeOnlinePage = new OptimizeOnlinePage();
            permanentTraceOnlinePage = new PermanentTraceOnlinePage();
            diagnosisOnlinePage = new DiagnosisOnlinePage();
            terminalOnlinePage = new TerminalOnlinePage();
        }

        protected override void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
        {
            AddOnlineMenuSeparator(onlineMenuCommand);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOperate.ID, Translations.OnlinePageOperate.ID, operateOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageHoming.ID, Translations.OnlinePageHoming.ID, homingOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageManualMove.ID, Translations.OnlinePageManualMove.ID, manualMoveOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageOptimize.ID, Translations.OnlinePageOptimize.ID, optimizeOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePagePermanentTrace.ID, Translations.OnlinePagePermanentTrace.ID, permanentTraceOnlinePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageDiagnosis.ID, Translations.OnlinePageDiagnosis.ID, diagnosisOnlinePage);
            if (Params.CmmoBase.Data.DevelopersMode.Value || CITerminalVisible)
            {
                AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, Translations.OnlinePageTerminal.ID, Translations.OnlinePageTerminal.ID, terminalOnlinePage);
            }
            AddOnlineMenuSeparator();
        }

        protected override void AfterOpen()
        {
            base.AfterOpen();
            ServiceProvider.RegCommandHandler("OpenConfigurationParameterPage", OpenConfigurationParameterPage);
            undockMapping = new UndockMappingList(ServiceProvider);
        }

        protected override void BeforeClose()
        {
            ServiceProvider.UnregCommandHandler("OpenConfigurationParameterPage", OpenConfigurationParameterPage);
            undockMapping.Dispose();
            base.BeforeClose();
        }

        private void OpenConfigurationParameterPage(string command, EditorSDK.CommandEventArgs e)
        {
            DeviceTreeNode.TreeView.SelectedNode = configurationNode;
        }
    }
}
