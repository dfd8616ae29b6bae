/*
 * Describes one unit of work for the job server: the method that computes a result of type T, the
 * callbacks that receive that result or an exception, scheduling and retry settings, and
 * timestamps that the queue and workers fill in. State is kept in a field, but reading it reports
 * Abort as soon as the optional cancellation token is cancelled.
 */
namespace Zallevia.Commissioning.Common.AsyncJobServer
{
    using System;
    using System.Threading;
    using Interfaces.AsyncJobServer;

    public class AsyncJob<T> : IAsyncJob<T>
    {
        /// <summary>
        /// The token is only read by the State getter; cancelling it never changes _state itself.
        /// </summary>
        private readonly CancellationToken _ct;

        private AsyncJobState _state;

        public AsyncJob(CancellationToken ct = default(CancellationToken))
        {
            this._ct = ct;
            // New jobs start Idle, run once (MaxRetries 1, ActualRetry 0), have Normal priority
            // and may run immediately, because NextExecutionTime is the construction time.
            this._state = AsyncJobState.Idle;
            this.Priority = QueuePriority.Normal;
            this.Invalidated = false;
            this.MaxRetries = 1;
            this.ActualRetry = 0;

            this.NextExecutionTime = DateTime.UtcNow;
        }

        public bool Invalidated { get; private set; }

        public QueuePriority Priority { get; set; }

        public bool LoopJob { get; set; }

        public int MaxRetries { get; set; }

        public int ActualRetry { get; set; }

        public AsyncJobState State
        {
            // Cancellation takes precedence over whatever was stored, so setting State to Queued
            // after the token is cancelled still reads back as Abort.
            get => this._ct.IsCancellationRequested ? AsyncJobState.Abort : this._state;
            set => this._state = value;
        }

        public DateTime EnqueueTime { get; set; }

        public DateTime DequeueTime { get; set; }

        public DateTime StartExecuteTime { get; set; }

        public DateTime EndExecuteTime { get; set; }

        public DateTime NextExecutionTime { get; set; }

        public Action<IAsyncJob, T> AnswerMethod { get; set; }

        public Func<IAsyncJob, T> ExecuteMethod { get; set; }

        public Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; set; }

        public Action<IAsyncJob, Exception> AnswerExceptionMethod { get; set; }

        public void Abort()
        {
            this._state = AsyncJobState.Abort;
        }

        /// <summary>
        /// Only sets the flag, so the return value is always true; nothing here clears Invalidated
        /// again.
        /// </summary>
        public bool Invalidate()
        {
            this.Invalidated = true;
            return this.Invalidated;
        }

        /// <summary>
        /// Empty virtual hook that derived jobs can override to restore their own fields before
        /// reuse.
        /// </summary>
        public virtual void ResetJob()
        {
        }
    }
}
