using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// The record table manager is supplied as a factory delegate, so it can be created on first
    /// access.
    /// </summary>
    public interface INeedRecordTableManager
    {
        /// <summary>
        /// Gets or sets the record table manager.
        /// If accessed over this interface, the record table manager is created on demand
        /// </summary>
        Func<IRecordTableManager> RecordTableManager { get; set; }
    }
}
