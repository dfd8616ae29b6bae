#region

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Data;

#endregion

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public interface ISubDeviceScan<TDevice>
    {
        /// <summary>
        /// Both overloads take the CancellationTokenSource itself rather than a token, so the scan
        /// side can cancel as well as observe.
        /// </summary>
        Task<IEnumerable<TDevice>> ScanAsync(SuiteComponent hostComponent, CancellationTokenSource cts);

        /// <summary>
        /// Same scan as the overload above, started from a host device instead of a project
        /// component.
        /// </summary>
        Task<IEnumerable<TDevice>> ScanAsync(Device hostDevice, CancellationTokenSource cts);

        /// <summary>
        /// Sends progress text while a scan runs.
        /// </summary>
        event System.EventHandler<string> ProgressUpdated;

        /// <summary>
        /// Adds the devices to the project.
        /// </summary>
        /// <param name="selectedDevices">The lastly scanned dev.</param>
        /// <param name="lastHostComponent">The component of the host device.
        /// This is the last host which was scanned, because the sub device scan is not iteratively.</param>
        /// <param name="lastHost">The lasty scanned host.</param>
        Task AddDevicesToProjectAsync(List<ScanlistViewModelBase<TDevice>.DeviceItemBase> selectedDevices,
            SuiteComponent lastHostComponent,
            IPDevice lastHost = null);

        /// <summary>
        /// Wraps a scanned device in a list item bound to its scan host, parent list and system
        /// instances.
        /// </summary>
        ScanlistViewModelBase<TDevice>.DeviceItemBase CreateDeviceItem(TDevice device, IScanFunctionHost scanFunctionHost, SubDeviceScanListViewModel<TDevice> parent, SystemInstances systemInstances);
    }
}
