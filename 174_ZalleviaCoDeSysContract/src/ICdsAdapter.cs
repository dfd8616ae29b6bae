using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Core CoDeSys object.
    /// </summary>
    public interface ICdsAdapter
    {
        /// <summary>
        /// Gets the modules count.
        /// </summary>
        /// <value>
        /// The modules count.
        /// </value>
        int ModulesCount { get; }

        /// <summary>
        /// Gets the modules Guids.
        /// </summary>
        /// <value>
        /// The device Guids.
        /// </value>
        Guid[] Modules { get; }

        /// <summary>
        /// Get the adapter guid by index
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>Guid.</returns>
        Guid GetDeviceGuid(int index);
    }
}
