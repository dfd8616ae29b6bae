/*
 * Holds device job schedulers by id and hands them out on request. The constructor registers only
 * the default scheduler, a SelectiveParallelFirmwareDownloadDeviceJobScheduler, and the map is not
 * changed afterwards. Any other id therefore ends in an ArgumentException.
 */
using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.Device.DeviceJob;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public class DeviceJobSchedulerService : IDeviceJobSchedulerService
    {
        public static Guid ParallelGuid = new Guid("E9A1A488-074F-4CEE-84F3-5541F8F05535");
        private readonly Dictionary<Guid, IDeviceJobScheduler> _schedulers = new Dictionary<Guid, IDeviceJobScheduler>();

        public DeviceJobSchedulerService()
        {
            _schedulers.Add(DeviceJobSchedulerId.Default, new SelectiveParallelFirmwareDownloadDeviceJobScheduler());
        }
        public void Dispose()
        {
        }

        public IDeviceJobScheduler GetDeviceJobScheduler(Guid id)
        {
            if (_schedulers.TryGetValue(id, out var res))
            {
                return res;
            }

            throw new ArgumentException($"Scheduler id '{id}' is not available!");
        }
    }
}
