using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.Providers
{
    /// <summary>
    /// Interface for drive component provider
    /// </summary>
    public interface INeedDriveComponentProvider
    {
        /// <summary>
        /// Gets or sets the drive component provider.
        /// </summary>
        Func<IDriveComponentProvider> DriveComponentProvider { get; set; }
    }
}
