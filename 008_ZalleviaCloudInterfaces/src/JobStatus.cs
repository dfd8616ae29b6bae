/*
 * Job states numbered 0 to 7 in declaration order, with UNKNOWN as 0.
 */
namespace Zallevia.Cloud.Interfaces
{
    public enum JobStatus
    {
        UNKNOWN = 0,
        ERROR,
        RECEIVED,
        PROCESSING,
        DELETED,
        PAUSED,
        READY,
        TIMEDOUT
    }
}
