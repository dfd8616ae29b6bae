/*
 * Adapts an app installation into a device job. It holds the device, the app buffer, a progress
 * callback and the delegate that does the work. ExecuteAsync passes the job id and these values to
 * the delegate and turns any failure except cancellation into an Error result. Cancel refuses
 * every request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.Core
{
    public class AppDownloadJobFunction : IDeviceJobFunction
    {
        private readonly Device _device;
        private readonly Func<Guid, Device, Action<int>, Zallevia.ToolSuite.SDK.Data.IBuffer, Task<DeviceJobManipulationResult>> _executeFunc;
        private readonly Action<int> _updateProgress;
        private readonly SDK.Data.IBuffer _appBuffer;

        public AppDownloadJobFunction(
            Device device,
            Func<Guid, Device, Action<int>, SDK.Data.IBuffer, Task<DeviceJobManipulationResult>> executeFunc,
            Action<int> updateProgress, SDK.Data.IBuffer appBuffer)
        {
            _device = device;
            _executeFunc = executeFunc;
            _updateProgress = updateProgress;
            _appBuffer = appBuffer;
        }

        public IDevice Device => _device;
        public IDeviceFunction Function => _device.InstallAppFunction;
        /// <summary>
        /// These scheduling values are stored for the job system and are not read by this class.
        /// </summary>
        public Guid ScheduleAfter { get; set; }
        public DateTime ScheduleAt { get; set; }
        public KeyValuePair<string, string>[] SchedulingData { get; set; }

        public async Task<DeviceJobManipulationResult> ExecuteAsync(Guid id)
        {
            try
            {
                return await _executeFunc(id, _device, _updateProgress, _appBuffer);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so that callers see it as cancellation rather than as
                // an error result.
                throw;
            }
            catch (Exception ex)
            {
                // Only the exception's message is kept in the result.
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, ex.Message, id);
            }
        }

        public DeviceJobManipulationResult Cancel(Guid id)
        {
            // Every request is refused, whatever the id.
            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed, "Cancelling is not allowed!", id);
        }
    }
}
