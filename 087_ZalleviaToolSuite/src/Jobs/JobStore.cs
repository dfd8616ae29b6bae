/*
 * Holds jobs in a HashSet and locks that set for every list, add and remove, so that callers on
 * different threads each see a consistent set.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Jobs;

namespace Zallevia.ToolSuite.Jobs
{
    public class JobStore : IJobStore
    {
        private readonly HashSet<IJob> _jobs = new HashSet<IJob>();

        public IEnumerable<IJob> GetJobs()
        {
            lock (_jobs)
            {
                // ToArray copies the set while the lock is held, so callers get a snapshot that
                // later adds or removes do not change.
                return _jobs.ToArray();
            }
        }

        public bool AddJob(IJob job)
        {
            lock (_jobs)
            {
                return _jobs.Add(job);
            }
        }

        public bool RemoveJob(IJob job)
        {
            lock (_jobs)
            {
                return _jobs.Remove(job);
            }
        }
    }
}
