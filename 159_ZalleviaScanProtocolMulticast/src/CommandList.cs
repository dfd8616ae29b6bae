/*
 * Maps each protocol command to one Command entry holding its supported versions, and answers
 * whether a given command and version pair is supported. Adding a command and version creates the
 * entry on first use and appends further versions to it. Removing the last version of a command
 * drops its entry, so an entry emptied by Remove never stays behind.
 */
namespace Zallevia.Scan.Protocol.Multicast
{
    using System.Collections;
    using System.Collections.Generic;

    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

    public class CommandList : IEnumerable<Command>
    {
        private readonly Dictionary<ProtocolDefinitions.Command, Command> commands;

        public int Count
        {
            get { return commands.Count; }
        }

        public CommandList()
        {
            commands = new Dictionary<ProtocolDefinitions.Command, Command>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if an entry for the same command already exists;
        /// the command-and-version overload merges instead.
        /// </summary>
        public void Add(Command command)
        {
            commands.Add(command.ProtocolCommand, command);
        }

        public void Remove(Command command)
        {
            if (commands.ContainsKey(command.ProtocolCommand))
                commands.Remove(command.ProtocolCommand);
        }

        public void Add(SupportedCommandsResponse command)
        {
            // The response's numeric command is cast to the enum without a range check, so an
            // unlisted number still gets its own entry.
            Add((ProtocolDefinitions.Command)command.Command, command.CommandVersion);
        }

        public void Add(ProtocolDefinitions.Command command, ushort commandVersion)
        {
            if (commands.ContainsKey(command))
                commands[command].Add(commandVersion);
            else
                commands.Add(command, new Command(command, commandVersion));
        }

        public void Remove(ProtocolDefinitions.Command command, ushort commandVersion)
        {
            if (!commands.ContainsKey(command))
                return;

            commands[command].Remove(commandVersion);

            if (commands[command].Count == 0)
                commands.Remove(command);
        }

        public bool Supports(ProtocolDefinitions.Command command, ushort commandVersion)
        {
            return commands.ContainsKey(command) && commands[command].Contains(commandVersion);
        }

        public IEnumerator<Command> GetEnumerator()
        {
            return commands.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
