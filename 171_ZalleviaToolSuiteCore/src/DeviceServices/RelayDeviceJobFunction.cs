/*
 * Adapts delegates to the device job function interface: execution goes to a required async
 * delegate, cancellation to an optional one, and the device, function and scheduling values are
 * stored as given.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.DeviceServices
{
    public class RelayDeviceJobFunction : IDeviceJobFunction
    {
        private readonly Func<Guid, Task<DeviceJobManipulationResult>> _executeFuncAsync;
        private readonly Func<Guid, DeviceJobManipulationResult> _cancelFunc;

        public RelayDeviceJobFunction(IDevice device,
            IDeviceFunction deviceFunction,
            Func<Guid, Task<DeviceJobManipulationResult>> executeFuncAsync,
            Func<Guid, DeviceJobManipulationResult> cancelFunc)
        {
            // A null execution delegate fails at construction, while a null cancel delegate is
            // allowed.
            _executeFuncAsync = executeFuncAsync ?? throw new ArgumentNullException(nameof(executeFuncAsync));
            _cancelFunc = cancelFunc;

            Device = device;
            Function = deviceFunction;
        }

        public IDevice Device { get; }

        public IDeviceFunction Function { get; }

        public Guid ScheduleAfter { set; get; }

        public DateTime ScheduleAt { set; get; }

        public KeyValuePair<string, string>[] SchedulingData { set; get; }

        public Task<DeviceJobManipulationResult> ExecuteAsync(Guid id)
        {
            return _executeFuncAsync.Invoke(id);
        }

        public DeviceJobManipulationResult Cancel(Guid id)
        {
            // Without a cancel delegate, or when it returns null, the result reports
            // NotSupportedException with an empty message for the given id.
            return _cancelFunc?.Invoke(id) ??
                new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotSupportedException, string.Empty, id);
        }
    }
}
