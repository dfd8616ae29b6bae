/*
 * Fronts the device scan and device job scheduler services and reports whether each is available.
 * It runs network scans that hand each found device to a callback, scans a single address, and
 * gets the device for a suite component. It also lets callers lock scanning with an object and
 * wait for the scheduler.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Connection.Contract.Scan;
using Zallevia.ToolSuite.Core.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Managers.DeviceServices
{
    public interface IDeviceServicesManager
    {
        IDeviceScanService DeviceScanService { get; }

        IDeviceJobSchedulerService DeviceJobSchedulerService { get; }

        string Mockup { get; set; }

        List<INetworkInterface> SelectedInterfaces { get; }

        bool IsDeviceScanAvailable { get; }

        bool IsDeviceJobSchedulerAvailable { get; }

        bool IsDeviceJobSchedulerActive { get; set; }

        bool IsScanLocked { get; }

        Task<IDhcpService> GetDhcpServiceAsync();

        Task<INetworkInterfaceService> GetNetworkInterfaceServiceAsync();

        /// <summary>
        /// ScanAsync needs a cancellation source, plus flags for cancelling the previous scan and
        /// for whether this scan may be cancelled. ScanListAsync defaults all its parameters and
        /// takes no cancellation source.
        /// </summary>
        Task<IEnumerable<Zallevia.DeviceServices.Model.Device>> ScanAsync(System.Action<Zallevia.DeviceServices.Model.Device> deviceFoundHandler, bool cancelLastScan, bool canBeCancelled, CancellationTokenSource tokenSource, bool isFullScan = false);

        Task<IEnumerable<Zallevia.DeviceServices.Model.Device>> ScanListAsync(System.Action<Zallevia.DeviceServices.Model.Device> deviceFoundHandler = null, bool cancelLastScan = false, bool isFullScan = false);

        /// <summary>
        /// Locking takes an object as its key and so does unlocking; IsScanLocked reports the lock
        /// state.
        /// </summary>
        void LockScan(object lockObject);

        void UnlockScan(object lockObject);
        Task<Zallevia.DeviceServices.Model.Device> ScanDeviceAsync(ConnectionString address, CancellationTokenSource token);        
        Task<Zallevia.DeviceServices.Model.Device> GetDeviceFromComponentAsync(SuiteComponent component);
        Task WaitForSchedulerAsync();
        event PropertyChangedEventHandler PropertyChanged;
    }
}
