using Zallevia.DeviceServices.Model;
using Zallevia.ToolManagement;
using System;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost
{
    /// <summary>
    /// Provides filters for the global <see cref="ZalleviaDeviceScanDataGridViewModel"/>.
    /// </summary>
    public interface IConnectionDashboardFilterProvider
    {
        /// <summary>
        /// Token of the tool that supplies these filters.
        /// </summary>
        IToolToken ToolToken { get; }
        /// <summary>
        /// Indicates whether the sidebar filter is disabled.
        /// </summary>
        bool IsFilterDisabled { get; }
        /// <summary>
        /// Returns the custom filter function for the <see cref="ZalleviaDeviceScanDataGridViewModel"/>.
        /// </summary>
        Func<Device, bool> CustomScanFilter { get; }
        /// <summary>
        /// The connection device filter.
        /// Selects a connection device and returns a boolean, 
        /// indicating whether the device is supported 
        /// or an otherwise suggested connection device.
        /// </summary>
        Func<IToolToken, string, bool> ConnectionDeviceFilter { get; }
    }
}
