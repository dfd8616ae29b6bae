/*
 * Describes an async callback that rescans a device, with a pre-scan delay and a scan length in
 * seconds, and returns the resulting device.
 */
using System.Threading.Tasks;
using Model = Zallevia.DeviceServices.Model;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public delegate Task<Model.Device> RescanDeviceHandler(Model.Device device, int preScanDelaySec, int scanLengthSec, RescanReason reason);
}
