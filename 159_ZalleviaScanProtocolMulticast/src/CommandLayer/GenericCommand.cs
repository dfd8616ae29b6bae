/*
 * Tracks every live GenericCommand in one static list, which the AddCommand and RemoveCommand
 * overrides fill and empty under a lock, so callers can test whether any remain or dispose them
 * all.
 */
namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    using System.Collections.Generic;
    using System.Diagnostics;

    using Zallevia.Scan.Net;
    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

    public class GenericCommand : Command
    {
        /// <summary>
        /// One list for all instances, separate from SBOxCommand's, and also the lock object.
        /// </summary>
        private static readonly List<GenericCommand> commandList = new List<GenericCommand>();

        public GenericCommand(int command, ushort version) : base(command, version)
        {
        }

        public Header SendHeader
        {
            // The cast throws if the base field holds another header type.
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
                GenericCommand[] array;

                lock (commandList)
                {
                    // Copying under the lock lets each Dispose remove its own entry without
                    // altering the list being enumerated.
                    array = commandList.ToArray();
                }

                foreach (GenericCommand genericCommand in array)
                {
                    genericCommand.Dispose();

                    lock (commandList)
                    {
                        // Dispose must have unregistered the command; the outer loop repeats for
                        // commands added meanwhile.
                        Debug.Assert(!commandList.Contains(genericCommand));
                    }
                }
            }
            while (commandList.Count > 0);
        }

        public static bool CommandInProgress()
        {
            lock (commandList)
            {
                // True while at least one command is registered.
                return commandList.Count > 0;
            }
        }
    }
}
