/*
 * Extends a function host with scanning: a flag for a running scan, a single scan with an optional
 * delay, a scan for a device after it reboots, and a command to add devices to the project.
 */
#region

using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;

#endregion

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public interface IScanFunctionHost : IFunctionHost
    {
        bool IsScanning { get; }
        Task ScanOnceAsync(int delay = 0);
        Task ScanForDeviceAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec = 0);
        ICommand AddDeviceToProject { get; }
    }
}
