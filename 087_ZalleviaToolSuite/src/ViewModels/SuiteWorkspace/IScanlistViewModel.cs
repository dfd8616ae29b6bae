/*
 * Declares a scan list that filters by text, starts or cancels scans (including one for a rebooted
 * device), reports scanning, selection and result state, and adds selected devices.
 */
#region

using System.Threading.Tasks;

#endregion

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    internal interface IScanlistViewModel
    {
        void SetFilterText(string filterText);
        Task ScanAsync();
        Task ScanAsyncAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec);
        void CancelScan();
        bool IsScanning { get; }
        bool CanScan { get; }
        bool IsDeviceSelected { get; }
        bool HasScanResults { get; }
        void AddSelectedDevicesToProject();
    }
}
