using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for classes that need cam table manager functionality
    /// </summary>
    public interface INeedCamTableManager
    {
        /// <summary>
        /// Gets or sets the cam table manager.
        /// </summary>
        Func<ICamTableManager> CamTableManager { get; set; }
    }
}
