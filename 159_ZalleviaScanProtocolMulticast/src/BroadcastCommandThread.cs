/*
 * Repeats a set of protocol commands as broadcasts about once per second. A background worker
 * copies the command list under its lock and, unless stopped or suspended, hands each command to
 * ClientCommandHandler.SendTo as a bare header with no data, a null address list and a TTL of 255,
 * then pauses up to 1000 ms on sleeper. Add and Remove edit the shared list under the same lock,
 * matching entries by Command plus CommandVersion. The thread starts suspended, so nothing goes
 * out until Resume; Dispose sets stop and wakes the pause, then joins the worker before closing
 * both events.
 */
using System.Collections.Generic;
using System.Threading;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.Protocol.Multicast
{
    public class BroadcastCommandThread : System.IDisposable
    {
        private readonly List<ProtocolCommand> commands;
        private bool suspend;
        private bool stop;
        private readonly ClientCommandHandler commandHandler;
        private Thread workerThread;

        private readonly AutoResetEvent sleeper;

        /// <summary>
        /// Reset before and set after each command's send attempt, so Suspend, which waits on it,
        /// returns only after a send in progress is over.
        /// </summary>
        private readonly AutoResetEvent suspender;

        public BroadcastCommandThread(ClientCommandHandler commandHandler)
        {
            this.commandHandler = commandHandler;
            commands = new List<ProtocolCommand>();
            sleeper = new AutoResetEvent(false);
            suspender = new AutoResetEvent(false);
            // The worker runs from the start but sends nothing until Resume clears this flag.
            suspend = true;

            workerThread = new Thread(CommandWorker);
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        public void Add(ProtocolCommand command)
        {
            AddRemove(command, true);
        }

        public void Remove(ProtocolCommand command)
        {
            AddRemove(command, false);
        }

        public void Suspend()
        {
            if (suspend)
                return;

            suspend = true;
            // While the list is empty the worker never sets suspender, so the wait is skipped.
            if (commands.Count > 0)
                suspender.WaitOne();
        }

        public void Resume()
        {
            suspend = false;

        }

        private void CommandWorker()
        {
            while (stop != true)
            {
                List<ProtocolCommand> copiedCommands;

                lock (commands)
                {
                    // Copying lets Add and Remove change the list while a round sends, without
                    // holding the lock during SendTo.
                    copiedCommands = new List<ProtocolCommand>(commands);
                }

                foreach (ProtocolCommand command in copiedCommands)
                {
                    suspender.Reset();
                    if (stop != true && suspend != true)
                    {
                        commandHandler.SendTo(null, new Header(0u, string.Empty, (int)command.Command, command.CommandVersion), null, 255);
                    }
                    suspender.Set();
                }
                sleeper.WaitOne(1000, false);
            }
        }

        private void AddRemove(ProtocolCommand command, bool add)
        {
            ProtocolCommand lastCommand = null;

            lock (commands)
            {
                foreach (ProtocolCommand cmd in commands)
                {
                    if (cmd.Command == command.Command &&
                        cmd.CommandVersion == command.CommandVersion)
                    {
                        if (add)
                            return;

                        lastCommand = cmd;
                        break;
                    }
                }

                if (add == true)
                    commands.Add(command);

                else if (lastCommand != null)
                    commands.Remove(lastCommand);
            }
        }


        public void Dispose()
        {
            if (workerThread == null)
                return;

            stop = true;
            sleeper.Set();
            workerThread.Join();
            workerThread = null;
            sleeper.Close();
            suspender.Close();
        }
    }
}
