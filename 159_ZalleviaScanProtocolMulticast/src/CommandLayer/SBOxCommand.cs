/*
 * Keeps a static registry of live SBOxCommand instances, added and removed through the AddCommand
 * and RemoveCommand overrides under a lock, and offers a check for any pending command and a way
 * to dispose every one.
 */
namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    using System.Collections.Generic;
    using System.Diagnostics;

    using Zallevia.Scan.Net;
    using Zallevia.Scan.Protocol.Multicast.Packet.SBOx;

    public class SBOxCommand : Command
    {
        /// <summary>
        /// Separate from GenericCommand's list; the list itself is the lock target.
        /// </summary>
        private static readonly List<SBOxCommand> commandList = new List<SBOxCommand>();

        public SBOxCommand(int command, ushort version) : base(command, version)
        {
        }

        public Header SendHeader
        {
            // Throws on cast if sendHeader holds a header of another type.
            get => (Header)this.sendHeader;
            set
            {
                this.CheckNotBusyState();
                this.sendHeader = value;
            }
        }

        protected override void AddCommand()
        {
            lock (commandList)
            {
                commandList.Add(this);
            }
        }

        protected override void RemoveCommand()
        {
            lock (commandList)
            {
                commandList.Remove(this);
            }
        }

        public static void DisposeCommands()
        {
            do
            {
                SBOxCommand[] array;

                lock (commandList)
                {
                    // Dispose runs on this snapshot, outside the lock, so removals during Dispose
                    // don't disturb the iteration.
                    array = commandList.ToArray();
                }

                foreach (SBOxCommand sBOxCommand in array)
                {
                    sBOxCommand.Dispose();

                    lock (commandList)
                    {
                        // Verifies disposal unregistered the command; commands registered during
                        // this pass are handled by the next loop iteration.
                        Debug.Assert(!commandList.Contains(sBOxCommand));
                    }
                }
            }
            while (commandList.Count > 0);
        }

        public static bool CommandInProgress()
        {
            lock (commandList)
            {
                return commandList.Count > 0;
            }
        }
    }
}
