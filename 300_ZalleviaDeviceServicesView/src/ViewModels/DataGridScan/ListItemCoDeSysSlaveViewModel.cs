using System.Linq;
using Zallevia.CoDeSys.Contract.Scan;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// ListItemCoDeSysSlaveViewModel
    /// </summary>
    public class ListItemCoDeSysSlaveViewModel : ListItemDeviceViewModelBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemCoDeSysSlaveViewModel"/> class.
        /// </summary>
        /// <param name="scannedDevice">Device (card) information.</param>
        /// <param name="parentDeviceName">Device name of parent</param>
        public ListItemCoDeSysSlaveViewModel(ICdsScannedDevice scannedDevice, string parentDeviceName = null)
        {
            DeviceName = scannedDevice.DeviceName;
            DeviceType = scannedDevice.DeviceTypeName;
            ParentDeviceName = parentDeviceName;

            // Sub-devices are built recursively, each naming its direct parent; a null or empty
            // list leaves the entry not expandable.
            if (scannedDevice.SubDevices != null && scannedDevice.SubDevices.Any())
            {
                foreach (var subDevice in scannedDevice.SubDevices)
                {
                    InnerItems.Add(new ListItemCoDeSysSlaveViewModel(subDevice, scannedDevice.DeviceName));
                }

                IsExpandable = true;
            }
        }
    }
}
