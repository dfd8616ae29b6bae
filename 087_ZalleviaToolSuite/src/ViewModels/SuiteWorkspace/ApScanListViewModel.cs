/*
 * Lists a host's access-point sub-devices by plugging an ApScan into the generic sub-device scan
 * list, with the AP devices caption. Its row type is always selected and matches filter text
 * against the lower-cased device name or type.
 */
using System.Linq;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace.Usb;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ApScanListViewModel : SubDeviceScanListViewModel<Device>
    {
        public ApScanListViewModel(SystemInstances systemInstances, IFunctionViewModel previousFunctionViewModel, IScanFunctionHost functionHost)
            : base(
                  Resources.Suite_ApDevices,
                  systemInstances,
                  previousFunctionViewModel,
                  functionHost,
                  new ApScan(systemInstances),
                  true)
        {
        }

        public class ApScannedDeviceItem : DeviceItemBase
        {
            public ApScannedDeviceItem(
                Device device,
                IScanFunctionHost scanFunctionHost,
                SubDeviceScanListViewModel<Device> parent,
                SystemInstances systemInstances)
                : base(device, scanFunctionHost, parent, systemInstances)
            {
            }

            /// <summary>
            /// The getter always returns true and the setter discards the value, so no row can be
            /// deselected.
            /// </summary>
            public override bool IsSelected
            {
                get { return true; }
                set { }
            }

            /// <summary>
            /// Only the device values are lower-cased, not the filter, so the filter must already
            /// be lower case to match: "ap" matches a device named "AP-12", but "AP" does not.
            /// </summary>
            public override bool Filter(string filter)
            {
                return Device.Name.ToLower().Contains(filter)
                    || Device.DeviceType.ToLower().Contains(filter);
            }
        }
    }
}
