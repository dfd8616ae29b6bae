using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace TornetorCmmpAs.Tests
{
    /// <summary>The CMMP-AS plug-in initialised and opened as the host opens it (its main control in a window when shown).</summary>
    internal sealed class OpenPlugIn : IDisposable
    {
        public readonly CmmpAsPlugIn PlugIn = new CmmpAsPlugIn();
        public readonly List<string> Output = new List<string>();
        public Form Window;
        public readonly string DeviceFolder;

        public OpenPlugIn(string projectFile = null, bool show = false)
        {
            PlugIn.OutputMessage += (sender, e) => Output.Add(e.Type + ": " + e.Message);
            PlugIn.Initialize(TornetorHostExample.Host.HostServices());
            PlugIn.DevicePath = DeviceFolder = NewDirectory();
            Window = new Form { Width = 1024, Height = 768 };
            Gui.FrameworkForm = Window;
            if (projectFile != null)
            {
                var errors = new System.Collections.ArrayList();
                PlugIn.DataManager.LoadProjectData(projectFile, errors);
            }
            PlugIn.Open();
            if (show)
            {
                Control main = Gui.MainControl;
                main.Dock = DockStyle.Fill;
                Window.Controls.Add(main);
                Window.Show();
                Application.DoEvents();
            }
        }

        public CmmpAsGuiManager Gui
        {
            get { return (CmmpAsGuiManager)PlugIn.GUIManager; }
        }

        public CmmpAsDataManager Data
        {
            get { return PlugIn.DataManager; }
        }

        public ICMMPASVarsT Params
        {
            get { return PlugIn.DataManager.Params; }
        }

        /// <summary>The nodes of the device tree, depth first.</summary>
        public List<DrivesTreeNode> TreeNodes()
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

        /// <summary>Selects the node of the page type (its class name) in the device tree and returns its page.</summary>
        public Control Select(string pageType)
        {
            foreach (DrivesTreeNode node in TreeNodes())
            {
                if (node.DrivesMainPageType == null || node.DrivesMainPageType.Name != pageType) continue;
                Gui.MainControl.DeviceTree.SelectedNode = node;
                Application.DoEvents();
                return node.DrivesMainPage;
            }
            throw new InvalidOperationException("no page " + pageType);
        }

        /// <summary>The types (class names) of the tabs a tabbed page shows.</summary>
        public static System.Collections.Generic.List<string> Tabs(Control page)
        {
            var names = new System.Collections.Generic.List<string>();
            var tabs = Find<TabControl>(page);
            foreach (TabPage tab in tabs.TabPages)
            {
                var tabable = tab.Tag as TabableDrivesMainPage.TabablePage;
                if (tabable != null) names.Add(tabable.Page.GetType().Name);
            }
            return names;
        }

        public void Dispose()
        {
            if (PlugIn.CommManager != null && PlugIn.CommManager.Online) PlugIn.CommManager.GoOffline();
            PlugIn.Exit();
            Window.Dispose();
        }

        public static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "TornetorCmmpAsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Lets the window's events (and the variables' asynchronous events) run until the condition holds (at most 10 s).</summary>
        internal static void Pump(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
