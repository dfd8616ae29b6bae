namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Describes a network interface.
    /// </summary>
    public interface INetworkInterface
    {
        /// <summary>
        /// Gets the key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the supported protocols.
        /// </summary>
        string[] Protocols { get; }
    }
}
