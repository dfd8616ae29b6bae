// The command scheduler the generic multicast scan handler runs its follow-up commands with (one scanned device:
// unicast scan, firmware version, supported commands).
using System;
using System.Collections.Generic;
using System.Threading;
using Zallevia.Data;
using Zallevia.Scan.Net.Command;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// Runs commands one after another: each command starts when the one before it has finished. CommandFinished is raised
    /// for every finished command (its handler may queue more commands, also the same one again); Finished is raised when
    /// no command is left.
    /// </summary>
    public class CommandScheduler
    {
        private readonly Queue<CommandBase> pending = new Queue<CommandBase>();
        private CommandBase running;

        /// <summary>
        /// What the commands are run for; the event handlers read it.
        /// </summary>
        public object Context { get; set; }

        public event EventHandler<CommandBase> CommandFinished;

        public event EventHandler Finished;

        /// <summary>
        /// Queues the commands (null entries are skipped) and starts the first one when none is running.
        /// </summary>
        public void Execute(params CommandBase[] commands)
        {
            lock (pending)
            {
                foreach (var command in commands)
                    if (command != null)
                        pending.Enqueue(command);
            }
            RunNext();
        }

        private void RunNext()
        {
            CommandBase next;
            lock (pending)
            {
                if (running != null)
                    return;
                if (pending.Count == 0)
                    next = null;
                else
                    running = next = pending.Dequeue();
            }
            if (next == null)
            {
                Finished?.Invoke(this, EventArgs.Empty);
                return;
            }
            next.Finished += OnCommandFinished;
            try
            {
                next.Execute();
            }
            catch (Exception ex)
            {
                // A command that cannot start counts as finished in the state it has.
                MulticastLogger.Log(MessageType.Error, GetType().Name, "RunNext", string.Format("{0} could not be started: {1}", next.GetType().Name, ex.Message), 0, ex);
                next.Finished -= OnCommandFinished;
                Complete(next);
            }
        }

        private void OnCommandFinished(object sender, CommandFinishedEventArgs e)
        {
            var command = (CommandBase)sender;
            command.Finished -= OnCommandFinished;
            // The next command is started on a pool thread, not on the receive or timer thread that ended this one.
            ThreadPool.QueueUserWorkItem(_ => Complete(command));
        }

        private void Complete(CommandBase command)
        {
            CommandFinished?.Invoke(this, command);
            lock (pending)
                running = null;
            RunNext();
        }
    }
}
