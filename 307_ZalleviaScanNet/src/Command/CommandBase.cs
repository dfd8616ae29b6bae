// The command base of the scan commands (159: CommandLayer.Command and the generic/SBOx commands). The members follow
// Command.cs: prepare, send, wait for answers with a timeout, resend up to Retry times, finish with a state.
using System;
using System.Threading;

namespace Zallevia.Scan.Net.Command
{
    public enum CommandState
    {
        Idle,
        Busy,
        Successfull,
        ErrorResponse,
        Timeout,
        Stopped,
        Error,
        // The names 154's generic scan handler uses for the same states.
        Success = Successfull,
        Running = Busy,
        Canceled = Stopped,
        Successful = Successfull,
        TimedOut = Timeout
    }

    public class CommandProgressEventArgs : EventArgs
    {
        public CommandProgressEventArgs(double progress, string text, CommandState state)
        {
            Progress = progress;
            Text = text;
            State = state;
        }

        public double Progress { get; private set; }

        public string Text { get; private set; }

        public CommandState State { get; private set; }
    }

    public class CommandFinishedEventArgs : EventArgs
    {
        public CommandFinishedEventArgs(CommandState state)
        {
            State = state;
        }

        public CommandState State { get; private set; }
    }

    /// <summary>
    /// One request of a command protocol: Execute sends it and waits Timeout ms for answers; without a final answer it is sent
    /// again up to Retry times in all, then it finishes with Timeout. A derived class ends it earlier by setting State and calling Stop.
    /// </summary>
    public abstract class CommandBase : IDisposable
    {
        private readonly ManualResetEvent finishedEvent = new ManualResetEvent(true);
        private Timer timer;
        private int sendCount;
        private bool disposed;

        protected CommandBase(int command, ushort version)
        {
            Cmd = command;
            Version = version;
            SyncRoot = new object();
            State = CommandState.Idle;
            Timeout = 1000;
            Retry = 1;
        }

        public int Cmd { get; private set; }

        public ushort Version { get; private set; }

        protected object SyncRoot { get; private set; }

        public CommandState State { get; protected set; }

        /// <summary>
        /// Milliseconds to wait for answers after each send.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// How many times the request is sent at most.
        /// </summary>
        public int Retry { get; set; }

        /// <summary>
        /// When set, a finished command starts again (cyclic requests such as diagnosis polling) until Stop.
        /// </summary>
        public bool AutoRestart { get; set; }

        public object Tag { get; set; }

        public event EventHandler<CommandProgressEventArgs> Progress;

        public event EventHandler<CommandFinishedEventArgs> Finished;

        protected void CheckNotBusyState()
        {
            if (State == CommandState.Busy)
                throw new InvalidOperationException("The command is busy.");
        }

        /// <summary>
        /// Starts the command; the result arrives through Finished (or WaitForFinish).
        /// </summary>
        public void Execute()
        {
            lock (SyncRoot)
            {
                if (disposed)
                    throw new ObjectDisposedException(GetType().Name);
                CheckNotBusyState();
                finishedEvent.Reset();
                sendCount = 0;
                PrepareExecute();
                State = CommandState.Busy;
                AddCommand();
                OnExecute();
                SendOnce();
            }
        }

        /// <summary>
        /// Executes and waits for the end; returns the final state.
        /// </summary>
        public CommandState ExecuteSync()
        {
            Execute();
            WaitForFinish(System.Threading.Timeout.Infinite);
            return State;
        }

        public bool WaitForFinish(int millisecondsTimeout)
        {
            return finishedEvent.WaitOne(millisecondsTimeout);
        }

        private void SendOnce()
        {
            sendCount++;
            Send();
            timer?.Dispose();
            timer = new Timer(OnTimerElapsed, null, Math.Max(1, Timeout), System.Threading.Timeout.Infinite);
        }

        private void OnTimerElapsed(object state)
        {
            lock (SyncRoot)
            {
                if (State != CommandState.Busy)
                    return;
                OnBeforeRetryOrTimeout();
                if (State != CommandState.Busy)
                    return;
                if (sendCount < Math.Max(1, Retry))
                {
                    OnProgress((double)sendCount / Math.Max(1, Retry), "Retry");
                    SendOnce();
                    return;
                }
                OnTimeout();
            }
        }

        protected virtual void PrepareExecute()
        {
        }

        protected abstract void Send();

        protected virtual void OnExecute()
        {
        }

        protected virtual void OnBeforeRetryOrTimeout()
        {
        }

        /// <summary>
        /// No (final) answer in time: the command ends with Timeout.
        /// </summary>
        protected virtual void OnTimeout()
        {
            lock (SyncRoot)
            {
                if (State != CommandState.Busy)
                    return;
                State = CommandState.Timeout;
                Stop();
            }
        }

        /// <summary>
        /// Ends the command; a busy command ends as Stopped, a state set before is kept.
        /// </summary>
        public void Stop()
        {
            CommandState finalState;
            bool restart;
            lock (SyncRoot)
            {
                if (finishedEvent.WaitOne(0))
                    return;
                timer?.Dispose();
                timer = null;
                if (State == CommandState.Busy)
                    State = CommandState.Stopped;
                OnStop();
                RemoveCommand();
                finalState = State;
                restart = AutoRestart && !disposed && finalState != CommandState.Stopped;
                finishedEvent.Set();
            }
            OnFinished(finalState);
            if (restart)
                Execute();
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnFinished(CommandState state)
        {
            Finished?.Invoke(this, new CommandFinishedEventArgs(state));
        }

        protected void OnProgress()
        {
            OnProgress(1.0, string.Empty);
        }

        protected virtual void OnProgress(double progress, string text)
        {
            Progress?.Invoke(this, new CommandProgressEventArgs(progress, text, State));
        }

        /// <summary>
        /// Registers a started command (e.g. in a list of running commands).
        /// </summary>
        protected virtual void AddCommand()
        {
        }

        protected virtual void RemoveCommand()
        {
        }

        public virtual void Dispose()
        {
            AutoRestart = false;
            Stop();
            lock (SyncRoot)
            {
                disposed = true;
                RemoveCommand();
            }
        }
    }
}
