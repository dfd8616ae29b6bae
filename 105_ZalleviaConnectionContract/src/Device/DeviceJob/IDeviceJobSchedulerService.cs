using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Device job scheduler service.
    /// Provides device job schedulers and organizes its lifecycle.
    /// </summary>
    [Service("DeviceJobSchedulerV1")]
    public interface IDeviceJobSchedulerService : IDisposable
    {
        /// <summary>
        /// Gets a device job scheduler by its ID.
        /// </summary>
        /// <param name="id">Id of a device job scheduler</param>
        /// <returns>Device job scheduler</returns>
        IDeviceJobScheduler GetDeviceJobScheduler(Guid id);
    }
}
