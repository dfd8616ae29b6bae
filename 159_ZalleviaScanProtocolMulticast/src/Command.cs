/*
 * Holds one protocol command together with the distinct version numbers known for it, kept in the
 * order they were first added. Add and Remove ignore a duplicate or an absent version, so Count is
 * the number of distinct versions.
 */
namespace Zallevia.Scan.Protocol.Multicast
{
    using System.Collections.Generic;

    public class Command
    {
        private readonly List<ushort> commandVersions;

        public ProtocolDefinitions.Command ProtocolCommand { get; private set; }

        public int Count
        {
            get { return commandVersions.Count; }
        }

        public Command(ProtocolDefinitions.Command command)
        {
            ProtocolCommand = command;
            commandVersions = new List<ushort>();
        }

        public Command(ProtocolDefinitions.Command command, ushort commandVersion) : this(command)
        {
            Add(commandVersion);
        }

        /// <summary>
        /// The check is a linear search, so adding version 3 twice leaves Count at 1.
        /// </summary>
        public void Add(ushort commandVersion)
        {
            if (!commandVersions.Contains(commandVersion))
                commandVersions.Add(commandVersion);
        }

        public void Remove(ushort commandVersion)
        {
            if (commandVersions.Contains(commandVersion))
                commandVersions.Remove(commandVersion);
        }

        public bool Contains(ushort commandVersion)
        {
            return commandVersions.Contains(commandVersion);
        }

        /// <summary>
        /// The index runs from 0 to Count - 1 in insertion order; outside that range the list
        /// throws.
        /// </summary>
        public ushort GetVersion(int index)
        {
            return commandVersions[index];
        }   
    }
}
