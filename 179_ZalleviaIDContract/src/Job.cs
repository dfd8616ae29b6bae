/*
 * Job record used by both handlers, plus enums for its kind and lifecycle status.
 */
using System;

namespace Zallevia.ID.Contract
{
    public struct Job
    {
        public long Id;
        public JobType Type;
        public JobStatus Status;
        public DateTime StartTime;
        public TimeSpan RunningTime;
        public TimeSpan TTL;
    }

    public enum JobType
    {
        AvailabilityJob,
        UpdateJob
    }

    public enum JobStatus
    {
        /// <summary>
        /// Values are explicit; UNKNOWN is 0, so a default-initialized Job reports this status.
        /// </summary>
        UNKNOWN = 0,
        ERROR = 1,
        RECEIVED = 2,
        PROCESSING = 3,
        DELETED = 4,
        PAUSED = 5,
        READY = 6,
        TIMEDOUT = 7,
    }
}
