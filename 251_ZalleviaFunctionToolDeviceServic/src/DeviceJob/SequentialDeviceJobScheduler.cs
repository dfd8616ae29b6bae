/*
 * Runs device function jobs one at a time, in the order they were added. One list is both the job
 * store and the lock and monitor that every operation uses. AddJob appends a Pending job and
 * starts a background worker if none exists. The worker takes the first Pending job, runs it
 * outside the lock, maps its result to a final state, and waits on the monitor while Pending or
 * Running jobs remain. Edits pulse the worker afterwards, and a shared FirmwarePending concurrency
 * counter is held at 1 while work exists and reset to 0 when the worker stops.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices;

namespace Zallevia.FunctionTool.DeviceServices.DeviceJob
{
    public class SequentialDeviceJobScheduler : ServiceBase, IDeviceJobScheduler
    {
        /// <summary>
        /// Jobs in insertion order. The list is also the object every method locks and the monitor
        /// the worker waits on, so every read and write of it happens under this lock.
        /// </summary>
        private readonly List<DeviceJob> _sequence = new List<DeviceJob>();
        /// <summary>
        /// Null while no worker runs. It is set only under the lock and only when null, and the
        /// worker clears it under the lock before it exits, so at most one worker takes jobs at a
        /// time.
        /// </summary>
        private Task _worker;

        public event EventHandler<DeviceJobEventArgs> JobsFinished;
        /// <summary>
        /// Carries Added, Changed, Removed or Cleared with the job's list position. Every event in
        /// this class is raised after the list lock is released, so handlers do not run while it is
        /// held.
        /// </summary>
        public event EventHandler<DeviceJobEventArgs> JobsChanged;

        public IEnumerable<IDeviceJob> GetJobs()
        {
            lock (_sequence)
            {
                // Returns a snapshot copy, so callers can enumerate it while the worker and other
                // calls keep changing the list.
                return _sequence.ToList();
            }
        }

        public IDeviceJob GetJob(Guid id)
        {
            lock (_sequence)
            {
                return _sequence.FirstOrDefault(job => job.Id == id);
            }
        }

        /// <summary>
        /// Returns Collision with the existing job's id when a matching job is present. Otherwise
        /// the job gets a fresh id and an empty conclusion, and it stays Pending until the worker
        /// takes it.
        /// </summary>
        public DeviceJobManipulationResult AddJob(IDeviceJobFunction jobFunction)
        {
            DeviceJob job;
            int index;

            var jobDeviceName = jobFunction.Device.Name;
            var jobDeviceType = jobFunction.Device.Type;
            var jobFunctionName = jobFunction.Function.Name;

            lock (_sequence)
            {
                // There is no state filter, so a Finished, Error or Canceled job with the same
                // device name, device type and function name still blocks a new one until
                // RemoveJob or ClearJobs drops it.
                var duplicateJob = _sequence.FirstOrDefault(currentJob =>
                    currentJob.Device.Name == jobDeviceName &&
                    currentJob.Device.Type == jobDeviceType &&
                    currentJob.Function.Name == jobFunctionName);

                if (duplicateJob != null)
                {
                    return new DeviceJobManipulationResult(
                        DeviceJobManipulationResultType.Collision,
                        "Can't schedule the same function twice for the same device!", duplicateJob.Id);
                }

                // note that the setting of the global concurrency must be evaluated for every use case of function jobs
                if (GlobalConcurrencies["FirmwarePending"] == 0)
                {
                    // Raises the counter only from 0 to 1, so adding several jobs leaves it at 1.
                    // The worker brings it back to 0 when no work remains.
                    GlobalConcurrencies.Increment("FirmwarePending");
                }
                GlobalConcurrencies.RaiseChangedAsync();

                var newJobId = Guid.NewGuid();
                _sequence.Add(new DeviceJob(jobFunction, DeviceJobStateType.Pending)
                {
                    Id = newJobId,
                    Conclusion = ""
                });

                if (_worker == null)
                {
                    // StartNew with an async delegate yields a task of a task. Unwrap makes
                    // _worker stand for the whole asynchronous run, not just its first synchronous
                    // part.
                    _worker = Task.Factory.StartNew(Worker, TaskCreationOptions.LongRunning).Unwrap();
                }

                (job, index) = GetScheduledJob(newJobId);
            }

            // The index is the new job's position at the end of the list, read while the lock was
            // still held.
            JobsChanged?.Invoke(this, new DeviceJobEventArgs
            {
                Action = DeviceJobEventType.Added,
                Job = job.Id,
                Index = index
            });

            // Start processing immediately
            lock (_sequence)
            {
                // Wakes a worker blocked in Monitor.Wait. A worker started just above needs no
                // pulse, because it scans the list before it ever waits.
                Monitor.Pulse(_sequence);
            }

            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", job.Id);
        }

        private async Task Worker()
        {
            // Set only when this worker itself moves a job from Running to a final state, so a job
            // canceled during execution is not counted.
            DeviceJob lastFinishedJob = null;

            while (true)
            {
                DeviceJobManipulationResult result;
                DeviceJob job;
                var workerStopped = false;

                while (true)
                {
                    lock (_sequence)
                    {
                        // Jobs are taken in list order, and Canceled, finished and Running ones
                        // are skipped.
                        job = _sequence.FirstOrDefault(j => j.State == DeviceJobStateType.Pending);

                        if (job != null)
                        {
                            // TrySetState returns a result object, and only an Ok transition to
                            // Running claims the job. A refused transition makes the inner loop
                            // scan again.
                            if (job.TrySetState(DeviceJobStateType.Running).Result ==
                                DeviceJobManipulationResultType.Ok)
                            {
                                break;
                            }

                            continue;
                        }

                        // Per the code, the loop ends here when no work remains, and waits while
                        // a job is still pending, scheduled or running.
                        var hasMoreWork = _sequence.Any(j => j.State == DeviceJobStateType.Pending || j.State == DeviceJobStateType.Pending || j.State == DeviceJobStateType.Running);

                        // Example: if the list holds one Finished job and one Canceled job, no
                        // work remains. The worker then clears _worker while it still holds the
                        // lock, so the next AddJob starts a fresh worker.
                        if (!hasMoreWork)
                        {
                            _worker = null;
                            workerStopped = true;

                            // restore global concurrency to 0
                            while (GlobalConcurrencies["FirmwarePending"] != 0)
                            {
                                // Counts down to 0 from whatever value the counter holds.
                                GlobalConcurrencies.Decrement("FirmwarePending");
                            }
                            break;
                        }

                        // Reached when no job is Pending but some job is still Running. It
                        // releases the lock and sleeps until AddJob, CancelJob, RemoveJob or
                        // ClearJobs pulses, then rescans.
                        Monitor.Wait(_sequence);
                    }
                }

                if (workerStopped)
                {
                    // Awaited after leaving the lock, because C# does not allow an await inside a
                    // lock block.
                    await GlobalConcurrencies.RaiseChangedAsync();
                    break;
                }

                try
                {
                    // Runs outside the lock, so adds, changes, cancels and queries can proceed
                    // while the job executes.
                    result = await job.ExecuteFunctionAsync(job.Id);
                }
                catch (TaskCanceledException e)
                {
                    // A cancellation is recorded as Canceled with an Ok result that holds the
                    // exception text. Once the state has left Running, the mapping below is
                    // skipped.
                    job.TrySetState(DeviceJobStateType.Canceled);
                    result = new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, e.ToString(), job.Id);
                }
                catch (Exception e)
                {
                    // Any other exception becomes InternalException, which the mapping below turns
                    // into Error.
                    result = new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, e.ToString(), job.Id);
                }

                job.Conclusion = result.Conclusion;

                // Skipped when the job left Running during execution, so a state set elsewhere,
                // such as by a cancel, is kept.
                if (job.State == DeviceJobStateType.Running)
                {
                    DeviceJobStateType newState;

                    // Example: Ok gives Finished and InternalWarning gives Warning.
                    // InternalException, or any other result type, gives Error.
                    switch (result.Result)
                    {
                        case DeviceJobManipulationResultType.Ok:
                            newState = DeviceJobStateType.Finished;
                            break;
                        case DeviceJobManipulationResultType.InternalWarning:
                            newState = DeviceJobStateType.Warning;
                            break;
                        default:
                            newState = DeviceJobStateType.Error;
                            break;
                    }

                    if (job.TrySetState(newState).Result == DeviceJobManipulationResultType.Ok)
                    {
                        lastFinishedJob = job;
                    }
                }

                int index;
                bool moreWork;
                lock (_sequence)
                {
                    // Returns -1 if the job was removed after it left Running, because RemoveJob
                    // refuses only Running jobs.
                    index = _sequence.IndexOf(job);

                    // Checked under the same lock that AddJob uses. A job added after this point
                    // finds _worker already null, so AddJob starts a new worker for it.
                    moreWork = _sequence.Any(j => j.State == DeviceJobStateType.Pending || j.State == DeviceJobStateType.Pending || j.State == DeviceJobStateType.Running);

                    if (!moreWork)
                    {
                        _worker = null;

                        // restore global concurrency to 0
                        while (GlobalConcurrencies["FirmwarePending"] != 0)
                        {
                            // currently we don't consider a individual concurrency to have a value greater than 1
                            GlobalConcurrencies.Decrement("FirmwarePending");
                        }
                    }
                }

                if (!moreWork)
                {
                    await GlobalConcurrencies.RaiseChangedAsync();
                }

                JobsChanged?.Invoke(this, new DeviceJobEventArgs
                {
                    Action = DeviceJobEventType.Changed,
                    Job = job.Id,
                    Index = index
                });

                if (!moreWork)
                {
                    break;
                }
            }

            // Raised once per worker run, after the last Changed event. It names only the most
            // recent job this worker moved to Finished, Warning or Error.
            if (lastFinishedJob != null)
            {
                JobsFinished?.Invoke(this, new DeviceJobEventArgs
                {
                    Job = lastFinishedJob.Id
                });
            }
        }

        /// <summary>
        /// Replaces the function data of a job that has not started. An unknown id gives NotFound
        /// with an empty guid, and Running or final-state jobs give NotAllowed.
        /// </summary>
        public DeviceJobManipulationResult ChangeJob(Guid jobId, IDeviceJobFunction jobFunction)
        {
            DeviceJob job;
            int index;

            IDeviceJobBase jobFunctionBase = jobFunction;
            var jobDeviceName = jobFunctionBase.Device.Name;
            var jobDeviceType = jobFunctionBase.Device.Type;
            var jobFunctionName = jobFunctionBase.Function.Name;
            lock (_sequence)
            {
                (job, index) = GetScheduledJob(jobId);

                if (job == null)
                {
                    return new DeviceJobManipulationResult(
                        DeviceJobManipulationResultType.NotFound,
                        $"Job {jobId} not found for changes!",
                        new Guid());
                }

                switch (job.State)
                {
                    case DeviceJobStateType.Running:
                    case DeviceJobStateType.Finished:
                    case DeviceJobStateType.Canceled:
                    case DeviceJobStateType.Warning:
                    case DeviceJobStateType.Error:
                    {
                        return new DeviceJobManipulationResult(
                            DeviceJobManipulationResultType.NotAllowed,
                            $"Changing job {jobId} in state '{job.State}' is not allowed!",
                            jobId);
                    }
                }

                // The job being changed is excluded, so resubmitting its own device and function
                // is allowed. Matching any other job, in any state, is a Collision.
                var duplicateJob = _sequence.FirstOrDefault(currentJob =>
                    currentJob != job &&
                    currentJob.Device.Name == jobDeviceName &&
                    currentJob.Device.Type == jobDeviceType &&
                    currentJob.Function.Name == jobFunctionName);

                if (duplicateJob != null)
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Collision,
                        "Can't schedule the same function twice for the same device!", duplicateJob.Id);
                }

                // No pulse follows, because the job's state is unchanged and the worker's view of
                // pending work stays the same.
                job.SetData(jobFunction);
            }

            JobsChanged?.Invoke(this, new DeviceJobEventArgs
            {
                Action = DeviceJobEventType.Changed,
                Job = jobId,
                Index = index
            });

            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", jobId);
        }

        /// <summary>
        /// Uses Monitor.Enter and Exit instead of lock, so the lock can be released partway
        /// through: before calling into a Running job's cancel and before raising events.
        /// </summary>
        public DeviceJobManipulationResult CancelJob(Guid jobId)
        {
            int index;

            Monitor.Enter(_sequence);
            try
            {
                DeviceJob job;
                (job, index) = GetScheduledJob(jobId);

                if (job == null)
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotFound,
                        $"Job {jobId} not found for cancellation!", new Guid());
                }

                switch (job.State)
                {
                    case DeviceJobStateType.Running:
                        // Released before CancelFunction, so the worker and other callers can take
                        // the lock while the cancel runs. Exceptions come back as
                        // InternalException carrying only the message.
                        Monitor.Exit(_sequence);
                        try
                        {
                            return job.CancelFunction(job.Id);
                        }
                        catch (Exception e)
                        {
                            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.InternalException, e.Message,
                                jobId);
                        }

                    case DeviceJobStateType.Error:
                    case DeviceJobStateType.Canceled:
                    case DeviceJobStateType.Warning:
                    case DeviceJobStateType.Finished:
                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                            $"Job {jobId} already stopped!", jobId);

                    default:
                        // Reached for jobs that have not started. They become Canceled directly,
                        // so the worker never takes them.
                        var setStateResult = job.TrySetState(DeviceJobStateType.Canceled);

                        if (setStateResult.Result != DeviceJobManipulationResultType.Ok)
                        {
                            // Returned while the lock is still held. The finally block releases
                            // it.
                            return setStateResult;
                        }

                        job.Conclusion = setStateResult.Conclusion;

                        Monitor.Exit(_sequence);

                        JobsChanged?.Invoke(this, new DeviceJobEventArgs
                        {
                            Action = DeviceJobEventType.Changed,
                            Job = jobId,
                            Index = index
                        });

                        lock (_sequence)
                        {
                            // If the canceled job was the only one left, a waiting worker wakes,
                            // finds no Pending or Running job, and stops.
                            Monitor.Pulse(_sequence);
                        }

                        return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, string.Empty, jobId);
                }
            }
            finally
            {
                // IsEntered checks the current thread. The early returns still hold the lock and
                // are released here, while the paths that already exited skip this.
                if (Monitor.IsEntered(_sequence))
                {
                    Monitor.Exit(_sequence);
                }
            }
        }

        /// <summary>
        /// Removes any job that is not Running, including finished ones, which lets AddJob accept
        /// that device and function again.
        /// </summary>
        public DeviceJobManipulationResult RemoveJob(Guid jobId)
        {
            int index;

            lock (_sequence)
            {
                DeviceJob job;
                (job, index) = GetScheduledJob(jobId);

                if (job == null)
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotFound,
                        $"Job {jobId} not found for removal!", new Guid());
                }

                if (job.State == DeviceJobStateType.Running)
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                        $"Job {jobId} is running!", jobId);
                }

                // The reported index is the job's position before removal.
                _sequence.RemoveAt(index);
            }

            JobsChanged?.Invoke(this, new DeviceJobEventArgs
            {
                Action = DeviceJobEventType.Removed,
                Job = jobId,
                Index = index
            });

            lock (_sequence)
            {
                Monitor.Pulse(_sequence);
            }

            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", jobId);
        }

        /// <summary>
        /// All or nothing. If any job is Running, nothing is removed and NotAllowed lists every
        /// running id, carrying the first one. Otherwise the list is emptied, Cleared is raised
        /// without a job, and the result carries an empty guid.
        /// </summary>
        public DeviceJobManipulationResult ClearJobs()
        {
            lock (_sequence)
            {
                var jobsRunning = _sequence.Where(job => job.State == DeviceJobStateType.Running).ToArray();
                if (jobsRunning.Any())
                {
                    return new DeviceJobManipulationResult(DeviceJobManipulationResultType.NotAllowed,
                        "Job(s) " + string.Join(", ", jobsRunning.Select(j => j.Id)) + " still running!", jobsRunning.First().Id);
                }
                _sequence.Clear();
            }

            JobsChanged?.Invoke(this, new DeviceJobEventArgs
            {
                Action = DeviceJobEventType.Cleared
            });

            lock (_sequence)
            {
                Monitor.Pulse(_sequence);
            }

            return new DeviceJobManipulationResult(DeviceJobManipulationResultType.Ok, "", new Guid());
        }

        /// <summary>
        /// Returns the job and its list position, or (null, -1). It also stamps the job it finds:
        /// ScheduleAfter becomes the previous job's id, or Guid.Empty at the head, and ScheduleAt
        /// becomes the local time. Example: for list [A, B, C] and C's id, it returns (C, 2) with
        /// ScheduleAfter set to B's id. Callers already hold the lock, and taking it again works
        /// because Monitor locks are reentrant for the same thread.
        /// </summary>
        private (DeviceJob job, int index) GetScheduledJob(Guid id)
        {
            lock (_sequence)
            {
                for (var i = 0; i < _sequence.Count; i++)
                {
                    var job = _sequence[i];
                    if (job.Id == id)
                    {
                        var guidAfter = Guid.Empty;
                        if (i > 0)
                        {
                            guidAfter = _sequence[i - 1].Id;
                        }

                        job.ScheduleAfter = guidAfter;
                        job.ScheduleAt = DateTime.Now;
                        return (job, i);
                    }
                }
            }

            return (null, -1);
        }
    }
}
