namespace Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces
{
    /// <summary>
    ///     A common info interface for all possible multiprotocoll implementations.
    ///     Each device requires its special info implementation to provide necessary runtime infos.
    /// </summary>
    public interface IInfoBase
    {
        /// <summary>
        ///     Gets the NOC that provided the actual info.
        /// </summary>
        string NOC { get; }

        /// <summary>
        ///     Checks if the passed NOC is compatible with this instance
        /// </summary>
        bool IsInstance(string noc, out string reason);

        /// <summary>
        ///     Checks if the passed TargetInfo is compatible with this instance.
        /// </summary>
        /// <param name="info">The passed info that needs to be checked.</param>
        /// <returns>true if Info is compatible, else false.</returns>
        bool IsCompatible(IInfoBase info);

        /// <summary>
        ///     Creates a new instance of the same TargetInfo class from a NOC code.
        /// </summary>
        IInfoBase Create(string noc);
    }
}
