using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels;

namespace TornetorCmxr.Tests
{
    public class ConfigurationTests
    {
        private static IEnumerable<DrivesTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                var drivesNode = node as DrivesTreeNode;
                if (drivesNode != null) yield return drivesNode;
                foreach (DrivesTreeNode below in Nodes(node.Nodes)) yield return below;
            }
        }

        /// <summary>Each node of the device tree shows its configuration page (handling, axes, modules, tables, CODESYS, ...).</summary>
        [Fact]
        public void DeviceTree_ShowsEachConfigurationPage()
        {
            using (var device = new CmxrDevice())
            {
                // the configuration pages (the project and program pages below the program sets are the projects' job)
                DrivesTreeNode[] nodes = Nodes(device.Gui.MainControl.DeviceTree.Nodes)
                    .Where(n => n.DrivesMainPageType != null && !(n.Parent is DrivesTreeNode && ((DrivesTreeNode)n.Parent).DrivesMainPageType == typeof(ProjectSelectionPanel)) && n.DrivesMainPageType != typeof(ProgramPanel) && n.DrivesMainPageType != typeof(VariablesPanel))
                    .ToArray();
                Assert.Contains(nodes, n => n.DrivesMainPageType == typeof(HandlingPanel));
                Assert.Contains(nodes, n => n.DrivesMainPageType == typeof(OptionCardsPanel));
                Assert.Contains(nodes, n => n.DrivesMainPageType == typeof(ToolTablePanel));
                foreach (DrivesTreeNode node in nodes)
                {
                    CmxrDevice.AnswerDialogs(() => device.Gui.MainControl.DeviceTree.SelectedNode = node);
                    Assert.IsType(node.DrivesMainPageType, device.Gui.ActualControl);
                }
            }
        }

        /// <summary>
        /// Choosing the tripod kinematics shows its transformations page and reads the tripod's geometry from the catalog
        /// database; more kinematic axes give the axis link and the DH transformations as many entries.
        /// </summary>
        [Fact]
        public void HandlingType_SetsTheKinematicsAxesAndTransformations()
        {
            using (var device = new CmxrDevice())
            {
                ICMXRC2VarsT p = device.Params;
                Assert.DoesNotContain(Nodes(device.Gui.MainControl.DeviceTree.Nodes), n => n.DrivesMainPageType == typeof(TripodTransformationsPanel));

                CmxrDevice.AnswerDialogs(() => p.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.Tripod, Positive);
                Assert.Contains(Nodes(device.Gui.MainControl.DeviceTree.Nodes), n => n.DrivesMainPageType == typeof(TripodTransformationsPanel));
                Assert.Equal(CMXRC2VarsT.TripodSizeEnum.expt45, p.Cmxr.Handling.TripodSize.Value);
                Assert.Equal(450.0, p.Cmxr.Transformations.Tripod.MainAxes[2].LL.Value);
                Assert.Equal(45.0, p.Cmxr.Transformations.Tripod.MainAxes[0].F1.Value);

                CmxrDevice.AnswerDialogs(() => p.Cmxr.Handling.TripodSize.Value = CMXRC2VarsT.TripodSizeEnum.expt70, Positive);
                Assert.Equal(700.0, p.Cmxr.Transformations.Tripod.MainAxes[0].LL.Value);

                CmxrDevice.AnswerDialogs(() => p.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.ThreeAxesCube, Positive);
                CmxrDevice.AnswerDialogs(() => p.Cmxr.Handling.KinematicAxesCount.Value = 3u, Positive);
                Assert.DoesNotContain(Nodes(device.Gui.MainControl.DeviceTree.Nodes), n => n.DrivesMainPageType == typeof(TripodTransformationsPanel));
                Assert.Equal(3u, p.Cmxr.Handling.KinematicAxesCount.Value);
                Assert.Equal(3, p.Cmxr.AxisLink.MainAxes.GetCount());
                Assert.Equal(3, p.Cmxr.Transformations.DH.MainAxes.GetCount());
            }
        }

        /// <summary>
        /// Choosing the T-gantry before the axes' actual positions are measured (the fields are still 0) keeps the axes'
        /// feed constants; the handling page computes none from the empty positions.
        /// </summary>
        [Fact]
        public void HandlingType_TGantryWithoutMeasuredPositions_KeepsTheFeedConstants()
        {
            using (var device = new CmxrDevice())
            {
                ICMXRC2VarsT p = device.Params;
                CmxrDevice.AnswerDialogs(() => p.Cmxr.Handling.HandlingType.Value = CMXRC2VarsT.HandlingTypeEnum.Tgantry, Positive);
                DrivesTreeNode handling = Nodes(device.Gui.MainControl.DeviceTree.Nodes).First(n => n.DrivesMainPageType == typeof(HandlingPanel));
                CmxrDevice.AnswerDialogs(() => device.Gui.MainControl.DeviceTree.SelectedNode = handling);
                Assert.Equal(90.0, p.Cmxr.AxisLink.MainAxes[0].FeedFactor.Value);
                Assert.Equal(90.0, p.Cmxr.AxisLink.MainAxes[1].FeedFactor.Value);
            }
        }

        /// <summary>The CODESYS interface written to Interface.cfg is read back with its watchdog timeout.</summary>
        [Fact]
        public void InterfaceConfig_ReadsBackTheCodesysInterfaceWithItsWatchdogTimeout()
        {
            using (var device = new CmxrDevice())
            {
                ICMXRC2VarsT p = device.Params;
                var file = new InterfaceConfig(device.Plugin.DataManager, LocalFileAccess.CreateInstance(device.DevicePath)) { IgnorePatch = true };
                CmxrDevice.AnswerDialogs(() =>
                {
                    p.Cmxr.Configuration.ControllerInterface.Value = CMXRC2VarsT.ControllerInterfaceEnum.Codesys;
                    p.Cmxr.Configuration.CpuParameters.InterfaceName.Value = "Plc";
                    p.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value = 250;
                    file.WriteConfiguration();
                    p.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value = 100;
                    file.ReadConfiguration();
                }, Positive);
                Assert.Equal(CMXRC2VarsT.ControllerInterfaceEnum.Codesys, p.Cmxr.Configuration.ControllerInterface.Value);
                Assert.Equal(250, p.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value);
            }
        }

        /// <summary>Before any upload the controller's global variables file is missing: the FTL systems update finds no systems.</summary>
        [Fact]
        public void FtlSystemsUpdate_WithoutTheGlobalVariablesFile_FindsNoSystems()
        {
            using (var device = new CmxrDevice())
            {
                System.IO.File.Delete(System.IO.Path.Combine(device.ProjectsDirectory, "_global.tt", "_globalvars.tid"));
                device.Plugin.DataManager.SendCommand("UpdateFtlSystems", new Zallevia.EditorSDK.CommandEventArgs(null));
                Assert.All(device.Params.Runtime.FtlSystems.ToolSystemsSelectable.EnumEntries.Cast<Zallevia.Common.Parameter.ParaEnumEntry>(), e => Assert.Equal(0, e.Value));
            }
        }

        /// <summary>Answers a question with its positive button.</summary>
        internal static bool Positive(Form form)
        {
            form.DialogResult = form.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
            return true;
        }
    }
}
