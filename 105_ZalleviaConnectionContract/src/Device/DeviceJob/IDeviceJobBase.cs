using System;
using System.Collections.Generic;

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Base properties of jobs.
    /// </summary>
    public interface IDeviceJobBase
    {
        /// <summary>
        /// Device.
        /// </summary>
        IDevice Device { get; }

        /// <summary>
        /// Device function.
        /// </summary>
        IDeviceFunction Function { get; }

        /// <summary>
        /// Job id to schedule after.
        /// </summary>
        Guid ScheduleAfter { get; }

        /// <summary>
        /// Date time to schedule at.
        /// </summary>
        DateTime ScheduleAt { get; }

        /// <summary>
        /// Device function dependent scheduling data.
        /// </summary>
        KeyValuePair<string, string>[] SchedulingData { get; }
    }
}
