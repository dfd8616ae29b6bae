using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace TornetorCmmx.Tests
{
    /// <summary>A CMMX plug-in initialised and opened as the host opens it, its main control in a window.</summary>
    internal sealed class OpenPlugIn : IDisposable
    {
        public readonly TestCmmxPlugIn PlugIn = new TestCmmxPlugIn();
        public readonly List<string> Output = new List<string>();
        public Form Window;
        public readonly string DeviceFolder;

        public OpenPlugIn(string projectFile = null, bool show = false)
        {
            PlugIn.OutputMessage += (sender, e) => Output.Add(e.Type + ": " + e.Message);
            PlugIn.DevicePath = DeviceFolder = NewDirectory();
            PlugIn.Initialize(null);
            if (projectFile != null)
            {
                var errors = new System.Collections.ArrayList();
                PlugIn.DataManager.LoadProjectData(projectFile, errors);
            }
            PlugIn.Open();
            if (show)
            {
                Window = new Form { Width = 1024, Height = 768 };
                Control main = Gui.MainControl;
                main.Dock = DockStyle.Fill;
                Window.Controls.Add(main);
                Window.Show();
                Application.DoEvents();
            }
        }

        public TestCmmxGuiManager Gui
        {
            get { return (TestCmmxGuiManager)PlugIn.GUIManager; }
        }

        public Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ICMMXBaseVarsT Params
        {
            get { return PlugIn.DataManager.Params; }
        }

        /// <summary>The nodes of the device tree, depth first.</summary>
        public IEnumerable<DrivesTreeNode> TreeNodes()
        {
            var stack = new Stack<TreeNode>();
            foreach (TreeNode root in Gui.MainControl.DeviceTree.Nodes) stack.Push(root);
            var result = new List<DrivesTreeNode>();
            while (stack.Count > 0)
            {
                TreeNode node = stack.Pop();
                var drivesNode = node as DrivesTreeNode;
                if (drivesNode != null) result.Add(drivesNode);
                for (int i = node.Nodes.Count - 1; i >= 0; i--) stack.Push(node.Nodes[i]);
            }
            return result;
        }

        public void Dispose()
        {
            if (PlugIn.CommManager != null && PlugIn.CommManager.Online) PlugIn.CommManager.GoOffline();
            PlugIn.Exit();
            if (Window != null) Window.Dispose();
        }

        public static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "TornetorCmmxTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
