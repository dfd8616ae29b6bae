/*
 * Decides which row view model represents a device, checking in a fixed order: a CoDeSys master
 * row when ToolSuite.DeviceHelper.HasCoDeSysDevice accepts the device with the value 64 and the
 * catalog manager, else a DHCP row for a DhcpDevice, else the general device row. Create builds
 * that row and CheckType returns the matching Type without building one. Both methods repeat the
 * same tests in the same order, so a change to one must be made to the other to keep them in step.
 */
using System;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemDeviceViewModelFactory
    {
        /// <summary>
        /// Passed to every row created and supplies the CatalogManager for the CoDeSys check.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;

        public ListItemDeviceViewModelFactory(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public ListItemDeviceViewModel Create(Device device)
        {
            // Tested before the DhcpDevice case, so a DhcpDevice that also passes this check
            // becomes a CoDeSys master row.
            if (ToolSuite.DeviceHelper.HasCoDeSysDevice(device, 64, _systemInstances.CatalogManager))
            {
                return new ListItemCodesysMasterViewModel(device, 64, _systemInstances);
            }

            if (device is DhcpDevice dhcpDevice)
            {
                return new ListItemDhcpViewModel(_systemInstances, dhcpDevice);
            }

            return new ListItemDeviceViewModel(_systemInstances, device);
        }

        public Type CheckType(Device device)
        {
            if (ToolSuite.DeviceHelper.HasCoDeSysDevice(device, 64, _systemInstances.CatalogManager))
            {
                return typeof(ListItemCodesysMasterViewModel);
            }

            if (device is DhcpDevice)
            {
                return typeof(ListItemDhcpViewModel);
            }

            return typeof(ListItemDeviceViewModel);
        }
    }
}
