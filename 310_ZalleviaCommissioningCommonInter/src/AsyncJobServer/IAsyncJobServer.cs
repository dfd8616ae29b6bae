namespace Zallevia.Commissioning.Common.Interfaces.AsyncJobServer
{
    using System;
    using System.Threading.Tasks;

    // The public state machine of AsyncJobServerImpl<T> and AsyncWorker<T>.

    public interface IAsyncJobServer
    {
        AsyncJobServerState State { get; }

        bool SuspendPending { get; }

        bool ResumePending { get; }

        bool ShutdownPending { get; }

        int WorkerPoolSize { get; set; }

        Task SuspendAsync(Action suspendCallbackAction);

        Task ResumeAsync(Action resumeCallbackAction);

        Task ShutdownAsync(Action shutdownCallbackAction);
    }

    public interface IAsyncWorker
    {
        AsyncWorkerState State { get; }

        bool SuspendPending { get; }

        bool ResumePending { get; }

        bool ShutdownPending { get; }

        void SuspendWorker(Action suspendCallback);

        void ResumeWorker(Action resumeCallback);

        void ShutdownWorker(Action shutdownCallback);
    }
}
