using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// A device description manager.
    /// </summary>
    public interface IDeviceDescriptionManager
    {
        /// <summary>
        /// Gets or sets the selected data container with its version information.
        /// </summary>
        (VersionInfo versionInfo, DataContainer dataContainer) SelectedDataContainer { get; set; }

        /// <summary>
        /// Gets all data containers that can be installed for the selected connection.
        /// </summary>
        IEnumerable<(VersionInfo versionInfo, DataContainer dataContainer)> DataContainers { get; }

        /// <summary>
        /// A function to install a device description file
        /// </summary>
        Task InstallDeviceAsync();
    }
}
