/*
 * Wraps a firmware download as a device job whose work is done by a function passed in at
 * construction. ExecuteAsync hands that function the job id, the device, the progress callback and
 * the file stream. Any exception is turned into an Error result that carries its message. Cancel
 * always refuses with NotSupportedFunction. Function reports the device's firmware update
 * function.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Model = Zallevia.DeviceServices.Model;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    public class FirmwareDownloadJobFunction : IDeviceJobFunction
    {
        private readonly Model.Device _device;
        /// <summary>
        /// The function receives its arguments in this order: job id, device, progress callback,
        /// stream.
        /// </summary>
        private readonly Func<Guid, Model.Device, Action<int>, BufferedFileStream, Task<DeviceJobManipulationResult>> _executeFunc;
        private readonly Action<int> _updateProgress;
        private readonly BufferedFileStream _fileStream;

        public FirmwareDownloadJobFunction(Model.Device device, Func<Guid, Model.Device, Action<int>, BufferedFileStream, Task<DeviceJobManipulationResult>> executeFunc,
            Action<int> updateProgress, BufferedFileStream fileStream)
        {
            _device = device;
            _executeFunc = executeFunc;
            _updateProgress = updateProgress;
            _fileStream = fileStream;
        }

        public IDevice Device => _device;
        /// <summary>
        /// Read from the device on each access, so it follows any change to that property.
        /// </summary>
        public IDeviceFunction Function => _device.UpdateFirmwareFunction;
        public Guid ScheduleAfter { get; set; }
        public DateTime ScheduleAt { get; set; }

        public async Task<DeviceJobManipulationResult> ExecuteAsync(Guid id)
        {
            try
            {
                return await _executeFunc.Invoke(id, _device, _updateProgress, _fileStream);
            }
            catch (Exception e)
            {
                // Returning a result here, rather than rethrowing, keeps a failed download from
                // escaping the job, and the result keeps the same id.
                return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Error, e.Message, id);
            }
        }

        public DeviceJobManipulationResult Cancel(Guid id)
        {
            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotSupportedFunction,
                "Cancelling is not allowed!", id);
        }

        public KeyValuePair<string, string>[] SchedulingData { get; set; }
    }
}
