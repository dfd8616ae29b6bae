using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    /// <summary>
    /// Represents a job that might take some time to execute. This class is abstract and therefore must be inherited from.
    /// </summary>
    public abstract class Job : IEquatable<Job>
    {
        /// <summary>
        /// Gets the ID of the <see cref="Job"/>. This is read-only property.
        /// </summary>
        public Guid Id
        {
            get;
        }

        /// <summary>
        /// Gets or sets the <see cref="JobState"/>.
        /// </summary>
        public JobState State
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Job"/> class.
        /// </summary>
        public Job()
        {
            Id = Guid.NewGuid();
            State = new JobState(JobStatus.Pending);
        }

        /// <summary>
        /// Core execution part. This method is <c>async</c>.
        /// </summary>
        protected abstract Task Run();

        /// <summary>
        /// The JobResult which will be returned when the job will be finished. It will not be set until the job is completed and will never be <c>null</c>.
        /// </summary>
        protected abstract Results.JobResult GetResultInternal();

        /// <summary>
        /// Indicates to start the job. This updates the JobState and will start a new Task with the execution of the job itself.
        /// </summary>
        public async Task Start()
        {
            try
            {
                // The start time is set before Run, so a job that throws still has both a start
                // and an end time.
                State = State.ChangeStatus(JobStatus.Running).ChangeProgress(0).ChangeStartTime(DateTime.Now);
                // Any exception from Run is caught below, so Start itself never throws for a job
                // failure.
                await Run();
                State = State.ChangeStatus(JobStatus.Succeeded).ChangeProgress(100).ChangeEndTime(DateTime.Now);
            }
            catch (Exception e)
            {
                // A failed job reports progress 100, the same as a successful one, so callers must
                // check the status to tell them apart.
                State = State.ChangeStatus(JobStatus.Failed).ChangeMessage(e.ToString()).ChangeProgress(100).ChangeEndTime(DateTime.Now);
            }
        }

        /// <summary>
        /// Gets the result regardless if this job is completed or not. For a not yet completed or failed job a <see cref="JobResultDetails"/> describing the state will be returned, else the <see cref="JobResult"/> will be created.
        /// </summary>
        public JobResult GetResult()
        {
            JobResultDetails jobResult = new JobResultDetails();
            switch (State.Status)
            {
                // GetResultInternal is called only after success, so its results may assume that
                // Run completed.
                case JobStatus.Succeeded: return GetResultInternal();
                case JobStatus.Failed:
                    {
                        jobResult.Message = "The job failed and yields no result.";
                        jobResult.State = State.Status.ToString();
                        jobResult.Progress = State.Progress.ToString();
                        return new ObjectJobResult(jobResult);
                    }
                case JobStatus.Pending:
                case JobStatus.Running:
                    {
                        jobResult.Message =
                            "The result is not yet available. Please try querying the result later!";
                        jobResult.State = State.Status.ToString();
                        // A pending or running firmware update job with a download helper
                        // reports that helper's progress instead of its own.
                        if( this is FirmwareUpdateFromCloudJob firmwareJob && firmwareJob.firmwareDownloadHelper != null )
                                { jobResult.Progress = firmwareJob.firmwareDownloadHelper.ProgressValue;
                        }
                        else
                        {
                            jobResult.Progress = State.Progress.ToString();
                        }
                        return new ObjectJobResult(jobResult);
                    }
                // Reached only for a status not handled above.
                default: throw new InvalidOperationException("The job is in an invalid (Unknown) state.");
            }
        }

        /// <summary>
        /// Checks if the given object is equal to this <see cref="Job"/>.
        /// </summary>
        /// <param name="other">The other <see cref="Job"/> to compare with.</param>
        public bool Equals(Job other)
        {
            if (other == null)
                return false;

            return this.Id == other.Id;
        }

        /// <summary>
        /// Checks if the given object equals this <see cref="Job"/>.
        /// </summary>
        /// <param name="obj">The other object to compare with.</param>
        public override bool Equals(object obj)
        {
            // Returns false for null and for objects that are not a Job.
            return this.Equals(obj as Job);
        }

        /// <summary>
        /// The hash code representing this <see cref="Job"/>. This will always return the hash code of the <see cref="Id"/>.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
