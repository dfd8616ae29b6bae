using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

namespace TornetorCmmx.Tests
{
    public class PagesTests
    {
        [Fact]
        public void EveryPageOfTheDeviceTreeShows()
        {
            using (var open = new OpenPlugIn(show: true))
            {
                var nodes = open.TreeNodes().Where(n => n.DrivesMainPageType != null).ToList();
                Assert.True(nodes.Count > 10, "device tree pages: " + nodes.Count);
                foreach (DrivesTreeNode node in nodes)
                {
                    open.Gui.MainControl.DeviceTree.SelectedNode = node;
                    Application.DoEvents();
                    Assert.Contains(node.DrivesMainPage, open.Gui.MainControl.PagePanel.Controls.Cast<Control>());
                }
            }
        }

        [Fact]
        public void DoubleAxisCommandBarTakesItsButtonStatesBeforeItIsLinked()
        {
            using (var control = new DoublAxisCommandControl())
            {
                control.UploadButtonEnabled = true;
                Assert.Equal(CommandUserControl.TraceState.Off, control.TraceButtonState);
            }
        }
    }
}
