/*
 * Asynchronous rescan of a device item, given pre-scan delay, scan length in seconds and reason.
 */
using Zallevia.DeviceServices.Model;
using System.Threading.Tasks;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public delegate Task<ListItemDeviceViewModel> RescanHandler(ListItemDeviceViewModel device, int preScanDelaySec, int scanLengthSec, RescanReason reason);
}
