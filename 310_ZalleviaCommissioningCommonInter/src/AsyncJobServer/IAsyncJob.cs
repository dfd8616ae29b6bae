namespace Zallevia.Commissioning.Common.Interfaces.AsyncJobServer
{
    using System;

    // What the queue and the workers read and set on a job (AsyncJob<T>).

    public interface IAsyncJob
    {
        bool Invalidated { get; }

        QueuePriority Priority { get; set; }

        bool LoopJob { get; set; }

        int MaxRetries { get; set; }

        int ActualRetry { get; set; }

        AsyncJobState State { get; set; }

        DateTime EnqueueTime { get; set; }

        DateTime DequeueTime { get; set; }

        DateTime StartExecuteTime { get; set; }

        DateTime EndExecuteTime { get; set; }

        DateTime NextExecutionTime { get; set; }

        Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; set; }

        Action<IAsyncJob, Exception> AnswerExceptionMethod { get; set; }

        void Abort();

        bool Invalidate();

        void ResetJob();
    }

    public interface IAsyncJob<T> : IAsyncJob
    {
        Action<IAsyncJob, T> AnswerMethod { get; set; }

        Func<IAsyncJob, T> ExecuteMethod { get; set; }
    }
}
