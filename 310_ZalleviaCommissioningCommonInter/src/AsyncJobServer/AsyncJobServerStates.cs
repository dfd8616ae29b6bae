namespace Zallevia.Commissioning.Common.Interfaces.AsyncJobServer
{
    // Zallevia.Commissioning.Common.AsyncJobServer (AsyncJob, AsyncPriorityQueue, AsyncWorker, AsyncJobServerImpl) sets
    // and compares these states.

    /// <summary>
    /// Lower value is served first: the queue keeps its priorities in a sorted dictionary.
    /// </summary>
    public enum QueuePriority
    {
        Normal = 2
    }

    public enum AsyncJobState
    {
        Idle,
        Queued,
        Executing,
        Succeeded,
        ExecutionError,
        Invalidated,
        Abort
    }

    public enum AsyncWorkerState
    {
        Idle,
        Busy,
        Suspended,
        Terminated
    }

    public enum AsyncJobServerState
    {
        Initialized,
        Available,
        Transitional,
        Suspended,
        Shutdown
    }
}
