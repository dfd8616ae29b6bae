// A concrete CMMO plug-in for the tests: the CMMO base (part 163) is abstract; the CMMO-ST and EMCA plug-ins build on it
// the way this one does, with their own pages and variables. It shows the base's parameter pages and online pages.
using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace TornetorA.Tests
{
    public class TestCmmoPlugIn : CmmoBasePlugIn
    {
        public override string ControllerPattern { get { return "CMMO-ST%"; } }
        public override int EncoderResolution { get { return 2000; } }
        public override Image TreeViewOfflineImage { get { return new Bitmap(16, 16); } }
        public override Image TreeViewOnlineImage { get { return new Bitmap(16, 16); } }
        public override Image TreeViewPassiveImage { get { return new Bitmap(16, 16); } }

        protected override DataManager CreateDataManager() { return new TestCmmoDataManager(); }
        protected override CommManager CreateCommManager() { return new TestCmmoCommManager(); }
        protected override GUIManager CreateGuiManager() { return new TestCmmoGuiManager(); }
        protected override DefaultsManager CreateDefaultsManager() { return new TestCmmoDefaultsManager(this); }
    }

    public class TestCmmoDataManager : CmmoBaseDataManager
    {
        public TestCmmoDataManager()
        {
            // the channel file's conversions, as a device plug-in registers its own (here the CMMO-ST's)
            CalculatorFactory.AddFunction("MapToDeviceValue", typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Calculators.MapToDeviceValue));
            CalculatorFactory.AddFunction("MapToDisplayValue", typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Calculators.MapToDisplayValue));
        }

        public override void InitializeErrorGroups()
        {
        }

        protected override void AfterOpen()
        {
            ParameterFileManager = new ZalleviaParameterFileManager(this);
            base.AfterOpen();
        }
    }

    public class TestCmmoCommManager : CmmoBaseCommManager
    {
        protected override bool IsDeviceUnkown(Controller controllerDevice, Motor motorDevice)
        {
            return controllerDevice == null;
        }
    }

    public class TestCmmoDefaultsManager : CmmoBaseDefaultsManager
    {
        public TestCmmoDefaultsManager(CmmoBasePlugIn plugin) : base(plugin)
        {
        }
    }

    public class TestCmmoGuiManager : CmmoBaseGuiManager
    {
        public OperateOnlinePage OperatePage { get; private set; }
        public HomingOnlinePage HomingPage { get; private set; }
        public ManualMoveOnlinePage ManualMovePage { get; private set; }
        public OptimizeOnlinePage OptimizePage { get; private set; }
        public PermanentTraceOnlinePage PermanentTracePage { get; private set; }
        public DiagnosisOnlinePage DiagnosisPage { get; private set; }
        public TerminalOnlinePage TerminalPage { get; private set; }
        public List<DrivesTreeNode> Nodes { get; } = new List<DrivesTreeNode>();

        protected override Zallevia.Scan.NFSNetscan.ScanHandler ScanHandler
        {
            get { return new Zallevia.Scan.NFSNetscan.ScanHandler(); }
        }

        /// <summary>The base's parameter pages, as the CMMO-ST plug-in arranges them.</summary>
        protected override void SetupParameterPages()
        {
            DrivesTreeNode axis = Node(null, Translations.ParameterPageAxis.ID, "TreeView.Axis", typeof(AxisPage),
                                       Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.GetVar());
            Node(axis, Translations.ParameterPageMeasurements.ID, "TreeView.Measurements", typeof(MeasurementsPage),
                 Params.CmmoBase.Data.Axis.Measurements.GetVar());
            DrivesTreeNode controller = Node(null, Translations.ParameterPageController.ID, "TreeView.Controller", typeof(ControllerInformationPage),
                                             Params.CmmoBase.Data.Controller.NetworkSettings.GetVar());
            Node(controller, Translations.ParameterPageJogMode.ID, "TreeView.Jog", typeof(JogModePage), Params.CmmoBase.Data.Controller.JogMode.GetVar());
            Node(controller, Translations.ParameterPageControllerMessages.ID, "TreeView.Messages", typeof(MessagesPage),
                 Params.CmmoBase.Data.Controller.Messages.GetVar());
            Node(controller, Translations.ParameterPageErrorManagement.ID, "TreeView.ErrorManagement", typeof(ErrorManagementPage),
                 Params.CmmoBase.Data.Controller.ErrorManagement.GetVar());
            DrivesTreeNode trace = Node(null, "ParameterPageTraceConfiguration", "TreeView.Trace", typeof(TraceConfigurationPage),
                                        Params.CmmoBase.Data.Trace.GetVar());
            TracePageNode = AddTreeNode(trace, "ParameterPageTrace", "TreeView.TraceControl", typeof(TracePage), true, true);
            Nodes.Add(TracePageNode);
        }

        private DrivesTreeNode Node(DrivesTreeNode parent, string name, string image, System.Type page, Variable parameters)
        {
            DrivesTreeNode node = AddErrorMarkedTreeNode(parent, name, image, image + ".Error", new List<Variable> { parameters }, page);
            Nodes.Add(node);
            return node;
        }

        protected override void AfterFirstOpen()
        {
            base.AfterFirstOpen();
            OperatePage = new OperateOnlinePage();
            HomingPage = new HomingOnlinePage();
            ManualMovePage = new ManualMoveOnlinePage();
            OptimizePage = new OptimizeOnlinePage();
            PermanentTracePage = new PermanentTraceOnlinePage();
            DiagnosisPage = new DiagnosisOnlinePage();
            TerminalPage = new TerminalOnlinePage();
        }

        /// <summary>The base's online pages, each with its command in the online menu.</summary>
        protected override void SetupOnlinePages(PlugInMenuCommand onlineMenuCommand)
        {
            AddOnlineMenuSeparator(onlineMenuCommand);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageOperate", "OnlinePageOperate", OperatePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageHoming", "OnlinePageHoming", HomingPage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageManualMove", "OnlinePageManualMove", ManualMovePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageOptimize", "OnlinePageOptimize", OptimizePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePagePermanentTrace", "OnlinePagePermanentTrace",
                                                  PermanentTracePage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageDiagnosis", "OnlinePageDiagnosis", DiagnosisPage);
            AddOutputTabPageWithOnlineMenuCommand(onlineMenuCommand, "OnlinePageTerminal", "OnlinePageTerminal", TerminalPage);
        }

        public Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesMainPage ShowPage(DrivesTreeNode node)
        {
            MainControlPanel.DeviceTree.SelectedNode = node;
            return GetPage(node);
        }
    }
}
