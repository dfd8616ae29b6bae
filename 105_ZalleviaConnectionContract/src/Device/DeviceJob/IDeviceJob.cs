using System;
using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Describes a device job which represents the status of a device job function internally synchronized to a schedueler.
    /// </summary>
    public interface IDeviceJob : IDeviceJobBase
    {
        /// <summary>
        /// Job id
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Current job state
        /// </summary>
        DeviceJobStateType State { get; }

        /// <summary>
        /// Job conclusion
        /// </summary>
        string Conclusion { get; }

        /// <summary>
        /// Gets the underlying task.
        /// </summary>
        /// <returns>Task</returns>
        Task GetTask();
    }
}
