using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Jobs
{
	/// <summary>
	/// Jobs are kept as a set, so AddJob and RemoveJob report with true or false whether anything
	/// changed.
	/// </summary>
	public interface IJobStore
	{
		/// <summary>
		///     Gets the jobs.
		/// </summary>
		IEnumerable<IJob> GetJobs();

		/// <summary>
		///     Adds the job.
		/// </summary>
		/// <param name="job">The job.</param>
		bool AddJob(IJob job);

		/// <summary>
		///     Removes the job.
		/// </summary>
		/// <param name="job">The job.</param>
		bool RemoveJob(IJob job);
	}
}
