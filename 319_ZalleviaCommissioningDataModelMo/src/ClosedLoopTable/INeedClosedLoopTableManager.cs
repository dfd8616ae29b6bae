using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ClosedLoopTable
{
    /// <summary>
    /// Interface for classes that need closed loop manager functionality.
    /// </summary>
    public interface INeedClosedLoopTableManager
    {
        /// <summary>
        /// Gets or sets the active closed loop manager.
        /// </summary>
        Func<IClosedLoopTableManager> ClosedLoopTableManager { get; set; }
    }
}
