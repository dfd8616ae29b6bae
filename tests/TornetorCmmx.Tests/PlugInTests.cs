using System;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace TornetorCmmx.Tests
{
    public class PlugInTests
    {
        [Fact]
        public void PlugInInitializesAndOpens()
        {
            var plugin = new TestCmmxPlugIn();
            plugin.OutputMessage += (sender, e) => Console.WriteLine("output: {0}: {1}", e.Type, e.Message);
            plugin.Initialize(null);
            plugin.Open();
            var gui = (DrivesGuiManager)plugin.GUIManager;
            Assert.NotNull(gui.MainControl);
            plugin.Exit();
        }
    }
}
