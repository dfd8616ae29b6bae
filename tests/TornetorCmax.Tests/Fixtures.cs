using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace TornetorCmax.Tests
{
    /// <summary>The CMAX plug-in started as the host starts it (initialised and opened), its main control in a window.</summary>
    public sealed class OpenedCmax : IDisposable
    {
        public OpenedCmax()
        {
            PlugIn = new CMAXPlugIn();
            PlugIn.OutputMessage += (sender, e) => Console.WriteLine("output: {0}: {1}", e.Type, e.Message);
            PlugIn.Initialize(null);
            // a folder of its own: the trace page keeps its traces in the device folder, and other test runs use the temp folder at the same time
            PlugIn.DevicePath = Path.Combine(Path.GetTempPath(), "TornetorCmaxTests", Guid.NewGuid().ToString("N"));
            PlugIn.Open();
            Gui = (DrivesGuiManager)PlugIn.GUIManager;
            Window = new Form { Width = 1024, Height = 768 };
            Gui.FrameworkForm = Window;
            Gui.MainControl.Dock = DockStyle.Fill;
            Window.Controls.Add(Gui.MainControl);
            Window.Show();
            Application.DoEvents();
        }

        public CMAXPlugIn PlugIn { get; private set; }

        public DrivesGuiManager Gui { get; private set; }

        public Form Window { get; private set; }

        public IEditorServiceProvider ServiceProvider
        {
            get { return (IEditorServiceProvider)PlugIn.DataManager; }
        }

        public ICMAXVarsT Params
        {
            get { return (ICMAXVarsT)PlugIn.DataManager.GlobalVariables; }
        }

        /// <summary>The nodes of the device tree below the device node, depth first.</summary>
        public List<DrivesTreeNode> TreeNodes()
        {
            var nodes = new List<DrivesTreeNode>();
            foreach (TreeNode root in Gui.MainControl.DeviceTree.Nodes) Collect(root, nodes);
            return nodes;
        }

        private static void Collect(TreeNode node, List<DrivesTreeNode> nodes)
        {
            var drivesNode = node as DrivesTreeNode;
            if (drivesNode != null && drivesNode.DrivesMainPageType != null) nodes.Add(drivesNode);
            foreach (TreeNode child in node.Nodes) Collect(child, nodes);
        }

        public void Dispose()
        {
            PlugIn.Exit();
            Window.Dispose();
        }
    }
}
