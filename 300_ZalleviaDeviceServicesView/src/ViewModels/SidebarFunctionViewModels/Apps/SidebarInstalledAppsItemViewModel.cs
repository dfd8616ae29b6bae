/*
 * Wraps one installed app from the device as a list entry. Title and SubTitle both show the app's
 * name, and Version is read from the AppInfo. The list view model creates these entries with
 * Status set to true, and the uninstall workflow later reads their AppInfo.
 */
using System;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    /// <summary>
    /// Installed app list item.
    /// </summary>
    public sealed class SidebarInstalledAppsItemViewModel : BaseListItemFunctionViewModel, IVersionedItem
    {
        /// <summary>
        /// This initializes a new instance of the <see cref="SidebarInstalledAppsItemViewModel" /> class.
        /// </summary>
        /// <param name="functionHost">Function Host</param>
        /// <param name="previousFunctionViewModel">Previous FunctionViewModel</param>
        /// <param name="appInfo">AppInfo of Device</param>
        public SidebarInstalledAppsItemViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, AppInfo appInfo) :
            base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsAppListId)
        {
            AppInfo = appInfo;
            Title = appInfo.Name;
            // The previous function is assigned again here, even though it was already passed to
            // the base constructor.
            PreviousFunctionViewModel = previousFunctionViewModel;
        }

        public AppInfo AppInfo { get; }
        public bool IsEnabled { get; set; }
        public bool IsUninstalling { get; set; }

        public bool Status { get; set; }
        /// <summary>
        /// Read from AppInfo on each access, so it follows the AppInfo object this entry was given.
        /// </summary>
        public string Version => AppInfo.Version;
        public string SubTitle => AppInfo.Name;
        public DateTime VersionDate { get; }
    }
}
