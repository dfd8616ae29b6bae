using System;
using System.Collections.Generic;
// ReSharper disable once CheckNamespace

namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Device job scheduler
    /// </summary>
    public interface IDeviceJobScheduler
    {
        /// <summary>
        /// Gets all existing jobs.
        /// </summary>
        /// <returns>IEnumerable</returns>
        IEnumerable<IDeviceJob> GetJobs();

        /// <summary>
        /// Gets a device job
        /// </summary>
        /// <param name="id">Job id</param>
        /// <returns>Device job</returns>
        IDeviceJob GetJob(Guid id);

        /// <summary>
        /// Adds a new job.
        /// </summary>
        /// <param name="jobFunction">Job function</param>
        DeviceJobManipulationResult AddJob(IDeviceJobFunction jobFunction);

        /// <summary>
        /// Changes a job.
        /// </summary>
        /// <param name="jobId">Job id</param>
        /// <param name="jobFunction">New job function</param>
        DeviceJobManipulationResult ChangeJob(Guid jobId, IDeviceJobFunction jobFunction);

        /// <summary>
        /// Cancels a job.
        /// </summary>
        /// <param name="jobId">Job id to cancel</param>
        DeviceJobManipulationResult CancelJob(Guid jobId);

        /// <summary>
        /// Removes a job from the scheduler.
        /// </summary>
        /// <param name="jobId">Job id to remove</param>
        DeviceJobManipulationResult RemoveJob(Guid jobId);

        /// <summary>
        /// Clears all jobs.
        /// </summary>
        DeviceJobManipulationResult ClearJobs();

        /// <summary>
        /// This event occurs when all jobs were finished.
        /// </summary>
        event EventHandler<DeviceJobEventArgs> JobsFinished;

        /// <summary>
        /// This event occurs when any change in the scheduler occurs.
        /// This event does not provide job information containing in the
        /// event arguments.
        /// </summary>
        event EventHandler<DeviceJobEventArgs> JobsChanged;
    }
}
