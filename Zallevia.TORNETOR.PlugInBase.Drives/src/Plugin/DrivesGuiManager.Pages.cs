// The drive plug-ins' GUI managers build their device tree, online menu and output pages with these members and show
// messages with ShowMessageBox. Selecting a tree node shows its parameter page in the main control (the page is
// created once, with the node's configuration, and gets the plug-in's service provider); the pages of the device tree
// give the plug-in's transfers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesGuiManager
    {
        private readonly Dictionary<string, PlugInTabPage> outputPages = new Dictionary<string, PlugInTabPage>();
        private readonly List<DrivesTreeNode> treeNodes = new List<DrivesTreeNode>();
        private DrivesTreeNode deviceTreeNode;
        private DrivesMainPage shownPage;
        private Control shownOutputPage;

        /// <summary>The main control of the plug-in (created when the GUI manager is opened first).</summary>
        public MainControl MainControlPanel
        {
            get { return EnsureMainControl(); }
        }

        /// <summary>The root node of the device tree (the device itself).</summary>
        public DrivesTreeNode DeviceTreeNode
        {
            get
            {
                if (deviceTreeNode == null)
                {
                    deviceTreeNode = new DrivesTreeNode(base.Plugin != null ? base.Plugin.GetType().Name : "Device");
                    MainControlPanel.DeviceTree.Nodes.Add(deviceTreeNode);
                }
                return deviceTreeNode;
            }
        }

        private MainControl EnsureMainControl()
        {
            if (MainControl == null)
            {
                MainControl = CreateMainControl();
                if (MainControl == null) return null;
                MainControl.DeviceTree.ImageList = Plugin != null ? Plugin.TreeViewImages : null;
                MainControl.DeviceTree.AfterSelect += DeviceTreeAfterSelect;
                MainControl.OutputTabs.SelectedIndexChanged += OutputTabsSelectedIndexChanged;
                MainControl.CommandUserControl.ServiceProvider = ServiceProvider;
            }
            return MainControl;
        }

        /// <summary>Adds a node (below parent, or below the device node) that shows a page of the type.</summary>
        protected DrivesTreeNode AddTreeNode(DrivesTreeNode parent, string name, string image, Type pageType)
        {
            return AddTreeNode(parent, name, image, pageType, null);
        }

        protected DrivesTreeNode AddTreeNode(DrivesTreeNode parent, string name, string image, Type pageType, DrivesMainPageConfiguration pageConfiguration)
        {
            var node = new DrivesTreeNode(Translate(name))
            {
                Name = name,
                DrivesMainPageType = pageType,
                PageConfiguration = pageConfiguration,
                PageCreator = CreatePage
            };
            int imageIndex = Plugin != null ? Plugin.GetTreeViewImageIndex(image) : -1;
            if (imageIndex >= 0) node.ImageIndex = node.SelectedImageIndex = imageIndex;
            (parent ?? DeviceTreeNode).Nodes.Add(node);
            treeNodes.Add(node);
            return node;
        }

        /// <summary>Removes a node (and the nodes below it) from below the parent node.</summary>
        protected void RemoveTreeNode(DrivesTreeNode node, DrivesTreeNode parent)
        {
            if (node == null) return;
            foreach (TreeNode below in node.Nodes)
            {
                var child = below as DrivesTreeNode;
                if (child != null) RemoveTreeNode(child, node);
            }
            treeNodes.Remove(node);
            if (node.Parent != null) node.Remove();
        }

        /// <summary>As AddTreeNode; the page is created at once, the node shown or hidden.</summary>
        protected DrivesTreeNode AddTreeNode(DrivesTreeNode parent, string name, string image, Type pageType, bool createPage,
                                             bool visible, bool errorMarked = false,
                                             DrivesMainPageConfiguration pageConfiguration = null)
        {
            DrivesTreeNode node = AddTreeNode(parent, name, image, pageType, pageConfiguration);
            if (createPage) GetPage(node);
            node.Visible = visible;
            return node;
        }

        /// <summary>As AddTreeNode; the page is created at once (createPage), the node shown or hidden.</summary>
        protected DrivesTreeNode AddTreeNode(DrivesTreeNode parent, string name, string image, Type pageType, bool createPage, bool visible)
        {
            return AddTreeNode(parent, name, image, pageType, createPage, visible, false, null);
        }

        /// <summary>The node's page, created the first time it is needed.</summary>
        public DrivesMainPage GetPage(DrivesTreeNode node)
        {
            return node.DrivesMainPage;
        }

        private DrivesMainPage CreatePage(DrivesTreeNode node)
        {
            DrivesMainPage page = node.PageConfiguration != null
                ? (DrivesMainPage)Activator.CreateInstance(node.DrivesMainPageType, node.PageConfiguration)
                : (DrivesMainPage)Activator.CreateInstance(node.DrivesMainPageType);
            page.Dock = DockStyle.Fill;
            page.SetTreeNode(node);
            // the node has its page before the page sets itself up (its values may be asked for meanwhile)
            node.DrivesMainPage = page;
            page.ServiceProvider = ServiceProvider;
            return page;
        }

        private void DeviceTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            var node = e.Node as DrivesTreeNode;
            if (node == null) return;
            DrivesMainPage page = GetPage(node);
            if (page != shownPage)
            {
                if (shownPage != null)
                {
                    shownPage.OnDeselection();
                    MainControlPanel.PagePanel.Controls.Remove(shownPage);
                }
                shownPage = page;
                MainControlPanel.MainPage = page;
                if (page != null)
                {
                    MainControlPanel.PagePanel.Controls.Add(page);
                    page.OnSelection();
                }
            }
            node.OnAfterSelect(e);
        }

        /// <summary>The transfer steps of the device tree's pages (each page's communication adapter, once per page type).</summary>
        public virtual CommunicationAdapter[] GetCommunicationAdapters()
        {
            var adapters = new List<CommunicationAdapter>();
            var types = new List<Type>();
            foreach (DrivesTreeNode node in treeNodes)
            {
                if (node.DrivesMainPageType == null || types.Contains(node.DrivesMainPageType)) continue;
                types.Add(node.DrivesMainPageType);
                CommunicationAdapter adapter = GetPage(node).CommunicationAdapter;
                if (adapter != null) adapters.Add(adapter);
            }
            return adapters.ToArray();
        }

        /// <summary>Whether the device tree's pages and the output pages are valid in the validator's sense.</summary>
        protected bool IsValid(IPageValidator validator)
        {
            foreach (DrivesTreeNode node in treeNodes)
            {
                if (node.DrivesMainPage != null && !validator.IsMainPageValid(node.DrivesMainPage)) return false;
            }
            foreach (PlugInTabPage page in outputPages.Values)
            {
                var outputPage = page.Page as DrivesOutputTabPage;
                if (outputPage != null && !validator.IsOutputPageValid(outputPage)) return false;
            }
            return true;
        }

        /// <summary>Adds a command to the online menu; the item sends the command to the plug-in's service provider.</summary>
        protected PlugInMenuCommand AddOnlineMenuCommand(string textKey, string command)
        {
            return AddOnlineMenuCommand(null, textKey, command);
        }

        protected PlugInMenuCommand AddOnlineMenuCommand(PlugInMenuCommand parent, string textKey, string command)
        {
            var item = new ToolStripMenuItem(Translate(textKey)) { Name = textKey };
            if (!string.IsNullOrEmpty(command))
            {
                item.Click += (sender, e) => ServiceProvider.SendCommand(command, new CommandEventArgs(null));
            }
            MenuItems(parent).Add(item);
            return new PlugInMenuCommand(item, command);
        }

        protected void AddOnlineMenuSeparator()
        {
            AddOnlineMenuSeparator(null);
        }

        protected void AddOnlineMenuSeparator(PlugInMenuCommand parent)
        {
            MenuItems(parent).Add(new ToolStripSeparator());
        }

        private ToolStripItemCollection MenuItems(PlugInMenuCommand parent)
        {
            return parent != null && parent.InnerMenuCommand != null ? parent.InnerMenuCommand.DropDownItems : MainControlPanel.OnlineMenu.DropDownItems;
        }

        /// <summary>Adds an output page under its name; it is shown at once.</summary>
        protected PlugInTabPage AddOutputTabPage(string name, string textKey, Control page)
        {
            var tab = new TabPage(Translate(textKey)) { Name = name };
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            var editorService = page as IEditorService;
            if (editorService != null) editorService.ServiceProvider = ServiceProvider;
            var plugInTabPage = new PlugInTabPage(name, tab, page);
            outputPages[name] = plugInTabPage;
            MainControlPanel.OutputTabs.TabPages.Add(tab);
            return plugInTabPage;
        }

        protected PlugInTabPage AddOutputTabPage(string name, string textKey, Control page, string helpFile)
        {
            return AddOutputTabPage(name, textKey, page);
        }

        /// <summary>Adds an output page of the type (created with the configuration) and an online menu item that shows it.</summary>
        protected PlugInTabPage AddOutputTabPageWithOnlineMenuCommand(string textKey, string menuTextKey, Type pageType)
        {
            return AddOutputTabPageWithOnlineMenuCommand(textKey, menuTextKey, pageType, null);
        }

        protected PlugInTabPage AddOutputTabPageWithOnlineMenuCommand(string textKey, string menuTextKey, Type pageType,
                                                                        DrivesOutputTabPageConfiguration configuration)
        {
            Control page = configuration != null
                ? (Control)Activator.CreateInstance(pageType, configuration)
                : (Control)Activator.CreateInstance(pageType);
            return AddOutputTabPageAndOnlineMenuCommand(null, textKey, menuTextKey, page);
        }

        /// <summary>Adds the output page (its name, the text of the menu item that shows it, the control).</summary>
        protected PlugInTabPage AddOutputTabPageWithOnlineMenuCommand(string textKey, string menuTextKey, Control page)
        {
            return AddOutputTabPageAndOnlineMenuCommand(null, textKey, menuTextKey, page);
        }

        /// <summary>Adds the output page below a menu command (parent) and returns the menu command that shows it.</summary>
        protected PlugInMenuCommand AddOutputTabPageWithOnlineMenuCommand(PlugInMenuCommand parent, string menuTextKey, string textKey, Control page)
        {
            return AddOutputTabPageAndOnlineMenuCommand(parent, textKey, menuTextKey, page).MenuCommand;
        }

        private PlugInTabPage AddOutputTabPageAndOnlineMenuCommand(PlugInMenuCommand parent, string textKey, string menuTextKey, Control page)
        {
            PlugInTabPage tabPage = AddOutputTabPage(textKey, textKey, page);
            PlugInMenuCommand menuCommand = AddOnlineMenuCommand(parent, menuTextKey, null);
            menuCommand.InnerMenuCommand.Click += (sender, e) => ShowOutputTabPage(textKey);
            tabPage.MenuCommand = menuCommand;
            return tabPage;
        }

        /// <summary>
        /// The output page shown changed: the page left is told so and its cyclic communication calls end, the page
        /// shown is told so and the calls it names (ITabSelection) run cyclically while it is shown.
        /// </summary>
        private void OutputTabsSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selected = MainControl.OutputTabs.SelectedTab;
            Control page = selected != null && selected.Controls.Count > 0 ? selected.Controls[0] : null;
            if (page == shownOutputPage) return;
            var left = shownOutputPage as ITabSelection;
            if (left != null)
            {
                // a page without cyclic calls may name none (null)
                foreach (string method in left.GetCyclicCommands() ?? new string[0]) Plugin.CommManager.RemoveCyclicAsyncCall(method);
                left.OnDeselection();
            }
            shownOutputPage = page;
            var shown = page as ITabSelection;
            if (shown != null)
            {
                shown.OnSelection();
                string[] methods = shown.GetCyclicCommands() ?? new string[0];
                int[] intervals = shown.GetCyclicIntervals();
                for (int i = 0; i < methods.Length; i++) Plugin.CommManager.AddCyclicAsyncCall(methods[i], intervals[i]);
            }
        }

        /// <summary>The control of the output page shown (null if none).</summary>
        public Control ShownOutputPage
        {
            get { return shownOutputPage; }
        }

        /// <summary>The output page of the name (null if there is none).</summary>
        protected PlugInTabPage GetOutputTabPage(string name)
        {
            PlugInTabPage page;
            return outputPages.TryGetValue(name, out page) ? page : null;
        }

        protected void ShowOutputTabPage(string name)
        {
            PlugInTabPage page = GetOutputTabPage(name);
            if (page == null) return;
            if (!MainControlPanel.OutputTabs.TabPages.Contains(page.InnerTabPage)) MainControlPanel.OutputTabs.TabPages.Add(page.InnerTabPage);
            MainControlPanel.OutputTabs.SelectedTab = page.InnerTabPage;
        }

        protected void HideOutputTabPage(string name)
        {
            PlugInTabPage page = GetOutputTabPage(name);
            if (page != null) MainControlPanel.OutputTabs.TabPages.Remove(page.InnerTabPage);
        }

        /// <summary>Shows the output page and enables the menu item that shows it.</summary>
        protected void ShowOutputTabPageWithOnlineMenuCommand(string name)
        {
            PlugInTabPage page = GetOutputTabPage(name);
            if (page == null) return;
            if (page.MenuCommand != null) page.MenuCommand.InnerMenuCommand.Visible = true;
            if (!MainControlPanel.OutputTabs.TabPages.Contains(page.InnerTabPage)) MainControlPanel.OutputTabs.TabPages.Add(page.InnerTabPage);
        }

        /// <summary>Hides the output page and the menu item that shows it.</summary>
        protected void HideOutputTabPageWithOnlineMenuCommand(string name)
        {
            PlugInTabPage page = GetOutputTabPage(name);
            if (page == null) return;
            if (page.MenuCommand != null) page.MenuCommand.InnerMenuCommand.Visible = false;
            HideOutputTabPage(name);
        }

        /// <summary>Adds a button to the plug-in's command bar that sends the command.</summary>
        protected void AddButtonCommand(Image image, string textKey, string command)
        {
            var button = new Button { Image = image, Text = Translate(textKey), AutoSize = true };
            button.Click += (sender, e) => ServiceProvider.SendCommand(command, new CommandEventArgs(null));
            MainControlPanel.CommandUserControl.AddButton(button);
        }

        /// <summary>The parameter page shown (null before a node was selected).</summary>
        public DrivesMainPage ActualControl
        {
            get { return MainControl != null ? MainControl.MainPage : null; }
        }

        /// <summary>Whether the node is in the device tree (not hidden).</summary>
        protected bool IsVisible(DrivesTreeNode node)
        {
            return node != null && node.Visible;
        }

        /// <summary>Shows the page (one whose node is hidden) in the main control.</summary>
        protected void SetMainControl(DrivesMainPage page)
        {
            if (page == shownPage) return;
            if (shownPage != null)
            {
                shownPage.OnDeselection();
                MainControlPanel.PagePanel.Controls.Remove(shownPage);
            }
            shownPage = page;
            MainControlPanel.MainPage = page;
            if (page != null)
            {
                MainControlPanel.PagePanel.Controls.Add(page);
                page.OnSelection();
            }
        }

        /// <summary>Shows a message with an OK button without waiting for it (on the window's thread).</summary>
        public void ShowMessageBoxAsync(string textKey, string captionKey, MessageBoxIcon icon)
        {
            MethodInvoker show = () => ShowMessageBox(textKey, captionKey, MessageBoxButtons.OK, icon);
            if (FrameworkForm != null && FrameworkForm.IsHandleCreated) FrameworkForm.BeginInvoke(show);
            else show.BeginInvoke(null, null);
        }

        /// <summary>Shows a message (text and caption as translation keys) over the host's window.</summary>
        public DialogResult ShowMessageBox(string textKey, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(textKey, captionKey, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowMessageBox(string textKey, string captionKey, MessageBoxButtons buttons, MessageBoxIcon icon,
                                           MessageBoxDefaultButton defaultButton)
        {
            return Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(FrameworkForm, ServiceProvider, textKey, captionKey, buttons, icon, defaultButton);
        }

        private string Translate(string key)
        {
            return key == null ? string.Empty : ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(key) : key;
        }
    }
}
