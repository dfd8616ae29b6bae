/*
 * Fills a row for a DhcpDevice with fixed placeholder values at construction: unknown firmware, a
 * diagnosis-not-available tooltip, the transparent icon and the NoStateInfo status, taking only
 * the type and MAC from the device. The empty UpdateProperties override means later refresh calls
 * leave these values as set here.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public class ListItemDhcpViewModel : ListItemDeviceViewModel
    {
        public ListItemDhcpViewModel(SystemInstancesBase systemInstances, DhcpDevice device) : base(systemInstances, device)
        {
            Device = device;

            Firmware = Resources.Suite_DeviceServicesView_Unknown;

            DeviceType = device.DeviceType;
            Mac   = device.MAC;
            StatusToolTip =
                Resources.Suite_DeviceServicesView_ScanDevice_StatusToolTip_DiagnosisStatusNotAvailable;

            StatusIcon = _transparentImage;

            Status = DeviceStatusEnum.NoStateInfo;
        }

        /// <summary>
        /// Always "---", whatever the device.
        /// </summary>
        public string SubnetMask => "---";

        public override void UpdateProperties()
        {
            
        }
    }
}
