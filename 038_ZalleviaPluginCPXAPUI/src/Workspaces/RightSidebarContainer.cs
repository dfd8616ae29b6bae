/*
 * Shows or hides one device-detail sidebar in the right-sidebar manager. ReevaluateSidebars
 * creates the sidebar on its first call. It then inserts the sidebar at the front when a device is
 * selected and removes it otherwise. ShowSidebar and HideSidebar check membership first, so
 * repeated calls neither add the sidebar twice nor remove it when it is absent.
 */
using Zallevia.SuiteUI.PlugInSide.ToolView;
using System.Linq;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces
{
    public class RightSidebarContainer
    {
        private Sidebar _deviceDetailSidebar;

        /// <summary>
        /// Stays null until ReevaluateSidebars has run once.
        /// </summary>
        public ISidebar DeviceDetailSidebar => _deviceDetailSidebar;

        public RightSidebarContainer(ISidebarManager rightSidebarManager)
        {
            RightSidebarManager = rightSidebarManager;
        }

        /// <summary>
        /// Virtual, so derived containers can add their own sidebars. Here only isDeviceSelected
        /// decides visibility.
        /// </summary>
        public virtual void ReevaluateSidebars(bool isDeviceSelected, bool isOnline)
        {
            if (_deviceDetailSidebar == null)
                _deviceDetailSidebar = CreateItemDetailSidebar();

            if (isDeviceSelected)
                ShowSidebar(_deviceDetailSidebar);
            else
                HideSidebar(_deviceDetailSidebar);
        }

        protected void ShowSidebar(ISidebar sidebar)
        {
            if (sidebar == null)
                return;

            // Index 0 puts the sidebar first in the manager's list.
            if (!RightSidebarManager.SidebarList.Contains(sidebar))
                RightSidebarManager.InsertSidebar(0, sidebar);
        }

        protected void HideSidebar(ISidebar sidebar)
        {
            if (sidebar == null)
                return;

            if (RightSidebarManager.SidebarList.Contains(sidebar))
                RightSidebarManager.RemoveSidebar(sidebar);
        }

        protected ISidebarManager RightSidebarManager { get; }

        protected bool SidebarContains(ISidebar sidebar)
        {
            return RightSidebarManager.SidebarList.Contains(sidebar);
        }

        /// <summary>
        /// Creates the sidebar with its localized name and tooltip, the "files-empty2" icon key and
        /// the item detail view as content.
        /// </summary>
        private static Sidebar CreateItemDetailSidebar()
        {
            return new Sidebar()
            {
                Name = LocalizedTexts.CPX_AP_Ctrls_Terminal_ItemDetailHeader,
                IconKey = "files-empty2",
                ToolTip = LocalizedTexts.CPX_AP_Ctrls_Terminal_ItemDetailIconTooltip,
                Content = ViewReferences2.ItemDetailSidebarView,
            };
        }
    }
}
