namespace Zallevia.Engp.Contract
{
    using Zallevia.Common.Contract.Net;

    /// <summary>
    /// Represents an EGNP device.
    /// </summary>
    public interface IEngpDevice
    {
        /// <summary>
        /// Gets the supported methods.
        /// </summary>
        /// <returns>List of supported methods.</returns>
        uint[] SupportedMethods { get; }

        /// <summary>
        /// Gets the supported ENGP version.
        /// </summary>
        /// <returns>Supported ENGP version.</returns>
        EngpVersion SupportedEngpVersion { get; }

        /// <summary>
        /// Gets the supported buffer sizes
        /// </summary>
        /// <returns>Array of supported buffer sizes.</returns>
        uint SupportedBufferSize { get; }

        /// <summary>
        /// Gets the communcation channel.
        /// </summary>
        IComChannel ComChannel { get; }
    }
}
