using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Models.Jobs;

namespace Zallevia.ToolSuite.Rest.Services.JobSchedulers
{
    /// <summary>
    /// The scheduler currently only runs a single job at once. 
    /// </summary>
    internal class FifoScheduler
    {
        /// <summary>
        /// Upper bound on jobs running at once; the default of 1 gives strict first-in, first-out
        /// execution.
        /// </summary>
        public int MaxDegreeOfParallelism { get; }

        private Queue<Job> _pendingJobQueue = new Queue<Job>();
        private Dictionary<Guid, Job> _runningJobs = new Dictionary<Guid, Job>();

        /// <summary>
        /// Guards both the queue and the running map; every access goes through this lock.
        /// </summary>
        private readonly object _schedulerLock = new object();

        public FifoScheduler(int maxDegreeOfParallelism = 1)
        {
            MaxDegreeOfParallelism = maxDegreeOfParallelism;
        }

        /// <summary>
        /// Adds a job to the queue.
        /// </summary>
        /// <param name="job"></param>
        public void AddJob(Job job)
        {
            lock (_schedulerLock)
            {
                _pendingJobQueue.Enqueue(job);
            }
            // Called outside the lock; Schedule takes the lock again itself.
            Schedule();
        }

        /// <summary>
        /// loop to schedule jobs.
        /// </summary>
        private void Schedule()
        {
            Job job;
            // Starts at most one job per call; the completion continuation calls Schedule again to
            // start the next one.
            lock (_schedulerLock)
            {
                // check max degree of parallelism
                if (_runningJobs.Count >= MaxDegreeOfParallelism)
                {
                    // do not replicate jobs
                    return;
                }

                // check if there are jobs to handle
                if (!_pendingJobQueue.Any())
                {
                    return;
                }

                job = _pendingJobQueue.Dequeue();
                _runningJobs.Add(job.Id, job);
                // The continuation runs whether the job succeeds, faults or is cancelled, so the
                // slot is always freed.
                Task.Run(job.Start).ContinueWith(t =>
                {
                    RemoveJob(job.Id);
                });
            }
        }

        private void RemoveJob(Guid id)
        {
            lock (_schedulerLock)
            {
                _runningJobs.Remove(id);
            }
            Schedule();
        }
    }
}
