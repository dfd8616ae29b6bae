/*
 * Supplies the app download helpers for a Device asynchronously, reports whether the server is
 * unavailable, and raises AppHelperCollectionChanged when the helper collection changes, while
 * INotifyPropertyChanged lets bindings follow changes to these properties.
 */
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps;
using Zallevia.DeviceServices.Model;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public interface IAppDownloadHelperProvider : INotifyPropertyChanged
    {
        Task<AppDownloadHelper[]> GetAppDownloadHelpersAsync();
        bool ServerUnavailable { get; }
        event EventHandler<AppDownloadHelperChangedEventArgs> AppHelperCollectionChanged;
        Device Device { get; }
    }
}
