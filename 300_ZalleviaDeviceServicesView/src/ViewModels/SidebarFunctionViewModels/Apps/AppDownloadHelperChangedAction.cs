/*
 * Kind of change reported for a collection of app download helpers.
 */
namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public enum AppDownloadHelperChangedAction
    {
        Add,
        Remove,
        Update,
        Clear
    }
}
