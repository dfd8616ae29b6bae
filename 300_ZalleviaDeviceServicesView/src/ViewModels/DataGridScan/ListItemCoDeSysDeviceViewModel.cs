/*
 * Builds a list row from a scanned device, copying its name and type and recursively adding one
 * child row per sub-device, so nested devices become a tree of rows.
 */
using System.Linq;
using Zallevia.CoDeSys.Contract.Scan;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemCoDeSysDeviceViewModel : ListItemDeviceViewModelBase
    {
        public ListItemCoDeSysDeviceViewModel(ICdsScannedDevice scannedDevice)
        {
            DeviceName = scannedDevice.DeviceName;
            DeviceType = scannedDevice.DeviceTypeName;

            // With no sub-devices the row gets no children, and IsExpandable is left untouched.
            if (!scannedDevice.SubDevices.Any())
            {
                return;
            }

            foreach (var subDevice in scannedDevice.SubDevices)
            {
                InnerItems.Add(new ListItemCoDeSysDeviceViewModel(subDevice));
            }

            IsExpandable = true;
        }
    }
}
