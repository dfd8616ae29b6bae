/*
 * A snapshot of one job: id, kind, status, start time, running time and TTL.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;

    public struct Job
    {
        public long Id;
        public JobType Type;
        public JobStatus Status;
        public DateTime StartTime;
        public TimeSpan RunningTime;
        public TimeSpan TTL;
    }
}
