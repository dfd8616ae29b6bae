namespace Zallevia.Scan.Protocol.Multicast
{
    /// <summary>
    /// Broadcast command entries are identified by the pair of Command and CommandVersion, not by
    /// reference.
    /// </summary>
    public class ProtocolCommand
    {
        #region properties
        
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>The command.</value>
        public ProtocolDefinitions.Command Command
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command version.
        /// </summary>
        /// <value>The command version.</value>
        public ushort CommandVersion
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtocolCommand"/> class.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="commandVersion">The command version.</param>
        public ProtocolCommand(ProtocolDefinitions.Command command, ushort commandVersion)
        {
            // No check is made that the command is supported or that its version is known.
            this.Command = command;
            this.CommandVersion = commandVersion;
        }
    }
}
