using System;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Creates a new instance of <see cref="CriticalRegion"/> that can be globally held on multiple processes
    /// </summary>
    public sealed class CriticalRegion : ICriticalRegion, IDisposable
    {
        private readonly Mutex _mutex;

        /// <summary>
        /// Creates a new instance of <see cref="CriticalRegion"/>
        /// </summary>
        public CriticalRegion() : this(null)
        {
        }

        // stores the entered state per thread
        private readonly ThreadLocal<CriticalRegionState> _state = new ThreadLocal<CriticalRegionState>();

        // stores the entered count per thread
        private readonly ThreadLocal<int> _enteredCount = new ThreadLocal<int>();

        /// <summary>
        ///     Creates a new instance of <see cref="CriticalRegion" />
        /// </summary>
        /// <param name="name">Specifies a system globally unique name of the critical region.</param>
        public CriticalRegion(string name)
        {
            // Without a name the mutex is local to this instance and does not synchronise across
            // processes.
            if (string.IsNullOrEmpty(name))
            {
                _mutex = new Mutex();
                return;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                var mutexAc = new MutexSecurity();
                // Grants every user modify and synchronize rights so that processes running under
                // other accounts or sessions can open the same mutex.
                mutexAc.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    MutexRights.Modify | MutexRights.Synchronize,
                    AccessControlType.Allow));
                // The Global prefix places the mutex in the machine-wide namespace instead of the
                // current session.
                _mutex = MutexAcl.Create(false, $"Global\\{name}", out _, mutexAc);
            }
            else
            {
                // global mutex on unix os is currently not supported!
                _mutex = new Mutex(false, name);
            }
        }

        /// <summary>
        /// The current state
        /// </summary>
        public CriticalRegionState State { get => _state.Value; private set => _state.Value = value; }

        /// <summary>
        /// The count of times Enter() was called
        /// </summary>
        public int EnteredCount { get => _enteredCount.Value; private set => _enteredCount.Value = value; }

        /// <summary>
        /// Enters the critical region of code, waiting forever
        /// </summary>
        /// <returns>he current state of the critical region</returns>
        public CriticalRegionState Enter()
        {
            return Enter(-1);
        }

        /// <summary>
        /// Enters the critical region of code, waiting the specified amount of milliseconds
        /// </summary>
        /// <param name="msTimeout">The ticket amount of milliseconds to wait</param>
        /// <returns>The current state of the critical region</returns>
        public CriticalRegionState Enter(int msTimeout)
        {
            try
            {
                State = _mutex.WaitOne(msTimeout)
                    ? CriticalRegionState.Entered
                    : CriticalRegionState.NotEntered;
            }
            catch (AbandonedMutexException)
            {
                // An abandoned mutex still gives this thread ownership, so it counts as entered,
                // with a flag warning that the protected state may be inconsistent.
                State = CriticalRegionState.Entered | CriticalRegionState.AbandonedMutex;
            }

            // mark entered
            if (State.HasFlag(CriticalRegionState.Entered))
            {
                EnteredCount++;
            }

            return State;
        }

        /// <summary>
        /// Leaves the critical region of code
        /// </summary>
        /// <returns>The new state of the region</returns>
        public CriticalRegionState Leave()
        {
            // Must be called on the thread that entered; ReleaseMutex throws otherwise and the
            // count is left untouched.
            _mutex.ReleaseMutex();

            // State is cleared only when the outermost Enter has been matched; nested leaves keep
            // the entered flags.
            if (--EnteredCount == 0) State = 0;
            return State;
        }

        /// <summary>
        /// Invokes an action in the critical region
        /// </summary>
        /// <param name="action">The action to invoke</param>
        public void Invoke(Action<CriticalRegionState> action)
        {
            CriticalRegionState state = 0;
            try
            {
                state = Enter();
                action.Invoke(state);
            }
            finally
            {
                // Leave is skipped when Enter failed or threw, so a mutex that was never acquired
                // is never released.
                if (state.HasFlag(CriticalRegionState.Entered))
                    Leave();
            }
        }

        /// <summary>
        /// Invokes an action in the critical region
        /// </summary>
        /// <param name="action">The action to invoke</param>
        /// <param name="para">The parameter passed to the action</param>
        public void Invoke<TPara>(Action<CriticalRegionState, TPara> action, TPara para)
        {
            CriticalRegionState state = 0;
            try
            {
                state = Enter();
                action.Invoke(state, para);
            }
            finally
            {
                if (state.HasFlag(CriticalRegionState.Entered))
                    Leave();
            }
        }

        /// <summary>
        /// Invokes an action in the critical region
        /// </summary>
        /// <param name="func">The action to invoke</param>
        public T Invoke<T>(Func<CriticalRegionState, T> func)
        {
            CriticalRegionState state = 0;
            try
            {
                state = Enter();
                return func.Invoke(state);
            }
            finally
            {
                if (state.HasFlag(CriticalRegionState.Entered))
                    Leave();
            }
        }

        /// <summary>
        /// Invokes an action in the critical region
        /// </summary>
        /// <param name="func">The action to invoke</param>
        /// <param name="para">The parameter passed to the action</param>
        public T Invoke<TPara, T>(Func<CriticalRegionState, TPara, T> func, TPara para)
        {
            CriticalRegionState state = 0;
            try
            {
                state = Enter();
                return func.Invoke(state, para);
            }
            finally
            {
                if (state.HasFlag(CriticalRegionState.Entered))
                    Leave();
            }
        }

        /// <summary>
        /// Releases all internal resources
        /// </summary>
        public void Dispose()
        {
            _state.Dispose();
            _enteredCount.Dispose();
            try
            {
                _mutex?.Dispose();
            }
            catch
            {
                // ignore errors
            }
        }
    }
}
