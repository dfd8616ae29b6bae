/*
 * Exposes the apps installed on an IDevice together with an asynchronous refresh method and an
 * IsRefreshing flag, and as INotifyPropertyChanged it lets bindings follow changes to these
 * properties.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public interface IInstalledAppsProvider : INotifyPropertyChanged
    {
        Task RefreshInstalledAppsAsync();
         
        IEnumerable<AppInfo> InstalledApps { get; }
        IDevice Device { get; }
        bool IsRefreshing { get; }
    }
}
