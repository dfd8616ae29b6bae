/*
 * Wraps a firmware update as a device job. The device's UpdateFirmwareFunction names the job's
 * function, and ExecuteAsync hands the job id, device, progress callback and firmware buffer to
 * the delegate given at construction. The scheduling values are plain properties with no logic of
 * their own here.
 */
using Zallevia.Common.Utilities;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.Core.Properties;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core
{
    public class FirmwareDownloadJobFunction : IDeviceJobFunction
    {
        private readonly Device _device;
        private readonly Func<Guid, Device, Action<int>, IBuffer, Task<DeviceJobManipulationResult>> _executeFunc;
        private readonly Action<int> _updateProgress;
        private readonly IBuffer _firmwareBuffer;

        public FirmwareDownloadJobFunction(Device device, Func<Guid, Device, Action<int>, IBuffer, Task<DeviceJobManipulationResult>> executeFunc, Action<int> updateProgress, IBuffer firmwareBuffer)
        {
            _device = device;
            _executeFunc = executeFunc;
            _updateProgress = updateProgress;
            _firmwareBuffer = firmwareBuffer;
        }

        public IDevice Device => _device;

        public IDeviceFunction Function => _device.UpdateFirmwareFunction;

        public Guid ScheduleAfter { get; set; }

        public DateTime ScheduleAt { get; set; }

        public KeyValuePair<string, string>[] SchedulingData { get; set; }

        public async Task<DeviceJobManipulationResult> ExecuteAsync(Guid id)
        {
            try
            {
                // Any exception from the delegate, including one thrown before its task is
                // returned, becomes an InternalException result carrying the message and job id
                // instead of escaping.
                return await _executeFunc(id, _device, _updateProgress, _firmwareBuffer);
            }
            catch (Exception ex)
            {
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, ex.Message, id);
            }
        }

        public DeviceJobManipulationResult Cancel(Guid id)
        {
            // Cancellation is always refused with a CancelationNotAllowed result; nothing is
            // stopped.
            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.CancelationNotAllowed, "Cancelling is not allowed!", id);
        }
    }
}
