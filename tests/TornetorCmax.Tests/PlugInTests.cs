using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

namespace TornetorCmax.Tests
{
    /// <summary>The CMAX plug-in started by the example host and its pages (CMAXPlugIn, CMAXGuiManager, MainPages).</summary>
    public class PlugInTests
    {
        [Fact]
        public void ExampleHostStartsTheCmaxPlugIn()
        {
            string dir = Path.GetDirectoryName(typeof(CMAXPlugIn).Assembly.Location);
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2} --exit",
                                                                   Path.Combine(dir, "TornetorHostExample.exe"),
                                                                   typeof(CMAXPlugIn).Assembly.Location, typeof(CMAXPlugIn).FullName))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = dir
            };
            using (Process host = Process.Start(start))
            {
                string output = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(120000), output);
                Assert.Contains("initialized: " + typeof(CMAXPlugIn).FullName, output);
                Assert.Contains("window shows: " + typeof(CMAXMainControl).FullName, output);
                Assert.Contains("closed", output);
                Assert.Equal(0, host.ExitCode);
            }
        }

        [Fact]
        public void EveryPageOfTheDeviceTreeIsShown()
        {
            using (var cmax = new OpenedCmax())
            {
                cmax.Params.CMAX.Axis[0].IsUsed.Value = true;   // an axis in use shows its pages
                List<DrivesTreeNode> nodes = cmax.TreeNodes();
                Assert.True(nodes.Count > 10, "tree nodes: " + nodes.Count);
                var failed = new List<string>();
                foreach (DrivesTreeNode node in nodes)
                {
                    if (!node.Visible) continue;
                    try
                    {
                        cmax.Gui.MainControl.DeviceTree.SelectedNode = node;
                        Application.DoEvents();
                        DrivesMainPage page = cmax.Gui.ActualControl;
                        if (page == null || page.GetType() != node.DrivesMainPageType) failed.Add(node.Name + ": " + (page == null ? "no page" : page.GetType().Name));
                    }
                    catch (Exception e)
                    {
                        failed.Add(node.Name + ": " + e);
                    }
                }
                Assert.True(failed.Count == 0, string.Join("\n", failed));
            }
        }

        [Fact]
        public void AClosedPlugInsTreeNoLongerFollowsTheMassInfo()
        {
            using (var cmax = new OpenedCmax())
            {
                cmax.PlugIn.Close();
                // the jog page's node followed the mass info of its jog data; closed, the variable changes without it
                var massInfo = cmax.Params.CMAX.Axis[0].JogData.MassInfo;
                massInfo.Value = massInfo.Value == CMAXVarsT.MassInfoEnum.UpperRed ? CMAXVarsT.MassInfoEnum.LowerRed : CMAXVarsT.MassInfoEnum.UpperRed;
            }
        }
    }
}
