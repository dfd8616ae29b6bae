/*
 * Holds jobs in a set guarded by one lock, and reads return an array snapshot that callers can
 * iterate while others add or remove.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Jobs
{
	public class JobStore : IJobStore
	{
		private readonly HashSet<IJob> _jobs = new HashSet<IJob>();

		#region IJobStore

		public IEnumerable<IJob> GetJobs()
		{
			lock (_jobs)
				return _jobs.ToArray();
		}

		/// <summary>
		/// Returns false, adding nothing, when the job is already in the set.
		/// </summary>
		public bool AddJob(IJob job)
		{
			lock (_jobs)
				return _jobs.Add(job);
		}

		public bool RemoveJob(IJob job)
		{
			lock (_jobs)
				return _jobs.Remove(job);
		}

		#endregion IJobStore
	}
}
