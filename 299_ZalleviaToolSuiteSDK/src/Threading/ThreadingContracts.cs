using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// An event handler that returns a task, so the raiser can await every subscriber.
    /// </summary>
    public delegate Task AsyncEventHandler<in TEventArgs>(object sender, TEventArgs args);

    /// <summary>
    /// An event whose handlers are awaited (see <see cref="AsyncEvent{TEventArgs}"/>).
    /// </summary>
    public interface IAsyncEvent<TEventArgs>
    {
        void AddHandler(AsyncEventHandler<TEventArgs> handler, bool insert = false);
        bool RemoveHandler(AsyncEventHandler<TEventArgs> handler);
        void Clear();
        Task InvokeAsync(object sender, TEventArgs args);
        Task InvokeAsync(object sender, TEventArgs args, CancellationToken cancellationToken);
    }

    /// <summary>
    /// State of a <see cref="CriticalRegion"/> on the calling thread.
    /// </summary>
    [Flags]
    public enum CriticalRegionState
    {
        NotEntered = 0,
        Entered = 1,
        AbandonedMutex = 2
    }

    /// <summary>
    /// A region of code that only one thread (or process) runs at a time.
    /// </summary>
    public interface ICriticalRegion
    {
        CriticalRegionState State { get; }
        int EnteredCount { get; }
        CriticalRegionState Enter();
        CriticalRegionState Enter(int msTimeout);
        CriticalRegionState Leave();
        void Invoke(Action<CriticalRegionState> action);
        void Invoke<TPara>(Action<CriticalRegionState, TPara> action, TPara para);
        T Invoke<T>(Func<CriticalRegionState, T> func);
        T Invoke<TPara, T>(Func<CriticalRegionState, TPara, T> func, TPara para);
    }

    /// <summary>
    /// A reader/writer lock (see <see cref="FastReaderWriterLock"/>).
    /// </summary>
    public interface IReaderWriterLock
    {
        void EnterReadLock();
        void ExitReadLock();
        void EnterUpgradeableReadLock();
        void ExitUpgradeableReadLock();
        void EnterWriteLock();
        void ExitWriteLock();
        void DoRead(Action readAction);
        T DoRead<T>(Func<T> readFunction);
        void DoUpgradeableRead(Action readAction);
        T DoUpgradeableRead<T>(Func<T> readFunction);
        void DoWrite(Action writeAction);
        T DoWrite<T>(Func<T> writeFunction);
    }
}

namespace Zallevia.ToolSuite.SDK.Portable.Threading
{
    // Named by a using in AsyncHelper.cs; the task helpers it calls live in SDK.Threading.
}
