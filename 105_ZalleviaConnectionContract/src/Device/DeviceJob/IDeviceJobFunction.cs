using System;
using System.Threading.Tasks;
// ReSharper disable once CheckNamespace

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Describes a device job function.
    /// Needs to be implemented by device functions which could performs actions which need a considerable time.
    /// </summary>
    public interface IDeviceJobFunction : IDeviceJobBase
    {
        /// <summary>
        /// This method is called when a device function is scheduled 
        /// to the job scheduler.
        /// </summary>
        /// <param name="id">IDeviceJON</param>
        Task<DeviceJobManipulationResult> ExecuteAsync(Guid id);

        /// <summary>
        /// This method is called when a device job is canceled.
        /// </summary>
        /// <param name="id">IDeviceJon</param>
        DeviceJobManipulationResult Cancel(Guid id);
    }
}
