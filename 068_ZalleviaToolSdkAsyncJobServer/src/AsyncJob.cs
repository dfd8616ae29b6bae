using System;

namespace Zallevia.Tool.Sdk.AsyncJobServer
{
    /// <summary>
    /// Denotes the different states of an AsyncJob
    /// </summary>
    public enum AsyncJobState
    {
        Pending,
        Running,
        Processed,
        Aborted,
        Failed,
        Continued,
        // Name the drives jobs (061) end a failed job with.
        Error = Failed,
    }

    /// <summary>
    /// Contract a worker needs to run a job: state, retry budget, timing stamps and the abort and
    /// invalidate hooks.
    /// </summary>
    public interface IAsyncJob
    {
        int RecoveryCounter { get; set; }
        QueuePriority Priority { get; }
        bool LoopJob { get; set; }
        int MaxRetries { get; }
        int ActualRetry { get; }
        AsyncJobState State { get; set; }
        DateTime EnqueueTime { get; set; }
        DateTime DequeueTime { get; set; }
        DateTime StartExecuteTime { get; set; }
        DateTime EndExecuteTime { get; set; }
        DateTime NextExecutionTime { get; set; }
        void Abort();
        bool Invalidate();
    }

    public interface IAsyncJob<T> : IAsyncJob
    {
        Action<IAsyncJob, T> AnswerMethod { get; }
        Func<IAsyncJob, T> ExecuteMethod { get; }
        Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; }
        Action<IAsyncJob, Exception> AnswerExceptionMethod { get; }
        void ResetJob();
    }

    public class AsyncJob<T> : IAsyncJob<T>
    {
        public AsyncJob()
        {
            // Only Pending jobs are executed; the queue also sets Pending again on every enqueue.
            State = AsyncJobState.Pending;
            Priority = QueuePriority.Low;
            Invalidated = false;
            // One attempt by default; the worker runs a job while MaxRetries minus ActualRetry is
            // above zero, so 3 allows up to three tries.
            MaxRetries = 1;
            ActualRetry = 0;
            RecoveryCounter = 0;
            // Next execution time is now.
            NextExecutionTime = DateTime.UtcNow;
        }

        public QueuePriority Priority { get; set; }
        public bool LoopJob { get; set; }
        public int MaxRetries { get; set; }
        public int ActualRetry { get; set; }
        /// <inheritdoc />
        public AsyncJobState State { get; set; }
        /// <inheritdoc />
        public DateTime EnqueueTime { get; set; }
        /// <inheritdoc />
        public DateTime DequeueTime { get; set; }
        /// <inheritdoc />
        public DateTime StartExecuteTime { get; set; }
        /// <inheritdoc />
        public DateTime EndExecuteTime { get; set; }
        /// <inheritdoc />
        public DateTime NextExecutionTime { get; set; }
        /// <inheritdoc />
        public Action<IAsyncJob, T> AnswerMethod { get; set; }
        /// <inheritdoc />
        public Func<IAsyncJob, T> ExecuteMethod { get; set; }
        /// <summary>
        /// Callback method which will be called if an exception occurs in <see cref="ExecuteMethod"/> while executing (actual work performed)
        /// </summary>
        public virtual Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; set; }
        /// <summary>
        /// Callback method which will be called if an exception occurs in <see cref="AnswerMethod"/> while answering (actual job answer performed)
        /// </summary>
        public virtual Action<IAsyncJob, Exception> AnswerExceptionMethod { get; set; }

        public bool Invalidated { get; private set; }
        public int RecoveryCounter { get; set; }

        /// <summary>
        /// The worker only runs Pending jobs, so a job aborted while queued is dropped at dequeue
        /// and an aborted running job gets no answer callback.
        /// </summary>
        public void Abort()
        {
            State = AsyncJobState.Aborted;
        }

        /// <summary>
        /// Invalidation stops the retry loop and the looping re-enqueue; there is no way back to
        /// valid.
        /// </summary>
        public bool Invalidate()
        {
            Invalidated = true;
            return Invalidated;
        }

        /// <summary>
        /// Method is called when an <see cref="AsyncJob{T}"/> is reset.
        /// Analogous to the constructor, but without classes funtionalitites which never shall be reset (meters, static fields with global multi job states, ...)
        /// Can be inherited and customized by child classes
        /// </summary>
        public virtual void ResetJob()
        {
        }
    }
}
